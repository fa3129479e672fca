using System;

using DesignByContract;

namespace Ixrorio.Commands
{
    /// <summary>
    /// A command made of the change and the change back. Redo makes the change again.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private string _name;
        private Action _do;
        private Action _undo;

        public DelegateCommand(string name, Action doIt, Action undoIt)
        {
            DBC.Require(doIt != null && undoIt != null);

            _name = name;
            _do = doIt;
            _undo = undoIt;
        }

        public string Name
        {
            get { return _name; }
        }

        public void Execute()
        {
            _do();
        }

        public void Undo()
        {
            _undo();
        }

        public void Redo()
        {
            _do();
        }
    }
}
