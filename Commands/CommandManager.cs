using System;
using System.Collections.Generic;

using DesignByContract;

namespace Ixrorio.Commands
{
    /// <summary>
    /// Runs commands and keeps them in order for undo and redo. Commands run between StartBlock
    /// and EndBlock undo and redo as one step.
    /// </summary>
    public class CommandManager
    {
        private List<ICommand> _commands = new List<ICommand>();

        // Number of commands that are done; those after it are the redo history.
        private int _done = 0;

        private CompositeCommand _block;
        private int _blockDepth = 0;

        /// <summary>
        /// Raised after a command is executed, undone or redone.
        /// </summary>
        public event EventHandler Changed;

        public void Execute(ICommand c)
        {
            DBC.Require(c != null);

            c.Execute();
            Add(c);
        }

        /// <summary>
        /// Records a command whose change has already been made.
        /// </summary>
        public void Add(ICommand c)
        {
            DBC.Require(c != null);

            if (_block != null)
            {
                _block.Add(c);
                return;
            }
            TrimSubsequentCommands();
            _commands.Add(c);
            _done = _commands.Count;
            OnChanged();
        }

        public void StartBlock()
        {
            if (_blockDepth++ == 0)
            {
                _block = new CompositeCommand();
            }
        }

        public void EndBlock()
        {
            DBC.Require(_blockDepth > 0);

            if (--_blockDepth == 0)
            {
                CompositeCommand block = _block;
                _block = null;
                if (block.Count > 0)
                {
                    Add(block);
                }
            }
        }

        public bool CanUndo
        {
            get { return _done > 0; }
        }

        public bool CanRedo
        {
            get { return _done < _commands.Count; }
        }

        /// <summary>
        /// The number of commands that can be undone.
        /// </summary>
        public int CountUndos
        {
            get { return _done; }
        }

        public int CountRedos
        {
            get { return _commands.Count - _done; }
        }

        public string UndoName
        {
            get { return CanUndo ? _commands[_done - 1].Name : string.Empty; }
        }

        public string RedoName
        {
            get { return CanRedo ? _commands[_done].Name : string.Empty; }
        }

        public void Undo()
        {
            DBC.Require(CanUndo);

            _commands[--_done].Undo();
            OnChanged();
        }

        public void Redo()
        {
            DBC.Require(CanRedo);

            _commands[_done++].Redo();
            OnChanged();
        }

        /// <summary>
        /// Drops the redo history beyond the current undo position.
        /// </summary>
        public void TrimSubsequentCommands()
        {
            _commands.RemoveRange(_done, _commands.Count - _done);
        }

        /// <summary>
        /// Forgets every command.
        /// </summary>
        public void Reset()
        {
            _commands.Clear();
            _done = 0;
            _block = null;
            _blockDepth = 0;
            OnChanged();
        }

        private void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// Several commands done, undone and redone as one.
    /// </summary>
    public class CompositeCommand : ICommand
    {
        private List<ICommand> _commands = new List<ICommand>();

        public void Add(ICommand c)
        {
            _commands.Add(c);
        }

        public int Count
        {
            get { return _commands.Count; }
        }

        public string Name
        {
            get { return _commands.Count > 0 ? _commands[0].Name : string.Empty; }
        }

        public void Execute()
        {
            foreach (ICommand c in _commands)
            {
                c.Execute();
            }
        }

        public void Undo()
        {
            for (int i = _commands.Count - 1; i >= 0; --i)
            {
                _commands[i].Undo();
            }
        }

        public void Redo()
        {
            foreach (ICommand c in _commands)
            {
                c.Redo();
            }
        }
    }
}
