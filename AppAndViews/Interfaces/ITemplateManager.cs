/*
 * Declares lookup of template groups by name, loading and reloading them, and a GroupReloaded
 * event for listeners.
 */
using System.Collections.Generic;

namespace Ixrorio.AppAndViews.Interfaces
{
	public interface ITemplateManager
	{
		ITemplateGroup Item(string name);
		void LoadGroup(string name);
		void LoadCustomGroups();
		IEnumerable<ITemplateGroup> Groups { get; }
        void ReloadGroups();
        void ReloadGroup(string path);
        event GroupReloadedEventHandler GroupReloaded;
	}
}
