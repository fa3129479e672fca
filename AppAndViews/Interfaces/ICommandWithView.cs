/*
 * Extends ICommand with read access to an IView through LastViewCreated.
 */
using Ixrorio.Commands;


namespace Ixrorio.AppAndViews.Interfaces
{
	public interface ICommandWithView : ICommand
	{
		IView LastViewCreated { get; }
	}
}
