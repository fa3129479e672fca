/*
 * Declares refresh and the owning IMasterApp, shared by IView, ITextView and IEssayView.
 */
namespace Ixrorio.AppAndViews.Interfaces
{
	public interface IBasicView
	{
		void Refresh();
		void Refresh(bool invalidateOnly);

		IMasterApp App { get; }
	}
}
