/*
 * Declares template groups keyed by OldTemplateGroupId, with essay and user-created lists, and
 * counts templates across a given list of groups.
 */
using System.Collections.Generic;

namespace Ixrorio.AppAndViews.Interfaces
{
	public interface IOldTemplateManager
	{
		Dictionary<OldTemplateGroupId, List<IOldTemplateGroup>> Groups{ get; }
		List<IOldTemplateGroup> GroupsEssay{ get; }
		List<IOldTemplateGroup> GroupsUserCreated { get; }
		int CountTemplates( List<IOldTemplateGroup> groups );
	}
}
