// Stand-in for the host platform: the platform services (log, settings, user management and
// localize dictionary) that the host hands to the plug-in. They do the work on local files and
// in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using Dradevio.Platform.Frameworks.Datas;
using Dradevio.Platform.Frameworks.Infos;
using Dradevio.Platform.Frameworks.Interfaces;
using Dradevio.Platform.Frameworks.Settings;

namespace Dradevio.Platform.Frameworks.Creators
{
    /// <summary>
    /// Writes one line a call to standard output, with the level and the text.
    /// </summary>
    public class ConsoleLog : ILog, IStandardLog, ILoggerAccessor
    {
        public IStandardLog GetStandardLog(IPlugin plugin)
        {
            return this;
        }

        public void Info(string text)
        {
            Console.WriteLine("Info: " + text);
        }

        public void Debug(string text)
        {
            Console.WriteLine("Debug: " + text);
        }

        public void Error(string text)
        {
            Console.WriteLine("Error: " + text);
        }

        public void Log(LogLevel level, int code, string source, string text, object data)
        {
            Log(level, text);
        }

        public void Log(LogLevel level, int code, string source, string text)
        {
            Log(level, text);
        }

        public void Log(LogLevel level, string source, string text)
        {
            Log(level, text);
        }

        public void Log(LogLevel level, string text)
        {
            Console.WriteLine(level + ": " + text);
        }
    }

    /// <summary>
    /// Reads settings as XML files below a root folder.
    /// </summary>
    public class PlatformAccessor : IPlatformAccessor, ISettingMaintenanceAccessor
    {
        private readonly string _root;

        /// <summary>
        /// The file each setting object handed out came from.
        /// </summary>
        private readonly Dictionary<object, string> _files = new Dictionary<object, string>();

        public PlatformAccessor(string root)
        {
            _root = root;
        }

        public ILog GetLog()
        {
            return new ConsoleLog();
        }

        /// <summary>
        /// Reads root/relativePath, or returns null when the file is missing.
        /// </summary>
        public object GetSetting(object owner, Type type, string relativePath, SettingType settingType)
        {
            string path = LocalPath(relativePath);
            return File.Exists(path) ? Read(path, type) : null;
        }

        /// <summary>
        /// Reads root/kind/relativePath, or returns null when the file is missing.
        /// </summary>
        public object GetSystemSettingMainte(SettingKind kind, string relativePath, Type type)
        {
            string path = LocalPath(kind + "\\" + relativePath);
            if (!File.Exists(path))
            {
                return null;
            }
            object setting = Read(path, type);
            _files[setting] = path;
            return setting;
        }

        /// <summary>
        /// Writes the setting back to its file, then reads the file again.
        /// </summary>
        public void SaveAndReload(object setting)
        {
            string path = _files[setting];
            using (StreamWriter writer = new StreamWriter(path))
            {
                new XmlSerializer(setting.GetType()).Serialize(writer, setting);
            }
            Read(path, setting.GetType());
        }

        /// <summary>
        /// Reads every setting file handed out again.
        /// </summary>
        public void ReloadAllSetting()
        {
            foreach (KeyValuePair<object, string> file in _files)
            {
                Read(file.Value, file.Key.GetType());
            }
        }

        private string LocalPath(string relativePath)
        {
            string[] parts = relativePath.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
            return Path.Combine(new[] { _root }.Concat(parts).ToArray());
        }

        private static object Read(string path, Type type)
        {
            using (StreamReader reader = new StreamReader(path))
            {
                return new XmlSerializer(type).Deserialize(reader);
            }
        }
    }

    /// <summary>
    /// An operator record.
    /// </summary>
    public class OperatorMainte : IOperatorMainte
    {
        public int OperatorID { get; set; }
        public string OperatorName_Single { get; set; }
        public string OperatorName_Ideo { get; set; }
        public string OperatorName_Phono { get; set; }
    }

    /// <summary>
    /// A user record, with the password the user management holds for it.
    /// </summary>
    public class UserMainte : IUserMainte
    {
        public int OperatorID { get; set; }
        public int RoleID { get; set; }
        public string LoginID { get; set; }
        public string UserName_Single { get; set; }
        public string UserName_Ideo { get; set; }
        public string UserName_Phono { get; set; }
        public string Password { get; set; }
    }

    /// <summary>
    /// A role record.
    /// </summary>
    public class RoleMainte : IRoleMainte
    {
        public int RoleID { get; set; }
        public string RoleName_Single { get; set; }
    }

    /// <summary>
    /// In-memory user management: operators, users with their passwords, and roles. It can be
    /// read from an XML file with XmlSerializer.
    /// </summary>
    [XmlRoot("UserManagement")]
    public class UserManageAccessor : IUserManageAccessor
    {
        public LoginMode LoginMode { get; set; }
        public List<RoleMainte> Roles { get; set; } = new List<RoleMainte>();
        public List<OperatorMainte> Operators { get; set; } = new List<OperatorMainte>();
        public List<UserMainte> Users { get; set; } = new List<UserMainte>();

        public LoginMode GetLoginMode()
        {
            return LoginMode;
        }

        public IOperatorMainte CreateTransitOperator()
        {
            return new OperatorMainte();
        }

        public IUserMainte CreateTransitUser()
        {
            return new UserMainte();
        }

        public IOperatorMainte[] GetOperatorList()
        {
            return Operators.ToArray();
        }

        public IUserMainte[] GetUserList()
        {
            return Users.ToArray();
        }

        public IRoleMainte[] GetRoleList()
        {
            return Roles.ToArray();
        }

        /// <summary>
        /// A new operator gets the next free ID; a held one is already up to date.
        /// </summary>
        public RegistOrUpdateOperatorResult RegistOrUpdateOperator(IOperatorMainte operatorMainte)
        {
            OperatorMainte record = (OperatorMainte)operatorMainte;
            if (!Operators.Contains(record))
            {
                record.OperatorID = Operators.Select(o => o.OperatorID).DefaultIfEmpty(0).Max() + 1;
                Operators.Add(record);
            }
            return RegistOrUpdateOperatorResult.Success;
        }

        /// <summary>
        /// A new user is stored with newPassword; a held one needs its password as oldPassword.
        /// </summary>
        public RegistOrUpdateUserResult RegistOrUpdateUser(IUserMainte user, string newPassword, string oldPassword)
        {
            UserMainte record = (UserMainte)user;
            if (!Users.Contains(record))
            {
                Users.Add(record);
            }
            else if (record.Password != oldPassword)
            {
                return RegistOrUpdateUserResult.MismatchedOldPassword;
            }
            record.Password = newPassword;
            return RegistOrUpdateUserResult.Success;
        }

        public void DeleteUser(IUserMainte user)
        {
            Users.Remove((UserMainte)user);
        }

        public void DeleteOperator(IOperatorMainte operatorMainte)
        {
            Operators.Remove((OperatorMainte)operatorMainte);
        }
    }

    /// <summary>
    /// A plain key/text XML dictionary: Localize/Text elements with a Key attribute.
    /// </summary>
    public class LocalizeDictionary : ILocalizeDictionary
    {
        private readonly Dictionary<string, string> _texts;

        public LocalizeDictionary(string path)
        {
            _texts = XDocument.Load(path).Root.Elements("Text").ToDictionary(t => (string)t.Attribute("Key"), t => t.Value);
        }

        /// <summary>
        /// The text of the key, or the key itself when the dictionary has no such key.
        /// </summary>
        public LocalizeInfo GetLocalizeValue(string key)
        {
            return new LocalizeInfo(_texts.TryGetValue(key, out string text) ? text : key);
        }
    }
}
