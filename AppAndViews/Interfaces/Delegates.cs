namespace Ixrorio.AppAndViews.Interfaces
{
	public delegate void RefreshActionsEventHandler();

	public delegate void SelectionChangedHandler();

	public delegate void GroupReloadedEventHandler();

	/// <summary>
	/// The groups of the older template store.
	/// </summary>
	public enum OldTemplateGroupId
	{
		Grouping,
		Reasoning,
		Analysis,
		Basis
	}
}
