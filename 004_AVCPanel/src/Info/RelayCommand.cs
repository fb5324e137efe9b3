using System;
using System.Windows.Input;

namespace AVCPanel.Info
{
    public class RelayCommand : ICommand
    {
        #region Fields
        private Predicate<object> canExecute;
        private Action<object> execute;
        #endregion

        #region Constructors

        public RelayCommand(Predicate<object> canExecute, Action<object> execute)
        {
            this.canExecute = canExecute;
            this.execute = execute;
        }

        #endregion

        #region Interface Implementation

        /// <summary>
        /// ICommand.CanExecute implementation
        /// Returns true or false to indicate whether the command can currently be executed
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public bool CanExecute(object parameter)
        {
            return canExecute(parameter);
        }

        /// <summary>
        /// ICommand.CanExecuteChanged event
        /// Register/Unregister with CommandManager.RequerySuggested event
        /// to provide automatic requerying on commands
        /// </summary>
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

        /// <summary>
        /// ICommand.Execute implementation
        /// This is the code that will be executed when the command is invoked
        /// </summary>
        /// <param name="parameter"></param>
        public void Execute(object parameter)
        {
            execute(parameter);
        }
        #endregion
    }
}
