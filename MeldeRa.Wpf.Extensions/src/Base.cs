/*
 * Supplies WPF view-model plumbing. BindableBase raises PropertyChanged through SetProperty.
 * ViewModelBase adds a close flow: CloseView records VmResult and then raises Close for the view.
 * ViewModelBaseWithUIValidation stores the errors the view reports for each property path.
 * RelayCommandWithRS wraps delegates as an ICommand that is re-evaluated through CommandManager.
 */
namespace MeldeRa.Wpf.Extensions.Base
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Input;
    using MeldeRa.Wpf.Extensions.ValidationBase;

    public class BindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sets the field and raises PropertyChanged, only when the value changes.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // Uses the type's default comparer, so a reference type without an Equals override
            // compares by reference; an equal value raises nothing and returns false.
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            // Raised after the assignment, so handlers read the new value.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }
    }

    public enum ViewModelResult
    {
        Ok,
        Cancel
    }

    public class ViewModelBase : BindableBase
    {
        /// <summary>
        /// Raised by CloseView with the result; the view closes itself on it.
        /// </summary>
        public event Action<bool> Close;

        /// <summary>
        /// Null until CloseView runs for the first time.
        /// </summary>
        public ViewModelResult? VmResult { get; set; }

        public virtual void ViewLoaded()
        {
        }

        /// <summary>
        /// Accepts every request here; a subclass overrides this to refuse closing.
        /// </summary>
        public virtual bool CanClose(object obj)
        {
            return true;
        }

        public void CloseView(bool result)
        {
            // true maps to Ok and false to Cancel; this is set before Close fires, so handlers
            // that close the view can read it.
            VmResult = result ? ViewModelResult.Ok : ViewModelResult.Cancel;
            Close?.Invoke(result);
        }
    }

    public class ViewModelBaseWithUIValidation : ViewModelBase, IUIValidationErrorSink
    {
        /// <summary>
        /// The errors the view reports, keyed by property path.
        /// </summary>
        protected readonly Dictionary<string, string> _uiErrors = new Dictionary<string, string>();

        public void AddUIValidationError(string propertyPath, string errorContent)
        {
            // The indexer overwrites, so only one error is kept per path and the latest one wins.
            _uiErrors[propertyPath] = errorContent;
        }

        public void RemoveUIValidationError(string propertyPath)
        {
            // Removing a path that has no error does nothing.
            _uiErrors.Remove(propertyPath);
        }
    }

    /// <summary>
    /// A command whose CanExecuteChanged follows the WPF CommandManager's RequerySuggested.
    /// </summary>
    public class RelayCommandWithRS : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;

        public RelayCommandWithRS(Action<object> execute) : this(execute, null)
        {
        }

        public RelayCommandWithRS(Action<object> execute, Predicate<object> canExecute)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            // Handlers go onto the static RequerySuggested, which WPF raises on input and focus
            // changes and holds only weakly.
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object parameter)
        {
            // Without a predicate the command can always execute.
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}
