/*
 * Code-behind for an operator edit window that selects all of txtDisplayName's text once the
 * window has loaded and has a helper that injects a string into that box as typed input.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.XamlHelpers ;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.View
{
	/// <summary>
	/// OperatorEditView.xaml の相互作用ロジック
	/// </summary>

    public partial class OperatorEditView : Window
    {
        public OperatorEditView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds one TextCompositionEventArgs and raises it twice, as PreviewTextInput and then
        /// TextInput, in the order real keyboard input arrives, so any preview handler on
        /// txtDisplayName sees the text before the box receives it.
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
            // With everything selected, the first typed character overwrites the current display
            // name.
            txtDisplayName.SelectAll();
        }
    }
}
