/*
 * Wraps a delegate as an ICommand whose enabled state is a stored flag rather than a predicate;
 * SetCanExecute changes the flag and raises CanExecuteChanged so bound controls ask CanExecute
 * again.
 */
using System;
using System.Windows.Input;

namespace mvvm {
    public class Command : ICommand {
        Action<object> execute;
        bool canExecute;

        public event EventHandler CanExecuteChanged;

        public Command(Action<object> execute, bool canExecute = true) {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        /// <summary>
        /// The parameter is ignored; only the flag decides.
        /// </summary>
        public bool CanExecute(object parameter) {
            return canExecute;
        }

        public void Execute(object parameter) {
            execute(parameter);
        }

        public void SetCanExecute(bool canExecute) {
            this.canExecute = canExecute;
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
