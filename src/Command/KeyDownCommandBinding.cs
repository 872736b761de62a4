/*
 * Connects a KeyPressCommand to a UIElement so that text typed or pasted into it is handed to the
 * command's handlers, which report back through a ref flag whether the input should be blocked.
 * Changing Command from null to a value hooks PreviewTextInput and the DataObject pasting event,
 * and changing it back to null unhooks both; each hooked handler reads Command and Parameter from
 * the element at the moment the event fires. A change of Parameter rebuilds the element's
 * CommandBindings, and IsFocused gives the element keyboard focus when it turns true.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Command
{
    /// <summary>
    /// This class supports custom command
    /// </summary>
    public static class KeyDownCommandBinding
    {

        /// <summary>
        /// The change callback on this property is what adds and removes the input handlers, so
        /// setting Command is the step that activates this class for an element.
        /// </summary>
        public static readonly DependencyProperty CommandProperty = DependencyProperty.RegisterAttached("Command", typeof(KeyPressCommand), typeof(KeyDownCommandBinding),
            new System.Windows.PropertyMetadata(OnCommandInvalidated));

        public static KeyPressCommand GetCommand(DependencyObject sender)
        {
            return (KeyPressCommand)sender.GetValue(CommandProperty);
        }

        public static void SetCommand(DependencyObject sender, KeyPressCommand command)
        {
            sender.SetValue(CommandProperty, command);
        }


        public static readonly DependencyProperty KeyProperty = DependencyProperty.RegisterAttached("Key", typeof(Key), typeof(KeyDownCommandBinding));

        public static Key GetKey(DependencyObject sender)
        {
            return (Key)sender.GetValue(KeyProperty);
        }

        public static void SetKey(DependencyObject sender, Key key)
        {
            sender.SetValue(KeyProperty, key);
        }

        /// <summary>
        /// Parameter is passed along to the command's handlers, and its change callback also
        /// rebuilds the element's CommandBindings.
        /// </summary>
        public static readonly DependencyProperty ParameterProperty = DependencyProperty.RegisterAttached("Parameter", typeof(object), typeof(KeyDownCommandBinding),
            new System.Windows.PropertyMetadata(OnParameterInvalidated));

        public static object GetParameter(DependencyObject sender)
        {
            return sender.GetValue(ParameterProperty);
        }

        public static void SetParameter(DependencyObject sender, object parameter)
        {
            sender.SetValue(ParameterProperty, parameter);
        }

        private static void OnPreviewTextInputEvent(object sender, TextCompositionEventArgs e)
        {
            string str = "";
            // sender is the element the handler was added to, so the cast yields the same
            // UIElement that carries Command and Parameter.
            UIElement control = sender as UIElement;
            bool handled = false;
            str = e.Text;
            int selectedLength = 0;  // Selected text length in the text box

            KeyPressCommand parentCommand = (KeyPressCommand)control.GetValue(CommandProperty);
            Object cmdParm = control.GetValue(ParameterProperty);


            // Typed text reaches the command only when Parameter holds a string; with any other
            // value, null included, handled stays false and the text goes through.
            if (cmdParm is string)
            {
                //If the sender is textbox, get the selected text length
                if (sender.GetType() == typeof(TextBox))
                {
                    TextBox txtBox = (TextBox)sender;
                    if (txtBox.SelectedText.Length > 0)
                    {
                        selectedLength = txtBox.SelectedText.Length;
                    }
                }

                // KeyPressCommand.CanExecute returns true for any argument, so this check never
                // skips the call.
                if (parentCommand.CanExecute(cmdParm))
                {
                    parentCommand.Execute(str, InputClassification.Textinput, ref handled, cmdParm, selectedLength);
                }
            }

            // True stops the text from being inserted; because the handler runs even for input
            // already handled, this line sets Handled back to false unless a command handler set
            // handled.
            e.Handled = handled;
        }

        private static void OnCommandInvalidated(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            UIElement control = (UIElement)dependencyObject;


            // Handle binding for commands.
            if (e.OldValue == null && e.NewValue != null)
            {
                // Only the null-to-value change attaches, so swapping one command for another
                // leaves the handlers in place; each handler looks up the current Command when it
                // runs.
                control.AddHandler(UIElement.PreviewTextInputEvent, new TextCompositionEventHandler(OnPreviewTextInputEvent), true);
            }

            if (e.OldValue != null && e.NewValue == null)
            {
                control.RemoveHandler(UIElement.PreviewTextInputEvent, new TextCompositionEventHandler(OnPreviewTextInputEvent));
            }

            //// text past event
            if (e.OldValue == null && e.NewValue != null)
            {
                DataObject.AddPastingHandler(dependencyObject, new DataObjectPastingEventHandler(OnPasteEvent));
            }

            if (e.OldValue != null && e.NewValue == null)
            {
                DataObject.RemovePastingHandler(dependencyObject, new DataObjectPastingEventHandler(OnPasteEvent));
            }
        }

        private static void OnParameterInvalidated(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            UIElement control = (UIElement)dependencyObject;
            // Clear removes every binding on the element, including ones not added here, before
            // the new one is added.
            control.CommandBindings.Clear();
            KeyPressCommand kiCommand = e.NewValue as KeyPressCommand;
            if (kiCommand != null)
            {
                // Executing the RoutedCommand on this element now calls OnExecute, which passes
                // InputClassification.KeyDown, 1 as cmdParm and 0 as the selected length; the
                // binding exists only while Parameter is itself a KeyPressCommand.
                control.CommandBindings.Add(new CommandBinding(kiCommand.Command, kiCommand.OnExecute, kiCommand.OnQueryEnabled));
            }
        }

        /// Event

        private static void OnPasteEvent(object sender, DataObjectPastingEventArgs e)
        {
            string str = "";
            // The true argument also accepts data convertible to text; anything else returns early
            // and the paste proceeds unchanged.
            bool format = e.SourceDataObject.GetDataPresent(DataFormats.Text, true);
            if (!format)
            {
                return;
            }
            UIElement control = sender as UIElement;
            string pasteText = e.SourceDataObject.GetData(DataFormats.Text) as string;
            bool handled = false;
            // Selected text length in the text box
            // Default value of the selected txt is set to 0         
            int selectedLength = 0;

            // Return the selected text length only if sender is textbox. 
            if (sender.GetType() == typeof(TextBox))
            {
                TextBox txtBox = (TextBox)sender;
                if (txtBox.SelectedText.Length > 0)
                {
                    selectedLength = txtBox.SelectedText.Length;
                }
            }

            str = pasteText;

            KeyPressCommand parentCommand = (KeyPressCommand)control.GetValue(CommandProperty);
            Object cmdParm = control.GetValue(ParameterProperty);

            // Unlike typed text, pasted text reaches the command whatever Parameter holds.
            if (parentCommand.CanExecute(cmdParm))
            {
                parentCommand.Execute(str, InputClassification.Pasteinput, ref handled, cmdParm, selectedLength);
            }

            if (handled)
            {
                // CancelCommand aborts the paste, so nothing is inserted into the element.
                e.CancelCommand();
            }

            e.Handled = handled;
        }

        #region IsFocused

        public static readonly DependencyProperty IsFocusedProperty =
            DependencyProperty.RegisterAttached("IsFocused", typeof(bool), typeof(KeyDownCommandBinding),
            new UIPropertyMetadata(false, OnIsFocusedPropertyChanged));

        //getter for IsFocusedProperty
        public static bool GetIsFocused(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsFocusedProperty);
        }

        //setter for the IsFocusedProperty
        public static void SetIsFocused(DependencyObject obj, bool value)
        {
            obj.SetValue(IsFocusedProperty, value);
        }

        //change callback for the IsFocusedProperty
        private static void OnIsFocusedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UIElement uie = (UIElement)d;
            // The callback runs only when the value changes, so setting true twice focuses once;
            // the property must go back to false before a later true can focus again.
            if ((bool)e.NewValue)
            {
                uie.Focus(); // Don't care about false values.
            }
        }
        #endregion
    }
}
