/*
 * Backs the modal dialogs that edit an operator and its login, and writes the results through
 * Platform.UserManageAccessor. OperatorEditModel's constructor builds the operator edit view and
 * its view model, hands this model to that view model, and blocks on ShowDialog. Its methods then
 * rename an entry in the main screen's operator list, register a new operator and its user, or
 * delete them. PasswordChangeModel opens the password dialog the same way and updates an existing
 * user's password, names and role. When both records are written, the operator is registered first
 * and the user is linked to it by OperatorID, with its role found by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Collections;
using Dradevio.Platform.Frameworks.Infos;
using Dradevio.Platform.Frameworks.Datas;
using Dradevio.Platform.Frameworks.Creators;
using System.Windows.Threading;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.View;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Model
{
    /// <summary>
    /// OperatorEditModel
    /// </summary>
    public class OperatorEditModel
    {

        #region member
        /// <summary>
        /// Backing field for the duplicate-name message. The property below overwrites it on every
        /// read, so it only holds the value read most recently.
        /// </summary>
        private LocalizeInfo _duplicateDisplayNameLocalize = null;
        //! Member
        private LocalizeInfo _errorMessageLocalize = null;
        /// <summary>
        /// Taken from the main screen model in the full constructor. It stays null after the
        /// parameterless constructor, and then both localized-message properties throw when read.
        /// </summary>
        private EditSelectMenuDisplaySetting _editSelectMenuDisplaySetting = null;
        Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.EditSelectMenuItemViewViewModel _mainScreenViewViewModel = null;
        EditSelectMenuItemViewModel _mainScreenModel = null;
        Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.OperatorEditViewModel _operatorEditViewModel = null;
        /// <summary>
        /// ID of the operator list entry being edited. UpdateItemListScreen uses it to leave that
        /// entry out of the duplicate check and to find the entry's position.
        /// </summary>
        private int _itemID;
        /// <summary>
        /// Result of the last UpdateItemListScreen call, which is also its return value.
        /// </summary>
        private bool _updateItem;
        #endregion
        #region Properties

        public LocalizeInfo ErrorMessageLocalize
        {
            get
            {
                // Read afresh through the display setting on each access rather than cached, so
                // EditSelectMenuDisplayObj must be non-null when the message is needed.
                _errorMessageLocalize = this.EditSelectMenuDisplayObj.DepartmentView.ErrorMessage.LocalizeInfo;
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
                _duplicateDisplayNameLocalize = this.EditSelectMenuDisplayObj.DepartmentView.DuplicateDisplayName.LocalizeInfo;
                return _duplicateDisplayNameLocalize;
            }
        }


        #endregion

        /// <summary>
        /// OperatorEditModel
        /// </summary>
        /// <param name="itemList"></param>
        /// <param name="mainScreenViewModel"></param>
        /// <param name="mainScreenModel"></param>
        /// <param name="itemName"></param>

        public OperatorEditModel(ref IList itemList, EditSelectMenuItemViewViewModel mainScreenViewModel, EditSelectMenuItemViewModel mainScreenModel, string itemName, int itemID)
        {
            #region サブルーチン(内部関数)
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.InterfaceBegin, 0, "", "ItemEditModel-Constructor:Start");

            _mainScreenViewViewModel = mainScreenViewModel;
            _mainScreenModel = mainScreenModel;
            _itemID = itemID;

            // Set before the view model is built and the dialog is shown, so the localized-message
            // properties can resolve while the dialog is open.
            _editSelectMenuDisplaySetting = mainScreenModel.ItemViewData.EditMenuDisplaySetting;
            Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.View.OperatorEditView operatorEditView;
            operatorEditView = new Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.View.OperatorEditView();
            // The view model receives this model and the main screen model, which gives the dialog
            // a path back to the methods below.
            _operatorEditViewModel = new Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.OperatorEditViewModel(itemName, operatorEditView, this, mainScreenModel);


            operatorEditView.DataContext = _operatorEditViewModel;
            // ShowDialog blocks until the dialog closes, so all editing happens before this
            // constructor returns. The End log line is written only after that.
            operatorEditView.ShowDialog();

            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.InterfaceBegin, 0, "", "ItemEditModel-Constructor:End");


            #endregion
        }


        /// <summary>
        /// OperatorEditModel
        /// </summary>
        public OperatorEditModel()
        {
        }


        /// <summary>
        /// UpdateItemListScreen
        /// </summary>
        /// <returns></returns>

        internal bool UpdateItemListScreen(string itemName)
        {
            #region サブルーチン(内部関数)
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.InterfaceBegin, 0, "", "ItemEditModel-UpdateItemListScreen:Start");
            // Looks for another entry with the same name, ignoring case through ToLower, skipping
            // entries with an empty name and skipping the entry being edited. For example,
            // renaming ID 3 to "admin" while ID 5 is "Admin" is a duplicate, but ID 3's own name
            // never is. An empty itemName never matches, because empty names are excluded.
            var nameList = from c in _mainScreenViewViewModel.OperatorItemList
                           where (c.Name.ToLower() == itemName.ToLower()) && (c.Name != "") && (c.ID != _itemID)
                           select c;
            if (nameList.Count() == 0)
            {
                // Pairs each entry with its list index to find where the edited ID sits. First
                // throws InvalidOperationException if no entry carries _itemID.
                var details = from item in _mainScreenViewViewModel.OperatorItemList.Select((item, index) => new { ItemID = item.ID, Position = index })
                              where item.ItemID == _itemID
                              select item;
                int value = details.First().Position;

                _mainScreenViewViewModel.OperatorItemList[value].Name = itemName;
                // The list is assigned back to its own property so that the setter runs again
                // after the in-place rename.
                _mainScreenViewViewModel.OperatorItemList = _mainScreenViewViewModel.OperatorItemList;
                _updateItem = true;
            }
            else
            {
                MessageBox.Show(DuplicateDisplayNameLocalize.Value, ErrorMessageLocalize.Value, MessageBoxButton.OK);
                // After the error box, focus goes back to the name text box so the user can
                // retype. The list is left unchanged.
                _operatorEditViewModel.RefreshTextBoxFocus();
                _updateItem = false;
            }
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.InterfaceBegin, 0, "", "ItemEditModel-UpdateItemListScreen:End");


            return _updateItem;
            #endregion
        }


        /// <summary>
        /// CreateNewLogin
        /// </summary>
        /// <returns>true only when the operator and its user were registered</returns>

        internal bool CreateNewLogin()
        {
            // Stays false on every path except the one where both the operator and the user
            // register successfully.
            bool created = false;
            try
            {
                // oldPassword stays empty because a new login has no previous password.
                RegistOrUpdateUserResult registOrUpdateUserResult; RegistOrUpdateOperatorResult registOrUpdateOperatorResult; IOperatorMainte transitOperator = null; IUserMainte transitUser = null; string oldPassword = string.Empty;
                transitOperator = Platform.UserManageAccessor.CreateTransitOperator();
                if(transitOperator!=null)
                {
                    // Carries the three name forms from the dialog into the operator record.
                    transitOperator.OperatorName_Single = _operatorEditViewModel.OperatorName;
                    transitOperator.OperatorName_Ideo = _operatorEditViewModel.KanjiContent;
                    transitOperator.OperatorName_Phono = _operatorEditViewModel.KanaContent;

                    // The operator must be registered before the user is built. The user's
                    // OperatorID is read from this operator afterwards, at the assignment below.
                    registOrUpdateOperatorResult = Platform.UserManageAccessor.RegistOrUpdateOperator(transitOperator);
                    if (registOrUpdateOperatorResult == RegistOrUpdateOperatorResult.Sucess)
                    {
                        Platform.Log.Info("Operator is updated successfully");

                        // If no transit user is returned, created stays false but the operator
                        // registered above is not rolled back.
                        transitUser = Platform.UserManageAccessor.CreateTransitUser();
                        if (transitUser != null)
                        {
                            transitUser.UserName_Single = _operatorEditViewModel.OperatorName;
                            transitUser.UserName_Ideo = _operatorEditViewModel.KanjiContent;
                            transitUser.UserName_Phono = _operatorEditViewModel.KanaContent;
                            transitUser.LoginID = _operatorEditViewModel.LoginName;
                            transitUser.OperatorID = transitOperator.OperatorID;

                            // Looks for a role whose single name exactly matches the selection. If
                            // none matches, RoleID keeps whatever value the new transit user
                            // already holds.
                            IRoleMainte[] roleMainteList = Platform.UserManageAccessor.GetRoleList();
                            var filteredRoleMainteList = from role in roleMainteList
                                              where role.RoleName_Single == this._operatorEditViewModel.SelectedRole
                                              select role;

                            if ((filteredRoleMainteList != null) && (filteredRoleMainteList.Count() != 0))
                            {
                                IRoleMainte selectedRoleMainte = filteredRoleMainteList.ElementAt(0);
                                transitUser.RoleID = selectedRoleMainte.RoleID;
                            }
                            // A new login has no old password, so oldPassword is always an empty
                            // string.
                            registOrUpdateUserResult = Platform.UserManageAccessor.RegistOrUpdateUser(transitUser, _operatorEditViewModel.NewPassword, oldPassword);
                            if (registOrUpdateUserResult == RegistOrUpdateUserResult.Sucess)
                            {
                                // The dialog's UserName is set only after a successful
                                // registration, so a failed attempt leaves it unchanged.
                                _operatorEditViewModel.UserName = transitUser.UserName_Single;
                                Platform.Log.Info("User is updated successfully");
                                created = true;
                            }
                            else
                                Platform.Log.Info("User is not updated");
                        }
                    }
                    else
                        Platform.Log.Info("Operator is not updated successfully");
                }
            }
            catch(Exception exp)
            {
                // A failure is logged as an error, and false tells the caller that the login was
                // not created.
                Platform.Log.Error(exp.Message);
            }
            return created;
        }


        /// <summary>
        /// DeleteOperator
        /// </summary>
        /// <param name="itemName"></param>

        internal void DeleteOperator(string itemName)
        {
            // An empty name skips the lookup entirely and deletes nothing.
            if (itemName != string.Empty)
            {
                IUserMainte user = null;
                // Both lists are fetched up front. The user is then found among them by the
                // matched operator's ID.
                IOperatorMainte[] operatorList = Platform.UserManageAccessor.GetOperatorList();
                IUserMainte[] UserList = Platform.UserManageAccessor.GetUserList();
                // The match is exact and case-sensitive. If several operators share the name, only
                // the first one found is deleted.
                var q = from n in operatorList
                        where (n.OperatorName_Single == itemName)
                        select n;

                if ((q != null) && (q.Count() != 0))
                {
                    IOperatorMainte newOperator = q.ElementAt(0);

                    var userQuery = from n in UserList
                                    where (n.OperatorID == newOperator.OperatorID)
                                    select n;
                    // Any linked user is deleted before its operator. When no user has that
                    // OperatorID, only the operator is removed.
                    if ((userQuery != null) && (userQuery.Count() != 0))
                    {
                        user = userQuery.ElementAt(0);
                        Platform.UserManageAccessor.DeleteUser(user);
                    }

                    Platform.UserManageAccessor.DeleteOperator(newOperator);
                }
            }
        }
    }
    /// <summary>
    /// Password change model.
    /// </summary>
    public class PasswordChangeModel
    {

        #region member
        /// <summary>
        /// The view and view model of the password dialog, plus the operator edit view model that
        /// supplies the login name and the operator's fields.
        /// </summary>
        Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.View.PasswordChangeView _passwordEditView = null;
        EditSelectMenuItemViewModel _mainScreenModel = null;
        Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.PasswordChangeViewModel _passwordEditViewModel = null;
        Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.OperatorEditViewModel _operatorEditViewModel = null;
        #endregion

        public EditSelectMenuItemViewModel MainScreenModel
        {
            get { return _mainScreenModel; }
            set { _mainScreenModel = value; }
        }

        /// <summary>
        /// Constructor PasswordChangeModel
        /// </summary>
        /// <param name="mainScreenModel"></param>
        /// <param name="operatorEditViewModel"></param>
        public PasswordChangeModel(EditSelectMenuItemViewModel mainScreenModel, OperatorEditViewModel operatorEditViewModel)
        {
            #region サブルーチン(内部関数)
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.InterfaceBegin, 0, "", "ItemEditModel-Constructor:Start");

            _mainScreenModel = mainScreenModel;
            _operatorEditViewModel = operatorEditViewModel;
            // As with the operator dialog, the view is created, bound and shown modally inside the
            // constructor, so the methods below run while construction is still in progress.
            _passwordEditView = new View.PasswordChangeView();
            _passwordEditViewModel = new ViewModel.PasswordChangeViewModel(_passwordEditView, this,mainScreenModel,operatorEditViewModel);

            _passwordEditView.DataContext = _passwordEditViewModel;
            _passwordEditView.ShowDialog();

            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.InterfaceBegin, 0, "", "ItemEditModel-Constructor:End");

            #endregion
        }

        /// <summary>
        /// UpdatePassword
        /// </summary>
        /// <returns></returns>
        internal RegistOrUpdateUserResult UpdatePassword()
        {
            try
            {
                // Finds the user by the login name in the operator dialog, taking the first match.
                // It then passes the password dialog's new and old passwords to
                // RegistOrUpdateUser.
                IUserMainte[] UserList = Platform.UserManageAccessor.GetUserList();

                var u = from n in UserList
                        where (n.LoginID == _operatorEditViewModel.LoginName)
                        select n;
                if ((u != null) && (u.Count() != 0))
                {
                    IUserMainte user = u.ElementAt(0);
                    var result = Platform.UserManageAccessor.RegistOrUpdateUser(user, _passwordEditViewModel.NewPassword, _passwordEditViewModel.OldPassword);
                    return result;
                }
            }
            catch (Exception exp)
            {
                // Exceptions are only logged at Debug level, and the method falls through to
                // UnknownError. The same result comes back when no user has the login name.
                Platform.Log.Debug(exp.Message);
            }
            return RegistOrUpdateUserResult.UnknownError;
        }

        /// <summary>
        /// UpdateLogin
        /// </summary>
        internal RegistOrUpdateUserResult UpdateLogin()
        {
            // Starts as UnknownError, so any path that never reaches RegistOrUpdateUser reports
            // that value. This includes a failed operator registration or a missing user.
            RegistOrUpdateUserResult userResult = RegistOrUpdateUserResult.UnknownError;
            try
            {
                IOperatorMainte newOperator = null;
                IUserMainte user = null;
                IOperatorMainte[] operatorList = Platform.UserManageAccessor.GetOperatorList();
                var q = from n in operatorList
                        where (n.OperatorID == _operatorEditViewModel.OperatorId)
                        select n;
                // A LINQ query result is never null, so the else branch runs only when at least
                // one operator has the ID. An unknown ID instead gets a fresh transit operator,
                // which is then registered as a new record.
                if (q != null && q.Count() == 0)
                {
                    newOperator = Platform.UserManageAccessor.CreateTransitOperator();
                }
                else
                {
                    newOperator = q.ElementAt(0);
                }

                if (newOperator != null)
                {
                    // Operator names are copied from the operator edit dialog, not the password
                    // dialog. Only the passwords come from the password dialog.
                    newOperator.OperatorName_Single = _operatorEditViewModel.OperatorName;
                    newOperator.OperatorName_Ideo = _operatorEditViewModel.KanjiContent;
                    newOperator.OperatorName_Phono = _operatorEditViewModel.KanaContent;

                    RegistOrUpdateOperatorResult registOrUpdateOperatorResult = Platform.UserManageAccessor.RegistOrUpdateOperator(newOperator);
                    if (registOrUpdateOperatorResult == RegistOrUpdateOperatorResult.Sucess)
                    {
                        Platform.Log.Info("Operator is updated successfully");

                        IUserMainte[] UserList = Platform.UserManageAccessor.GetUserList();
                        var u = from n in UserList
                                where (n.LoginID == _operatorEditViewModel.LoginName)
                                select n;
                        // ElementAt(0) throws ArgumentOutOfRangeException when no user has the
                        // login name. The catch below turns that into UnknownError, so the null
                        // check that follows only guards against a null entry in the list.
                        user = u.ElementAt(0);
                        if (user != null)
                        {
                            user.UserName_Single = _operatorEditViewModel.OperatorName;
                            user.UserName_Ideo = _operatorEditViewModel.KanjiContent;
                            user.UserName_Phono = _operatorEditViewModel.KanaContent;
                            user.LoginID = _operatorEditViewModel.LoginName;
                            // Relinks the user to the operator just registered. That operator may
                            // be newly created when the edited OperatorId was not found.
                            user.OperatorID = newOperator.OperatorID;

                            IRoleMainte[] roleMainteList = Platform.UserManageAccessor.GetRoleList();
                            var filteredRoleMainteList = from role in roleMainteList
                                                         where role.RoleName_Single == this._operatorEditViewModel.SelectedRole
                                                         select role;

                            // As in CreateNewLogin, the role changes only when a role with exactly
                            // the selected single name exists. Otherwise the user keeps its
                            // current RoleID.
                            if ((filteredRoleMainteList != null) && (filteredRoleMainteList.Count() != 0))
                            {
                                IRoleMainte selectedRoleMainte = filteredRoleMainteList.ElementAt(0);
                                user.RoleID = selectedRoleMainte.RoleID;
                            }
                            // The user update is sent with both passwords from the password
                            // dialog. Its result is what the method returns when no exception
                            // occurs.
                            userResult = Platform.UserManageAccessor.RegistOrUpdateUser(user, _passwordEditViewModel.NewPassword, _passwordEditViewModel.OldPassword);
                            if (userResult == RegistOrUpdateUserResult.Sucess)
                            {
                                // The dialog's UserName is refreshed only on success, so it keeps
                                // showing the old name after a failed update.
                                _operatorEditViewModel.UserName = user.UserName_Single;
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Platform.Log.Debug(exp.Message);
                // Resetting to UnknownError makes sure an exception raised after
                // RegistOrUpdateUser returned is still reported as a failure.
                userResult = RegistOrUpdateUserResult.UnknownError;
            }
            return userResult;
        }
    }
}
