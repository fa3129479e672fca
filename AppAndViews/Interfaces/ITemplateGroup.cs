/*
 * Declares a group of templates loaded from a path; Templates holds IBaseTemplate items, while
 * creation, lookup and filtering return ITemplate.
 */
using System;
using System.Collections.Generic;

namespace Ixrorio.AppAndViews.Interfaces
{
	public interface ITemplateGroup
	{
		List<IBaseTemplate> Templates { get; set; }
		void LoadTemplates();
		string Path { get; }
		void Clear();
		ITemplate Create( string caption );
		ITemplate FindByName(string name);
		List<ITemplate> GetTemplates(Predicate<ITemplate> filter);
		string Name{ get; }
        bool Expanded { get; }
	}
}
