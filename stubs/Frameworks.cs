// Stand-in for the host platform: the platform's framework types that the plug-in, the example
// and the tests use. The host itself can't be had; this only lets the plug-in's code run.
using System;
using System.Windows.Controls;

namespace Dradevio.Platform.Frameworks.Creators
{
    /// <summary>
    /// Log levels; the code names one level in several spellings, which share one value.
    /// </summary>
    public enum LogLevel
    {
        Infomation,
        Info = Infomation,
        InterfaceBegin,
        Trace,
        LOG_DEBUG,
        DEBUG = LOG_DEBUG,
        Debug = LOG_DEBUG
    }

    /// <summary>
    /// Login modes of the user management.
    /// </summary>
    public enum LoginMode
    {
        NormalMode,
        KanaOrderMode
    }

    /// <summary>
    /// Result of RegistOrUpdateOperator.
    /// </summary>
    public enum RegistOrUpdateOperatorResult
    {
        Success,
        Sucess = Success,
        UnknownError
    }

    /// <summary>
    /// Result of RegistOrUpdateUser.
    /// </summary>
    public enum RegistOrUpdateUserResult
    {
        Undefined,
        Success,
        Sucess = Success,
        SUCCESS = Success,
        UnknownError,
        MismatchedOldPassword
    }

    /// <summary>
    /// Hands out the standard log of a plug-in.
    /// </summary>
    public interface ILoggerAccessor
    {
        Interfaces.IStandardLog GetStandardLog(Interfaces.IPlugin plugin);
    }

    /// <summary>
    /// Reads and saves the machine maintenance settings.
    /// </summary>
    public interface ISettingMaintenanceAccessor
    {
        object GetSystemSettingMainte(Settings.SettingKind kind, string relativePath, Type type);
        void SaveAndReload(object setting);
        void ReloadAllSetting();
    }

    /// <summary>
    /// The host's user management.
    /// </summary>
    public interface IUserManageAccessor
    {
        LoginMode GetLoginMode();
        Datas.IOperatorMainte CreateTransitOperator();
        Datas.IUserMainte CreateTransitUser();
        Datas.IOperatorMainte[] GetOperatorList();
        Datas.IUserMainte[] GetUserList();
        Datas.IRoleMainte[] GetRoleList();
        RegistOrUpdateOperatorResult RegistOrUpdateOperator(Datas.IOperatorMainte operatorMainte);
        RegistOrUpdateUserResult RegistOrUpdateUser(Datas.IUserMainte user, string newPassword, string oldPassword);
        void DeleteUser(Datas.IUserMainte user);
        void DeleteOperator(Datas.IOperatorMainte operatorMainte);
    }

    /// <summary>
    /// Creator of a plug-in.
    /// </summary>
    public interface IPluginCreator
    {
        Interfaces.IPlugin GetPlugin();
    }

    /// <summary>
    /// Creator of a domain extender.
    /// </summary>
    public interface IDomainExtenderCreator
    {
        Infos.DomainExtenderInstanceInfo[] GetDomainExtenderInstanceInfo(Interfaces.IDomainModel domainModel, Infos.DomainExtenderOption option);
        Infos.DomainExtenderFeatureInfo[] GetDomainExtenderFeatureInfo();
        Interfaces.IDomainExtender GetDomainExtender(Infos.DomainExtenderInstanceInfo domainExtenderInfo, Interfaces.IDomainModel domainModel);
    }
}

namespace Dradevio.Platform.Frameworks.Interfaces
{
    /// <summary>
    /// Identity of a plug-in.
    /// </summary>
    public interface IPlugin
    {
        string GetAutherName();
        string GetDescription();
        string GetOfficialName();
        string GetVersion();
    }

    /// <summary>
    /// Asks an object for one of its interfaces.
    /// </summary>
    public interface IQuery
    {
        T QueryInterface<T>();
    }

    /// <summary>
    /// A domain's model.
    /// </summary>
    public interface IDomainModel
    {
    }

    /// <summary>
    /// A domain extender, attached to a domain model.
    /// </summary>
    public interface IDomainExtender
    {
        bool AttachDomainModel(IDomainModel domainModel);
        bool DetachDomainModel(IDomainModel domainModel);
        Type[] GetRequireCategoryInterface();
        bool HasPluginBaseView();
    }

    /// <summary>
    /// The platform's log.
    /// </summary>
    public interface ILog
    {
        void Info(string text);
        void Debug(string text);
        void Error(string text);
    }

    /// <summary>
    /// A plug-in's standard log.
    /// </summary>
    public interface IStandardLog
    {
        void Log(Creators.LogLevel level, int code, string source, string text, object data);
        void Log(Creators.LogLevel level, int code, string source, string text);
        void Log(Creators.LogLevel level, string source, string text);
        void Log(Creators.LogLevel level, string text);
    }

    /// <summary>
    /// The platform services.
    /// </summary>
    public interface IPlatformAccessor
    {
        ILog GetLog();
        object GetSetting(object owner, Type type, string relativePath, Settings.SettingType settingType);
    }

    /// <summary>
    /// A dictionary of localized texts.
    /// </summary>
    public interface ILocalizeDictionary
    {
        Infos.LocalizeInfo GetLocalizeValue(string key);
    }

    /// <summary>
    /// Result of a plug-in's initialization.
    /// </summary>
    public enum PluginInitializeResult
    {
        OK
    }
}

namespace Dradevio.Platform.Frameworks.Infos
{
    /// <summary>
    /// One localized text.
    /// </summary>
    public class LocalizeInfo
    {
        public LocalizeInfo(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }

    /// <summary>
    /// Base of the information on a plug-in view.
    /// </summary>
    public class PluginBaseViewInfo
    {
        public PluginBaseViewInfo(uint instanceID)
        {
        }
    }

    /// <summary>
    /// Names one instance of a domain extender.
    /// </summary>
    public class DomainExtenderInstanceInfo
    {
        public DomainExtenderInstanceInfo(string name, int index, bool enabled)
        {
        }
    }

    /// <summary>
    /// The domain and interfaces that a domain extender supports.
    /// </summary>
    public class DomainExtenderSupportedInfo
    {
        public DomainExtenderSupportedInfo(string domainName, Type[] supportedInterfaces, Type[] otherInterfaces, Type itemType)
        {
            DomainName = domainName;
            SupportedInterfaces = supportedInterfaces;
            ItemType = itemType;
        }

        public string DomainName { get; }

        public Type[] SupportedInterfaces { get; }

        public Type ItemType { get; }
    }

    /// <summary>
    /// What a domain extender offers.
    /// </summary>
    public class DomainExtenderFeatureInfo
    {
        public DomainExtenderInstanceInfo DomainExtenderInstanceInfo { get; set; }

        public DomainExtenderSupportedInfo DomainExtenderSupportedInfo { get; set; }
    }

    /// <summary>
    /// Options of a domain extender.
    /// </summary>
    public class DomainExtenderOption
    {
    }
}

namespace Dradevio.Platform.Frameworks.Settings
{
    /// <summary>
    /// Kinds of system settings.
    /// </summary>
    public enum SettingKind
    {
        MachineMainte
    }

    /// <summary>
    /// Kinds of platform settings.
    /// </summary>
    public enum SettingType
    {
        LOCAL
    }

    /// <summary>
    /// The platform setting, Platform\PlatformSetting.xml.
    /// </summary>
    public class PlatformSetting
    {
        public string Locale { get; set; }
    }
}

namespace Dradevio.Platform.Frameworks.Datas
{
    /// <summary>
    /// An operator of the user management.
    /// </summary>
    public interface IOperatorMainte
    {
        int OperatorID { get; set; }
        string OperatorName_Single { get; set; }
        string OperatorName_Ideo { get; set; }
        string OperatorName_Phono { get; set; }
    }

    /// <summary>
    /// A user (login) of the user management.
    /// </summary>
    public interface IUserMainte
    {
        int OperatorID { get; set; }
        int RoleID { get; set; }
        string LoginID { get; set; }
        string UserName_Single { get; set; }
        string UserName_Ideo { get; set; }
        string UserName_Phono { get; set; }
    }

    /// <summary>
    /// A role of the user management.
    /// </summary>
    public interface IRoleMainte
    {
        int RoleID { get; }
        string RoleName_Single { get; }
    }
}

namespace Dradevio.Platform.Frameworks.Views
{
    /// <summary>
    /// Base of a plug-in's view.
    /// </summary>
    public class PluginBaseView : UserControl
    {
    }
}
