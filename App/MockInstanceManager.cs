/*
 * Supplies InstanceManager with a new MockFormMaster and MockFileDialogMgmt each time one is
 * constructed.
 */
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.App
{
	#region Definition

	public class MockInstanceManager : InstanceManager
	{
		#region Constructors

		public MockInstanceManager()
			: base(new MockFormMaster(), new MockFileDialogMgmt())
		{
		}

		#endregion
	}

	#endregion
}
