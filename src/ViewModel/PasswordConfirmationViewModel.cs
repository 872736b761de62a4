/*
 * Backs a password confirmation window: it holds the entered Password, validates it on OK, asks
 * the model to update the login, and closes the view unless the old password is reported as
 * mismatched. Text-box keys go through two KeyPressCommand instances whose callbacks run either a
 * backslash check or a letters-and-digits check, plus a 222-byte UTF-8 limit, and mark the key
 * handled when an error results. Captions and messages are read from the
 * EditSelectMenuDisplaySetting taken from the main screen model at construction, with the OK and
 * Cancel captions chosen by that model's _smallLevelID. RelayCommand adapts delegates to ICommand
 * for the buttons.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Linq;
using System.Windows.Controls;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Model;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.View;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Command ;
using Dradevio.Platform.Frameworks.Infos;
using Dradevio.Platform.Frameworks.Creators;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel
{
    #region PasswordEditViewModel
    /// <summary>
    /// One instance serves one confirmation dialog; it keeps that dialog, its model and the main
    /// screen model for its whole lifetime and exposes commands, Password and localized strings for
    /// binding.
    /// </summary>
    public class PasswordConfirmationViewModel : EditSelectMenuViewModelBase
    {
        #region Properties

        /// <summary>
        /// Variable declaration
        /// </summary>
        private RelayCommand _itemEditOK;
        private RelayCommand _itemEditCancel;
        private string _password = string.Empty;
        private PasswordConfirmationView _passwordConfirmationView = null;
        private PasswordConfirmationModel _passwordConfirmationModel = null;
        private KeyPressCommand _keyPressCommand = null;
        private EditSelectMenuItemViewModel _mainScreenModel = null;
        private EditSelectMenuDisplaySetting _editSelectMenuDisplaySetting = null;
        /// <summary>
        /// Last validation outcome, shared by the key handlers, IsStringDblByte, Error and the
        /// indexer, so whichever of them ran last decides what the others report.
        /// </summary>
        private string _strError = string.Empty;
        private KeyPressCommand _loginKeyPressCommand = null;
        #endregion

        /// <summary>
        /// Constructor or Destructor
        /// </summary>
        public PasswordConfirmationViewModel(PasswordConfirmationView passwordEditView, PasswordConfirmationModel passwordEditModel, EditSelectMenuItemViewModel mainScreenModel)
        {
            _passwordConfirmationView = passwordEditView;
            _passwordConfirmationModel = passwordEditModel;
            _mainScreenModel = mainScreenModel;
            // Captured once; every localized property reads through this object, so
            // mainScreenModel and its ItemViewData must already be populated when this view model
            // is built.
            _editSelectMenuDisplaySetting = mainScreenModel.ItemViewData.EditMenuDisplaySetting;
        }

        /// <summary>
        /// Method to save the edit data
        /// </summary>
        private void OnOKClick()
        {
            // ValidatePassword shows its own message box on failure, so nothing more happens here
            // when it returns false and the window stays open.
            if (ValidatePassword())
            {
                RegistOrUpdateUserResult regResultInfo = _passwordConfirmationModel.UpdateLogin();

                // Only a mismatched old password keeps the dialog open with an error; any other
                // result from UpdateLogin closes the window.
                if (regResultInfo == RegistOrUpdateUserResult.MismatchedOldPassword)
                {
                    MessageBox.Show(MismatchedPasswordLocalize.Value, ErrorMessageLocalize.Value, MessageBoxButton.OK);
                    
                }
                else
                {
                    _passwordConfirmationView.Close();
                }
            }
        }
        public ICommand LoginKeyPressCommand
        {
            get
            {
                // Created on first read and then reused, so OnLoginKeyDown is subscribed exactly
                // once per view model.
                if (_loginKeyPressCommand == null)
                {
                    _loginKeyPressCommand = new KeyPressCommand();
                    _loginKeyPressCommand.KeyPress += new KeyPress(OnLoginKeyDown);
                }
                return _loginKeyPressCommand;
            }
        }

        /// <summary>
        /// Method to Close the View
        /// </summary>
        /// <returns>None</returns>
        private void OnCancelClick()
        {
            _passwordConfirmationView.Close(); 
        }

        /// <summary>
        /// The checks run in order and only the first failure is shown. Example: "abc12" passes the
        /// Shift_JIS check (five characters, five bytes), then fails the length rule and shows the
        /// ValidPassword message; a null Password fails the first check; the initial empty string
        /// passes it and fails the length rule.
        /// </summary>
        private bool ValidatePassword()
        {
            bool ret = false;
            if (!IsStringDblByte(Password))
            {
                MessageBox.Show(DoubleBytePasswordLocalize.Value, ErrorMessageLocalize.Value, MessageBoxButton.OK); 
                ret = false;
            }
            else if (Password.Length < 6)
            {
                MessageBox.Show(ValidPasswordLocalize.Value, ErrorMessageLocalize.Value, MessageBoxButton.OK);
                ret = false;
            }
            else
            {
                ret = true;
            }
            return ret;
        }

        #region Properties
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                // OnPropertyChanged comes from the base class; raising it keeps bound targets in
                // step with the stored value.
                _password = value;
                OnPropertyChanged("Password");
            }
        }

        public EditSelectMenuDisplaySetting EditSelectMenuDisplayObj
        {
            get
            {
                return _editSelectMenuDisplaySetting;
            }
            set
            {
                _editSelectMenuDisplaySetting = value;
            }
        }
        #endregion

        #region Command
        /// <summary>
        /// Method to Execute OnOKClick
        /// </summary>
        /// <returns>None</returns>
        public RelayCommand ItemEditOK
        {
            get
            {
                // Lazily created and cached like the other commands, so repeated reads by bindings
                // return the same instance.
                if (_itemEditOK == null)
                {
                    _itemEditOK = new RelayCommand(param => this.OnOKClick());
                }
                return _itemEditOK;
            }
        }
         
        /// <summary>
        /// Method to Execute OnCancelClick
        /// </summary>
        /// <returns>None</returns>
        public RelayCommand ItemEditCancel
        {
            get
            {
                if (_itemEditCancel == null)
                {
                    // Cancel goes to the model's OnCancelClick rather than closing the view from
                    // this class.
                    _itemEditCancel = new RelayCommand(param => _passwordConfirmationModel.OnCancelClick());
                }
                return _itemEditCancel;
            }
        }

        public ICommand KeyPressCommand
        {
            get
            {
                if (_keyPressCommand == null)
                {
                    _keyPressCommand = new KeyPressCommand();
                    // The OnKeyDown subscription is made once, when the command is first read.
                    _keyPressCommand.KeyPress += new KeyPress(OnKeyDown);
                }
                return _keyPressCommand;
            }
        }
        #endregion Command

        #region Translation Supportive
        
        public LocalizeInfo MismatchedPasswordLocalize
        {
            get
            {
                // Each localized getter re-reads its value from the display settings on every
                // access and overwrites its backing field, so the field only holds the most recent
                // read.
                _mismatchedPasswordLocalize = EditSelectMenuDisplayObj.DepartmentView.MismatchedPassword.LocalizeInfo;
                return _mismatchedPasswordLocalize;
            }
        }
        public LocalizeInfo ValidPasswordLocalize
        {
            get
            {
                _validPasswordLocalize = EditSelectMenuDisplayObj.DepartmentView.ValidPassword.LocalizeInfo;
                return _validPasswordLocalize;
            }
        }
        public LocalizeInfo ErrorMessageLocalize
        {
            get
            {
                _errorMessageLocalize = EditSelectMenuDisplayObj.DepartmentView.ErrorMessage.LocalizeInfo;
                return _errorMessageLocalize;
            }
        }
        public LocalizeInfo DoubleBytePasswordLocalize
        {
            get
            {
                _doubleBytePasswordLocalize = EditSelectMenuDisplayObj.DepartmentView.DoubleBytePasswordValidation.LocalizeInfo;
                return _doubleBytePasswordLocalize;
            }
        }

        public LocalizeInfo PasswordConfirmationTitle
        {
            get
            {
                _passwordConfirmationTitle = EditSelectMenuDisplayObj.OperatorView.OperatorPasswordConfirmationTitle.LocalizeInfo;
                return _passwordConfirmationTitle;
            }
        }
        public LocalizeInfo PasswordLabel
        {
            get
            {
                _passwordLabel = EditSelectMenuDisplayObj.OperatorView.OperatorPasswordLabel.LocalizeInfo;
                return _passwordLabel;
            }
        }
        public LocalizeInfo EditOKCaption
        {
            get
            {
                // The level id selects whose caption set is used: "0x00000100" operator,
                // "0x00000200" department, "0x00000300" location, "0x00000400" exam room. Any
                // other id assigns nothing, so the previously returned caption, initially null,
                // comes back.
                switch (_mainScreenModel._smallLevelID)
                {
                    case "0x00000100":
                        _editOKCaption = EditSelectMenuDisplayObj.OperatorView.OperatorEditScreenOKButton.LocalizeInfo;
                        break;
                    case "0x00000200":
                        _editOKCaption = EditSelectMenuDisplayObj.DepartmentView.DepartmentEditScreenOKButton.LocalizeInfo;
                        break;
                    case "0x00000300":
                        _editOKCaption = EditSelectMenuDisplayObj.LocationView.LocationEditScreenOKButton.LocalizeInfo;
                        break;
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
                // Same level-id mapping as EditOKCaption, applied to the Cancel button captions;
                // an unmatched id returns the last value or null.
                switch (_mainScreenModel._smallLevelID)
                {
                    case "0x00000100":
                        _editCancelCaption = EditSelectMenuDisplayObj.OperatorView.OperatorEditScreenCancelButton.LocalizeInfo;
                        break;
                    case "0x00000200":
                        _editCancelCaption = EditSelectMenuDisplayObj.DepartmentView.DepartmentEditScreenCancelButton.LocalizeInfo;
                        break;
                    case "0x00000300":
                        _editCancelCaption = EditSelectMenuDisplayObj.LocationView.LocationEditScreenCancelButton.LocalizeInfo;
                        break;
                    case "0x00000400":
                        _editCancelCaption = EditSelectMenuDisplayObj.ExamRoomView.ExamRoomEditScreenCancelButton.LocalizeInfo;
                        break;
                }
                return _editCancelCaption;
            }
        }

        /// <summary>
        /// Backing fields for the localized getters; each is overwritten on every read and never
        /// consulted before reading again.
        /// </summary>
        private LocalizeInfo _mismatchedPasswordLocalize;
        private LocalizeInfo _validPasswordLocalize;
        private LocalizeInfo _errorMessageLocalize;
        private LocalizeInfo _doubleBytePasswordLocalize;
        private LocalizeInfo _passwordConfirmationTitle;
        private LocalizeInfo _passwordLabel;
        private LocalizeInfo _editOKCaption;
        private LocalizeInfo _editCancelCaption;
        #endregion Translation Supportive

        #region MD DE Validation methods
        /// <summary>
        /// Method to implement IDataErrorInfo
        /// </summary>
        /// <returns>string</returns>
        public string Error
        {
            // Error and the indexer both return the shared _strError, whichever property name is
            // asked about.
            get { return _strError; }
        }
        public string this[string propertyName]
        {
            get { return _strError; }
        }
        /// <summary>
        /// Returns an empty string for null or empty input. Otherwise the special-character result
        /// is taken first and is replaced by "Max limit error", also shown in a message box, when
        /// the UTF-8 size exceeds 222 bytes. Example: 74 characters of three UTF-8 bytes each make
        /// 222 bytes and pass; 75 make 225 and fail.
        /// </summary>
        public string GetValidationError(string curVal, int selLength, object param)
        {
            Platform.Logger.Log(LogLevel.DEBUG, 0, "", "ItemEditViewModel:GetValidationError:Start", null);
            string error = "";
            int byteLength = 0;
            
            if (null != curVal && curVal.Length != 0)
            {
                error = ValidateSpecialCharacter(curVal, param);
                byteLength = System.Text.Encoding.UTF8.GetByteCount(curVal);
                if (byteLength > 222)
                {
                    error = "Max limit error";
                    MessageBox.Show("Max limit error");
                }
            }
            Platform.Logger.Log(LogLevel.DEBUG, 0, "", String.Format("ItemEditViewModel:GetValidationError:End return {0}", error), null);
            return error;
        }

        public string ValidateSpecialCharacter(string val, object param)
        {
            Platform.Logger.Log(LogLevel.DEBUG, 0, "", "ItemEditViewModel:ValidateSpecialCharacter:Start", null);
            string error = "";
            var invalidChars = "\\";
            // The backslash check applies only when the parameter's string form is "1", and param
            // must not be null. The first backslash returns "INVALID CHARACTER" at once, skipping
            // the end log entry; otherwise the result is empty.
            if (param.ToString() == "1")
            {
                for (int i = 0; i < val.Length; i++)
                {
                    int result = Array.IndexOf(invalidChars.ToArray(), val[i]);
                    if (result == -1)
                    {
                        error = "";
                    }
                    else
                    {
                        error = "INVALID CHARACTER";
                        return error;
                    }
                }
            }

            Platform.Logger.Log(LogLevel.DEBUG, 0, "", String.Format("ItemEditViewModel:ValidateSpecialCharacter:End return {0}", error), null);

            return error;
        }
        private bool IsAlphabet(Char c)
        {
            return ('A' <= c && c <= 'z');
        }
        private bool IsAlphanumeric(Char c)
        {
            // Accepts printable ASCII, from space through tilde.
            return (' ' <= c && c <= '~');
        }
        private bool IsStringNumeric(Char c)
        {
            return ('0' <= c && c <= '9');
        }
        private bool IsStringKana(Char c)
        {
            // Accepts U+FF00 to U+FFEE, the halfwidth and fullwidth forms, or U+30A0 to U+30FF,
            // the katakana block.
            return ('\uFF00' <= c && c <= '\uFFEE' || '\u30A0' <= c && c <= '\u30FF');
        }
        private bool IsStringSpace(Char c)
        {
            return (c == ' ');
        }
        private bool IsStringPeriod(Char c)
        {
            return c == '.';
        }
        private bool IsStringMinusPlus(Char c)
        {
            return (c == '-' || c == '+');
        }

        /// <summary>
        /// Returns true when str is empty or encodes to exactly one Shift_JIS byte per character,
        /// and false when str is null or any character takes more bytes; it also sets _strError to
        /// match. Example: "abc" is three characters and three bytes, so true; "aあ" is two
        /// characters and three bytes, so false.
        /// </summary>
        private bool IsStringDblByte(string str)
        {
            Platform.Logger.Log(LogLevel.DEBUG, 0, "", "ItemEditViewModel:ValidateSpecialCharacter:Start {0}", null);
            bool ret = false;
            String InputString = string.Empty;
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            if (null != str)
            {
                InputString = str.ToString();
                byte[] sjisBytes = enc.GetBytes(InputString);
                if (0 < InputString.Length && InputString.Length != sjisBytes.Length)
                {
                    _strError = "This character is not allowed";
                }
                else
                {
                    ret = true;
                    _strError = "";
                }
            }
            Platform.Logger.Log(LogLevel.DEBUG, 0, "", "ItemEditViewModel:ValidateSpecialCharacter:End return {0}", null);
            return ret;
        }

        /// <summary>
        /// The string form of sender is the text being checked; when it is empty, _strError keeps
        /// its earlier value. Any non-empty _strError, new or earlier, sets handled to true for the
        /// KeyPressCommand.
        /// </summary>
        internal void OnKeyDown(object sender, InputClassification inputType, ref bool handled, object cmdParm, int selLength)
        {
            Platform.Logger.Log(LogLevel.DEBUG, 0, "", "ItemEditViewModel:OnKeyDown:Start", null);
            if (sender.ToString() != "")
            {
                _strError = GetValidationError(sender.ToString(), selLength, cmdParm);
            }
            if (_strError != "")
                handled = true;
            Platform.Logger.Log(LogLevel.DEBUG, 0, "", "ItemEditViewModel:OnKeyDown:End", null);
        }
        /// <summary>
        /// Same flow as OnKeyDown, but the check is GetLoginValidationError, so only letters and
        /// digits get through without an error.
        /// </summary>
        internal void OnLoginKeyDown(object sender, InputClassification inputType, ref bool handled, object cmdParm, int selLength)
        {
            Platform.Logger.Log(LogLevel.DEBUG, 0, "", "ItemEditViewModel:OnKeyDown:Start", null);
            if (sender.ToString() != "")
            {
                _strError = GetLoginValidationError(sender.ToString(), selLength, cmdParm);
            }
            if (_strError != "")
                handled = true;
            Platform.Logger.Log(LogLevel.DEBUG, 0, "", "ItemEditViewModel:OnKeyDown:End", null);
        }
        /// <summary>
        /// Same shape as GetValidationError: null or empty input gives an empty string; otherwise
        /// the letters-and-digits result is used, unless a UTF-8 size above 222 bytes replaces it
        /// with "Max limit error".
        /// </summary>
        public string GetLoginValidationError(string curVal, int selLength, object param)
        {
            Platform.Logger.Log(LogLevel.DEBUG, 0, "", "ItemEditViewModel:GetValidationError:Start", null);
            string error = "";
            int byteLength = 0;

            if (null != curVal && curVal.Length != 0)
            {
                error = ValidateAlphaNumeric(curVal, param);
                byteLength = System.Text.Encoding.UTF8.GetByteCount(curVal);
                if (byteLength > 222)
                {
                    error = "Max limit error";
                    MessageBox.Show("Max limit error");
                }
            }
            Platform.Logger.Log(LogLevel.DEBUG, 0, "", String.Format("ItemEditViewModel:GetValidationError:End return {0}", error), null);
            return error;
        }
        public string ValidateAlphaNumeric(string val, object param)
        {
            Platform.Logger.Log(LogLevel.DEBUG, 0, "", "ItemEditViewModel:ValidateSpecialCharacter:Start", null);
            string error = "";
            bool IsValidAlphanum = false;

            // The result becomes an error string: empty when valid, "INVALID CHARACTER" otherwise.
            IsValidAlphanum = IsValidAlphaNumeric(val);
            if (IsValidAlphanum)
            {
                error = "";
            }
            else
            {
                error = "INVALID CHARACTER";
                return error;
            }
            Platform.Logger.Log(LogLevel.DEBUG, 0, "", String.Format("ItemEditViewModel:ValidateSpecialCharacter:End return {0}", error), null);
            return error;
        }
        /// <summary>
        /// char.IsLetter and char.IsNumber are Unicode-aware, so kana, kanji and fullwidth digits
        /// pass while spaces and punctuation fail. Example: "ab12" gives true, "ab 12" stops at the
        /// space with false, and an empty string is false.
        /// </summary>
        public static bool IsValidAlphaNumeric(string inputStr)
        {
            if (string.IsNullOrEmpty(inputStr))
            {
                return false;
            }
            for (int i = 0; i < inputStr.Length; i++)
            {
                if (!(char.IsLetter(inputStr[i]) || char.IsNumber(inputStr[i])))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion
    }
    #endregion PasswordEditViewModel
    
    /// <summary>
    /// A command whose sole purpose is to 
    /// relay its functionality to other
    /// objects by invoking delegates. The
    /// default return value for the CanExecute
    /// method is 'true'.
    /// </summary>
    public class RelayCommand : ICommand
    {
        #region Fields
        
        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;

        #endregion

        #region Constructors
        
        /// <summary>
        /// Constructor or Destructor
        /// </summary>

        public RelayCommand(Action<object> execute)
        :this(execute,null)
        {
            
        }

        /// <summary>
        /// Constructor for setting the required parameters
        /// </summary>

        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            // execute is required; canExecute may be null, which CanExecute treats as always
            // executable.
            if (execute == null)
            {
                throw new ArgumentNullException("Execute");
            }
            _execute = execute;
            _canExecute = canExecute;
        }

        #endregion

        #region ICommand Members
        
        /// <summary>
        /// Method to get the current status of the command
        /// </summary>
        /// <returns>None</returns>

        public bool CanExecute(object parameter)
        {
            return _canExecute == null ? true : _canExecute(parameter);
        }

        public event EventHandler CanExecuteChanged
        {
            // Forwarding to CommandManager.RequerySuggested lets WPF re-query CanExecute whenever
            // it suggests a requery, so this class never raises the event itself.
            add{CommandManager.RequerySuggested += value;}
            remove{CommandManager.RequerySuggested -=value ;}
        }

        /// <summary>
        /// Method to Execute the Command
        /// </summary>
        /// <returns>None</returns>
        public void Execute(object parameter)
        {
            if(_execute != null)
            {
                _execute(parameter);
            }
        }

        #endregion
    }
}
