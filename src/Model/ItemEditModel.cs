/*
 * Handles renaming one entry in the operator, department, location or exam room list shown by the
 * selection-menu screen, and sends operator name changes to the platform's user manager. The main
 * constructor stores the screen view model, the screen model and the display setting in fields. It
 * then builds the edit dialog with this instance as its model and blocks in ShowDialog until the
 * dialog closes. While the dialog is open, UpdateItemListScreen checks a proposed name against the
 * list chosen by the screen model's menu type, and either renames the entry in place or shows a
 * duplicate-name message. UpdateUserManager and DeleteOperator create, update or delete operator
 * records through the platform accessor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.View;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel;
using Dradevio.Platform.Frameworks.Infos;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Model
{
    public class ItemEditModel
    {
        #region Fields
        /// <summary>
        /// Filled on each read of the matching property below and read nowhere else, so these two
        /// fields only hold the last looked-up value.
        /// </summary>
        LocalizeInfo _duplicateDisplayNameLocalize;
        LocalizeInfo _errorMessageLocalize;
        /// <summary>
        /// ID of the entry being edited; UpdateItemListScreen uses it both to skip the entry's own
        /// name in the duplicate check and to find the entry's position in the list.
        /// </summary>
        int _itemID;
        /// <summary>
        /// Result of the last UpdateItemListScreen call, kept across calls; it starts as false on a
        /// new instance.
        /// </summary>
        bool _updateItem;

        private EditSelectMenuDisplaySetting _editSelectMenuDisplaySetting = null;
        EditSelectMenuItemViewViewModel _mainScreenViewViewModel = null;
        EditSelectMenuItemViewModel _mainScreenModel = null;
        /// <summary>
        /// Set by the main constructor before the dialog opens, because UpdateItemListScreen and
        /// UpdateUserManager read it while the dialog is showing.
        /// </summary>
        ItemEditViewModel _itemEditViewModel = null;
        #endregion

        #region Properties

        public LocalizeInfo ErrorMessageLocalize
        {
            get
            {
                // Looked up through the display setting on every read, so it follows whatever
                // EditSelectMenuDisplayObj currently holds; a null setting or DepartmentView makes
                // the read throw.
                _errorMessageLocalize = EditSelectMenuDisplayObj.DepartmentView.ErrorMessage.LocalizeInfo;
                return _errorMessageLocalize;
            }
        }

        public EditSelectMenuDisplaySetting EditSelectMenuDisplayObj
        {
            get { return _editSelectMenuDisplaySetting; }
            set { _editSelectMenuDisplaySetting = value; }
        }

        public LocalizeInfo DuplicateDisplayNameLocalize
        {
            get
            {
                _duplicateDisplayNameLocalize = EditSelectMenuDisplayObj.DepartmentView.DuplicateDisplayName.LocalizeInfo;
                return _duplicateDisplayNameLocalize;
            }
        }

        public EditSelectMenuItemViewModel MainScreenModel
        {
            get { return _mainScreenModel; }
            set { _mainScreenModel = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the ItemEditModel class.
        /// </summary>
        public ItemEditModel(ref IList itemList, EditSelectMenuItemViewViewModel mainScreenViewModel, EditSelectMenuItemViewModel mainScreenModel, string itemName, int itemID)
        {
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.Info, 0, "", "ItemEditModel-Constructor:Start", null);
            _mainScreenViewViewModel = mainScreenViewModel;
            _mainScreenModel = mainScreenModel;
            // The display setting is copied from the screen model once here; later changes to
            // ItemViewData reach this instance only if EditSelectMenuDisplayObj is set again.
            _editSelectMenuDisplaySetting = mainScreenModel.ItemViewData.EditMenuDisplaySetting;
            _itemID = itemID;

            ItemEditView control = new ItemEditView();
            // The view model is created and stored before ShowDialog because it receives this
            // instance, and UpdateItemListScreen, reachable while the dialog runs, calls
            // RefreshTextBoxFocus on it.
            _itemEditViewModel = new ItemEditViewModel(itemName, control, this, mainScreenModel);
            control.DataContext = _itemEditViewModel;
            // ShowDialog is modal: the constructor does not return, and the End log entry is not
            // written, until the user closes the dialog.
            control.ShowDialog();

            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.Info, 0, "", "ItemEditModel-Constructor:End", null);
        }

        /// <summary>
        /// Leaves every field null, while the internal methods below dereference _mainScreenModel
        /// or _itemEditViewModel, so those methods need the other constructor.
        /// </summary>
        public ItemEditModel()
        {
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// メンテナンスアイテム名を更新する
        /// </summary>
        internal bool UpdateItemListScreen(string itemName)
        {
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.Info, 0, "", "ItemEditModel-UpdateItemListScreen:Start", null);
            // The menu type selects one of four lists, and the four branches differ only in the
            // list used. Example: with entries "Ward A" (ID 1) and "ward b" (ID 2), editing ID 1
            // to "WARD B" matches ID 2 case-insensitively, so the message box appears and false is
            // returned. Renaming ID 1 to "ward a" passes, because the entry's own ID is excluded.
            if (_mainScreenModel._menuType == "Operator")
            {
                // Names are compared after ToLower on both sides, entries with an empty Name are
                // ignored, and so is the entry with the edited ID; a null Name or itemName throws
                // here.
                IEnumerable<Settings.EditSelectMenuDomainExtenderSettings.Operator> opList = _mainScreenViewViewModel.OperatorItemList.Where(c => c.Name.ToLower() == itemName.ToLower() && c.Name != "" && !(c.ID == _itemID));
                if (opList.Count() == 0)
                {
                    var opItemList = _mainScreenViewViewModel.OperatorItemList.Select((item, index) => new { ItemID = item.ID, Position = index });
                    // Each entry is paired with its index to locate the edited one. First throws
                    // InvalidOperationException if no entry has _itemID, and with repeated IDs the
                    // earliest entry wins.
                    int position = opItemList.Where(i => i.ItemID == _itemID).First().Position;
                    _mainScreenViewViewModel.OperatorItemList[position].Name = itemName;
                    // Assigning the list back to the same property runs that property's setter;
                    // the Name change above alters only the entry object and does not pass through
                    // the setter.
                    _mainScreenViewViewModel.OperatorItemList = _mainScreenViewViewModel.OperatorItemList;
                    _updateItem = true;
                }
                else
                {
                    MessageBox.Show(DuplicateDisplayNameLocalize.Value, ErrorMessageLocalize.Value, MessageBoxButton.OK);
                    // Focus goes back to the dialog's text box after the message box closes, so
                    // the user can type another name.
                    _itemEditViewModel.RefreshTextBoxFocus();
                    _updateItem = false;
                }
            }
            else if (_mainScreenModel._menuType == "Department")
            {
                IEnumerable<Settings.EditSelectMenuDomainExtenderSettings.Department> deptList = _mainScreenViewViewModel.DepartmentItemList.Where(c => c.Name.ToLower() == itemName.ToLower() && c.Name != "" && !(c.ID == _itemID));
                if (deptList.Count() == 0)
                {
                    var deptItemList = _mainScreenViewViewModel.DepartmentItemList.Select((item, index) => new { ItemID = item.ID, Position = index });
                    int position = deptItemList.Where(i => i.ItemID == _itemID).First().Position;
                    _mainScreenViewViewModel.DepartmentItemList[position].Name = itemName;
                    _mainScreenViewViewModel.DepartmentItemList = _mainScreenViewViewModel.DepartmentItemList;
                    _updateItem = true;
                }
                else
                {
                    MessageBox.Show(DuplicateDisplayNameLocalize.Value, ErrorMessageLocalize.Value, MessageBoxButton.OK);
                    _itemEditViewModel.RefreshTextBoxFocus();
                    _updateItem = false;
                }

            }
            else if (_mainScreenModel._menuType == "Location")
            {
                IEnumerable<Settings.EditSelectMenuDomainExtenderSettings.Location> locationList = _mainScreenViewViewModel.LocationItemList.Where(c => c.Name.ToLower() == itemName.ToLower() && c.Name != "" && !(c.ID == _itemID));
                if (locationList.Count() == 0)
                {
                    var locationItemList = _mainScreenViewViewModel.LocationItemList.Select((item, index) => new { ItemID = item.ID, Position = index });
                    int position = locationItemList.Where(i => i.ItemID == _itemID).First().Position;
                    _mainScreenViewViewModel.LocationItemList[position].Name = itemName;
                    _mainScreenViewViewModel.LocationItemList = _mainScreenViewViewModel.LocationItemList;
                    _updateItem = true;

                }
                else
                {
                    MessageBox.Show(DuplicateDisplayNameLocalize.Value, ErrorMessageLocalize.Value, MessageBoxButton.OK);
                    _itemEditViewModel.RefreshTextBoxFocus();
                    _updateItem = false;
                }
            }
            else if (_mainScreenModel._menuType == "Exam Room")
            {
                IEnumerable<Settings.EditSelectMenuDomainExtenderSettings.ExamRoom> examRoomList = _mainScreenViewViewModel.ExamRoomItemList.Where(c => c.Name.ToLower() == itemName.ToLower() && c.Name != "" && !(c.ID == _itemID));
                if (examRoomList.Count() == 0)
                {
                    var examRoomItemList = _mainScreenViewViewModel.ExamRoomItemList.Select((item, index) => new { ItemID = item.ID, Position = index });
                    int position = examRoomItemList.Where(i => i.ItemID == _itemID).First().Position;
                    _mainScreenViewViewModel.ExamRoomItemList[position].Name = itemName;
                    _mainScreenViewViewModel.ExamRoomItemList = _mainScreenViewViewModel.ExamRoomItemList;
                    _updateItem = true;
                }
                else
                {
                    MessageBox.Show(DuplicateDisplayNameLocalize.Value, ErrorMessageLocalize.Value, MessageBoxButton.OK);
                    _itemEditViewModel.RefreshTextBoxFocus();
                    _updateItem = false;
                }
            }
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.Info, 0, "", "ItemEditModel-UpdateItemListScreen:End", null);
            // When the menu type matches none of the four names, no list is touched and the result
            // of the previous call is returned.
            return _updateItem;
        }

        /// <summary>
        /// Change the user profile.
        /// </summary>
        internal void UpdateUserManager()
        {
            // Any exception during lookup or registration is caught, and only its message is
            // logged at debug level; a non-success result is likewise only logged, and the method
            // returns normally in every case.
            try
            {
                Dradevio.Platform.Frameworks.Datas.IOperatorMainte operatorInfo = null;

                // Outside edit mode a new operator object is created for registration. In edit
                // mode the existing record with the dialog's OperatorId is looked up, and if none
                // matches, operatorInfo stays null and nothing is saved.
                if (!_itemEditViewModel.IsEditMode)
                {
                    operatorInfo = Platform.UserManageAccessor.CreateTransitOperator();
                }
                else
                {
                    var operatorLst = Platform.UserManageAccessor.GetOperatorList();
                    IEnumerable<Dradevio.Platform.Frameworks.Datas.IOperatorMainte> operatorEnumerable = operatorLst.Where(n => n.OperatorID == _itemEditViewModel.OperatorId);

                    // Where yields an empty sequence rather than null, so Count decides; with
                    // several matches only the first is updated.
                    if (operatorEnumerable != null && operatorEnumerable.Count() != 0)
                    {
                        operatorInfo = operatorEnumerable.ElementAt(0);
                    }
                }

                if (operatorInfo != null)
                {
                    // The dialog's text box, kanji and kana contents are copied into the three
                    // name fields, and then a single RegistOrUpdateOperator call stores the
                    // record.
                    operatorInfo.OperatorName_Single = _itemEditViewModel.TextBoxContent;
                    operatorInfo.OperatorName_Ideo = _itemEditViewModel.KanjiContent;
                    operatorInfo.OperatorName_Phono = _itemEditViewModel.KanaContent;
                    var result = Platform.UserManageAccessor.RegistOrUpdateOperator(operatorInfo);

                    if (result == Dradevio.Platform.Frameworks.Creators.RegistOrUpdateOperatorResult.Success)
                    {
                        Platform.Log.Info("Operator is updated successfully");
                    }
                    else
                    {
                        Platform.Log.Info("Operator is not updated successfully");
                    }
                }
            }
            catch (Exception ex)
            {
                Platform.Log.Debug(ex.Message);
            }

        }

        /// <summary>
        /// when move cursor for operator menu,delete already created operator.
        /// </summary>
        /// <param name="itemName">itemName(operator name)</param>
        internal void DeleteOperator(string itemName)
        {
            // An empty name deletes nothing. Otherwise the first operator whose single-form name
            // equals itemName exactly, case included, is deleted; later operators with the same
            // name are kept, and no match means no delete call.
            if (itemName != string.Empty)
            {
                Dradevio.Platform.Frameworks.Datas.IOperatorMainte operatorInfo = null;

                var operatorLst = Platform.UserManageAccessor.GetOperatorList();
                IEnumerable<Dradevio.Platform.Frameworks.Datas.IOperatorMainte> operatorEnumerable = operatorLst.Where(n => n.OperatorName_Single == itemName);
                if (operatorEnumerable != null && operatorEnumerable.Count() != 0)
                {
                    operatorInfo = operatorEnumerable.ElementAt(0);
                    Platform.UserManageAccessor.DeleteOperator(operatorInfo);
                }
            }

        }

        #endregion
    }
}
