/*
 * Declares search state (text, case, highlight-all) with a directional Find and Highlight.
 */
namespace Ixrorio.AppAndViews.Interfaces
{
	public interface IStringFinder
	{
		bool CanFind { get; }
		void Find(bool next);
		bool HighlightAll { get; set; }
		void Highlight();
		bool MatchCase { get; set; }
		string Text { get; set; }
	}
}
