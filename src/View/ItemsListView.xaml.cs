/*
 * Code-behind for a list user control whose only logic is loading its XAML layout in the
 * constructor.
 */
using System.Windows.Controls;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.View
{
	/// <summary>
	/// ItemsListView.xaml の相互作用ロジック
	/// </summary>

    public partial class ItemsListView : UserControl 
	{
		public ItemsListView()
		{
			InitializeComponent();
		}
	}
}
