/*
 * Loads the setting-mode list from an XML file next to the running assembly and hands it out. The
 * constructor deserializes ItemInfoList.xml from that directory into an ItemInfo object, and
 * GetItemInfo returns that object's SettingModeList.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Dradevio.Platform.Frameworks.Creators;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Model
{
    public class ItemInfoData
    {
        #region Variables
        /// <summary>
        /// Replaced by the deserialized object in the constructor body, which runs after this
        /// initializer.
        /// </summary>
        Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.Core.ItemInfo _ItemInfo = new Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.Core.ItemInfo();
        /// <summary>
        /// Directory of the executing assembly's file, computed when the instance is created; the
        /// file name is appended to it with a backslash.
        /// </summary>
        string _ApplicationRootPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor of class ItemInfoData
        /// </summary>
        public ItemInfoData()
        {
            Platform.Logger.Log(LogLevel.Info, 0, "", "ItemInfoData-Constructor:Start", null);
            XmlSerializer serializer = new XmlSerializer(typeof(Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.Core.ItemInfo));
            // A missing file or malformed XML throws out of the constructor. The reader is
            // closed either way.
            using (TextReader reader = new StreamReader(_ApplicationRootPath + "\\ItemInfoList.xml"))
            {
                _ItemInfo = (Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.Core.ItemInfo)serializer.Deserialize(reader);
            }
            Platform.Logger.Log(LogLevel.Info, 0, "", "ItemInfoData-Constructor:End", null);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Getter for Settingmode List
        /// </summary>
        public List<Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.Core.SettingMode> GetItemInfo()
        {
            // Reflects the file as read at construction; the file is not read again.
            return _ItemInfo.SettingModeList;
        }
        #endregion
    }
}
