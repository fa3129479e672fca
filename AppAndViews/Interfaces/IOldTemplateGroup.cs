/*
 * Declares a named group exposing its templates as a List<ITemplate>.
 */
using System.Collections.Generic;

namespace Ixrorio.AppAndViews.Interfaces
{
	public interface IOldTemplateGroup
	{
		List<ITemplate> Templates{ get; }
		string Name{ get; }

	}
}
