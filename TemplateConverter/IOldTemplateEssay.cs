using System.Collections.Generic;

using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.TemplateConverter
{
	/// <summary>
	/// Essay template that was saved by an old version of Convince Me.
	/// This interface allows templates to be loaded by the older version 
	/// for upgrading to version 3.0.
	/// </summary>
	public interface IOldTemplateEssay : ITemplateEssay
	{
		/// <summary>
		/// Examples associated with the template.
		/// </summary>
		List<ITemplate> Examples { get; }
	}
}
