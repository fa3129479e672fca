namespace Ixrorio.AppAndViews
{
	/// <summary>
	/// A place a document is written to without becoming the document's own path (a backup
	/// for recovery, an export copy).
	/// </summary>
	public class CouponFile
	{
		private string path;

		public CouponFile(string path)
		{
			this.path = path;
		}

		public string Path
		{
			get { return path; }
		}
	}
}
