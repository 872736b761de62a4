/*
 * Code-behind for the password confirmation window, which only builds its XAML layout;
 * PasswordConfirmationViewModel keeps a reference to it and calls Close after a successful update.
 */
using System.Windows;
using System.Windows.Controls;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.XamlHelpers ;
using System.Windows.Controls.Primitives;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.View
{
	/// <summary>
	/// PasswordConfirmationView.xaml の相互作用ロジック
	/// </summary>

    public partial class PasswordConfirmationView : Window
    {
      
        public PasswordConfirmationView()
        {
            InitializeComponent();
        }
    }
}
