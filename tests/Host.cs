using System;
using System.IO;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender;
using Dradevio.Platform.Frameworks.Creators;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EditSelectMenu.Tests
{
    /// <summary>
    /// Does the host's part for the tests: the stand-in services, handed to a new plug-in.
    /// </summary>
    internal static class Host
    {
        /// <summary>
        /// The settings root: Platform\PlatformSetting.xml with Locale JPN.
        /// </summary>
        internal static readonly string Root = Path.Combine(Path.GetTempPath(), "EditSelectMenuDomainExtender.Tests");

        static Host()
        {
            // The plug-in reads "folder\name", which on Linux is a file of that name in the parent
            // folder; each data file is copied to that name.
            string folder = Path.GetDirectoryName(typeof(EditSelectMenuDomainExtender).Assembly.Location);
            foreach (string name in new[] { "ItemInfoList.xml", "DisplaySetting.xml", "EditSelectMenu.xml" })
            {
                File.Copy(Path.Combine(folder, name), folder + "\\" + name, true);
            }
            Directory.CreateDirectory(Path.Combine(Root, "Platform"));
            File.WriteAllText(Path.Combine(Root, "Platform", "PlatformSetting.xml"), "<PlatformSetting><Locale>JPN</Locale></PlatformSetting>");
        }

        /// <summary>
        /// A plug-in handed the stand-in services, not yet initialized.
        /// </summary>
        internal static EditSelectMenuDomainExtender NewPlugin(UserManageAccessor users)
        {
            PlatformAccessor platform = new PlatformAccessor(Root);
            EditSelectMenuDomainExtender plugin = new EditSelectMenuDomainExtender();
            plugin.platform = platform;
            plugin.LoggerAccessor = new ConsoleLog();
            plugin.UserManager = users;
            plugin.SettingMaintenanceAccessor = platform;
            return plugin;
        }
    }
}
