/*
 * Declares a named factory producing a ViewControl, held in string-keyed IRegister registries.
 */
namespace Ixrorio.AppAndViews.Interfaces
{
	public interface IFactoryForView
	{
		string Name { get; }

		ViewControl CreateView();
	}
}
