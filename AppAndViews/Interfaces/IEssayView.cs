/*
 * Declares an allied, refreshable view giving the current essay template, an essay count and
 * export.
 */
namespace Ixrorio.AppAndViews.Interfaces
{
	public interface IEssayView : IAlliedView, IBasicView
	{
		ITemplateEssay CurrentTemplate { get; }
		int CountEssaysPresent { get; }
		void Export(IView view, bool openFileAfterExport);
	}
}
