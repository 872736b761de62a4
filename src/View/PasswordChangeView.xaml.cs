/*
 * Code-behind for the password change window; its only code runs InitializeComponent to build the
 * XAML layout, so this class holds no other state or logic.
 */
using System.Windows;
using System.Windows.Controls;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.XamlHelpers ;
using System.Windows.Controls.Primitives;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.View
{
	/// <summary>
	/// PasswordChangeView.xaml の相互作用ロジック
	/// </summary>

    public partial class PasswordChangeView : Window
    {
      
        public PasswordChangeView()
        {
            InitializeComponent();     
        }       
    }
}
