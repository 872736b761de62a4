/*
 * Code-behind for a plugin view whose only logic is building its XAML-defined content in the
 * constructor; everything else comes from PluginBaseView.
 */
using System.Windows.Controls;
using System.Windows;
using Dradevio.Platform.Frameworks.Views;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.View
{
	/// <summary>
	/// EditSelectMenuItemView.xaml の相互作用ロジック
	/// </summary>

    public partial class EditSelectMenuItemView : PluginBaseView
    {
        public EditSelectMenuItemView()
        {
            InitializeComponent();
        }
    }
}
