/*
 * Declares an action that tests whether it applies to a node, executes on one, and has an Image.
 */
using System.Drawing;

using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.AppAndViews.Interfaces
{
	public interface IRepeatable
	{
		bool AppliesTo(INode node);
		void Execute(INode node);
		Image Image { get; }
	}
}
