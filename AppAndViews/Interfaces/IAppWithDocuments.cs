/*
 * Declares the document lifecycle: launch, dirty and empty checks, load from a path, save to a
 * path or coupon, create new, abandon.
 */
namespace Ixrorio.AppAndViews.Interfaces
{
	public interface IAppWithDocuments
	{
        bool IsEmpty { get; }
        void Launch();
        bool IsDirty { get; }
        ILoadFileMessage OnLoad(string path);
		bool OnSaveTo(string path);
		bool OnSaveTo(CouponFile coupon);
		void OnCreateNew();
		void OnAbandon();
	}
}
