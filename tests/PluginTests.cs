/*
 * Each test builds the plug-in with an empty user list and drives it the way a host would:
 * Initialize, QueryInterface, then GetDomainExtender. The results are then read from the plug-in's
 * feature info, from the layout GetItemInfo returns, or from events and a dictionary on an
 * attached MaintenanceDomainModel.
 */
using System.Collections.Generic;
using System.Linq;
using Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain;
using Dradevio.Consoles.Domains.Datas.SystemConfigDomain;
using Dradevio.Consoles.Domains.Interfaces.MaintenanceDomain;
using Dradevio.Platform.Frameworks.Creators;
using Dradevio.Platform.Frameworks.Infos;
using Dradevio.Platform.Frameworks.Interfaces;
using Xunit;
using SettingMode = Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.SettingMode;
using LayoutType = Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.LayoutType;

namespace EditSelectMenu.Tests
{
    /// <summary>
    /// Jobs 1 and 2: the host loads the plug-in, and the domain extender gives the layout.
    /// </summary>
    public class PluginTests
    {
        [Fact]
        public void HostLoadsPluginAndGetsMaintenanceItem()
        {
            var plugin = Host.NewPlugin(new UserManageAccessor());

            Assert.Equal(PluginInitializeResult.OK, plugin.Initialize());
            // For IDomainExtenderCreator the plug-in returns itself, while an interface it does
            // not offer yields null.
            IDomainExtenderCreator creator = plugin.QueryInterface<IDomainExtenderCreator>();
            Assert.Same(plugin, creator);
            Assert.Null(plugin.QueryInterface<IDomainModel>());

            // Single fails the test if there are zero feature infos or more than one.
            DomainExtenderSupportedInfo supported = creator.GetDomainExtenderFeatureInfo().Single().DomainExtenderSupportedInfo;
            Assert.Equal("MaintenanceDomain", supported.DomainName);
            Assert.Equal(new[] { typeof(IMaintenanceDomainMessageManageInterface) }, supported.SupportedInterfaces);
            Assert.Equal(typeof(IMaintenanceItem), supported.ItemType);
            Assert.IsAssignableFrom<IMaintenanceItem>(creator.GetDomainExtender(null, new MaintenanceDomainModel()));
        }

        [Fact]
        public void LayoutSlotsCarryDecodedAlternateRequests()
        {
            var plugin = Host.NewPlugin(new UserManageAccessor());
            plugin.Initialize();
            var item = (IMaintenanceItem)plugin.GetDomainExtender(null, null);

            // Each Single on the way down requires exactly one entry for that layout at the large
            // and middle levels.
            var slots = item.GetItemInfo(SettingMode.Tile_Style, LayoutType.Edit).Single().Type.ListLargeLevel.Single().MidLevelList.Single().SmallLevelList;
            // Small-level IDs are hex strings. Slot 1, "0x00000200", matches the small level 512
            // that its request selects below.
            Assert.Equal(new[] { "0x00000100", "0x00000200", "0x00000300", "0x00000400" }, slots.Select(s => s.SmallLevelID));
            Assert.All(slots, s => Assert.Equal(SendAlternativeRequest.ON, s.SendAlternateRequest));
            ISettingRequestData request = slots[1].AlternateRequestData;
            Assert.Equal(1, request.TargetLevel);
            // Comparing tuples checks both level IDs in one assertion.
            Assert.Equal((1u, 0u), (request.TargetLevelID.LargeLevel, request.TargetLevelID.MiddleLevel));
            Assert.Equal(SelectLevel.Small_Level, request.SelectLevel);
            Assert.Equal((1u, 1u, 512u), (request.SelectLevelID.LargeLevel, request.SelectLevelID.MiddleLevel, request.SelectLevelID.SmallLevel));

            // Any other layout type or setting mode yields an empty list, not null or an
            // exception.
            Assert.Empty(item.GetItemInfo(SettingMode.Tile_Style, (LayoutType)1));
            Assert.Empty(item.GetItemInfo((SettingMode)1, LayoutType.Edit));
        }

        [Fact]
        public void SettingCompletedReachesAttachedDomain()
        {
            var plugin = Host.NewPlugin(new UserManageAccessor());
            plugin.Initialize();
            var domain = new MaintenanceDomainModel();
            var completed = new List<(int, int)>();
            // The handler records each large and middle pair the domain raises.
            domain.Completed += (large, middle) => completed.Add((large, middle));
            var extender = plugin.GetDomainExtender(null, domain);

            // SettingCompleted reaches the domain only after AttachDomainModel succeeds, which is
            // why this check comes first.
            Assert.True(extender.AttachDomainModel(domain));
            ((IMaintenanceItem)extender).SettingCompleted();

            // Exactly one completion arrives, carrying large level 1 and middle level 1.
            Assert.Equal(new[] { (1, 1) }, completed);
            Assert.Equal(new[] { typeof(IMaintenanceDomainMessageManageInterface) }, extender.GetRequireCategoryInterface());
            // The dictionary from CreateDictionary maps the key "DepartmentView" to the caption
            // "Department".
            Assert.Equal("Department", ((IMaintenanceItem)extender).CreateDictionary().GetLocalizeValue("DepartmentView").Value);
        }
    }
}
