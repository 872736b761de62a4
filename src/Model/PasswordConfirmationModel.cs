/*
 * Opens a modal password confirmation dialog from its constructor and then serves the dialog's
 * view model with two callbacks: cancelling, and saving the edited operator and user records
 * through the platform's user management accessor. The constructor stores the edited menu item
 * view model, the operator edit view model and the current operator name. It then builds the view
 * and its view model, passing itself so the view model can call back, binds them and shows the
 * dialog. UpdateLogin saves the operator first and updates the matching user, with the confirmed
 * password, only after that save succeeds.
 */
using System;
using System.Linq;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.View;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel;
using Dradevio.Platform.Frameworks.Creators;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Model
{
    /// <summary>
    /// Class receiving request from ViewModel of PasswordConfirmationView
    /// </summary>
    public class PasswordConfirmationModel
    {
        #region Member variables

        /// <summary>
        /// Password confirmation window
        /// </summary>
        private PasswordConfirmationView _passwordConfirmationView = null;

        /// <summary>
        /// View model of the edited menu item
        /// </summary>
        private EditSelectMenuItemViewModel _mainScreenModel = null;

        /// <summary>
        /// Name of current operator
        /// </summary>
        private string _currentOperator;

        #endregion

        #region Properties

        /// <summary>
        /// View model of the edited menu item
        /// </summary>
        public EditSelectMenuItemViewModel MainScreenModel
        {
            get
            {
                return _mainScreenModel;
            }
            set
            {
                _mainScreenModel = value;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// View model PasswordConfirmationViewModel
        /// </summary>
        private PasswordConfirmationViewModel _passwordConfirmationViewModel = null;

        /// <summary>
        /// View model OperatorEditViewModel
        /// </summary>
        private OperatorEditViewModel _operatorEditViewModel = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mainScreenModel">View model of the edited menu item</param>
        /// <param name="operatorEditViewModel">View model of the operator being edited</param>
        /// <param name="currentOperator">Name of current operator</param>
        public PasswordConfirmationModel(EditSelectMenuItemViewModel mainScreenModel, OperatorEditViewModel operatorEditViewModel, string currentOperator)
        {
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.LOG_DEBUG, 0, "", "ItemEditModel-Constructor:Start", null);
            // These fields are set before the view is created because OnCancelClick and
            // UpdateLogin read them while the dialog is open.
            _mainScreenModel = mainScreenModel;
            _currentOperator = currentOperator;
            _operatorEditViewModel = operatorEditViewModel;

            //Create View
            _passwordConfirmationView = new PasswordConfirmationView();
            // The view model receives this model so that its actions can reach OnCancelClick and
            // UpdateLogin.
            _passwordConfirmationViewModel = new PasswordConfirmationViewModel(_passwordConfirmationView
                , this
                , mainScreenModel);

            _passwordConfirmationView.DataContext = _passwordConfirmationViewModel;

            // The dialog is shown modally, so the end log below is written only after the window
            // closes.
            _passwordConfirmationView.ShowDialog();

            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.LOG_DEBUG, 0, "", "ItemEditModel-Constructor:End", null);
        }

        #endregion

        #region Event handlers
        /// <summary>
        /// Cancel when click Cancel button
        /// </summary>
        public void OnCancelClick()
        {
            // Puts back the operator name given at construction, discarding any edit to that
            // field, and then closes the dialog.
            _operatorEditViewModel.OperatorName = _currentOperator;
            _passwordConfirmationView.Close();
        }

        #endregion

        /// <summary>
        /// Returns Undefined unless RegistOrUpdateUser is reached. A failed operator save, a null
        /// user or an exception leaves Undefined, and exceptions are only logged at debug level and
        /// never rethrown.
        /// </summary>
        internal RegistOrUpdateUserResult UpdateLogin()
        {
            RegistOrUpdateUserResult result = RegistOrUpdateUserResult.Undefined;
            try
            {
                Dradevio.Platform.Frameworks.Datas.IOperatorMainte opMainte = null;
                Dradevio.Platform.Frameworks.Datas.IUserMainte usrMainte = null;
                // The same password is later passed as both the password and its confirmation.
                string password = _passwordConfirmationViewModel.Password;

                Dradevio.Platform.Frameworks.Datas.IOperatorMainte[] opList = Platform.UserManageAccessor.GetOperatorList();
                // Operators are matched on the ID held by the operator edit view model.
                System.Collections.Generic.IEnumerable<Dradevio.Platform.Frameworks.Datas.IOperatorMainte> operators = opList.Where(n => n.OperatorID == _operatorEditViewModel.OperatorId);
                // With no match, a new transit operator is created and filled in; otherwise the
                // first match is updated.
                if (operators != null && operators.Count() == 0) opMainte = Platform.UserManageAccessor.CreateTransitOperator();//not found, so create new object to use
                else opMainte = operators.ElementAt(0);
                if (opMainte != null)
                {
                    opMainte.OperatorName_Single = _operatorEditViewModel.OperatorName;
                    opMainte.OperatorName_Ideo = _operatorEditViewModel.KanjiContent;
                    opMainte.OperatorName_Phono = _operatorEditViewModel.KanaContent;
                    // The user record is touched only when this save returns Success.
                    RegistOrUpdateOperatorResult opResult = Platform.UserManageAccessor.RegistOrUpdateOperator(opMainte);
                    if (opResult == RegistOrUpdateOperatorResult.Success)
                    {
                        Platform.Log.Info("Operator is updated successfully");
                        Dradevio.Platform.Frameworks.Datas.IUserMainte[] usrList = Platform.UserManageAccessor.GetUserList();
                        // Users are matched on the login name entered in the edit view model.
                        System.Collections.Generic.IEnumerable<Dradevio.Platform.Frameworks.Datas.IUserMainte> users = usrList.Where(n => n.LoginID == _operatorEditViewModel.LoginName);
                        // If no user has that login ID, ElementAt throws
                        // ArgumentOutOfRangeException, which the catch logs, and the result stays
                        // Undefined.
                        usrMainte = users.ElementAt(0);
                        if (usrMainte != null)
                        {

                            usrMainte.UserName_Single = _operatorEditViewModel.OperatorName;
                            usrMainte.UserName_Ideo = _operatorEditViewModel.KanjiContent;
                            usrMainte.UserName_Phono = _operatorEditViewModel.KanaContent;
                            usrMainte.LoginID = _operatorEditViewModel.LoginName;
                            // Ties the user record to the operator that was just saved.
                            usrMainte.OperatorID = opMainte.OperatorID;

                            //Get RoleID by the selected role name from the platform's role list
                            Dradevio.Platform.Frameworks.Datas.IRoleMainte[] roleList = Platform.UserManageAccessor.GetRoleList();
                            // The role is found by comparing its single name with SelectedRole. If
                            // no role matches, the user keeps its existing RoleID.
                            var roles = roleList.Where(role => role.RoleName_Single == _operatorEditViewModel.SelectedRole);
                            if (roles != null && roles.Count() != 0)
                            {
                                Dradevio.Platform.Frameworks.Datas.IRoleMainte selectedRoleMainte = roles.ElementAt(0);
                                usrMainte.RoleID = selectedRoleMainte.RoleID;
                            }

                            // The password is passed twice, as both password and confirmation, and
                            // the platform's result becomes the method's result.
                            result = Platform.UserManageAccessor.RegistOrUpdateUser(usrMainte, password, password);
                            if (result == RegistOrUpdateUserResult.Success)
                            {
                                Platform.Log.Info("User is updated successfully");
                                // Only on success is the view model's UserName refreshed from the
                                // saved record.
                                _operatorEditViewModel.UserName = usrMainte.UserName_Single;

                            }
                            else Platform.Log.Info("User is not updated");
                        }
                    }
                    else Platform.Log.Info("Operator is not updated successfully");
                }
            }
            catch (Exception e)
            {
                // Only the message is logged at debug level, and the method still returns the
                // current result.
                Platform.Log.Debug(e.Message);
            }
            return result;
        }
    }
}
