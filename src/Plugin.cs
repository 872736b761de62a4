using System.Windows.Controls;
using Dradevio.Platform.Frameworks.Interfaces;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender
{
    /// <summary>
    /// This class is the definition of the information when using the plug-in itself.
    /// </summary>
    internal static class Plugin
    {
        #region Self Identification
        /// <summary>
        /// Container of plug-in.
        /// </summary>
        private static IPlugin _plugin = null;
        /// <summary>
        /// This is the identity that Platform.Logger passes to GetStandardLog. Set it before the
        /// first log call.
        /// </summary>
        internal static IPlugin Instance
        {
            get { return _plugin; }
            set { _plugin = value; }
        }
        #endregion
    }
}
