/*
 * Provides a lazily created single application instance whose top-level windows are Rationale
 * forms opened for a given path.
 */
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.GUI;
using Ixrorio.Licensing;
using Ixrorio.App;
using System.Windows.Forms;
using Ixrorio.Rationale.Gui;

namespace Ixrorio.Rationale
{
	public class RationaleApplication : IxrorioMultiSDIApplication
	{
		private static RationaleApplication instance;
	
		public RationaleApplication ()
		{
		}
	
		public static RationaleApplication Instance
		{
			get
			{
				if ( instance == null )
				{
					instance = new RationaleApplication();
				}
				return instance;
			}
		}
		
		protected override System.Windows.Forms.Form CreateTopLevelForm (string path)
		{
			// Each new top-level form shares the application's instance manager and receives the
			// path it should open.
			return new FormRationale ( this.InstanceManager, path );
		}
	}
}
