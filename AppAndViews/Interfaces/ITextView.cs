/*
 * Declares an allied text view with indent, color, label and numbering options, and branch text as
 * plain text or RTF, plus copy-all.
 */
using Ixrorio.SimpleModel.Interfaces;


namespace Ixrorio.AppAndViews.Interfaces
{
	public interface ITextView : IAlliedView, IBasicView
	{
		int Indent { get; set; }
		bool ShowColor { get; set; }
		bool ShowLabels { get; set; }
		bool ShowNumbering { get; set; }

		string GetBranchText(INode node, bool rtf);

		void CopyAll();

		bool MapShown { get; }
		void UpdateProperties();
		void ForceRegeneration();
	}
}
