// Stand-in for the host platform: the Maintenance domain's interfaces, its layout file types,
// the system config data types and the host's Maintenance domain model.
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Dradevio.Consoles.Domains.Datas.SystemConfigDomain;
using Dradevio.Consoles.Domains.Interfaces.MaintenanceDomain;
using Dradevio.Platform.Frameworks.Interfaces;
using Dradevio.Platform.Frameworks.Views;

namespace Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain
{
    /// <summary>
    /// Screen modes of the Maintenance domain.
    /// </summary>
    public enum SettingMode
    {
        Tile_Style
    }

    /// <summary>
    /// Layout types of the Maintenance domain.
    /// </summary>
    public enum LayoutType
    {
        Edit
    }

    /// <summary>
    /// An item of the Maintenance domain, offered by a domain extender.
    /// </summary>
    public interface IMaintenanceItem
    {
        PluginBaseView GetItemView(IItemInfo itemInfo);
        List<Core.SettingMode> GetItemInfo(SettingMode settingMode, LayoutType layoutType);
        void SettingCompleted();
        ILocalizeDictionary CreateDictionary();
    }

    /// <summary>
    /// The view model behind an item's page.
    /// </summary>
    public interface IItemViewModel
    {
        void PreparePage();
        void DeletePage();
        bool ValidatePage();
        bool ReflectPage();
    }

    /// <summary>
    /// One item slot of the layout, created by the host.
    /// </summary>
    public interface IItemInfo
    {
        SettingMode Mode { get; }
        LayoutType Type { get; }
        string LargeLevelID { get; }
        string MiddleLevelID { get; }
        string SmallLevelID { get; }
        IItemViewModel RelativeItemViewModel { set; }
        void PreparePage();
        void DeletePage();
        bool ValidatePage();
        bool ReflectPage();
    }
}

namespace Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.Core
{
    /// <summary>
    /// Root of a layout file: its screen modes.
    /// </summary>
    public class ItemInfo
    {
        public List<SettingMode> SettingModeList { get; set; } = new List<SettingMode>();
    }

    /// <summary>
    /// One screen mode and its layout.
    /// </summary>
    public class SettingMode
    {
        public int Mode { get; set; }
        public LayoutTypeData Type { get; set; }
    }

    /// <summary>
    /// One layout type and its large levels.
    /// </summary>
    public class LayoutTypeData
    {
        public int Type { get; set; }
        public List<LargeLevel> ListLargeLevel { get; set; } = new List<LargeLevel>();
    }

    /// <summary>
    /// A large level and its middle levels; the IDs are "0x" hex strings.
    /// </summary>
    public class LargeLevel
    {
        public string LargeLevelID { get; set; }
        public List<MiddleLevel> MidLevelList { get; set; } = new List<MiddleLevel>();
    }

    /// <summary>
    /// A middle level and its item slots.
    /// </summary>
    public class MiddleLevel
    {
        public string MiddleLevelID { get; set; }
        public List<SmallLevel> SmallLevelList { get; set; } = new List<SmallLevel>();
    }

    /// <summary>
    /// An item slot and the request sent when it is chosen.
    /// </summary>
    public class SmallLevel
    {
        public string SmallLevelID { get; set; }
        public SendAlternativeRequest SendAlternateRequest { get; set; }

        [XmlIgnore]
        public ISettingRequestData AlternateRequestData { get; set; }
    }
}

namespace Dradevio.Consoles.Domains.Interfaces.MaintenanceDomain
{
    /// <summary>
    /// The message interface of the Maintenance domain.
    /// </summary>
    public interface IMaintenanceDomainMessageManageInterface
    {
    }

    /// <summary>
    /// The tile style layout of the Maintenance domain.
    /// </summary>
    public interface ITileStyleLayoutManage
    {
        void SettingCompleted(int largeLevel, int middleLevel);
    }

    /// <summary>
    /// The host's Maintenance domain model. SettingCompleted raises Completed.
    /// </summary>
    public class MaintenanceDomainModel : IDomainModel, IQuery, ITileStyleLayoutManage
    {
        public event Action<int, int> Completed;

        public T QueryInterface<T>()
        {
            object self = this;
            return self is T ? (T)self : default(T);
        }

        public void SettingCompleted(int largeLevel, int middleLevel)
        {
            Completed?.Invoke(largeLevel, middleLevel);
        }
    }
}

namespace Dradevio.Consoles.Domains.Datas.SystemConfigDomain
{
    /// <summary>
    /// Whether an item slot sends its request; an unset slot has no value.
    /// </summary>
    public enum SendAlternativeRequest
    {
        ON = 1
    }

    public enum SettingMode
    {
        Tile_Style
    }

    public enum LayoutType
    {
        Edit,
        Large
    }

    public enum SelectLevel
    {
        Small_Level
    }

    /// <summary>
    /// The level that a request targets.
    /// </summary>
    public interface ITargetLevelID
    {
        uint LargeLevel { get; }
        uint MiddleLevel { get; }
    }

    /// <summary>
    /// The item that a request selects.
    /// </summary>
    public interface ISelectLevelID
    {
        uint LargeLevel { get; }
        uint MiddleLevel { get; }
        uint SmallLevel { get; }
    }

    /// <summary>
    /// A middle level ID of a request.
    /// </summary>
    public interface IMiddleLevelID
    {
    }

    /// <summary>
    /// The request an item slot sends.
    /// </summary>
    public interface ISettingRequestData
    {
        int TargetLevel { get; }
        ITargetLevelID TargetLevelID { get; }
        SelectLevel SelectLevel { get; }
        ISelectLevelID SelectLevelID { get; }
    }
}

namespace Dradevio.Consoles.DomainExtenders.Settings.PatientRegistration
{
    /// <summary>
    /// One entry of UserSelectItems.xml: a key, its name and its values.
    /// </summary>
    public class UserSelectItem
    {
        public string ItemData { get; set; }
        public string ItemName { get; set; }
        public List<string> Value { get; set; }
    }
}
