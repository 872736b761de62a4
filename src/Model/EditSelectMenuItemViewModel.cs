/*
 * Lets a user edit one of four selection lists (operators, departments, locations, exam rooms) on
 * a tabbed settings screen, and saves the result to a local XML file and to three shared
 * machine-maintenance settings. The item's small level ID is mapped to a menu type string, and
 * that string decides which list is filled, reordered and written back. The host calls the
 * constructor, then GetItemView, then PreparePage, because PreparePage fills tab views on the
 * view-model that GetItemView creates. PreparePage loads the local file and the shared settings,
 * copies the patient registration entries into a working DisplayValues, pads the active list to
 * 120 entries and splits it into six tabs of twenty. SaveConfirmation writes the file, folds the
 * screen's lists back into the working copy and pushes it into the shared settings before telling
 * the model that the setting is complete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Xml.Serialization;
using Dradevio.Platform.Frameworks;
using Dradevio.Platform.Frameworks.Creators;
using Dradevio.Platform.Frameworks.Datas;
using Dradevio.Platform.Frameworks.Infos;
using Dradevio.Platform.Frameworks.Interfaces;
using Dradevio.Platform.Frameworks.Settings;
using Dradevio.Platform.Frameworks.Views;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.View;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel;
using Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain;
using Dradevio.Consoles.DomainExtenders.Settings;
using Dradevio.Consoles.DomainExtenders.Settings.PatientRegistration;
using Dradevio.Consoles.Domains.Extenders.Settings.EditSelectMenuDomainExtenderSettings;
using System.Windows.Resources;
namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Model
{
    /// <summary>
    /// EditSelectMenuItemViewModel Class 
    /// </summary>
    public class EditSelectMenuItemViewModel : IItemViewModel
    {
        # region local variables

        /// <summary>
        /// Source of every localized caption and message below; null until PreparePage copies it
        /// from ItemViewData or a caller uses the EditSelectMenuDisplayObj setter, so those
        /// properties can only be read after one of the two.
        /// </summary>
        private EditSelectMenuDisplaySetting _editSelectMenuDisplaySetting = null;
        /// <summary>
        /// Set once in the constructor; it supplies the setting mode, the layout type and the
        /// default small level ID used when _smallLevelID is still null.
        /// </summary>
        private IItemInfo ItemInfo = null;
        /// <summary>
        /// Model passed to the constructor; it provides ItemViewData and is told through
        /// SettingCompleted when a save, cancel or close is confirmed.
        /// </summary>
        private EditSelectMenuDomainExtenderModel _domainExtModel = null;
        /// <summary>
        /// Created by GetItemView and dropped by DeletePage; InitTabPages adds tabs to it, and the
        /// Update*Data methods read the edited screen lists from it.
        /// </summary>
        private EditSelectMenuItemViewViewModel _mainScreenViewModel = null;

        /// <summary>
        /// Holds only the view-model of the last tab that InitTabPages built; each tab view keeps
        /// its own view-model through its DataContext.
        /// </summary>
        private ItemsListViewModel _itemListViewModel = null;
        /// <summary>
        /// Replaced as a whole by ReadSettingsFile in PreparePage; the Initialize methods then
        /// rebuild only the active menu type's list, and SaveSettings serializes the whole object
        /// back to the file.
        /// </summary>
        private EditSelectMenus _editSelectMenus = new EditSelectMenus();
        /// <summary>
        /// Working copy of the patient registration entries: UpdateDisplayValues fills it in
        /// PreparePage, the Update*Data methods edit it on save, and
        /// UpdateDisplayValuesFromEditSelectMenu hands its list to the shared settings.
        /// </summary>
        DisplayValues displayValues = new DisplayValues();
        /// <summary>
        /// Relative paths passed to GetSystemSettingMainte with SettingKind.MachineMainte; each
        /// file is requested as a DisplayValues.
        /// </summary>
        private const string PATIENT_REGISTRATION_SETTING_PATH = @"\PatientRegistrationDomainExtender\UserSelectItems.xml";
        private const string MEDIA_OUTPUT_SETTING_PATH = @"\MediaOutputDomainExtender\UserSelectItems.xml";
        private const string PATIENT_LIST_SETTING_PATH = @"\PatientListDomainExtender\UserSelectItems.xml";
        /// <summary>
        /// Each is null when the accessor's result isn't a DisplayValues. The patient registration
        /// one is enumerated by UpdateDisplayValues and the Initialize methods, so PreparePage
        /// needs it loaded; the other two are checked for null before use.
        /// </summary>
        private DisplayValues _patientRegistrationSetting;
        private DisplayValues _mediaOutputSetting;
        private DisplayValues _patientListSetting;
        /// <summary>
        /// Subset of the working copy holding only entries with the four ItemData keys listed in
        /// UpdateDisplayValuesFromEditSelectMenu; both the media output and the patient list
        /// setting receive it.
        /// </summary>
        private List<UserSelectItem> _mediaOutputAndPatientListInfo;

        public ILocalizeDictionary _localizeDictionary = null;

        private LocalizeInfo _saveSettingsLocalize;
        private LocalizeInfo _closeSettingsLocalize;
        private LocalizeInfo _cancelSettingsLocalize;
        private LocalizeInfo _saveSettingsHeaderLocalize;
        private LocalizeInfo _closeSettingsHeaderLocalize;
        private LocalizeInfo _cancelSettingsHeaderLocalize;
        private LocalizeInfo _errorMessageLocalize;
        /// <summary>
        /// Directory of the executing assembly; EditSelectMenu.xml is read from and written to this
        /// folder.
        /// </summary>
        private string _applicationRootPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        private string _strFileName;
        private string _selectedLanguage;
        /// <summary>
        /// Relative path handed to Platform.Instance.GetSetting as a LOCAL setting in
        /// GetLanguageSettings.
        /// </summary>
        private string PLATFORMSETTING_FILEPATH = @"Platform\PlatformSetting.xml";
        /// <summary>
        /// Error Message
        /// </summary>
        public LocalizeInfo ErrorMessageLocalize
        {
            // Re-read through EditSelectMenuDisplayObj on every access and cached in the field, so
            // the field only holds the value of the last read; the display setting must be set
            // before this getter runs.
            get
            {
                _errorMessageLocalize = EditSelectMenuDisplayObj.DepartmentView.ErrorMessage.LocalizeInfo;
                return _errorMessageLocalize;
            }

        }

        /// <summary>
        /// Gets or sets the Edit Select Menu Display Setting Object
        /// </summary>
        /// <value>The Edit Select Menu Display Setting</value>
        public EditSelectMenuDisplaySetting EditSelectMenuDisplayObj
        {
            get { return _editSelectMenuDisplaySetting; }
            set { _editSelectMenuDisplaySetting = value; }
        }
        /// <summary>
        /// Save Settings
        /// </summary>
        /// <value>Save Settings</value>
        public LocalizeInfo SaveSettingsLocalize
        {
            // The message text of the save dialog; like every text property here it is read from
            // the DepartmentView texts whatever the menu type is.
            get
            {
                _saveSettingsLocalize = EditSelectMenuDisplayObj.DepartmentView.SaveSettings.LocalizeInfo;
                return _saveSettingsLocalize;
            }

        }

        /// <summary>
        /// Close Settings
        /// </summary>
        /// <value>Close Settings</value>
        public LocalizeInfo CloseSettingsLocalize
        {
            // Message text of the close dialog shown by CloseSettings, re-read on each access.
            get
            {
                _closeSettingsLocalize = EditSelectMenuDisplayObj.DepartmentView.CloseSettings.LocalizeInfo;
                return _closeSettingsLocalize;
            }

        }

        /// <summary>
        /// Cancel Settings
        /// </summary>
        /// <value>Cancel Settings</value>
        public LocalizeInfo CancelSettingsLocalize
        {
            // Message text of the cancel dialog shown by CancelSettings, re-read on each access.
            get
            {
                _cancelSettingsLocalize = EditSelectMenuDisplayObj.DepartmentView.CancelSettings.LocalizeInfo;
                return _cancelSettingsLocalize;
            }

        }

        /// <summary>
        /// Save Settings Header
        /// </summary>
        /// <value>Save Settings Header</value>
        public LocalizeInfo SaveSettingsHeaderLocalize
        {
            get
            {
                // Title of the save dialog shown by SaveConfirmation.
                _saveSettingsHeaderLocalize = EditSelectMenuDisplayObj.DepartmentView.SaveSettingsHeader.LocalizeInfo;
                return _saveSettingsHeaderLocalize;
            }

        }

        /// <summary>
        /// Close Settings Header
        /// </summary>
        /// <value>Close Settings Header</value>
        public LocalizeInfo CloseSettingsHeaderLocalize
        {
            get
            {
                // Title of the close dialog shown by CloseSettings.
                _closeSettingsHeaderLocalize = EditSelectMenuDisplayObj.DepartmentView.CloseSettingsHeader.LocalizeInfo;
                return _closeSettingsHeaderLocalize;
            }

        }

        /// <summary>
        /// Cancel Settings Header
        /// </summary>
        /// <value>Cancel Settings Header</value>
        public LocalizeInfo CancelSettingsHeaderLocalize
        {
            get
            {
                // Title of the cancel dialog shown by CancelSettings.
                _cancelSettingsHeaderLocalize = EditSelectMenuDisplayObj.DepartmentView.CancelSettingsHeader.LocalizeInfo;
                return _cancelSettingsHeaderLocalize;
            }

        }
        /// <summary>
        /// Selected Language
        /// </summary>
        /// <value>Selected Language</value>
        public string SelectedLanguage
        {
            // Filled from the platform setting's Locale by GetLanguageSettings during
            // construction; it stays null when that setting can't be read.
            get { return _selectedLanguage; }
            set { _selectedLanguage = value; }
        }

        /// <summary>
        /// DomainSettingMode
        /// </summary>
        public SettingMode DomainSettingMode
        {
            get
            {
                // ItemInfo is assigned in the constructor, so this property and DomainLayoutType
                // can be read from construction on.
                return ItemInfo.Mode;
            }
        }

        /// <summary>
        /// Domain Layout Type
        /// </summary>
        public LayoutType DomainLayoutType
        {
            get
            {
                return ItemInfo.Type;
            }
        }

        /// <summary>
        /// Edit Select Menus
        /// </summary>
        public EditSelectMenus EditSelectMenuData
        {
            // A value set before PreparePage doesn't last, because ReadSettingsFile replaces the
            // whole object from the local file.
            get { return _editSelectMenus; }
            set { _editSelectMenus = value; }
        }

        /// <summary>
        /// ItemViewData
        /// </summary>
        public ItemViewData ItemViewData
        {
            // Passes through to the model; PreparePage takes the display setting from it.
            get { return _domainExtModel.ItemViewData; }
        }

        public ILocalizeDictionary LocalizeDictionary
        {
            get
            {
                return this._localizeDictionary;
            }
        }

        /// <summary>
        /// Public so that a caller can preset the level before GetItemView or PreparePage; while it
        /// is null, each of GetItemView, PreparePage and InitTabPages copies ItemInfo.SmallLevelID
        /// into it.
        /// </summary>
        public string _smallLevelID = null;
        /// <summary>
        /// Derived from _smallLevelID unless a caller set it first; the switches in
        /// InitializeEditSelectMenu, UpdateEditSelectMenu and UpdateDisplayValuesFromEditSelectMenu
        /// match only the exact strings Operator, Department, Location and Exam Room, and do
        /// nothing for any other value.
        /// </summary>
        public string _menuType = null;
        # endregion
        /// <summary>
        /// parameterize constructor
        /// </summary>
        /// <param name="_ItemInfo">IItemInfo</param>
        /// <param name="_Model">Model</param>
        public EditSelectMenuItemViewModel(IItemInfo _ItemInfo, EditSelectMenuDomainExtenderModel _Model)
        {
            // The language is read before ItemInfo is stored, and the instance registers itself as
            // the item info's view-model before it keeps the item info and the model.
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-Constructor:Start", null);
            GetLanguageSettings();
            _ItemInfo.RelativeItemViewModel = this;
            this.ItemInfo = _ItemInfo;
            _domainExtModel = _Model;
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-Constructor:End", null);

        }

        /// <summary>
        /// This function returns the Edit Select Menu Item View.
        /// </summary>
        /// <returns>View object</returns>
        public PluginBaseView GetItemView()
        {
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-GetItemView:Start", null);
            // A new view and a new view-model are built on every call; the view-model is kept in
            // _mainScreenViewModel, which PreparePage, InitTabPages and the save path all depend
            // on.
            EditSelectMenuItemView ItemView = new EditSelectMenuItemView();
            // A preset level ID takes precedence; otherwise the item info's ID is used, the same
            // rule PreparePage and InitTabPages apply.
            if (null == _smallLevelID)
            {
                _smallLevelID = this.ItemInfo.SmallLevelID;
            }
            _mainScreenViewModel = new EditSelectMenuItemViewViewModel(this, _smallLevelID);
            ItemView.DataContext = _mainScreenViewModel;
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-GetItemView:End", null);
            return ItemView;
        }

        /// <summary>
        /// This function is called to fetch the details from systemsetting and maintedata
        /// </summary>
        public void PreparePage()
        {
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-PreparePage:Start", null);
            // Must come first, because the localized text properties used by the dialogs read this
            // setting.
            _editSelectMenuDisplaySetting = this.ItemViewData.EditMenuDisplaySetting;
            // Loading the local file replaces _editSelectMenus, so it has to run before
            // InitializeEditSelectMenu refills the active list; any exception it raises leaves
            // PreparePage at this point.
            ReadSettingsFile();
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-PreparePage:GetSystemSettingMainte-PatientRegistrationDomainExtender", null);
            // The as-cast turns a result of another type into null rather than an exception.
            _patientRegistrationSetting = Platform.SettingMainteAccessor.GetSystemSettingMainte(SettingKind.MachineMainte, PATIENT_REGISTRATION_SETTING_PATH, typeof(DisplayValues)) as DisplayValues;
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-PreparePage:GetSystemSettingMainte-MediaOutputDomainExtender", null);
            _mediaOutputSetting = Platform.SettingMainteAccessor.GetSystemSettingMainte(SettingKind.MachineMainte, MEDIA_OUTPUT_SETTING_PATH, typeof(DisplayValues)) as DisplayValues;
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-PreparePage:GetSystemSettingMainte-PatientListDomainExtender", null);
            _patientListSetting = Platform.SettingMainteAccessor.GetSystemSettingMainte(SettingKind.MachineMainte, PATIENT_LIST_SETTING_PATH, typeof(DisplayValues)) as DisplayValues;
            // _patientRegistrationSetting must be loaded before this line, because
            // UpdateDisplayValues enumerates its DisplayInfoList.
            UpdateDisplayValues();
            if (null == _smallLevelID)
            {
                _smallLevelID = this.ItemInfo.SmallLevelID;
            }
            // The type is taken from the level only while _menuType is still null. For example
            // "0x00000300" yields Location; an ID outside these four cases leaves _menuType null,
            // so no list is refilled and InitTabPages builds no tabs.
            switch (_smallLevelID)
            {
                case "0x00000100":
                    if(null == _menuType)
                    {
                        _menuType = "Operator";
                    }
                    break;
                case "0x00000200":
                    if (null == _menuType)
                    {
                        _menuType = "Department";
                    }
                    break;
                case "0x00000300":
                    if (null == _menuType)
                    {
                        _menuType = "Location";
                    }
                    break;
                case "0x00000400":
                    if (null == _menuType)
                    {
                        _menuType = "Exam Room";
                    }
                    break;
            }

            // Refills the active list and pads it to at least 120 entries, which the six GetRange
            // calls in InitTabPages require.
            InitializeEditSelectMenu();

            // Needs the view-model created by GetItemView, because every branch adds tabs to
            // _mainScreenViewModel.
            InitTabPages(ref _editSelectMenus);
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-PreparePage:End", null);
        }

        /// <summary>
        /// This function is called when the plugin is getting unloaded.
        /// </summary>
        public void DeletePage()
        {
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-DeletePage:Start", null);
            // Only the screen view-model reference is released; GetItemView has to run again
            // before PreparePage or any save reads the screen lists.
            _mainScreenViewModel = null;
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-DeletePage:End", null);
        }

        /// <summary>
        /// This function is called when the plugin performs the action to reflect the changes.
        /// </summary>
        /// <returns>boolean status</returns>
        public bool ReflectPage()
        {
            // Does no work and always reports success.
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-ReflectPage:Start", null);
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-ReflectPage:End", null);
            return true;

        }

        /// <summary>
        /// This function is called when the plugin performs the action to validate the changes
        /// </summary>
        /// <returns>boolean status</returns>
        public bool ValidatePage()
        {
            // No check is made; validation always passes.
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-ValidatePage:Start", null);
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-ValidatePage:End", null);
            return true;
        }

        /// <summary>
        /// InitializeEditSelectMenu
        /// </summary>
        private void InitializeEditSelectMenu()
        {
            // Each list type has its own initializer; for any other value every list keeps what
            // the local file held.
            switch (_menuType)
            {
                // Intializing Operator Values
                case "Operator":
                    InitializeOperator();
                    break;

                // Intializing Department Values
                case "Department":
                    InitializeDepartment();
                    break;

                // Intializing Location Values
                case "Location":
                    InitializeLocation();
                    break;

                // Intializing Exam Room Values
                case "Exam Room":
                    InitializeExamRoom();
                    break;
            }
        }

        /// <summary>
        /// InitializeDepartment
        /// </summary>
        private void InitializeDepartment()
        {
            // IDs start at 1 and follow the order of the stored names.
            int nCount = 1;
            List<string> objDepartmentSearchResults = null;
            _editSelectMenus.DepartmentList.DepartmentItemList.Clear();
            // Only the first entry whose ItemData is GPPS0026 supplies the names; with no such
            // entry the list ends up holding only blank entries.
            List<UserSelectItem> lstUserSelectDepartment = _patientRegistrationSetting.DisplayInfoList.Where(n => n.ItemData == "GPPS0026").ToList();
            IEnumerable<UserSelectItem> enuDepartList = lstUserSelectDepartment.Where(n => n.ItemData == "GPPS0026");
            if ((null != enuDepartList) && (enuDepartList.Count() != 0))
            {
                objDepartmentSearchResults = enuDepartList.ElementAt(0).Value;
                foreach (string item in objDepartmentSearchResults)
                {
                    Department depItem = new Department();
                    depItem.Name = item;
                    depItem.ID = nCount;
                    nCount++;
                    _editSelectMenus.DepartmentList.DepartmentItemList.Add(depItem);
                }
            }

            // Pads with blank entries up to 120 so that all six tabs of twenty exist. Example: 7
            // stored names get IDs 1 to 7; then nCount is 7, maxCount is 113, and the blanks get
            // IDs 8 through 120. A list already at 120 or more is not padded.
            if (_editSelectMenus.DepartmentList.DepartmentItemList.Count < 120)
            {
                nCount = _editSelectMenus.DepartmentList.DepartmentItemList.Count;
                int maxCount = 120 - nCount;
                for (int c = 0; c < maxCount; c++)
                {
                    Department depItem = new Department();
                    depItem.Name = string.Empty;
                    depItem.ID = (nCount + 1);
                    nCount++;
                    _editSelectMenus.DepartmentList.DepartmentItemList.Add(depItem);
                }
            }
        }

        /// <summary>
        /// Initialize Exam Room
        /// </summary>
        private void InitializeExamRoom()
        {
            // Same scheme as InitializeDepartment: IDs from 1 in stored order, then blank padding.
            int nCount = 1;
            List<string> objExamRoomSearchResults = null;
            _editSelectMenus.ExamRoomList.ExamRoomItemList.Clear();
            // Names come from the first entry whose ItemData is GPPS0006; none means only blanks.
            List<UserSelectItem> lstUserSelectExamRoom = _patientRegistrationSetting.DisplayInfoList.Where(n => n.ItemData == "GPPS0006").ToList();
            IEnumerable<UserSelectItem> enuExamRoomList = lstUserSelectExamRoom.Where(n => n.ItemData == "GPPS0006");

            if ((null != enuExamRoomList) && (enuExamRoomList.Count() != 0))
            {
                objExamRoomSearchResults = enuExamRoomList.ElementAt(0).Value;
                foreach (string item in objExamRoomSearchResults)
                {
                    ExamRoom examRoomItem = new ExamRoom();
                    examRoomItem.Name = item;
                    examRoomItem.ID = nCount;
                    nCount++;
                    _editSelectMenus.ExamRoomList.ExamRoomItemList.Add(examRoomItem);
                }
            }

            // Example: 20 stored rooms leave maxCount at 100, and the blanks get IDs 21 through
            // 120.
            if (_editSelectMenus.ExamRoomList.ExamRoomItemList.Count < 120)
            {
                nCount = _editSelectMenus.ExamRoomList.ExamRoomItemList.Count;
                int maxCount = 120 - nCount;
                for (int c = 0; c < maxCount; c++)
                {
                    ExamRoom examRoomItem = new ExamRoom();
                    examRoomItem.Name = string.Empty;
                    examRoomItem.ID = (nCount + 1);
                    nCount++;
                    _editSelectMenus.ExamRoomList.ExamRoomItemList.Add(examRoomItem);
                }
            }
        }

        /// <summary>
        /// InitializeLocation
        /// </summary>
        private void InitializeLocation()
        {
            // Same scheme as InitializeDepartment, using the entry with ItemData GPPS0029.
            int nCount = 1;
            List<string> objLocationSearchResults = null;
            _editSelectMenus.LocationList.LocationItemList.Clear();
            // Only the first matching entry's Value is read; later matches are ignored.
            List<UserSelectItem> lstUserSelectLocation = _patientRegistrationSetting.DisplayInfoList.Where(n => n.ItemData == "GPPS0029").ToList();
            IEnumerable<UserSelectItem> enuLocationList = lstUserSelectLocation.Where(n => n.ItemData == "GPPS0029");

            if ((null != enuLocationList) && (enuLocationList.Count() != 0))
            {
                objLocationSearchResults = enuLocationList.ElementAt(0).Value;
                foreach (string item in objLocationSearchResults)
                {
                    Location locItem = new Location();
                    locItem.Name = item;
                    locItem.ID = nCount;
                    nCount++;
                    _editSelectMenus.LocationList.LocationItemList.Add(locItem);
                }
            }

            // Example: 0 stored locations give nCount 0 and maxCount 120, so the list becomes 120
            // blanks with IDs 1 through 120.
            if (_editSelectMenus.LocationList.LocationItemList.Count < 120)
            {
                nCount = _editSelectMenus.LocationList.LocationItemList.Count;
                int maxCount = 120 - nCount;
                for (int c = 0; c < maxCount; c++)
                {
                    Location locItem = new Location();
                    locItem.Name = string.Empty;
                    locItem.ID = (nCount + 1);
                    nCount++;
                    _editSelectMenus.LocationList.LocationItemList.Add(locItem);
                }
            }
        }

        /// <summary>
        /// InitializeOperator
        /// </summary>
        private void InitializeOperator()
        {
            // Operators come from the user manager, not from the patient registration setting, so
            // this list doesn't depend on the shared settings.
            int nCount = 1;

            // Clear the Objects
            _editSelectMenus.OperatorList.OperatorItemList.Clear();

            IOperatorMainte[] operatorList = Platform.UserManageAccessor.GetOperatorList();
            if (operatorList.Count() != 0)
            {
                foreach (IOperatorMainte operator_Data in operatorList)
                {
                    var items = new Operator();
                    // Only operators whose OperatorID is above 10 are listed, and the kept ones
                    // are renumbered from 1, so an entry's ID doesn't match its OperatorID.
                    if (operator_Data.OperatorID > 10)
                    {
                        items.Name = operator_Data.OperatorName_Single;
                        items.ID = nCount;
                        nCount++;
                        _editSelectMenus.OperatorList.OperatorItemList.Add(items);
                    }
                }
            }

            // The list is padded to 120 even when no operator was returned, as the tabs need.
            if (_editSelectMenus.OperatorList.OperatorItemList.Count() < 120)
            {
                // Example: 3 kept operators give maxCount 117, and the blanks get IDs 4 through
                // 120.
                nCount = _editSelectMenus.OperatorList.OperatorItemList.Count;
                int maxCount = 120 - nCount;
                for (int c = 0; c < maxCount; c++)
                {
                    var items = new Operator();
                    items.Name = string.Empty;
                    items.ID = (nCount + 1);
                    nCount++;
                    _editSelectMenus.OperatorList.OperatorItemList.Add(items);
                }
            }
        }

        /// <summary>
        /// Each branch hands the whole active list to the screen view-model, then cuts it into six
        /// consecutive ranges of twenty (indexes 0 to 19, 20 to 39, up to 100 to 119). Each range
        /// backs its own ItemsListView, which is added to the view-model's tab collection and
        /// refreshed by name. GetRange throws when the list has fewer than 120 entries, which is
        /// why the Initialize methods pad to 120, and entries past index 119 get no tab.
        /// </summary>
        internal void InitTabPages(ref EditSelectMenus editSelectMenudata)
        {
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-InitTabPages:Start", null);
            // Resolves the level and the type again, so a direct call that doesn't go through
            // PreparePage still picks a branch.
            if (null == _smallLevelID)
            {
                _smallLevelID = this.ItemInfo.SmallLevelID;
            }
            switch (_smallLevelID)
            {
                case "0x00000100":
                    if (null == _menuType)
                    {
                        _menuType = "Operator";
                    }
                    // Stored before the tabs are cut, so the view-model holds the full list and
                    // not just one range.
                    _mainScreenViewModel._operatorItemList = editSelectMenudata.OperatorList.OperatorItemList;

                    //Tab 1
                    _mainScreenViewModel._tabPageView1 = new ItemsListView();
                    _mainScreenViewModel._tabPageView.Add(_mainScreenViewModel._tabPageView1);
                    // Tab 1 receives entries 0 to 19; each tab view-model also gets the screen
                    // view-model, this item view-model and the level ID.
                    _itemListViewModel = new ItemsListViewModel(_mainScreenViewModel._operatorItemList.GetRange(0, 20), _mainScreenViewModel, this, _smallLevelID);
                    _mainScreenViewModel._tabPageView1.DataContext = _itemListViewModel;
                    // The refresh runs after the tab's DataContext is set, so the named tab is
                    // refreshed with its items already bound.
                    _mainScreenViewModel.RefreshTabView("TabPageView1");

                    //Tab 2
                    _mainScreenViewModel._tabPageView2 = new ItemsListView();
                    _mainScreenViewModel._tabPageView.Add(_mainScreenViewModel._tabPageView2);
                    _itemListViewModel = new ItemsListViewModel(_mainScreenViewModel._operatorItemList.GetRange(20, 20), _mainScreenViewModel, this, _smallLevelID);
                    _mainScreenViewModel._tabPageView2.DataContext = _itemListViewModel;
                    _mainScreenViewModel.RefreshTabView("TabPageView2");

                    //Tab 3
                    _mainScreenViewModel._tabPageView3 = new ItemsListView();
                    _mainScreenViewModel._tabPageView.Add(_mainScreenViewModel._tabPageView3);
                    _itemListViewModel = new ItemsListViewModel(_mainScreenViewModel._operatorItemList.GetRange(40, 20), _mainScreenViewModel, this, _smallLevelID);
                    _mainScreenViewModel._tabPageView3.DataContext = _itemListViewModel;
                    _mainScreenViewModel.RefreshTabView("TabPageView3");

                    //Tab 4
                    _mainScreenViewModel._tabPageView4 = new ItemsListView();
                    _mainScreenViewModel._tabPageView.Add(_mainScreenViewModel._tabPageView4);
                    _itemListViewModel = new ItemsListViewModel(_mainScreenViewModel._operatorItemList.GetRange(60, 20), _mainScreenViewModel, this, _smallLevelID);
                    _mainScreenViewModel._tabPageView4.DataContext = _itemListViewModel;
                    _mainScreenViewModel.RefreshTabView("TabPageView4");

                    //Tab 5
                    _mainScreenViewModel._tabPageView5 = new ItemsListView();
                    _mainScreenViewModel._tabPageView.Add(_mainScreenViewModel._tabPageView5);
                    _itemListViewModel = new ItemsListViewModel(_mainScreenViewModel._operatorItemList.GetRange(80, 20), _mainScreenViewModel, this, _smallLevelID);
                    _mainScreenViewModel._tabPageView5.DataContext = _itemListViewModel;
                    _mainScreenViewModel.RefreshTabView("TabPageView5");

                    //Tab 6
                    _mainScreenViewModel._tabPageView6 = new ItemsListView();
                    _mainScreenViewModel._tabPageView.Add(_mainScreenViewModel._tabPageView6);
                    _itemListViewModel = new ItemsListViewModel(_mainScreenViewModel._operatorItemList.GetRange(100, 20), _mainScreenViewModel, this, _smallLevelID);
                    _mainScreenViewModel._tabPageView6.DataContext = _itemListViewModel;
                    _mainScreenViewModel.RefreshTabView("TabPageView6");
                    break;

                case "0x00000200":
                    if (null == _menuType)
                    {
                        _menuType = "Department";
                    }
                    // Same six-tab layout as the operator branch, over the department list.
                    _mainScreenViewModel._departmentItemList = editSelectMenudata.DepartmentList.DepartmentItemList;
                    //Tab 1
                    _mainScreenViewModel._tabPageView1 = new ItemsListView();
                    _mainScreenViewModel._tabPageView.Add(_mainScreenViewModel._tabPageView1);
                    _itemListViewModel = new ItemsListViewModel(_mainScreenViewModel._departmentItemList.GetRange(0, 20), _mainScreenViewModel, this, _smallLevelID);
                    _mainScreenViewModel._tabPageView1.DataContext = _itemListViewModel;
                    _mainScreenViewModel.RefreshTabView("TabPageView1");

                    //Tab 2
                    _mainScreenViewModel._tabPageView2 = new ItemsListView();
                    _mainScreenViewModel._tabPageView.Add(_mainScreenViewModel._tabPageView2);
                    _itemListViewModel = new ItemsListViewModel(_mainScreenViewModel._departmentItemList.GetRange(20, 20), _mainScreenViewModel, this, _smallLevelID);
                    _mainScreenViewModel._tabPageView2.DataContext = _itemListViewModel;
                    _mainScreenViewModel.RefreshTabView("TabPageView2");

                    //Tab 3
                    _mainScreenViewModel._tabPageView3 = new ItemsListView();
                    _mainScreenViewModel._tabPageView.Add(_mainScreenViewModel._tabPageView3);
                    _itemListViewModel = new ItemsListViewModel(_mainScreenViewModel._departmentItemList.GetRange(40, 20), _mainScreenViewModel, this, _smallLevelID);
                    _mainScreenViewModel._tabPageView3.DataContext = _itemListViewModel;
                    _mainScreenViewModel.RefreshTabView("TabPageView3");

                    //Tab 4
                    _mainScreenViewModel._tabPageView4 = new ItemsListView();
                    _mainScreenViewModel._tabPageView.Add(_mainScreenViewModel._tabPageView4);
                    _itemListViewModel = new ItemsListViewModel(_mainScreenViewModel._departmentItemList.GetRange(60, 20), _mainScreenViewModel, this, _smallLevelID);
                    _mainScreenViewModel._tabPageView4.DataContext = _itemListViewModel;
                    _mainScreenViewModel.RefreshTabView("TabPageView4");

                    //Tab 5
                    _mainScreenViewModel._tabPageView5 = new ItemsListView();
                    _mainScreenViewModel._tabPageView.Add(_mainScreenViewModel._tabPageView5);
                    _itemListViewModel = new ItemsListViewModel(_mainScreenViewModel._departmentItemList.GetRange(80, 20), _mainScreenViewModel, this, _smallLevelID);
                    _mainScreenViewModel._tabPageView5.DataContext = _itemListViewModel;
                    _mainScreenViewModel.RefreshTabView("TabPageView5");

                    //Tab 6
                    _mainScreenViewModel._tabPageView6 = new ItemsListView();
                    _mainScreenViewModel._tabPageView.Add(_mainScreenViewModel._tabPageView6);
                    _itemListViewModel = new ItemsListViewModel(_mainScreenViewModel._departmentItemList.GetRange(100, 20), _mainScreenViewModel, this, _smallLevelID);
                    _mainScreenViewModel._tabPageView6.DataContext = _itemListViewModel;
                    _mainScreenViewModel.RefreshTabView("TabPageView6");
                    break;

                case "0x00000300":
                    if (null == _menuType)
                    {
                        _menuType = "Location";
                    }
                    // Same six-tab layout over the location list.
                    _mainScreenViewModel._locationItemList = editSelectMenudata.LocationList.LocationItemList;

                    //Tab 1
                    _mainScreenViewModel._tabPageView1 = new ItemsListView();
                    _mainScreenViewModel._tabPageView.Add(_mainScreenViewModel._tabPageView1);
                    _itemListViewModel = new ItemsListViewModel(_mainScreenViewModel._locationItemList.GetRange(0, 20), _mainScreenViewModel, this, _smallLevelID);
                    _mainScreenViewModel._tabPageView1.DataContext = _itemListViewModel;
                    _mainScreenViewModel.RefreshTabView("TabPageView1");

                    //Tab 2
                    _mainScreenViewModel._tabPageView2 = new ItemsListView();
                    _mainScreenViewModel._tabPageView.Add(_mainScreenViewModel._tabPageView2);
                    _itemListViewModel = new ItemsListViewModel(_mainScreenViewModel._locationItemList.GetRange(20, 20), _mainScreenViewModel, this, _smallLevelID);
                    _mainScreenViewModel._tabPageView2.DataContext = _itemListViewModel;
                    _mainScreenViewModel.RefreshTabView("TabPageView2");

                    //Tab 3
                    _mainScreenViewModel._tabPageView3 = new ItemsListView();
                    _mainScreenViewModel._tabPageView.Add(_mainScreenViewModel._tabPageView3);
                    _itemListViewModel = new ItemsListViewModel(_mainScreenViewModel._locationItemList.GetRange(40, 20), _mainScreenViewModel, this, _smallLevelID);
                    _mainScreenViewModel._tabPageView3.DataContext = _itemListViewModel;
                    _mainScreenViewModel.RefreshTabView("TabPageView3");

                    //Tab 4
                    _mainScreenViewModel._tabPageView4 = new ItemsListView();
                    _mainScreenViewModel._tabPageView.Add(_mainScreenViewModel._tabPageView4);
                    _itemListViewModel = new ItemsListViewModel(_mainScreenViewModel._locationItemList.GetRange(60, 20), _mainScreenViewModel, this, _smallLevelID);
                    _mainScreenViewModel._tabPageView4.DataContext = _itemListViewModel;
                    _mainScreenViewModel.RefreshTabView("TabPageView4");

                    //Tab 5
                    _mainScreenViewModel._tabPageView5 = new ItemsListView();
                    _mainScreenViewModel._tabPageView.Add(_mainScreenViewModel._tabPageView5);
                    _itemListViewModel = new ItemsListViewModel(_mainScreenViewModel._locationItemList.GetRange(80, 20), _mainScreenViewModel, this, _smallLevelID);
                    _mainScreenViewModel._tabPageView5.DataContext = _itemListViewModel;
                    _mainScreenViewModel.RefreshTabView("TabPageView5");

                    //Tab 6
                    _mainScreenViewModel._tabPageView6 = new ItemsListView();
                    _mainScreenViewModel._tabPageView.Add(_mainScreenViewModel._tabPageView6);
                    _itemListViewModel = new ItemsListViewModel(_mainScreenViewModel._locationItemList.GetRange(100, 20), _mainScreenViewModel, this, _smallLevelID);
                    _mainScreenViewModel._tabPageView6.DataContext = _itemListViewModel;
                    _mainScreenViewModel.RefreshTabView("TabPageView6");
                    break;

                case "0x00000400":
                    if (null == _menuType)
                    {
                        _menuType = "Exam Room";
                    }
                    // Same six-tab layout over the exam room list.
                    _mainScreenViewModel._examRoomItemList = editSelectMenudata.ExamRoomList.ExamRoomItemList;

                    //Tab 1
                    _mainScreenViewModel._tabPageView1 = new ItemsListView();
                    _mainScreenViewModel._tabPageView.Add(_mainScreenViewModel._tabPageView1);
                    _itemListViewModel = new ItemsListViewModel(_mainScreenViewModel._examRoomItemList.GetRange(0, 20), _mainScreenViewModel, this, _smallLevelID);
                    _mainScreenViewModel._tabPageView1.DataContext = _itemListViewModel;
                    _mainScreenViewModel.RefreshTabView("TabPageView1");

                    //Tab 2
                    _mainScreenViewModel._tabPageView2 = new ItemsListView();
                    _mainScreenViewModel._tabPageView.Add(_mainScreenViewModel._tabPageView2);
                    _itemListViewModel = new ItemsListViewModel(_mainScreenViewModel._examRoomItemList.GetRange(20, 20), _mainScreenViewModel, this, _smallLevelID);
                    _mainScreenViewModel._tabPageView2.DataContext = _itemListViewModel;
                    _mainScreenViewModel.RefreshTabView("TabPageView2");

                    //Tab 3
                    _mainScreenViewModel._tabPageView3 = new ItemsListView();
                    _mainScreenViewModel._tabPageView.Add(_mainScreenViewModel._tabPageView3);
                    _itemListViewModel = new ItemsListViewModel(_mainScreenViewModel._examRoomItemList.GetRange(40, 20), _mainScreenViewModel, this, _smallLevelID);
                    _mainScreenViewModel._tabPageView3.DataContext = _itemListViewModel;
                    _mainScreenViewModel.RefreshTabView("TabPageView3");

                    //Tab 4
                    _mainScreenViewModel._tabPageView4 = new ItemsListView();
                    _mainScreenViewModel._tabPageView.Add(_mainScreenViewModel._tabPageView4);
                    _itemListViewModel = new ItemsListViewModel(_mainScreenViewModel._examRoomItemList.GetRange(60, 20), _mainScreenViewModel, this, _smallLevelID);
                    _mainScreenViewModel._tabPageView4.DataContext = _itemListViewModel;
                    _mainScreenViewModel.RefreshTabView("TabPageView4");

                    //Tab 5
                    _mainScreenViewModel._tabPageView5 = new ItemsListView();
                    _mainScreenViewModel._tabPageView.Add(_mainScreenViewModel._tabPageView5);
                    _itemListViewModel = new ItemsListViewModel(_mainScreenViewModel._examRoomItemList.GetRange(80, 20), _mainScreenViewModel, this, _smallLevelID);
                    _mainScreenViewModel._tabPageView5.DataContext = _itemListViewModel;
                    _mainScreenViewModel.RefreshTabView("TabPageView5");

                    //Tab 6
                    _mainScreenViewModel._tabPageView6 = new ItemsListView();
                    _mainScreenViewModel._tabPageView.Add(_mainScreenViewModel._tabPageView6);
                    _itemListViewModel = new ItemsListViewModel(_mainScreenViewModel._examRoomItemList.GetRange(100, 20), _mainScreenViewModel, this, _smallLevelID);
                    _mainScreenViewModel._tabPageView6.DataContext = _itemListViewModel;
                    _mainScreenViewModel.RefreshTabView("TabPageView6");
                    break;
            }
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-InitTabPages:End", null);
        }

        private void ReadSettingsFile()
        {
            // Deserializes EditSelectMenu.xml from the assembly folder into _editSelectMenus.
            // FileMode.Open requires the file to exist, and a missing or malformed file raises an
            // exception to the caller.
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-ReadLocalSettingsFile:Start", null);
            // Reading EditSelectMenu.xml file.

            _strFileName = "EditSelectMenu.xml";

            XmlSerializer ser = new XmlSerializer(typeof(EditSelectMenus));
            using (FileStream str = new FileStream(_applicationRootPath + "\\" + _strFileName, FileMode.Open, FileAccess.Read))
            {
                _editSelectMenus = (EditSelectMenus)ser.Deserialize(str);
            }
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-ReadLocalSettingsFile:End", null);
        }
        /// <summary>
        /// SaveSettings
        /// </summary>
        private void SaveSettings() {
            // Writes the whole menu object, all four lists, back to EditSelectMenu.xml, creating
            // or overwriting the file.
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-SaveSettings:Start", null);
            _strFileName = "EditSelectMenu.xml";
            XmlSerializer ser = new XmlSerializer(typeof(EditSelectMenus));
            using (TextWriter writer = new StreamWriter(_applicationRootPath + "\\" + _strFileName))
            {
                // Runs inside the writer's using block, after the file is opened and before
                // serializing, so the file holds the active list with named entries first.
                UpdateEditSelectMenu();
                ser.Serialize(writer, _editSelectMenus);
            }
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-SaveSettings:End", null);
        }

        /// <summary>
        /// UpdateEditSelectMenu
        /// </summary>
        private void UpdateEditSelectMenu()
        {
            // Operator has a case here but not in UpdateDisplayValuesFromEditSelectMenu, so
            // operator edits reach only the local file.
            switch (_menuType)
            {
                case "Operator":

                    //Update Operator
                    UpdateOperator();
                    break;

                case "Department":

                    // Update Department
                    UpdateDepartment();
                    break;

                case "Location":

                    //Update Location
                    UpdateLocation();
                    break;

                case "Exam Room":

                    //Update ExamRoom
                    UpdateExamRoom();
                    break;
            }
        }

        /// <summary>
        /// UpdateOperator
        /// </summary>
        private void UpdateOperator()
        {
            // A stable partition: named entries keep their relative order and move ahead of the
            // blanks, and IDs are not renumbered. Example: names A, blank, B, blank with IDs 1 to
            // 4 become A(1), B(3), blank(2), blank(4).
            List<Operator> kList = _editSelectMenus.OperatorList.OperatorItemList.Where(n => n.Name != string.Empty).ToList();
            List<Operator> tempList = _editSelectMenus.OperatorList.OperatorItemList.Where(n => n.Name == string.Empty).ToList();
            kList.AddRange(tempList);
            _editSelectMenus.OperatorList.OperatorItemList = kList;
        }

        /// <summary>
        /// UpdateDepartment
        /// </summary>
        private void UpdateDepartment()
        {
            // Same partition for departments; the list keeps its length, so the six tab ranges
            // still fit.
            List<Department> kList = _editSelectMenus.DepartmentList.DepartmentItemList.Where(n => n.Name != string.Empty).ToList();
            List<Department> tempList = _editSelectMenus.DepartmentList.DepartmentItemList.Where(n => n.Name == string.Empty).ToList();
            kList.AddRange(tempList);
            _editSelectMenus.DepartmentList.DepartmentItemList = kList;
        }

        /// <summary>
        /// UpdateLocation
        /// </summary>
        private void UpdateLocation()
        {
            // Same partition for locations, with IDs left as they were.
            List<Location> kList = _editSelectMenus.LocationList.LocationItemList.Where(n => n.Name != string.Empty).ToList();
            List<Location> tempList = _editSelectMenus.LocationList.LocationItemList.Where(n => n.Name == string.Empty).ToList();
            kList.AddRange(tempList);
            _editSelectMenus.LocationList.LocationItemList = kList;
        }

        /// <summary>
        /// UpdateExamRoom
        /// </summary>
        private void UpdateExamRoom()
        {
            // Same partition for exam rooms, with IDs left as they were.
            List<ExamRoom> kList = _editSelectMenus.ExamRoomList.ExamRoomItemList.Where(n => n.Name != string.Empty).ToList();
            List<ExamRoom> tempList = _editSelectMenus.ExamRoomList.ExamRoomItemList.Where(n => n.Name == string.Empty).ToList();
            kList.AddRange(tempList);
            _editSelectMenus.ExamRoomList.ExamRoomItemList = kList;
        }

        /// <summary>
        /// SaveDisplayValues
        /// </summary>
        /// <returns>false when a save or the reload failed</returns>
        private bool SaveDisplayValues()
        {
            // The first failure skips the remaining saves and the ReloadAllSetting call. It is
            // logged, and false keeps SaveConfirmation from going on to SettingCompleted.
            try
            {
                // Each save runs only for a setting that was loaded; a null one is passed over
                // without error.
                Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-SaveAndReload:PatientRegistrationDomainExtender", null);
                if (null != _patientRegistrationSetting)
                {
                    Platform.SettingMainteAccessor.SaveAndReload(_patientRegistrationSetting);
                }
                Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-SaveAndReload:MediaOutputDomainExtender", null);
                if (null != _mediaOutputSetting)
                {
                    Platform.SettingMainteAccessor.SaveAndReload(_mediaOutputSetting);
                }
                Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-SaveAndReload:PatientListDomainExtender", null);
                if (null != _patientListSetting)
                {
                    Platform.SettingMainteAccessor.SaveAndReload(_patientListSetting);
                }
                Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-ReloadAllSetting", null);
                // Runs after the three saves, whether or not any of them was skipped for being
                // null.
                Platform.SettingMainteAccessor.ReloadAllSetting();
            }
            catch (Exception)
            {
                // The same message is logged whichever step threw, and the exception itself is not
                // logged.
                Platform.Logger.Log(LogLevel.Info, 4, "", "EditSelectMenuItemViewModel-SaveAndReload:PatientRegistrationDomainExtender-ERROR", null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Asks for confirmation and saves the settings
        /// </summary>
        internal void SaveConfirmation()
        {
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-SaveConfirmation:Start", null);
            // Button2 makes Cancel the default button, so pressing Enter dismisses the dialog
            // without saving.
            var result = System.Windows.Forms.MessageBox.Show(
                            SaveSettingsLocalize.Value,
                            SaveSettingsHeaderLocalize.Value,
                            System.Windows.Forms.MessageBoxButtons.OKCancel,
                            System.Windows.Forms.MessageBoxIcon.Question,
                            System.Windows.Forms.MessageBoxDefaultButton.Button2);
            // The order matters. The local file is written first, then the working copy is rebuilt
            // from the screen lists, then the shared settings are saved and reloaded. Only after
            // they were saved does SettingCompleted close the screen.
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                SaveSettings();
                UpdateDisplayValuesFromEditSelectMenu();
                if (SaveDisplayValues())
                {
                    _domainExtModel.SettingCompleted();
                }
            }
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-SaveConfirmation:End", null);
        }

        /// <summary>
        /// UpdateDisplayValues
        /// </summary>
        private void UpdateDisplayValues()
        {
            // Each loaded entry is copied into a new UserSelectItem with the same ItemData,
            // ItemName and Value and appended to the working copy; the Update*Data methods later
            // assign Value on these copies, not on the loaded entries.
            foreach (var item in _patientRegistrationSetting.DisplayInfoList)
            {
                var itemList = new UserSelectItem();
                itemList.ItemData = item.ItemData;
                itemList.ItemName = item.ItemName;
                itemList.Value = item.Value;
                displayValues.DisplayInfoList.Add(itemList);
            }
        }

        /// <summary>
        /// UpdateDisplayValuesFromEditSelectMenu
        /// </summary>
        private void UpdateDisplayValuesFromEditSelectMenu()
        {
            // Operator has no case, so for that type the working copy goes back as PreparePage
            // built it.
            switch (_menuType)
            {
                case "Department":

                    UpdateDepartmentData();
                    break;

                case "Location":

                    UpdateLocationData();
                    break;

                case "Exam Room":

                    UpdateExamRoomData();
                    break;
            }
            // The patient registration setting receives the full working copy, while the media
            // output and patient list settings receive only the entries with the four keys below.
            _patientRegistrationSetting.DisplayInfoList = displayValues.DisplayInfoList;
            _mediaOutputAndPatientListInfo = displayValues.DisplayInfoList.Where(n => n.ItemData == "GPPS0026" || n.ItemData == "GPPS0029" || n.ItemData == "GPPS0004" || n.ItemData == "GPPS0006").ToList();
            // A setting that failed to load stays null and is skipped, as in SaveDisplayValues.
            if (null != _mediaOutputSetting)
            {
                _mediaOutputSetting.DisplayInfoList = _mediaOutputAndPatientListInfo;
            }
            if (null != _patientListSetting)
            {
                _patientListSetting.DisplayInfoList = _mediaOutputAndPatientListInfo;
            }
        }

        /// <summary>
        /// UpdateDepartmentData
        /// </summary>
        private void UpdateDepartmentData()
        {
            // Looks up the department entry in the working copy; Where never returns null, so the
            // branch taken depends only on the count.
            var eList = displayValues.DisplayInfoList.Where(n => n.ItemData == "GPPS0026");
            if ((eList != null) && (eList.Count() == 0))
            {
                // With no entry yet, a new one named Department is appended; its Value is set only
                // when the screen's department list has items, and blanks are dropped. Example: A,
                // blank, B on screen gives Value A, B.
                UserSelectItem departmentListData = new UserSelectItem();
                departmentListData.ItemData = "GPPS0026";
                departmentListData.ItemName = "Department";
                if (_mainScreenViewModel.DepartmentList.Count > 0)
                {
                    List<string> deptList = _mainScreenViewModel.DepartmentList.Where(n => n != string.Empty).ToList();
                    departmentListData.Value = deptList;
                }
                displayValues.DisplayInfoList.Add(departmentListData);
            }
            else if ((eList != null) && (eList.Count() > 0))
            {
                // With an existing entry and a non-empty screen list, its Value becomes the
                // non-blank names and the entry moves to the end, for example keys X, GPPS0026, Y
                // become X, Y, GPPS0026. An empty screen list leaves the entry unchanged.
                if (_mainScreenViewModel.DepartmentList.Count > 0)
                {
                    UserSelectItem departmentListData = eList.ElementAt(0);
                    List<string> deptList = _mainScreenViewModel.DepartmentList.Where(n => n != string.Empty).ToList();
                    departmentListData.Value = deptList;
                    List<UserSelectItem> tempList = displayValues.DisplayInfoList.Where(n => n.ItemData != "GPPS0026").ToList();
                    tempList.Add(departmentListData);
                    displayValues.DisplayInfoList = tempList;
                }
            }
        }

        /// <summary>
        /// UpdateLocationData
        /// </summary>
        private void UpdateLocationData()
        {
            // Same steps as UpdateDepartmentData, for the entry keyed GPPS0029.
            var eList = displayValues.DisplayInfoList.Where(n => n.ItemData == "GPPS0029");
            if ((eList != null) && (eList.Count() == 0))
            {
                // A new entry is appended, named Location, with Value set only when the screen's
                // location list isn't empty.
                UserSelectItem locationListData = new UserSelectItem();
                locationListData.ItemData = "GPPS0029";
                locationListData.ItemName = "Location";
                if (_mainScreenViewModel.LocationList.Count() > 0)
                {
                    List<string> locList = _mainScreenViewModel.LocationList.Where(n => n != string.Empty).ToList();
                    locationListData.Value = locList;
                }
                displayValues.DisplayInfoList.Add(locationListData);
            }
            else if ((eList != null) && (eList.Count() > 0))
            {
                // The existing entry gets the non-blank names and moves to the end of the working
                // list.
                if (_mainScreenViewModel.LocationList.Count > 0)
                {
                    UserSelectItem locationListData = eList.ElementAt(0);
                    List<string> locList = _mainScreenViewModel.LocationList.Where(n => n != string.Empty).ToList();
                    locationListData.Value = locList;
                    List<UserSelectItem> tempList = displayValues.DisplayInfoList.Where(n => n.ItemData != "GPPS0029").ToList();
                    tempList.Add(locationListData);
                    displayValues.DisplayInfoList = tempList;
                }
            }
        }

        /// <summary>
        /// UpdateExamRoomData
        /// </summary>
        private void UpdateExamRoomData()
        {
            // Same steps as UpdateDepartmentData, for the entry keyed GPPS0006.
            var eList = displayValues.DisplayInfoList.Where(n => n.ItemData == "GPPS0006");
            if ((eList != null) && (eList.Count() == 0))
            {
                // A new entry is appended, named ExamRoom, with Value set only when the screen's
                // exam room list isn't empty.
                UserSelectItem examRoomListData = new UserSelectItem();
                examRoomListData.ItemData = "GPPS0006";
                examRoomListData.ItemName = "ExamRoom";
                if (_mainScreenViewModel.ExamRoomList.Count > 0)
                {
                    List<string> examList = _mainScreenViewModel.ExamRoomList.Where(n => n != string.Empty).ToList();
                    examRoomListData.Value = examList;
                }
                displayValues.DisplayInfoList.Add(examRoomListData);
            }
            else if ((eList != null) && (eList.Count() > 0))
            {
                // The existing entry gets the non-blank names and moves to the end; with an empty
                // screen list it stays as it was.
                if (_mainScreenViewModel.ExamRoomList.Count > 0)
                {
                    UserSelectItem examRoomListData = eList.ElementAt(0);
                    List<string> examList = _mainScreenViewModel.ExamRoomList.Where(n => n != string.Empty).ToList();
                    examRoomListData.Value = examList;
                    List<UserSelectItem> tempList = displayValues.DisplayInfoList.Where(n => n.ItemData != "GPPS0006").ToList();
                    tempList.Add(examRoomListData);
                    displayValues.DisplayInfoList = tempList;
                }
            }
        }

        /// <summary>
        /// This function cancels the current settings
        /// </summary>
        internal void CancelSettings()
        {
            // Nothing is written to the file or the settings. OK only ends the setting through the
            // model, and Cancel, the default button, returns with no further action.
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-CloseSettings:Start", null);
            var result = System.Windows.Forms.MessageBox.Show(
                           CancelSettingsLocalize.Value,
                           CancelSettingsHeaderLocalize.Value,
                           System.Windows.Forms.MessageBoxButtons.OKCancel,
                           System.Windows.Forms.MessageBoxIcon.Question,
                           System.Windows.Forms.MessageBoxDefaultButton.Button2);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                _domainExtModel.SettingCompleted();
            }
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-CloseSettings:End", null);
        }

        /// <summary>
        /// This function closes the current settings
        /// </summary>
        internal void CloseSettings()
        {
            // Behaves like CancelSettings apart from the texts shown; nothing is saved here
            // either.
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-CloseSettings:Start", null);
            var result = System.Windows.Forms.MessageBox.Show(
                            CloseSettingsLocalize.Value,
                            CloseSettingsHeaderLocalize.Value,
                            System.Windows.Forms.MessageBoxButtons.OKCancel,
                            System.Windows.Forms.MessageBoxIcon.Question,
                            System.Windows.Forms.MessageBoxDefaultButton.Button2);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                _domainExtModel.SettingCompleted();
            }
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-CloseSettings:End", null);
        }

        /// <summary>
        /// GetLanguageSettings
        /// </summary>
        public void GetLanguageSettings()
        {
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-GetLanguageSettings:End", null);
            // Reads the local platform setting. When it can't be read as a PlatformSetting the
            // language stays as it was, which is null during construction, where this method is
            // called before ItemInfo is stored.
            PlatformSetting platformSetting = Platform.Instance.GetSetting(null, typeof(PlatformSetting), PLATFORMSETTING_FILEPATH, SettingType.LOCAL) as PlatformSetting;

            if (platformSetting != null)
            {
                _selectedLanguage = platformSetting.Locale;
            }
            Platform.Logger.Log(LogLevel.Info, 0, "", "EditSelectMenuItemViewModel-GetLanguageSettings:End", null);
        }
    }
}
