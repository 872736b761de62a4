using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Command
{
    /// <summary>
    /// A handler sets handled to true to report that the input was consumed. selLength is the
    /// selected text length when the input arrived, and 0 when nothing is selected.
    /// </summary>
    public delegate void KeyPress(Object param, InputClassification inputType, ref bool handled, object cmdParm, int selLength);
    /// <summary>
    /// An ICommand whose execution is forwarded to a chain of KeyPress handlers. CanExecute is
    /// always true.
    /// </summary>
    public class KeyPressCommand : ICommand
    {
        private Object _objLock;
        private RoutedCommand _routedCommand;
        private static KeyPress s_DefaultKeyPress;

        /// <summary>
        /// Handlers invoked when the command executes.
        /// </summary>
        internal event KeyPress keyPressHandler;
        public event KeyPress KeyPress
        {
            add
            {
                // Subscription changes are serialized on a per-instance lock. Invoking the chain
                // does not take this lock.
                lock (_objLock)
                {
                    keyPressHandler += value;
                }
            }
            remove
            {
                lock (_objLock)
                {
                    keyPressHandler -= value;
                }
            }
        }

        /// <summary>
        /// The routed command used for the command binding.
        /// </summary>
        public RoutedCommand Command
        {
            get { return _routedCommand; }
        }

        /// <summary>
        /// Creates a new command with the default handler and its routed command.
        /// </summary>
        public KeyPressCommand()
        {
            _objLock = new Object();
            if (s_DefaultKeyPress == null)
                s_DefaultKeyPress = new KeyPress(DefaultKeyPress);

            // The shared no-op handler keeps the chain non-null, so Execute invokes it without a
            // null check. Callers can remove only the handlers they added.
            keyPressHandler = s_DefaultKeyPress;
            _routedCommand = new RoutedCommand();
        }

        /// <summary>
        /// Reports whether the routed command can execute.
        /// </summary>
        public void OnQueryEnabled(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CanExecute(e.Parameter);
            // Marking the query handled stops it routing on to outer command bindings.
            e.Handled = true;
        }

        /// <summary>
        /// Executes the command for the routed command.
        /// </summary>
        public void OnExecute(object sender, ExecutedRoutedEventArgs e)
        {
            bool handled = false;
            Execute(e.Parameter, InputClassification.KeyDown, ref handled, 1, 0);
            e.Handled = handled;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged
        {
            // CommandManager holds RequerySuggested handlers weakly, so a subscriber must keep its
            // own reference to the delegate.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// Overloaded Execute method.
        /// </summary>
        public void Execute(Object parameter, InputClassification inputType, ref bool handled, Object cmdParm, int selLength)
        {
            keyPressHandler(parameter, inputType, ref handled, cmdParm, selLength);
        }

        /// <summary>
        /// Executes the commands Execute method.
        /// </summary>
        public void Execute(Object parameter)
        {
            bool handled = false;
            // Through plain ICommand, the handlers see a KeyDown with cmdParm 1 and selLength 0,
            // and their handled result is discarded.
            keyPressHandler(parameter, InputClassification.KeyDown, ref handled, 1, 0);
        }

        /// <summary>
        /// Default handler.
        /// </summary>
        static private void DefaultKeyPress(Object param, InputClassification inputType, ref bool handled, Object cmdParm, int selLength)
        {
            // Default behavior, do nothing
        }
    }
}
