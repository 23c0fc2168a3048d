/*
 * Wraps an action and an optional predicate as a WPF ICommand. Execute calls the action with the
 * command parameter, and CanExecute returns true when no predicate was given. CanExecuteChanged is
 * forwarded to CommandManager.RequerySuggested, so WPF re-queries the command on its own instead
 * of the command raising the event.
 */
using System;
using System.Windows.Input;
using System.Diagnostics;

namespace DoorManageToolsClient
{
    public class RelayCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;

        public RelayCommand(Action<object> execute)
            : this(execute, null)
        {
        }

        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            // Rejecting a null action here makes the failure show at construction instead of at
            // the first Execute.
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }
            _execute = execute;
            _canExecute = canExecute;
        }

        [DebuggerStepThrough]
        public bool CanExecute(object parameter)
        {
            return _canExecute == null ? true : _canExecute(parameter);
        }

        public event EventHandler CanExecuteChanged
        {
            add
            {
                CommandManager.RequerySuggested += value;
            }
            remove
            {
                CommandManager.RequerySuggested -= value;
            }
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}
