/*
 * Declares the settable caption shared by ITemplate and ITemplateEssay, which extend it.
 */
namespace Ixrorio.AppAndViews.Interfaces
{
	public interface IBaseTemplate
	{
		string Caption { get; set; }
	}
}
