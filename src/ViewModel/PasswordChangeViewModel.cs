/*
 * Runs a password change dialog. On OK, the three bound password strings are checked, handed to an
 * operator edit view model, and saved through the model's UpdateLogin; the view then closes or an
 * error box appears. Captions and error messages are read fresh on every property access from the
 * display setting taken from the main screen model's item view data. Keystroke commands check each
 * character and a 222-byte UTF-8 limit, and record the result in a shared error string. That
 * string also backs the Error and indexer properties, and the Shift_JIS check during OK validation
 * overwrites it.
 */
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Command;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Model;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.View;
using Dradevio.Platform.Frameworks.Creators;
using Dradevio.Platform.Frameworks.Infos;
using System;
using System.Windows;
using System.Windows.Input;
using System.ComponentModel;
using System.Text;
using System.Windows.Controls;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel
{
    /// <summary>
    /// View model bound by PasswordChangeView. It needs the view, the model, the main screen item
    /// view model and the operator edit view model from its constructor, and every caption and
    /// message property depends on EditSelectMenuDisplayObj being non-null.
    /// </summary>
    public class PasswordChangeViewModel : EditSelectMenuViewModelBase
    {
        #region Localized Messages
        /// <summary>
        /// Created lazily by LoginKeyPressCommand and stays null until the view first reads that
        /// property.
        /// </summary>
        private KeyPressCommand _loginKeyPressCommand = null;

        /// <summary>
        /// Backing text of the old password box. It starts empty rather than null, so the length
        /// checks in ValidatePassword can run before the user types anything.
        /// </summary>
        private string _oldPassword = string.Empty;
        private string _newPassword = string.Empty;
        private string _confirmPassword = string.Empty;

        /// <summary>
        /// Receives the entered old and new passwords in OnOKClick just before the update is
        /// requested.
        /// </summary>
        private OperatorEditViewModel _operatorEditViewModel = null;

        private PasswordChangeView _passwordEditView = null;
        private PasswordChangeModel _passwordEditModel = null;

        /// <summary>
        /// Each localized message below follows one pattern. The getter re-reads its entry from
        /// EditSelectMenuDisplayObj.DepartmentView on every access and stores it in its field, so
        /// the field only mirrors the last read and a replaced display setting is picked up at
        /// once.
        /// </summary>
        private LocalizeInfo _mismatchedPasswordLocalize;
        public LocalizeInfo MismatchedPasswordLocalize
        {
            get
            {
                _mismatchedPasswordLocalize = EditSelectMenuDisplayObj.DepartmentView.MismatchedPassword.LocalizeInfo;
                return _mismatchedPasswordLocalize;
            }
        }

        private LocalizeInfo _validPasswordLocalize;
        public LocalizeInfo ValidPasswordLocalize
        {
            get
            {
                // Shared by both length failures in ValidatePassword, for the old password and for
                // the new one.
                _validPasswordLocalize = EditSelectMenuDisplayObj.DepartmentView.ValidPassword.LocalizeInfo;
                return _validPasswordLocalize;
            }
        }
        private LocalizeInfo _validLoginLocalize;
        public LocalizeInfo ValidLoginLocalize
        {
            get
            {
                _validLoginLocalize = EditSelectMenuDisplayObj.DepartmentView.ValidLogin.LocalizeInfo;
                return _validLoginLocalize;
            }
        }

        private LocalizeInfo _specifyOperatorNameLocalize;
        public LocalizeInfo SpecifyOperatorNameLocalize
        {
            get
            {
                _specifyOperatorNameLocalize = EditSelectMenuDisplayObj.DepartmentView.SpecifyOperatorName.LocalizeInfo;
                return _specifyOperatorNameLocalize;
            }
        }

        private LocalizeInfo _duplicateLoginLocalize;
        public LocalizeInfo DuplicateLoginLocalize
        {
            get
            {
                _duplicateLoginLocalize = EditSelectMenuDisplayObj.DepartmentView.DuplicateLogin.LocalizeInfo;
                return _duplicateLoginLocalize;
            }
        }

        private LocalizeInfo _duplicateDisplayNameLocalize;
        public LocalizeInfo DuplicateDisplayNameLocalize
        {
            get
            {
                _duplicateDisplayNameLocalize = EditSelectMenuDisplayObj.DepartmentView.DuplicateDisplayName.LocalizeInfo;
                return _duplicateDisplayNameLocalize;
            }
        }

        private LocalizeInfo _samePasswordLocalize;
        public LocalizeInfo SamePasswordLocalize
        {
            get
            {
                _samePasswordLocalize = EditSelectMenuDisplayObj.DepartmentView.SamePassword.LocalizeInfo;
                return _samePasswordLocalize;
            }
        }

        private LocalizeInfo _errorMessageLocalize;
        public LocalizeInfo ErrorMessageLocalize
        {
            get
            {
                // Supplies the message box caption for every failure in ValidatePassword and for a
                // failed update in OnOKClick.
                _errorMessageLocalize = EditSelectMenuDisplayObj.DepartmentView.ErrorMessage.LocalizeInfo;
                return _errorMessageLocalize;
            }
        }

        private LocalizeInfo _maxLimitError;
        public LocalizeInfo MaxLimitError
        {
            get
            {
                // Shown with no caption by both key-down validators when input exceeds 222 UTF-8
                // bytes.
                _maxLimitError = EditSelectMenuDisplayObj.DepartmentView.MaxLimitError.LocalizeInfo;
                return _maxLimitError;
            }
        }

        private LocalizeInfo _doubleByteOldPasswordLocalize;
        public LocalizeInfo DoubleByteOldPasswordLocalize
        {
            get
            {
                // Reads the same DoubleBytePasswordValidation entry as DoubleBytePasswordLocalize,
                // so the old and new password encoding failures show the same text.
                _doubleByteOldPasswordLocalize = EditSelectMenuDisplayObj.DepartmentView.DoubleBytePasswordValidation.LocalizeInfo;
                return _doubleByteOldPasswordLocalize;
            }
        }

        private LocalizeInfo _doubleBytePasswordLocalize;
        public LocalizeInfo DoubleBytePasswordLocalize
        {
            get
            {
                _doubleBytePasswordLocalize = EditSelectMenuDisplayObj.DepartmentView.DoubleBytePasswordValidation.LocalizeInfo;
                return _doubleBytePasswordLocalize;
            }
        }

        private LocalizeInfo _doubleByteConfirmPasswordLocalize;
        public LocalizeInfo DoubleByteConfirmPasswordLocalize
        {
            get
            {
                _doubleByteConfirmPasswordLocalize = EditSelectMenuDisplayObj.DepartmentView.DoubleByteConfirmPasswordValidation.LocalizeInfo;
                return _doubleByteConfirmPasswordLocalize;
            }
        }
        #endregion

        #region Private Property for the Edit Layout data 
        private RelayCommand _itemEditOK;
        private RelayCommand _itemEditCancel;
        /// <summary>
        /// These caption fields only cache the last value read by their getters. EditOKCaption and
        /// EditCancelCaption keep their previous value when the level ID matches no case.
        /// </summary>
        LocalizeInfo _passwordChangeTitle;
        LocalizeInfo _oldPasswordCaption;
        LocalizeInfo _newPasswordCaption;
        LocalizeInfo _confirmPasswordCaption;
        LocalizeInfo _editOKCaption;
        LocalizeInfo _editCancelCaption;

        /// <summary>
        /// Source of both the display setting and the _smallLevelID used to choose button captions.
        /// </summary>
        private EditSelectMenuItemViewModel _mainScreenModel = null;

        /// <summary>
        /// Built in the constructor rather than lazily, so these are never null once construction
        /// finishes.
        /// </summary>
        private ICommand _onOldPasswordLostFocusCommand;
        private ICommand _onNewPasswordLostFocusCommand;
        private ICommand _onConfirmPasswordLostFocusCommand;

        #endregion

        #region Public Command Data
        public ICommand LoginKeyPressCommand
        {
            get
            {
                // The first access creates the command and subscribes OnLoginKeyDown once. Later
                // reads return the same instance, so the handler is never attached twice.
                if (_loginKeyPressCommand == null)
                {
                    _loginKeyPressCommand = new KeyPressCommand();
                    _loginKeyPressCommand.KeyPress += OnLoginKeyDown;
                }

                return _loginKeyPressCommand;
            }
        }
        private EditSelectMenuDisplaySetting _editSelectMenuDisplaySetting = null;
        /// <summary>
        /// Set by the constructor from mainScreenModel. Replacing it changes what every caption and
        /// message getter returns on its next read, but no change notification is raised here.
        /// </summary>
        public EditSelectMenuDisplaySetting EditSelectMenuDisplayObj
        {
            get { return _editSelectMenuDisplaySetting; }
            set { _editSelectMenuDisplaySetting = value; }
        }
        public ICommand OnOldPasswordLostFocusCommand { get { return _onOldPasswordLostFocusCommand; } }
        public ICommand OnNewPasswordLostFocusCommand { get { return _onNewPasswordLostFocusCommand; } }
        public ICommand OnConfirmPasswordLostFocusCommand { get { return _onConfirmPasswordLostFocusCommand; } }

        public string OldPassword
        {
            get
            {
                return _oldPassword;
            }
            set
            {
                // Raises change notification with the property name as a string literal, so
                // renaming the property requires updating that literal too.
                _oldPassword = value;
                OnPropertyChanged("OldPassword");
            }
        }

        public string NewPassword
        {
            get
            {
                return _newPassword;
            }
            set
            {
                _newPassword = value;
                OnPropertyChanged("NewPassword");
            }
        }

        public string ConfirmPassword
        {
            get
            {
                return _confirmPassword;
            }
            set
            {
                _confirmPassword = value;
                OnPropertyChanged("ConfirmPassword");
            }
        }

        public RelayCommand ItemEditOK
        {
            get
            {
                if (_itemEditOK == null)
                {
                    // The command parameter is ignored; OK always runs the full validation and
                    // update path.
                    _itemEditOK = new RelayCommand((param) => this.OnOKClick());
                }
                return _itemEditOK;
            }
        }
        public RelayCommand ItemEditCancel
        {
            get
            {
                if (_itemEditCancel == null)
                {
                    _itemEditCancel = new RelayCommand((param) => this.OnCancelClick());
                }
                return _itemEditCancel;
            }
        }

        private KeyPressCommand _keyPressCommand = null;
        public ICommand KeyPressCommand
        {
            get
            {
                // Same lazy pattern as LoginKeyPressCommand, but routes keystrokes to OnKeyDown.
                // That handler rejects only character code 92, and only when the command parameter
                // is "1".
                if (_keyPressCommand == null)
                {
                    _keyPressCommand = new KeyPressCommand();
                    _keyPressCommand.KeyPress += OnKeyDown;
                }

                return _keyPressCommand;
            }
        }
        #endregion

        #region Public Edit Layout Data

        public LocalizeInfo PasswordChangeTitle
        {
            get
            {
                // The title and field captions always come from OperatorView, whatever
                // _smallLevelID is, unlike the OK and Cancel captions below.
                _passwordChangeTitle = EditSelectMenuDisplayObj.OperatorView.OperatorChangePasswordTitle.LocalizeInfo;
                return _passwordChangeTitle;
            }
        }
        public LocalizeInfo OldPasswordCaption
        {
            get
            {
                _oldPasswordCaption = EditSelectMenuDisplayObj.OperatorView.OperatorOldPasswordCaption.LocalizeInfo;
                return _oldPasswordCaption;
            }
        }
        public LocalizeInfo NewPasswordCaption
        {
            get
            {
                _newPasswordCaption = EditSelectMenuDisplayObj.OperatorView.OperatorNewPasswordCaption.LocalizeInfo;
                return _newPasswordCaption;
            }
        }
        public LocalizeInfo ConfirmPasswordCaption
        {
            get
            {
                _confirmPasswordCaption = EditSelectMenuDisplayObj.OperatorView.OperatorConfirmPasswordCaption.LocalizeInfo;
                return _confirmPasswordCaption;
            }
        }
        public LocalizeInfo EditOKCaption
        {
            get
            {
                // Picks the button caption from the view that matches _smallLevelID. For example,
                // "0x00000200" reads DepartmentView's OK button. An ID matching no case leaves
                // _editOKCaption as whatever it held before, which is null on first access.
                switch (_mainScreenModel._smallLevelID)
                {
                    //Operator
                    case "0x00000100":
                        _editOKCaption = EditSelectMenuDisplayObj.OperatorView.OperatorEditScreenOKButton.LocalizeInfo;
                        break;

                    //Department
                    case "0x00000200":
                        _editOKCaption = EditSelectMenuDisplayObj.DepartmentView.DepartmentEditScreenOKButton.LocalizeInfo;
                        break;

                    //Location
                    case "0x00000300":
                        _editOKCaption = EditSelectMenuDisplayObj.LocationView.LocationEditScreenOKButton.LocalizeInfo;
                        break;

                    //ExamRoom
                    case "0x00000400":
                        _editOKCaption = EditSelectMenuDisplayObj.ExamRoomView.ExamRoomEditScreenOKButton.LocalizeInfo;
                        break;
                }

                return _editOKCaption;
            }
        }

        public LocalizeInfo EditCancelCaption
        {
            get
            {
                // Same selection as EditOKCaption, using each view's Cancel button caption
                // instead.
                switch (_mainScreenModel._smallLevelID)
                {
                    //Operator
                    case "0x00000100":
                        _editCancelCaption = EditSelectMenuDisplayObj.OperatorView.OperatorEditScreenCancelButton.LocalizeInfo;
                        break;

                    //Department
                    case "0x00000200":
                        _editCancelCaption = EditSelectMenuDisplayObj.DepartmentView.DepartmentEditScreenCancelButton.LocalizeInfo;
                        break;

                    //Location
                    case "0x00000300":
                        _editCancelCaption = EditSelectMenuDisplayObj.LocationView.LocationEditScreenCancelButton.LocalizeInfo;
                        break;

                    //ExamRoom
                    case "0x00000400":
                        _editCancelCaption = EditSelectMenuDisplayObj.ExamRoomView.ExamRoomEditScreenCancelButton.LocalizeInfo;
                        break;
                }
                return _editCancelCaption;
            }
        }

        #endregion
        /// <summary>
        /// Shared error text. IsStringDblByte and both key-down handlers write it, and Error and
        /// the indexer return it for any property name.
        /// </summary>
        string _strError = string.Empty;
        #region VM Constructor
        /// <summary>
        /// Copies the display setting out of mainScreenModel.ItemViewData at construction, so
        /// mainScreenModel must already carry its item view data. The three lost-focus commands are
        /// also created here.
        /// </summary>
        public PasswordChangeViewModel(PasswordChangeView passwordEditView, PasswordChangeModel passwordEditModel, EditSelectMenuItemViewModel mainScreenModel, OperatorEditViewModel operatorEditViewModel)
        {
            _passwordEditView = passwordEditView;
            _passwordEditModel = passwordEditModel;
            _mainScreenModel = mainScreenModel;
            _editSelectMenuDisplaySetting = mainScreenModel.ItemViewData.EditMenuDisplaySetting;
            _operatorEditViewModel = operatorEditViewModel;

            _onOldPasswordLostFocusCommand = new RelayCommand(OnOldPasswordBoxLostFocusEvent);
            _onNewPasswordLostFocusCommand = new RelayCommand(OnNewPasswordBoxLostFocusEvent);
            _onConfirmPasswordLostFocusCommand = new RelayCommand(OnConfirmPasswordLostFocusEvent);
        }
        #endregion

        #region OKClick 

        private void OnOKClick()
        {
            // Nothing is saved when validation fails; ValidatePassword has already shown the
            // reason.
            if (ValidatePassword())
            {
                // Both passwords are handed to the operator edit view model before UpdateLogin is
                // called on the model.
                _operatorEditViewModel.NewPassword = NewPassword;
                _operatorEditViewModel.OldPassword = OldPassword;
                RegistOrUpdateUserResult passwordUpdationResult = _passwordEditModel.UpdateLogin();
                // Any result other than SUCCESS keeps the dialog open and shows the
                // mismatched-password message under the generic error caption.
                if (passwordUpdationResult == RegistOrUpdateUserResult.SUCCESS)
                {
                    _passwordEditView.Close();
                }
                else
                {
                    MessageBox.Show(MismatchedPasswordLocalize.Value, ErrorMessageLocalize.Value, MessageBoxButton.OK);
                }
            }
        }
        #endregion

        private void OnCancelClick()
        {
            // Closes without passing anything to the operator edit view model or calling the
            // model.
            _passwordEditView.Close();
        }

        /// <summary>
        /// Validate the user entered password
        /// </summary>
        /// <returns></returns>
        private bool ValidatePassword()
        {
            // Checks run in a fixed order and stop at the first failure, showing at most one
            // message box: old encoding, old length, new encoding, new length, confirm encoding,
            // new against confirm, then new against old. Example: old "abc123" with new and
            // confirm both "abc123" passes every check until the last and fails with the
            // same-password message.
            bool isValidatePassword = false;

            // IsStringDblByte returns true for an empty string, so an empty field passes the
            // encoding check and is caught by the minimum length of 6, counted in UTF-16
            // characters. The confirm password has no length check of its own; it inherits one
            // because it must equal the new password.
            if (!IsStringDblByte(OldPassword))
            {
                MessageBox.Show(DoubleByteOldPasswordLocalize.Value, ErrorMessageLocalize.Value, MessageBoxButton.OK);
                isValidatePassword = false;
            }
            else if (OldPassword.Length < 6)
            {
                MessageBox.Show(ValidPasswordLocalize.Value, ErrorMessageLocalize.Value, MessageBoxButton.OK);
                isValidatePassword = false;
            }
            else if (!IsStringDblByte(NewPassword))
            {
                MessageBox.Show(DoubleBytePasswordLocalize.Value, ErrorMessageLocalize.Value, MessageBoxButton.OK);
                isValidatePassword = false;
            }
            else if (NewPassword.Length < 6)
            {
                MessageBox.Show(ValidPasswordLocalize.Value, ErrorMessageLocalize.Value, MessageBoxButton.OK);
                isValidatePassword = false;
            }
            else if (!IsStringDblByte(ConfirmPassword))
            {
                MessageBox.Show(DoubleByteConfirmPasswordLocalize.Value, ErrorMessageLocalize.Value, MessageBoxButton.OK);
                isValidatePassword = false;
            }
            else if (NewPassword != ConfirmPassword)
            {
                // String inequality here is ordinal, so passwords that differ only in letter case
                // count as mismatched.
                MessageBox.Show(MismatchedPasswordLocalize.Value, ErrorMessageLocalize.Value, MessageBoxButton.OK);
                isValidatePassword = false;
            }
            else if (NewPassword == OldPassword)
            {
                MessageBox.Show(SamePasswordLocalize.Value, ErrorMessageLocalize.Value, MessageBoxButton.OK);
                isValidatePassword = false;
            }
            else
            {
                isValidatePassword = true;
            }

            return isValidatePassword;
        }
        #region Events
        /// <summary>
        /// Confirm Password Box Lost Focus Event
        /// </summary>
        /// <param name="sender"></param>
        private void OnConfirmPasswordLostFocusEvent(object sender)
        {

        }

        /// <summary>
        /// Old Password Box Lost Focus Event
        /// </summary>
        /// <param name="sender"></param>
        private void OnOldPasswordBoxLostFocusEvent(object sender)
        {
        }

        /// <summary>
        /// New Password Box Lost Focus Event
        /// </summary>
        /// <param name="sender"></param>
        private void OnNewPasswordBoxLostFocusEvent(object sender)
        {
        }
        #endregion

        #region Validation
        #region IDataErrorInfo Members

        /// <summary>
        /// テキストValidation用のコマンド
        /// </summary>
        public string Error
        {
            get
            {
                // Returns the last error recorded by IsStringDblByte or a key-down handler;
                // nothing is recomputed here.
                return _strError;
            }
        }
        /// <summary>
        /// テキストValidation用のコマンド
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                // propertyName is not consulted, so every bound property reports the same shared
                // error text at the same time.
                return _strError;
            }
        }
        #endregion IDataErrorInfo Members

        /// <summary>
        /// Returns "" for null or empty input; otherwise it runs ValidateSpecialCharacter and then
        /// the byte limit.
        /// </summary>
        public string GetValidationError(string curVal, int selLength, object param)
        {
            Platform.Logger.Log(LogLevel.Trace, "", "ItemEditViewModel:GetValidationError:Start");
            string strError = "";
            int byteCount = 0;
            if (curVal != null && curVal.Length != 0)
            {
                strError = ValidateSpecialCharacter(curVal, param);
                byteCount = System.Text.Encoding.UTF8.GetByteCount(curVal);
                // The byte limit overrides any character error. A 75-character string of
                // three-byte UTF-8 characters is 225 bytes, over 222, so the result becomes "Max
                // limit error" and a message box appears. 222 ASCII characters are exactly 222
                // bytes and pass.
                if (byteCount > 222)
                {
                    strError = "Max limit error";
                    MessageBox.Show(MaxLimitError.Value);
                }
            }
            Platform.Logger.Log(LogLevel.Trace, "", string.Format("ItemEditViewModel:GetValidationError:End return {0}", strError));
            return strError;
        }

        public string ValidateSpecialCharacter(string val, object param)
        {
            Platform.Logger.Log(LogLevel.Trace, "", "ItemEditViewModel:ValidateSpecialCharacter:Start");
            string msg = "";

            // param must be non-null because ToString is called on it. Any value whose text is not
            // "1" skips the scan and returns "".
            if (param.ToString() == "1")
            {
                for (int i = 0; i < val.Length; i++)
                {
                    int charCode = Convert.ToInt32(val[i]);


                    // The first character with code 92 ends the scan and returns "INVALID
                    // CHARACTER" immediately.
                    if (charCode == 92)
                    {
                        msg = "INVALID CHARACTER";
                        return msg;
                    }
                    else
                    {
                        msg = "";
                    }
                }
            }

            Platform.Logger.Log(LogLevel.Trace, "", string.Format("ItemEditViewModel:ValidateSpecialCharacter:End return {0}", msg));
            return msg;
        }

        /// <summary>
        /// 空白以外に半角英字がないか判定する
        /// </summary>
        /// <param name="c">判定対象文字</param>
        /// <returns>true:半角英字あり false:半角英字無し</returns>
        private bool IsAlphabet(char c)
        {
            // True for any char whose code lies from 'A' through 'z' inclusive.
            return ('A' <= c && c <= 'z');
        }

        /// <summary>
        /// 半角文字かどうか判定する
        /// </summary>
        /// <param name="c">判定対象文字</param>
        /// <returns>true:半角文字 false:半角文字以外</returns>
        private bool IsAlphanumeric(char c)
        {
            // True for any char in the printable ASCII range from space through tilde inclusive.
            return (' ' <= c && c <= '~');
        }

        /// <summary>
        /// 数値文字かどうか判定する
        /// </summary>
        /// <param name="c">判定文字</param>
        /// <returns>true:数値文字 false:数値文字以外</returns>
        private bool IsStringNumeric(char c)
        {
            return ('0' <= c && c <= '9');
        }

        /// <summary>
        /// かな、カナ文字かどうかを判定する
        /// </summary>
        /// <param name="c">判定文字</param>
        /// <returns>true:かな、カナ文字 false:かな、カナ文字以外</returns>
        private bool IsStringKana(char c)
        {
            return (0xFF00 <= c && c <= 0xFFEE) ||
                    (0x30A0 <= c && c <= 0x30FF);
        }

        /// <summary>
        /// スペース文字かどうか判定する
        /// </summary>
        /// <param name="c">判定文字</param>
        /// <returns>true:スペース文字 false:スペース文字以外</returns>
        private bool IsStringSpace(char c)
        {
            return (c == ' ');
        }

        /// <summary>
        /// ピリオド文字かどうか判定する
        /// </summary>
        /// <param name="c">判定文字</param>
        /// <returns>true:ピリオド文字 false:ピリオド文字以外</returns>
        private bool IsStringPeriod(char c)
        {
            return (c == '.');
        }

        /// <summary>
        /// ハイフンまたプラス文字かどうか判定する
        /// </summary>
        /// <param name="c">判定文字</param>
        /// <returns>true:ハイフンまたプラス文字 false:ハイフンまたプラス文字以外</returns>
        private bool IsStringMinusPlus(char c)
        {
            return (c == '-') || (c == '+');
        }

        /// <summary>
        /// Check Dbl-Byte
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private bool IsStringDblByte(string str)
        {
            Platform.Logger.Log(LogLevel.Trace, "", "ItemEditViewModel:ValidateSpecialCharacter:Start {0}");
            // Treats a string as acceptable when its Shift_JIS byte count equals its character
            // count, that is, when every character encodes to a single byte. Example: "abc123" is
            // 6 chars and 6 bytes, so true and _strError is cleared. "aあ" is 2 chars but 3 bytes,
            // so false and _strError is set. null returns false and leaves _strError untouched; ""
            // returns true.
            bool retval = false;
            string value = string.Empty;
            Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");
            if (str != null)
            {
                value = str.ToString();
                byte[] sjisBytes = sjisEnc.GetBytes(value);

                if ((value.Length > 0) && (value.Length != sjisBytes.Length))
                {
                    _strError = "This character is not allowed";
                }
                else
                {
                    retval = true;
                    _strError = "";
                }
            }
            Platform.Logger.Log(LogLevel.Trace, "", "ItemEditViewModel:ValidateSpecialCharacter:End return {0}");
            return retval;
        }
        #endregion
        /// <summary>
        /// Key handler for the general text fields. sender's text goes through GetValidationError,
        /// and any non-empty result sets handled so the key press is consumed. sender must be
        /// non-null since ToString is called on it. When its text is empty, no validation runs and
        /// _strError keeps its earlier value, which still decides handled.
        /// </summary>
        internal void OnKeyDown(object sender, InputClassification inputType, ref bool handled, object cmdParm, int selLength)
        {
            Platform.Logger.Log(LogLevel.Trace, "", "ItemEditViewModel:OnKeyDown:Start");
            if (sender.ToString() != "")
            {
                _strError = GetValidationError(sender.ToString(), selLength, cmdParm);
            }
            if (_strError != "")
            {
                handled = true;
            }

            Platform.Logger.Log(LogLevel.Trace, "", "ItemEditViewModel:OnKeyDown:End");
        }


        /// <summary>
        /// Same flow as OnKeyDown, but validates through GetLoginValidationError, so only letters
        /// and digits are accepted.
        /// </summary>
        internal void OnLoginKeyDown(object sender, InputClassification inputType, ref bool handled, object cmdParm, int selLength)
        {
            Platform.Logger.Log(LogLevel.Trace, "", "ItemEditViewModel:OnKeyDown:Start");
            if (sender.ToString() != "")
            {
                _strError = GetLoginValidationError(sender.ToString(), selLength, cmdParm);
            }
            if (_strError != "")
            {
                handled = true;
            }

            Platform.Logger.Log(LogLevel.Trace, "", "ItemEditViewModel:OnKeyDown:End");
        }


        /// <summary>
        /// Mirrors GetValidationError with the letter-or-digit rule in place of the code 92 check.
        /// The 222-byte UTF-8 limit and its message box apply the same way and override the
        /// character result.
        /// </summary>
        public string GetLoginValidationError(string curVal, int selLength, object param)
        {
            Platform.Logger.Log(LogLevel.Trace, "", "ItemEditViewModel:GetValidationError:Start");
            string strError = "";
            int byteCount = 0;
            if (curVal != null && curVal.Length != 0)
            {
                strError = ValidateAlphaNumeric(curVal, param);
                byteCount = System.Text.Encoding.UTF8.GetByteCount(curVal);
                if (byteCount > 222)
                {
                    strError = "Max limit error";
                    MessageBox.Show(MaxLimitError.Value);
                }
            }
            Platform.Logger.Log(LogLevel.Trace, "", string.Format("ItemEditViewModel:GetValidationError:End return {0}", strError));
            return strError;
        }

        public string ValidateAlphaNumeric(string val, object param)
        {
            Platform.Logger.Log(LogLevel.Trace, "", "ItemEditViewModel:ValidateSpecialCharacter:Start");
            string msg = "";

            
                // param is not consulted, so the check applies on every call. IsValidAlphaNumeric
                // rejects an empty string, but GetLoginValidationError only passes non-empty text.
                bool isValidLogin = IsValidAlphaNumeric(val);

                if (isValidLogin)
                {
                    msg = "";
                }
                else
                {
                    msg = "INVALID CHARACTER";
                    return msg;
                }

            Platform.Logger.Log(LogLevel.Trace, "", string.Format("ItemEditViewModel:ValidateSpecialCharacter:End return {0}", msg));
            return msg;
        }

        /// <summary>
        /// Uses Char.IsLetter and Char.IsNumber, which accept letters and numbers from any Unicode
        /// script, not only ASCII. Example: "abc1" passes, "user_1" fails at '_', and null or ""
        /// returns false.
        /// </summary>
        public static bool IsValidAlphaNumeric(string inputStr)
        {
            if (string.IsNullOrEmpty(inputStr))
                return false;
            for (int i = 0; i < inputStr.Length; i++)
            {
                //Not a letter or digit
                if (!(Char.IsLetter(inputStr[i])) && !(Char.IsNumber(inputStr[i])))
                    return false;
            }
            return true;
        }
    }
}
