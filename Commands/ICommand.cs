namespace Ixrorio.Commands
{
    /// <summary>
    /// One change to the model that can be taken back and made again.
    /// </summary>
    public interface ICommand
    {
        /// <summary>
        /// Short description, for the undo and redo captions.
        /// </summary>
        string Name { get; }

        void Execute();

        void Undo();

        void Redo();
    }
}
