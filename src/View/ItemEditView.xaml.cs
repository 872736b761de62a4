/*
 * Code-behind for an item edit window that selects all of txtDisplayName's text when it loads and
 * has a helper that feeds a string into that box as if it were typed.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.View
{
	/// <summary>
	/// ItemEditView.xaml の相互作用ロジック
	/// </summary>

    public partial class ItemEditView : Window
    {
        public ItemEditView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wraps key in a TextComposition aimed at txtDisplayName and raises PreviewTextInput
        /// first, then TextInput, with the same arguments, matching keyboard order so preview
        /// handlers see the text first.
        /// </summary>
        private void KeyInputHandler(string key)
        {
            TextComposition data = new TextComposition(InputManager.Current, txtDisplayName, key);
            TextCompositionEventArgs te = new TextCompositionEventArgs(Keyboard.PrimaryDevice, data);
            te.RoutedEvent = TextCompositionManager.PreviewTextInputEvent;

            txtDisplayName.RaiseEvent(te);
            te.RoutedEvent = TextCompositionManager.TextInputEvent;
            txtDisplayName.RaiseEvent(te);
            
        }

        private void txtDisplayName_FocusableChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Selecting all the text on load means the first keystroke replaces the existing name
            // rather than adding to it.
            txtDisplayName.SelectAll();
        }
    }
}
