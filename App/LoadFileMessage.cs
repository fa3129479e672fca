/*
 * Carries the outcome of loading a file: the plain constructor means success with an empty
 * message, and passing a message marks an error; both fields stay settable.
 */
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.App
{
	public class LoadFileMessage : ILoadFileMessage
	{
		private string errorMessage = string.Empty;
		private OnLoadMessage onLoadMessage = OnLoadMessage.Success;

		public LoadFileMessage()
		{
		}

		public LoadFileMessage(string errorMessage)
		{
			this.errorMessage = errorMessage;
			this.onLoadMessage = OnLoadMessage.Error;
		}

		public string ErrorMessage
		{
			get { return errorMessage; }
			set { errorMessage = value; }
		}

		public OnLoadMessage OnLoadMessage
		{
			get { return onLoadMessage; }
			set { onLoadMessage = value; }
		}
	}
}
