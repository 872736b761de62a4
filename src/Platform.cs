using System.Windows.Controls;
using Dradevio.Platform.Frameworks.Creators;
using Dradevio.Platform.Frameworks.Interfaces;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender
{
    /// <summary>
    /// Platform frames that are used by Platform plug-in (this plug-in). The user of this 
    /// plug-in (this plug-in) have to acquire it.
    /// Note that only necessary Platform frames are defined.
    /// Please add them to use Platform frames that are not done it. 
    /// </summary>
    internal static class Platform
    {
        /// <summary>
        /// Container of Platform frame group. Note that it is used to acquire it.
        /// </summary>
        private static IPlatformAccessor _platform = null;

        /// <summary>
        /// Accessor of the Platform frame group.
        /// </summary>
        internal static IPlatformAccessor Instance
        {
            // This must be assigned before Log is read, because Log dereferences it directly.
            get { return _platform; }
            set { _platform = value; }
        }


        /// <summary>
        /// Property that has frame to do log watch.
        /// </summary>
        internal static ILog Log
        {
            // Throws NullReferenceException while Instance is unset.
            get { return _platform.GetLog(); }
        }

        private static Dradevio.Platform.Frameworks.Creators.ILoggerAccessor _logaccessor;

        internal static Dradevio.Platform.Frameworks.Creators.ILoggerAccessor Loginstance
        {
            get { return _logaccessor; }
            set { _logaccessor = value; }
        }

        internal static Dradevio.Platform.Frameworks.Interfaces.IStandardLog Logger
        {
            // Both Loginstance and Plugin.Instance must be assigned before the first read.
            // GetStandardLog is called again on every read.
            get { return Loginstance.GetStandardLog(Plugin.Instance); }
        }

        /// <summary>
        /// Plug-in base instance.
        /// </summary>
        public static Dradevio.Platform.CommonResources.PluginBases.PluginBase PluginInstance
        {
            get { return _pluginbase; }
            set { _pluginbase = value; }
        }

        private static Dradevio.Platform.CommonResources.PluginBases.PluginBase _pluginbase = null;

        private static Dradevio.Platform.Frameworks.Creators.ISettingMaintenanceAccessor _isettingmainteaccessor;
        /// <summary>
        /// This is public, like PluginInstance, so it can be assigned from outside this assembly.
        /// The other accessors here are internal.
        /// </summary>
        public static Dradevio.Platform.Frameworks.Creators.ISettingMaintenanceAccessor SettingMainteAccessor
        {
            get { return _isettingmainteaccessor; }
            set { _isettingmainteaccessor = value; }
        }
        #region User Manage Accessor
        /// <summary>
        /// User Manage Accessor
        /// </summary>
        private static IUserManageAccessor _userManageAccessor;
        /// <summary>
        /// User Manage Accessor
        /// </summary>
        internal static IUserManageAccessor UserManageAccessor
        {
            // Holds null until assigned, since nothing here initializes it.
            get { return _userManageAccessor; }
            set { _userManageAccessor = value; }
        }
        #endregion
    }
}
