// The start: does the host's part, and no more, with the stand-in services of stubs/ and the
// sample data of stubs/data. It loads the plug-in and shows one pick-list screen.
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;
using Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Model;
using Dradevio.Consoles.Domains.Interfaces.MaintenanceDomain;
using Dradevio.Platform.Frameworks.Creators;
using Dradevio.Platform.Frameworks.Interfaces;

namespace EditSelectMenuExample
{
    /// <summary>
    /// The host's part.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Arguments: the small level ID of the menu (default 0x00000200), then optionally the
        /// login mode of the user management (NormalMode or KanaOrderMode).
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            string smallLevelID = args.Length > 0 ? args[0] : "0x00000200";
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

            // The stand-in services, handed to the plug-in.
            PlatformAccessor platform = new PlatformAccessor(data);
            UserManageAccessor users;
            using (StreamReader reader = new StreamReader(Path.Combine(data, "UserManagement.xml")))
            {
                users = (UserManageAccessor)new XmlSerializer(typeof(UserManageAccessor)).Deserialize(reader);
            }
            if (args.Length > 1)
            {
                users.LoginMode = (LoginMode)Enum.Parse(typeof(LoginMode), args[1]);
            }
            EditSelectMenuDomainExtender plugin = new EditSelectMenuDomainExtender();
            plugin.platform = platform;
            plugin.LoggerAccessor = new ConsoleLog();
            plugin.UserManager = users;
            plugin.SettingMaintenanceAccessor = platform;

            plugin.Initialize();
            plugin.InitializeEnd();
            IDomainExtenderCreator creator = plugin.QueryInterface<IDomainExtenderCreator>();
            MaintenanceDomainModel domain = new MaintenanceDomainModel();
            IDomainExtender extender = creator.GetDomainExtender(creator.GetDomainExtenderFeatureInfo()[0].DomainExtenderInstanceInfo, domain);
            extender.AttachDomainModel(domain);
            IMaintenanceItem item = (IMaintenanceItem)extender;

            // The item slot of the menu, from the layout.
            ItemInfo itemInfo = (from large in item.GetItemInfo(SettingMode.Tile_Style, LayoutType.Edit).Single().Type.ListLargeLevel
                                 from middle in large.MidLevelList
                                 from small in middle.SmallLevelList
                                 where small.SmallLevelID == smallLevelID
                                 select new ItemInfo(0)
                                 {
                                     Mode = SettingMode.Tile_Style,
                                     Type = LayoutType.Edit,
                                     LargeLevelID = large.LargeLevelID,
                                     MiddleLevelID = middle.MiddleLevelID,
                                     SmallLevelID = small.SmallLevelID,
                                     Parent = item
                                 }).Single();

            Window window = new Window { Title = smallLevelID, Width = 900, Height = 600, Content = item.GetItemView(itemInfo) };
            itemInfo.PreparePage();
            domain.Completed += (largeLevel, middleLevel) => window.Close();
            window.ShowDialog();
            itemInfo.DeletePage();
        }
    }
}
