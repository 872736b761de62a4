using System;
using System.Collections.Generic;
using System.Linq;
using Dradevio.Platform.Frameworks.Interfaces;
using Dradevio.Platform.Frameworks.Creators;
using Dradevio.Platform.Frameworks.Infos;
using Dradevio.Platform.CommonResources.PluginBases;
using Dradevio.Consoles.Domains.Interfaces.MaintenanceDomain;
using Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain;
using System.Windows;
using Dradevio.Platform.Foundations.MessageFandC;
using System.Windows.Forms;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Model;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender
{
    /// <summary>
    /// Orignal path for EditSelectMenuDomainExtender
    /// </summary>
    public class EditSelectMenuDomainExtender : DomainExtenderBase,IPlugin,IQuery
    {

        private EditSelectMenuDomainExtenderModel _domainModel;

        /// <summary>
        /// Initialize
        /// Implements domain extender's default constructor
        /// </summary>
        public EditSelectMenuDomainExtender()
        {
        }

        /// <summary>
        /// Implements IPlugin interface
        /// </summary>
        /// <returns>DRADEVIO</returns>
        public string GetAutherName()
        {
            return "DRADEVIO";
        }

        /// <summary>
        /// Implements IPlugin interface
        /// </summary>
        /// <returns>EditSelectMenuDomainExtender</returns>
        public string GetDescription()
        {
            return "EditSelectMenuDomainExtender";
        }

        /// <summary>
        /// Implements IPlugin interface
        /// </summary>
        /// <returns>EditSelectMenuDomainExtender</returns>
        public string GetOfficialName()
        {
            return "EditSelectMenuDomainExtender";
        }

        /// <summary>
        /// Implements IPlugin interface
        /// </summary>
        /// <returns>File Version</returns>
        public string GetVersion()
        {
            //Assemblyクラスを使用する
            //アセンブリ(.exeファイル)ファイルバージョンを呼び出す
            System.Diagnostics.FileVersionInfo info = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            // FileVersion comes from the file's version resource and can be null when the assembly
            // carries no such resource.
            return info.FileVersion;
        }

        /// <summary>
        /// Is the notification function
        /// </summary>
        /// <typeparam name="T">Type</typeparam>
        /// <returns>Type if exist, otherwise null</returns>
        public T QueryInterface<T>()
        {
            // Only the two creator interfaces are answered, both by this same instance; any other
            // requested type gets default(T), which is null for interfaces and classes, so callers
            // must check the result.
            if (typeof(T).Equals(typeof(IPluginCreator)))
            {
                // Boxing through object is needed because C# won't cast this directly to an open
                // generic T; the cast throws InvalidCastException if the class stops implementing
                // the requested interface.
                object creator = this;
                return (T)creator;
            }
            else if (typeof(T).Equals(typeof(IDomainExtenderCreator)))
            {
                object creator = this;
                return (T)creator;
            }
            return default(T);
        }

        /// <summary>
        /// Initialize
        /// </summary>
        /// <returns>Result</returns>
        public override PluginInitializeResult Initialize()
        {
            //Initialize application static data
            Platform.Instance = this.platform;
            // The static accessors must be assigned before the first Platform.Logger call below,
            // because that call goes through the logger instance set here.
            Plugin.Instance = this;
            Platform.Loginstance = LoggerAccessor;
            Platform.PluginInstance = this;
            //Log
            Platform.Logger.Log(LogLevel.Infomation, 0, "", "EditSelectMenuDomainExtender-Initialize:Start", null);

            // These two accessors are copied into static state so the model and views can reach
            // them without holding a reference to the plugin.
            Platform.UserManageAccessor = this.UserManager;
            Platform.SettingMainteAccessor = this.SettingMaintenanceAccessor;
            
            Platform.Logger.Log(LogLevel.Infomation, 0, "", "EditSelectMenuDomainExtender-Initialize:End", null);
            // The base Initialize runs last, after the static state is filled, so anything it
            // triggers already sees the accessors.
            return base.Initialize();
        }

        /// <summary>
        /// RevEditMessage Method
        /// </summary>
        /// <param name="sender">Sends this Plugin object</param>
        /// <param name="message">The message received by the own Plugin</param>
        /// <param name="messageKind">Receipt message type</param>
        /// <param name="resultInfo">Return structure of message result information</param>
        /// <param name="method">Notification method at the time of receiving a message</param>
        /// <returns>Message reception result</returns>
        public ReceiveMessageResult OnEditMessageRcvd(IPlugin sender, IMessage message, MessageKind messageKind, MessageResultInfo resultInfo, PluginBase.ReceiveMethod method)
        {
            //Log
            Platform.Logger.Log(LogLevel.Infomation, 0, "", "EditSelectMenuDomainExtender-OnEditMessageRcvd:Start", null);

            //Log
            Platform.Logger.Log(LogLevel.Infomation, 0, "", "EditSelectMenuDomainExtender-OnEditMessageRcvd:End", null);
            // The message is only logged and always acknowledged as OK; no state changes here.
            return ReceiveMessageResult.OK;
        }

        /// <summary>
        /// IDomainExtenderCreator
        /// Plugin instance acquisition
        /// </summary>
        /// <returns>The plugin itself</returns>
        public override IPlugin GetPlugin()
        {
            return this;
        }

        /// <summary>
        /// IDomainExtenderCreator
        /// Acquisition of domain expansion depending function / interface ID information
        /// </summary>
        /// <param name="domainExtenderModel">EditSelectMenuDomainExtender</param>
        /// <param name="option">Domain extension option</param>
        /// <returns> domain expansion depending function</returns>
        public override DomainExtenderInstanceInfo[] GetDomainExtenderInstanceInfo(IDomainModel domainExtenderModel, DomainExtenderOption option)
        {
            Platform.Logger.Log(LogLevel.Infomation, 0, "", "EditSelectMenuDomainExtender-GetDomainExtenderInstanceInfo:Start", null);
           
            List<DomainExtenderInstanceInfo> domainExtenderInstanceInfoList = new List<DomainExtenderInstanceInfo>();
            // Exactly one instance is reported, under the official name with index 0;
            // GetDomainExtenderFeatureInfo builds an identical info, so the name, index and flag
            // must stay in step between the two methods.
            DomainExtenderInstanceInfo domainInstanceInfo = new DomainExtenderInstanceInfo(this.GetOfficialName(), 0, true);
            domainExtenderInstanceInfoList.Add(domainInstanceInfo);
            
            Platform.Logger.Log(LogLevel.Infomation, 0, "", "EditSelectMenuDomainExtender-GetDomainExtenderInstanceInfo:End", null);
            return domainExtenderInstanceInfoList.ToArray();
        }
        /// <summary>
        /// IDomainExtenderCreator
        /// Acquisition of domain expansion depending function / interface ID information
        /// </summary>
        /// <returns>IDomainExtenderFeatureInfo Array</returns>
        public override DomainExtenderFeatureInfo[] GetDomainExtenderFeatureInfo()
        {
            Platform.Logger.Log(LogLevel.Infomation, 0, "", "EditSelectMenuDomainExtender-GetDomainExtenderFeatureInfo:Start", null);
            //Acquisition of extension depending function / interface ID information

            List<DomainExtenderFeatureInfo> domainExtenderFeatureInfoList = new List<DomainExtenderFeatureInfo>();
            DomainExtenderFeatureInfo domainExtenderFeatureInfo = new DomainExtenderFeatureInfo();

            // This must match the instance info returned by GetDomainExtenderInstanceInfo, since
            // both describe the same single extender.
            DomainExtenderInstanceInfo domainExtenderInstanceInfo = new DomainExtenderInstanceInfo(this.GetOfficialName(), 0, true);
            domainExtenderFeatureInfo.DomainExtenderInstanceInfo = domainExtenderInstanceInfo;

            List<Type> domainSupportedInfoList = new List<Type>();
            // The extender declares a single supported interface on the maintenance domain; adding
            // a capability means adding its type to this list.
            domainSupportedInfoList.Add(typeof(IMaintenanceDomainMessageManageInterface));
            // The domain name string has to match the name the host registers for the maintenance
            // domain; the second type list is passed as an explicit null, and IMaintenanceItem is
            // the item type.
            DomainExtenderSupportedInfo domainExtenderSupportedInfo = new DomainExtenderSupportedInfo("MaintenanceDomain", domainSupportedInfoList.ToArray(), (Type[])null, typeof(IMaintenanceItem));
            domainExtenderFeatureInfo.DomainExtenderSupportedInfo = domainExtenderSupportedInfo;
            domainExtenderFeatureInfoList.Add(domainExtenderFeatureInfo);
            Platform.Logger.Log(LogLevel.Infomation, 0, "", "EditSelectMenuDomainExtender-GetDomainExtenderFeatureInfo:End", null);
            return domainExtenderFeatureInfoList.ToArray();
        }
        /// <summary>
        /// IDomainMessageExtender
        /// Domain expansion machine generation
        /// </summary>
        /// <param name="domainExtenderInfo">Domain extension instance information</param>
        /// <param name="domainModel">MaintenanceDomain</param>
        /// <returns>domain expansion machine</returns>
        public override IDomainExtender GetDomainExtender(DomainExtenderInstanceInfo domainExtenderInfo, IDomainModel domainModel)
        {
            Platform.Logger.Log(LogLevel.Infomation, 0, "", "EditSelectMenuDomainExtender-GetDomainExtender:Start", null);

            // Each call replaces the cached model with a fresh one and passes this plugin as its
            // owner, so only the most recently created model stays referenced in _domainModel.
            _domainModel = new EditSelectMenuDomainExtenderModel(this);

            Platform.Logger.Log(LogLevel.Infomation, 0, "", "EditSelectMenuDomainExtender-GetDomainExtender:End", null);
            return _domainModel;
        }
        /// <summary>
        /// InitializeEnd Method
        /// Initialize end Process
        /// </summary>
        /// <returns>Result</returns>
        public override PluginInitializeResult InitializeEnd()
        {
            //Log
            Platform.Logger.Log(LogLevel.Infomation, 0, "", "EditSelectMenuDomainExtender-InitializeEnd:Start", null);

            //Log
            Platform.Logger.Log(LogLevel.Infomation, 0, "", "EditSelectMenuDomainExtender-InitializeEnd:End", null);
            // Nothing happens here beyond logging; the result is whatever the base class returns.
            return base.InitializeEnd();
        }
    }
}
