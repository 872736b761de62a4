// Stand-in for the host platform: the plug-in base classes and the message types. The host
// hands the services to the plug-in through the fields of DomainExtenderBase.
using System.IO;
using Dradevio.Platform.Frameworks.Creators;
using Dradevio.Platform.Frameworks.Infos;
using Dradevio.Platform.Frameworks.Interfaces;

namespace Dradevio.Platform.CommonResources.PluginBases
{
    /// <summary>
    /// Base of every plug-in.
    /// </summary>
    public abstract class PluginBase
    {
        /// <summary>
        /// Notification method at the time of receiving a message.
        /// </summary>
        public delegate void ReceiveMethod();

        public virtual PluginInitializeResult Initialize()
        {
            return PluginInitializeResult.OK;
        }

        public virtual PluginInitializeResult InitializeEnd()
        {
            return PluginInitializeResult.OK;
        }

        /// <summary>
        /// Loads a localize dictionary that ships next to the plug-in's assembly.
        /// </summary>
        public ILocalizeDictionary GetLocalizeDictionary(string fileName)
        {
            return new LocalizeDictionary(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), fileName));
        }
    }

    /// <summary>
    /// Base of a domain extender plug-in.
    /// </summary>
    public abstract class DomainExtenderBase : PluginBase, IPluginCreator, IDomainExtenderCreator
    {
        public IPlatformAccessor platform;

        public ILoggerAccessor LoggerAccessor { get; set; }

        public IUserManageAccessor UserManager { get; set; }

        public ISettingMaintenanceAccessor SettingMaintenanceAccessor { get; set; }

        /// <summary>
        /// Loads the plug-in's own dictionary, named after the plug-in class.
        /// </summary>
        public ILocalizeDictionary GetLocalizeDictionary()
        {
            return GetLocalizeDictionary(GetType().Name + ".xml");
        }

        public abstract IPlugin GetPlugin();

        public abstract DomainExtenderInstanceInfo[] GetDomainExtenderInstanceInfo(IDomainModel domainModel, DomainExtenderOption option);

        public abstract DomainExtenderFeatureInfo[] GetDomainExtenderFeatureInfo();

        public abstract IDomainExtender GetDomainExtender(DomainExtenderInstanceInfo domainExtenderInfo, IDomainModel domainModel);
    }
}

namespace Dradevio.Platform.Foundations.MessageFandC
{
    /// <summary>
    /// A message between plug-ins.
    /// </summary>
    public interface IMessage
    {
    }

    /// <summary>
    /// Kind of a message.
    /// </summary>
    public enum MessageKind
    {
    }

    /// <summary>
    /// Result information of a message.
    /// </summary>
    public class MessageResultInfo
    {
    }

    /// <summary>
    /// Result of receiving a message.
    /// </summary>
    public enum ReceiveMessageResult
    {
        OK
    }
}
