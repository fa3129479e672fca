using Ixrorio.SimpleModel;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.SimpleModel.Commands
{
    /// <summary>
    /// Something that carries a script.
    /// </summary>
    public interface IScriptable
    {
        /// <summary>
        /// Set and get the script in this command.
        /// </summary>
        string Script { get; set; }
    }
}
