/*
 * Backs a dialog that views, creates and edits an operator record through the platform's user
 * management accessor. The constructor stores the view, model and main screen model, then loads
 * the allowed roles and, when the given name matches an existing operator, that operator's kana,
 * kanji, login and role, which switches the dialog into edit mode. OK and Change Password both run
 * ValidateOperatorDetails; on success they refresh the item list through the model and close the
 * view. Two key press commands filter typed text with different character rules. The last
 * validation error is kept in _strError, which IsStringDblByte, the key handlers, Error and the
 * indexer all read or write.
 */
namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel
{
    using Dradevio.Platform.Frameworks.Creators;
    using Dradevio.Platform.Frameworks.Infos;
    using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Command;
    using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Model;
    using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.View;
    using Dradevio.Platform.Frameworks.Datas;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using System.Data;
    using System.Windows;
    using System.Windows.Input;

    /// <summary> 
    /// Operator view model to view, edit and save Operator 
    /// </summary> 
    public class OperatorEditViewModel : EditSelectMenuViewModelBase
    {
        #region Private members
        /// <summary>
        /// LocalizeInfo for MISSMATCHED PASSWORD Message Dialog Box
        /// </summary>
        private LocalizeInfo _mismatchedPasswordLocalize;

        /// <summary>
        /// LocalizeInfo for VALID PASSWORD Message Dialog Box
        /// </summary>
        private LocalizeInfo _validPasswordLocalize;

        /// <summary>
        /// LocalizeInfo for VALID LOGIN Message Dialog Box
        /// </summary>
        private LocalizeInfo _validLoginLocalize;

        /// <summary>
        /// LocalizeInfo for SPECIFY OPERATOR NAME Message Dialog Box
        /// </summary>
        private LocalizeInfo _specifyOperatorNameLocalize;

        /// <summary>
        /// LocalizeInfo for DUPLICATE LOGIN Message Dialog Box
        /// </summary>
        private LocalizeInfo _duplicateLoginLocalize;

        /// <summary>
        /// LocalizeInfo for DUPLICATE DISPLAY NAME Message Dialog Box
        /// </summary>
        private LocalizeInfo _duplicateDisplayNameLocalize;

        /// <summary>
        /// LocalizeInfo for MAX LIMIT ERROR Message Dialog Box
        /// </summary>
        private LocalizeInfo _maxLimitError;

        /// <summary>
        /// LocalizeInfo for ERROR MESSAGE Message Dialog Box
        /// </summary>
        private LocalizeInfo _errorMessageLocalize;

        /// <summary>
        /// LocalizeInfo for DOUBLE BYTE VALIDATION Message Dialog Box
        /// </summary>
        private LocalizeInfo _doubleByteValidationLocalize;

        /// <summary>
        /// LocalizeInfo for DOUBLE BYTE PASSWORD VALIDATION Message Dialog Box
        /// </summary>
        private LocalizeInfo _doubleBytePasswordLocalize;

        /// <summary>
        /// LocalizeInfo for DOUBLE BYTE CONFIRM PASSWORD VALIDATION Message Dialog Box
        /// </summary>
        private LocalizeInfo _doubleByteConfirmPasswordLocalize;

        /// <summary>
        /// Set by InitializeView from the matched operator record and then used there to find that
        /// operator's user entry by OperatorID.
        /// </summary>
        private int _operatorId;

        /// <summary>
        /// Backing field for PasswordStatus: InitializeView sets it true for a new operator and
        /// false when an existing one is opened.
        /// </summary>
        private bool _passwordStatus;

        private string _operatorName;

        /// <summary>
        /// Visible only when the main screen language is "JPN", otherwise Collapsed; set once in
        /// the constructor through SetKanaKanjiVisibility.
        /// </summary>
        private Visibility _fieldVisibility;

        /// <summary>
        /// Backing field for LoginStatus: InitializeView sets it true for a new operator and false
        /// when editing an existing one.
        /// </summary>
        private bool _loginStatus;

        /// <summary>
        /// InitializeView sets this and _changePasswordVisibility to opposite values: a new
        /// operator shows the password boxes and hides the change-password button, and edit mode
        /// does the reverse.
        /// </summary>
        private Visibility _passwordVisibility;

        private Visibility _changePasswordVisibility;

        #endregion

        #region public members

        /// <summary>
        /// Reads the text from the department view section of the display setting on every access,
        /// so the value follows the current setting, and the backing field only keeps the last
        /// value read. The message getters below follow the same pattern, and
        /// ValidateOperatorDetails uses each one as a message box body.
        /// </summary>
        public LocalizeInfo MismatchedPasswordLocalize
        {
            get
            {
                this._mismatchedPasswordLocalize = this.EditSelectMenuDisplayObj.DepartmentView.MismatchedPassword.LocalizeInfo;
                return this._mismatchedPasswordLocalize;
            }
        }

        public LocalizeInfo ValidPasswordLocalize
        {
            get
            {
                this._validPasswordLocalize = this.EditSelectMenuDisplayObj.DepartmentView.ValidPassword.LocalizeInfo;
                return this._validPasswordLocalize;
            }
        }

        public LocalizeInfo ValidLoginLocalize
        {
            get
            {
                this._validLoginLocalize = this.EditSelectMenuDisplayObj.DepartmentView.ValidLogin.LocalizeInfo;
                return this._validLoginLocalize;
            }
        }

        public LocalizeInfo SpecifyOperatorNameLocalize
        {
            get
            {
                this._specifyOperatorNameLocalize = this.EditSelectMenuDisplayObj.DepartmentView.SpecifyOperatorName.LocalizeInfo;
                return this._specifyOperatorNameLocalize;
            }
        }

        public LocalizeInfo DuplicateLoginLocalize
        {
            get
            {
                this._duplicateLoginLocalize = this.EditSelectMenuDisplayObj.DepartmentView.DuplicateLogin.LocalizeInfo;
                return this._duplicateLoginLocalize;
            }
        }

        public LocalizeInfo DuplicateDisplayNameLocalize
        {
            get
            {
                this._duplicateDisplayNameLocalize = this.EditSelectMenuDisplayObj.DepartmentView.DuplicateDisplayName.LocalizeInfo;
                return this._duplicateDisplayNameLocalize;
            }
        }

        /// <summary>
        /// Shown by GetValidationError and GetLoginValidationError when the typed text exceeds 222
        /// UTF-8 bytes.
        /// </summary>
        public LocalizeInfo MaxLimitError
        {
            get
            {
                this._maxLimitError = this.EditSelectMenuDisplayObj.DepartmentView.MaxLimitError.LocalizeInfo;
                return this._maxLimitError;
            }
        }

        /// <summary>
        /// Caption of every validation message box shown by ValidateOperatorDetails.
        /// </summary>
        public LocalizeInfo ErrorMessageLocalize
        {
            get
            {
                this._errorMessageLocalize = this.EditSelectMenuDisplayObj.DepartmentView.ErrorMessage.LocalizeInfo;
                return this._errorMessageLocalize;
            }
        }

        /// <summary>
        /// Shown when the login contains a character that IsStringDblByte rejects.
        /// </summary>
        public LocalizeInfo DoubleByteValidationLocalize
        {
            get
            {
                this._doubleByteValidationLocalize = this.EditSelectMenuDisplayObj.DepartmentView.DoubleByteValidation.LocalizeInfo;
                return this._doubleByteValidationLocalize;
            }
        }

        /// <summary>
        /// Shown when a new operator's password contains a character that IsStringDblByte rejects.
        /// </summary>
        public LocalizeInfo DoubleBytePasswordLocalize
        {
            get
            {
                this._doubleBytePasswordLocalize = this.EditSelectMenuDisplayObj.DepartmentView.DoubleBytePasswordValidation.LocalizeInfo;
                return this._doubleBytePasswordLocalize;
            }
        }

        /// <summary>
        /// Shown when a new operator's confirm password contains a character that IsStringDblByte
        /// rejects.
        /// </summary>
        public LocalizeInfo DoubleByteConfirmPasswordLocalize
        {
            get
            {
                this._doubleByteConfirmPasswordLocalize = this.EditSelectMenuDisplayObj.DepartmentView.DoubleByteConfirmPasswordValidation.LocalizeInfo;
                return this._doubleByteConfirmPasswordLocalize;
            }
        }

        /// <summary>
        /// The key input event
        /// </summary>
        internal event KeyInput KeyInputHandler = delegate { };

        /// <summary>
        /// Gets or sets the operator password status
        /// </summary>
        public bool PasswordStatus
        {
            get
            {
                return this._passwordStatus;
            }

            set
            {
                this._passwordStatus = value;
                this.OnPropertyChanged("PasswordStatus");
            }
        }

        /// <summary>
        /// Get and set pass straight through with no change notification, so a bound view does not
        /// see later changes made from code.
        /// </summary>
        public int OperatorId
        {
            get { return this._operatorId; }
            set { this._operatorId = value; }
        }

        /// <summary>
        /// Pass-through property with no change notification.
        /// </summary>
        public string OldPassword
        {
            get { return this._oldPassword; }
            set { this._oldPassword = value; }
        }

        public Visibility PasswordVisibility
        {
            get
            {
                return this._passwordVisibility;
            }

            set
            {
                this._passwordVisibility = value;
                this.OnPropertyChanged("PasswordVisibility");
            }
        }

        public Visibility ChangePasswordVisibility
        {
            get
            {
                return this._changePasswordVisibility;
            }

            set
            {
                this._changePasswordVisibility = value;
                this.OnPropertyChanged("ChangePasswordVisibility");
            }
        }

        /// <summary>
        /// Raises PropertyChanged so the view can follow the new-or-edit switch that InitializeView
        /// makes.
        /// </summary>
        public bool LoginStatus
        {
            get
            {
                return this._loginStatus;
            }

            set
            {
                this._loginStatus = value;
                this.OnPropertyChanged("LoginStatus");
            }
        }

        /// <summary>
        /// Gets or sets the kana and kanji field visibility
        /// </summary>
        public Visibility FieldVisibility
        {
            get
            {
                return this._fieldVisibility;
            }

            set
            {
                this._fieldVisibility = value;
                this.OnPropertyChanged("FieldVisibility");
            }
        }

        /// <summary>
        /// Recomputed by the NewPassword setter on every assignment of a new password.
        /// </summary>
        public bool Status
        {
            get
            {
                return this._status;
            }

            set
            {
                this._status = value;
                this.OnPropertyChanged("Status");
            }
        }

        /// <summary>
        /// Gets or sets the operator name
        /// </summary>
        public string OperatorName
        {
            get
            {
                return this._operatorName;
            }

            set
            {
                this._operatorName = value;
                this.OnPropertyChanged("OperatorName");
            }
        }


        /// <summary>
        /// Gets or sets the kana content
        /// </summary>
        public string KanaContent
        {
            get
            {
                return this._kanaContent;
            }

            set
            {
                this._kanaContent = value;
                this.OnPropertyChanged("KanaContent");
            }
        }

        /// <summary>
        /// Gets or sets the kanji content
        /// </summary>
        public string KanjiContent
        {
            get
            {
                return this._kanjiContent;
            }

            set
            {
                this._kanjiContent = value;
                this.OnPropertyChanged("KanjiContent");
            }
        }


        /// <summary>
        /// Gets or sets the role
        /// </summary>
        public string SelectedRole
        {
            get
            {
                return this._selectedRole;
            }

            set
            {
                this._selectedRole = value;
                this.OnPropertyChanged("SelectedRole");
            }
        }

        /// <summary>
        /// Gets or sets the role list
        /// </summary>
        public List<string> RoleList
        {
            get
            {
                return this._roleList;
            }

            set
            {
                this._roleList = value;
                this.OnPropertyChanged("RoleList");
            }
        }

        /// <summary>
        /// Gets or sets the confirm password
        /// </summary>
        public string ConfirmPassword
        {
            get
            {
                return this._confirmPassword;
            }

            set
            {
                this._confirmPassword = value;
                this.OnPropertyChanged("ConfirmPassword");
            }
        }

        /// <summary>
        /// Gets or sets the new password
        /// </summary>
        public string NewPassword
        {
            get
            {
                return this._newPassword;
            }

            set
            {
                this._newPassword = value;
                this.OnPropertyChanged("NewPassword");
                // Six or more characters sets Status true: "abcde" (5) gives false and "abcdef"
                // (6) gives true. The "xxxxxx" placeholder loaded in edit mode therefore makes it
                // true. The setter reads Length, so it requires a non-null value.
                if (this._newPassword.Length > 5)
                {
                    Status = true;
                }
                else
                {
                    Status = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets the login name
        /// </summary>
        public string LoginName
        {
            get
            {
                return this._loginName;
            }

            set
            {
                this._loginName = value;
                this.OnPropertyChanged("LoginName");
            }
        }

        /// <summary>
        /// Created on the first read and reused afterwards, so the view always binds the same
        /// command instance. The command parameter is ignored.
        /// </summary>
        public RelayCommand ChangePasswordCommand
        {
            get
            {
                return this._changePasswordCommand
                    ?? (this._changePasswordCommand = new RelayCommand(param => this.OnChangePasswordButtonClick()));
            }
        }

        /// <summary>
        /// Built with the same lazy pattern. OK validates the input and then either confirms an
        /// edit or creates a login before refreshing the list.
        /// </summary>
        public RelayCommand ItemEditOK
        {
            get
            {
                return this._itemEditOK ?? (this._itemEditOK = new RelayCommand(param => this.OnOKClick()));
            }
        }

        public RelayCommand ItemEditCancel
        {
            get
            {
                return this._itemEditCancel ?? (this._itemEditCancel = new RelayCommand(param => this.OnCancelClick()));
            }
        }


        /// <summary>
        /// Gets the key press for the user to enter the value
        /// </summary>
        public ICommand KeyPressCommand
        {
            get
            {
                // The handler is attached only when the command is first built, so repeated reads
                // of this property never subscribe OnKeyDown a second time.
                if (this._keyPressCommand == null)
                {
                    this._keyPressCommand = new KeyPressCommand();

                    // OnKeyDown is registered to the KeyPressCommand KeyPress event
                    this._keyPressCommand.KeyPress += new KeyPress(this.OnKeyDown);
                }

                return this._keyPressCommand;
            }
        }

        /// <summary>
        /// Gets the key press for the user to enter the login value
        /// </summary>
        public ICommand LoginKeyPressCommand
        {
            get
            {
                // A separate instance from KeyPressCommand, so login input goes through
                // OnLoginKeyDown's letters-or-digits rule instead of the special-character rule.
                if (this._loginKeyPressCommand == null)
                {
                    this._loginKeyPressCommand = new KeyPressCommand();

                    // OnLoginKeyDown is registered to the KeyPressCommand KeyPress event
                    this._loginKeyPressCommand.KeyPress += new KeyPress(this.OnLoginKeyDown);
                }

                return this._loginKeyPressCommand;
            }
        }


        /// <summary>
        /// Gets or sets the value for IsTextboxFocused
        /// </summary>
        public bool IsTextBoxFocus
        {
            get
            {
                return this._isTextBoxFocused;
            }

            set
            {
                this._isTextBoxFocused = value;
                this.OnPropertyChanged("IsTextBoxFocus");
            }
        }

        /// <summary>
        /// Assigned at the end of the constructor from the main screen model's item view data.
        /// Every caption and message getter dereferences it, so they can only be read after
        /// construction has finished.
        /// </summary>
        public EditSelectMenuDisplaySetting EditSelectMenuDisplayObj
        {
            get
            {
                return this._editSelectMenuDisplaySetting;
            }

            set
            {
                this._editSelectMenuDisplaySetting = value;
            }
        }
        /// <summary>
        /// Built once in the constructor and only returned here, unlike the lazily built commands
        /// above.
        /// </summary>
        public ICommand OnTextBoxLostFocusCommand
        {
            get
            {
                return _onTextBoxLostFocusCommand;
            }
        }

        public ICommand OnNewPasswordLostFocusCommand
        {
            get
            {
                return _onNewPasswordLostFocusCommand;
            }
        }

        public ICommand OnLoginLostFocusCommand
        {
            get
            {
                return _onLoginLostFocusCommand;
            }
        }


        /// <summary>
        /// Caption of the change-password button, taken from the operator view section.
        /// </summary>
        public LocalizeInfo ChangePasswordButton
        {
            get
            {
                _changePassword = this.EditSelectMenuDisplayObj.OperatorView.OperatorEditChangePassword.LocalizeInfo;
                return this._changePassword;
            }
        }

        /// <summary>
        /// Picks the title's section by the main screen's _smallLevelID: "0x00000100" selects the
        /// operator view, "0x00000200" the department view, "0x00000300" the location view and
        /// "0x00000400" the exam room view. Any other ID matches no case, so the getter returns the
        /// previously cached title, or null if no ID has matched yet.
        /// </summary>
        public LocalizeInfo EditScreenTitle
        {
            get
            {
                switch (this._mainScreenModel._smallLevelID)
                {
                    case "0x00000100":
                        this._editScreenTitle = this.EditSelectMenuDisplayObj.OperatorView.OperatorEditScreenTitle.LocalizeInfo;
                        break;

                    case "0x00000200":
                        this._editScreenTitle = this.EditSelectMenuDisplayObj.DepartmentView.DepartmentEditScreenTitle.LocalizeInfo;
                        break;

                    case "0x00000300":
                        this._editScreenTitle = this.EditSelectMenuDisplayObj.LocationView.LocationEditScreenTitle.LocalizeInfo;
                        break;
                    case "0x00000400":
                        this._editScreenTitle = this.EditSelectMenuDisplayObj.ExamRoomView.ExamRoomEditScreenTitle.LocalizeInfo;
                        break;
                }

                return this._editScreenTitle;
            }
        }

        /// <summary>
        /// This caption and the ones down to KanaName are taken from the operator view section
        /// whatever _smallLevelID is, unlike the four switch-based captions.
        /// </summary>
        public LocalizeInfo AccessControl
        {
            get
            {
                this._accessControl = this.EditSelectMenuDisplayObj.OperatorView.OperatorAccessControl.LocalizeInfo;
                return this._accessControl;
            }
        }

        public LocalizeInfo Login
        {
            get
            {
                this._login = this.EditSelectMenuDisplayObj.OperatorView.OperatorLogin.LocalizeInfo;
                return this._login;
            }
        }

        public LocalizeInfo NewPasswordCaption
        {
            get
            {
                this._newPasswordCaption = this.EditSelectMenuDisplayObj.OperatorView.OperatorNewPassword.LocalizeInfo;
                return this._newPasswordCaption;
            }
        }

        public LocalizeInfo ConfirmPasswordCaption
        {
            get
            {
                this._confirmPasswordCaption = this.EditSelectMenuDisplayObj.OperatorView.OperatorConfirmPassword.LocalizeInfo;
                return this._confirmPasswordCaption;
            }
        }

        public LocalizeInfo GroupMembership
        {
            get
            {
                this._groupMembership = this.EditSelectMenuDisplayObj.OperatorView.OperatorGroupMembership.LocalizeInfo;
                return this._groupMembership;
            }
        }

        public LocalizeInfo KanjiName
        {
            get
            {
                this._kanjiName = this.EditSelectMenuDisplayObj.OperatorView.OperatorKanjiName.LocalizeInfo;
                return this._kanjiName;
            }
        }

        public LocalizeInfo KanaName
        {
            get
            {
                this._kanaName = this.EditSelectMenuDisplayObj.OperatorView.OperatorKanaName.LocalizeInfo;
                return this._kanaName;
            }
        }

        /// <summary>
        /// Uses the same _smallLevelID selection as EditScreenTitle, and returns the previous value
        /// for an unknown ID in the same way.
        /// </summary>
        public LocalizeInfo DisplayNameLabel
        {
            get
            {
                switch (this._mainScreenModel._smallLevelID)
                {
                    case "0x00000100":
                        this._displayNameLabel = this.EditSelectMenuDisplayObj.OperatorView.OperatorDisplayNameLabel.LocalizeInfo;
                        break;

                    case "0x00000200":
                        this._displayNameLabel = this.EditSelectMenuDisplayObj.DepartmentView.DepartmentDisplayNameLabel.LocalizeInfo;
                        break;

                    case "0x00000300":
                        this._displayNameLabel = this.EditSelectMenuDisplayObj.LocationView.LocationDisplayNameLabel.LocalizeInfo;
                        break;
                    case "0x00000400":
                        this._displayNameLabel = this.EditSelectMenuDisplayObj.ExamRoomView.ExamRoomDisplayNameLabel.LocalizeInfo;
                        break;
                }

                return this._displayNameLabel;
            }
        }

        /// <summary>
        /// Uses the same four-way _smallLevelID selection; an unmatched ID returns the last cached
        /// OK caption.
        /// </summary>
        public LocalizeInfo EditOKCaption
        {
            get
            {
                switch (this._mainScreenModel._smallLevelID)
                {
                    case "0x00000100":
                        this._editOKCaption = this.EditSelectMenuDisplayObj.OperatorView.OperatorEditScreenOKButton.LocalizeInfo;
                        break;

                    case "0x00000200":
                        this._editOKCaption = this.EditSelectMenuDisplayObj.DepartmentView.DepartmentEditScreenOKButton.LocalizeInfo;
                        break;

                    case "0x00000300":
                        this._editOKCaption = this.EditSelectMenuDisplayObj.LocationView.LocationEditScreenOKButton.LocalizeInfo;
                        break;
                    case "0x00000400":
                        this._editOKCaption = this.EditSelectMenuDisplayObj.ExamRoomView.ExamRoomEditScreenOKButton.LocalizeInfo;
                        break;
                }

                return this._editOKCaption;
            }
        }

        /// <summary>
        /// Uses the same four-way _smallLevelID selection; an unmatched ID returns the last cached
        /// cancel caption.
        /// </summary>
        public LocalizeInfo EditCancelCaption
        {
            get
            {
                switch (this._mainScreenModel._smallLevelID)
                {
                    case "0x00000100":
                        this._editCancelCaption = this.EditSelectMenuDisplayObj.OperatorView.OperatorEditScreenCancelButton.LocalizeInfo;
                        break;

                    case "0x00000200":
                        this._editCancelCaption = this.EditSelectMenuDisplayObj.DepartmentView.DepartmentEditScreenCancelButton.LocalizeInfo;
                        break;

                    case "0x00000300":
                        this._editCancelCaption = this.EditSelectMenuDisplayObj.LocationView.LocationEditScreenCancelButton.LocalizeInfo;
                        break;

                    case "0x00000400":
                        this._editCancelCaption = this.EditSelectMenuDisplayObj.ExamRoomView.ExamRoomEditScreenCancelButton.LocalizeInfo;
                        break;
                }

                return this._editCancelCaption;
            }
        }
        #endregion

        #region private members
        /// <summary>
        /// Public field holding the name passed to the constructor. It does not follow later edits
        /// of OperatorName, and OnChangePasswordButtonClick uses it for the list refresh.
        /// </summary>
        public string UserName = string.Empty;

        private string _kanjiContent = string.Empty;

        private string _kanaContent = string.Empty;

        private string _loginName = string.Empty;

        private string _newPassword = string.Empty;

        private string _confirmPassword = string.Empty;

        private List<string> _roleList = new List<string>();

        private string _selectedRole = string.Empty;

        private bool _status = false;

        /// <summary>
        /// Operator name at the moment the dialog opened. ValidateOperatorDetails reports a
        /// duplicate display name only when the entered name differs from this, so keeping the
        /// original name passes.
        /// </summary>
        private string currentOperator = string.Empty;

        /// <summary>
        /// Login as loaded by InitializeView, which is empty for a new operator. It plays the same
        /// role as currentOperator in the duplicate-login check.
        /// </summary>
        private string currentUser = string.Empty;

        /// <summary>
        /// Becomes true only after InitializeView finds an existing operator by name. It selects
        /// both the validation branch and what OnOKClick does after validation.
        /// </summary>
        private bool isEditMode = false;

        private string _oldPassword = string.Empty;
        /// <summary>
        /// The item edit view object
        /// </summary>
        private OperatorEditView _itemEditView = null;

        /// <summary>
        /// The item model object
        /// </summary>
        private OperatorEditModel _operatorEditModel = null;

        /// <summary>
        /// The KeyPressCommand object
        /// </summary>
        private KeyPressCommand _keyPressCommand = null;

        /// <summary>
        /// Command behind LoginKeyPressCommand, built on first read.
        /// </summary>
        private KeyPressCommand _loginKeyPressCommand = null;

        /// <summary>
        /// The mainScreenModel object
        /// </summary>
        private EditSelectMenuItemViewModel _mainScreenModel = null;

        /// <summary>
        /// The editSelectMenuDisplaySetting object
        /// </summary>
        private EditSelectMenuDisplaySetting _editSelectMenuDisplaySetting = null;

        /// <summary>
        /// the error status
        /// </summary>
        private string _strError = "";

        /// <summary>
        /// Invokes the keyinput
        /// </summary>
        /// <param name="key"> The key which triggered event</param>
        internal delegate void KeyInput(string key);

        private RelayCommand _changePasswordCommand;

        private RelayCommand _itemEditOK;

        private RelayCommand _itemEditCancel;

        /// <summary>
        /// Cache fields for the caption getters. Each getter overwrites its field on every read,
        /// and the switch-based getters fall back to it when the ID is unknown.
        /// </summary>
        private LocalizeInfo _displayNameLabel;

        private LocalizeInfo _editScreenTitle;

        private LocalizeInfo _editOKCaption;

        private LocalizeInfo _editCancelCaption;


        private LocalizeInfo _accessControl;

        private LocalizeInfo _login;

        private LocalizeInfo _newPasswordCaption;

        private LocalizeInfo _confirmPasswordCaption;

        private LocalizeInfo _groupMembership;

        private LocalizeInfo _kanjiName;

        private LocalizeInfo _kanaName;

        private LocalizeInfo _changePassword;

        /// <summary>
        /// To store whether the textbox is focused
        /// </summary>
        private bool _isTextBoxFocused = false;

        /// <summary>
        /// Relay command object for OnTextBoxLostFocusCommand
        /// </summary>
        private ICommand _onTextBoxLostFocusCommand;

        private ICommand _onNewPasswordLostFocusCommand;

        private ICommand _onLoginLostFocusCommand;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the OperatorEditViewModel class
        /// </summary>
        /// <param name="itemName">The item name</param>
        /// <param name="itemEditView">The item edit view object</param>
        /// <param name="itemEditModel">The item edit model </param>
        /// <param name="mainScreenModel">The main screen view model</param>
        public OperatorEditViewModel(string itemName, OperatorEditView itemEditView, OperatorEditModel itemEditModel, EditSelectMenuItemViewModel mainScreenModel)
        {
            // Event will occurred while focus is lost
            this._onTextBoxLostFocusCommand = new RelayCommand(this.OnPasswordBoxLostFocusEvent);
            this._onNewPasswordLostFocusCommand = new RelayCommand(this.OnNewPasswordBoxLostFocusEvent);
            this._onLoginLostFocusCommand = new RelayCommand(this.OnLoginFocusEvent);
            // OperatorName and UserName both start from itemName. InitializeView copies
            // currentOperator from OperatorName, so this assignment must come before that call.
            this._operatorName = itemName;
            this.UserName = itemName;
            this._operatorEditModel = itemEditModel;
            this._itemEditView = itemEditView;
            // Must be assigned before SetKanaKanjiVisibility, which reads SelectedLanguage from
            // it.
            this._mainScreenModel = mainScreenModel;
            this.SetKanaKanjiVisibility();

            // InitializeView sets only data properties and does not read EditSelectMenuDisplayObj,
            // which is still null at this point and is assigned on the next line.
            this.InitializeView();
            this._editSelectMenuDisplaySetting = mainScreenModel.ItemViewData.EditMenuDisplaySetting;
        }
        #endregion

        #region Methods

        private void SetKanaKanjiVisibility()
        {
            // Exact, case-sensitive match on "JPN". Any other value, including null, collapses the
            // kana and kanji fields.
            if (this._mainScreenModel.SelectedLanguage == "JPN")
            {
                this.FieldVisibility = Visibility.Visible;
            }
            else
            {
                this.FieldVisibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// To focus events
        /// </summary>
        /// <param name="sender">The sender object</param>
        private void OnPasswordBoxLostFocusEvent(object sender)
        {
        }
        private void OnNewPasswordBoxLostFocusEvent(object sender)
        {
        }


        private void OnLoginFocusEvent(object sender)
        {

        }


        /// <summary>
        /// Initialize Window
        /// </summary>
        private void InitializeView()
        {
            // Captured before the lookups, so the duplicate-name check treats the opening name as
            // this operator's own name.
            this.currentOperator = this.OperatorName;
            try
            {
                // All platform calls in this method share one try block. A failure in any of them
                // is logged at debug level, and the dialog opens with whatever was loaded up to
                // that point.
                IRoleMainte[] roleMaintes = Platform.UserManageAccessor.GetRoleList();

                foreach (IRoleMainte roleMainte in roleMaintes)
                {
                    // Offers only roles whose single name, compared in lower case, is
                    // administrator, technologist or superuser, so "Administrator" and
                    // "ADMINISTRATOR" both match. Names keep their original casing and the order
                    // in which the platform returns them.
                    if (roleMainte.RoleName_Single.ToLower() == "administrator" || roleMainte.RoleName_Single.ToLower() == "technologist" || roleMainte.RoleName_Single.ToLower() == "superuser")
                    {
                        this._roleList.Add(roleMainte.RoleName_Single);
                    }
                }

                // A non-empty name looks up an existing operator; an empty name prepares a new
                // one.
                if (this.OperatorName != string.Empty)
                {

                    IOperatorMainte[] operatorMaintes = Platform.UserManageAccessor.GetOperatorList();
                    // Exact, case-sensitive match on the single-form name. When several operators
                    // share the name, the first one returned is used.
                    var operators = operatorMaintes.Where(n => n.OperatorName_Single == this.OperatorName);
                    if (operators != null && operators.Count() != 0)
                    {
                        Dradevio.Platform.Frameworks.Datas.IOperatorMainte _operator = operators.ElementAt(0);
                        this.OperatorId = _operator.OperatorID;
                        this.KanaContent = _operator.OperatorName_Phono;
                        this.KanjiContent = _operator.OperatorName_Ideo;
                        // Edit mode hides the password boxes, shows the change-password button and
                        // clears PasswordStatus and LoginStatus. The else branch below sets each
                        // of these the other way.
                        this.PasswordVisibility = Visibility.Collapsed;
                        this.ChangePasswordVisibility = Visibility.Visible;
                        this.PasswordStatus = false;
                        // Reached only when the name matched. A non-empty name with no match
                        // leaves isEditMode false and leaves the visibility and status properties
                        // at their initial values.
                        this.isEditMode = true;
                        this.LoginStatus = false;
                        IUserMainte[] listOfUsers = Platform.UserManageAccessor.GetUserList();
                        // The operator's user entry is matched by OperatorID. Without one,
                        // LoginName and SelectedRole stay empty.
                        var users = listOfUsers.Where(n => n.OperatorID == this.OperatorId);
                        if (users != null && users.Count() != 0)
                        {
                            IUserMainte user = users.ElementAt(0);
                            this.LoginName = user.LoginID;
                            // Six-character placeholder that sets Status true through the
                            // NewPassword setter. Edit-mode validation never checks the password
                            // fields, so this value is not compared with anything there.
                            this.NewPassword = "xxxxxx";
                            // Looks the role up in the full roleMaintes array rather than the
                            // filtered _roleList.
                            var roles = roleMaintes.Where(n => n.RoleID == user.RoleID);
                            if (roles != null && roles.Count() != 0)
                            {
                                this.SelectedRole = roles.ElementAt(0).RoleName_Single;
                            }
                            else
                            {
                                // When the user's RoleID matches no platform role, the role with
                                // RoleID 4 is selected if the platform returns one; otherwise
                                // SelectedRole stays empty.
                                roles = roleMaintes.Where(n => n.RoleID == 4);
                                if (roles != null && roles.Count() != 0)
                                {
                                    this.SelectedRole = roles.ElementAt(0).RoleName_Single;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A new operator defaults to the role with RoleID 3, if the platform returns
                    // one.
                    IEnumerable<IRoleMainte> roleEnumerables = roleMaintes.Where(n => n.RoleID == 3);
                    if (roleEnumerables != null && roleEnumerables.Count() != 0)
                    {
                        this.SelectedRole = roleEnumerables.ElementAt(0).RoleName_Single;
                    }

                    this.PasswordVisibility = Visibility.Visible;
                    this.ChangePasswordVisibility = Visibility.Collapsed;
                    this.PasswordStatus = true;
                    this.isEditMode = false;
                    this.LoginStatus = true;
                }

                // This is empty for a new operator, so the duplicate-login check flags any login
                // that already exists.
                this.currentUser = this.LoginName;

            }
            catch (Exception ex)
            {
                Platform.Log.Debug(ex.Message);
            }
        }


        /// <summary>
        /// To perform the Ok button click
        /// </summary>
        private void OnOKClick()
        {
            // When validation fails nothing else happens, and the message box shown during
            // validation is the only feedback.
            if (this.ValidateOperatorDetails())
            {

                if (this.isEditMode)
                {
                    // In edit mode the confirmation model receives the name as it was when the
                    // dialog opened. The list refresh below runs directly after the model is
                    // constructed.
                    new PasswordConfirmationModel(this._mainScreenModel, this, this.currentOperator);
                }
                else if (!this._operatorEditModel.CreateNewLogin())
                {
                    // The dialog stays open when the login was not created.
                    return;
                }


                // Refreshes the list with the trimmed current name, so "  Smith " is passed as
                // "Smith". The view closes only when the model reports success.
                if (this._operatorEditModel.UpdateItemListScreen(this.OperatorName.Trim()))
                {
                    this._itemEditView.Close();
                }
            }
        }

        private void OnChangePasswordButtonClick()
        {
            if (this.ValidateOperatorDetails())
            {
                // Receives this view model along with the main screen model. As with OK, the list
                // refresh follows straight after construction.
                new PasswordChangeModel(this._mainScreenModel, this);

                // Passes UserName, the name given at construction, so a rename typed into the
                // dialog is not what the list refresh receives.
                if (this._operatorEditModel.UpdateItemListScreen(this.UserName.Trim()))
                {
                    this._itemEditView.Close();
                }
            }
        }

        private bool ValidateOperatorDetails()
        {
            bool retVal = false;

            // The user and operator lists are fetched again on each validation, so records added
            // elsewhere since the dialog opened still count as duplicates. The Where queries are
            // deferred and are evaluated again on each Count call.
            IUserMainte[] userMaintes = Platform.UserManageAccessor.GetUserList();
            IEnumerable<IUserMainte> userExists = userMaintes.Where(n => n.LoginID == this.LoginName);
            IOperatorMainte[] operatorMaintes = Platform.UserManageAccessor.GetOperatorList();
            IEnumerable<IOperatorMainte> operatorExists = operatorMaintes.Where(operat => operat.OperatorName_Single == this.OperatorName);




            // Checks run in a fixed order and stop at the first failure, which is the only message
            // shown. Edit mode checks the name, duplicate name, login characters, login length and
            // duplicate login; new mode adds checks on new password characters, length, confirm
            // characters and equality.
            if (this.isEditMode)
            {
                if (this.OperatorName == string.Empty)
                {
                    // Only an exactly empty name is rejected here; a name made of spaces passes
                    // this check.
                    MessageBox.Show(this.SpecifyOperatorNameLocalize.Value, this.ErrorMessageLocalize.Value, MessageBoxButton.OK);
                    retVal = false;
                }
                else if ((operatorExists != null && operatorExists.Count() != 0) && this.currentOperator != this.OperatorName)
                {
                    MessageBox.Show(this.DuplicateDisplayNameLocalize.Value, this.ErrorMessageLocalize.Value, MessageBoxButton.OK);
                    retVal = false;
                }
                else if (!this.IsStringDblByte(this.LoginName))
                {
                    // IsStringDblByte returns true only when each character encodes to one
                    // Shift_JIS byte. A login like "user01" passes, and one containing a character
                    // that encodes to two bytes is rejected.
                    MessageBox.Show(this.DoubleByteValidationLocalize.Value, this.ErrorMessageLocalize.Value, MessageBoxButton.OK);
                    retVal = false;
                }
                else if (this.LoginName.Length < 6)
                {
                    // Enforces a six-character minimum: "abcde" fails and "abcde1" passes.
                    MessageBox.Show(this.ValidLoginLocalize.Value, this.ErrorMessageLocalize.Value, MessageBoxButton.OK);
                    retVal = false;
                }
                else if ((userExists != null && userExists.Count() != 0) && this.currentUser != this.LoginName)
                {
                    // A match counts as a duplicate only when the login differs from currentUser.
                    // Keeping an operator's existing login "tech01" passes, while changing it to
                    // another login that already exists fails.
                    MessageBox.Show(this.DuplicateLoginLocalize.Value, this.ErrorMessageLocalize.Value, MessageBoxButton.OK);
                    retVal = false;
                }
                else
                {
                    retVal = true;
                }
            }
            else
            {
                if (this.OperatorName == string.Empty)
                {
                    // This branch is for a new operator. It runs the same first five checks as
                    // edit mode and then the password rules.
                    MessageBox.Show(this.SpecifyOperatorNameLocalize.Value, this.ErrorMessageLocalize.Value, MessageBoxButton.OK);
                    retVal = false;
                }
                else if ((operatorExists != null && operatorExists.Count() != 0) && this.currentOperator != this.OperatorName)
                {
                    MessageBox.Show(this.DuplicateDisplayNameLocalize.Value, this.ErrorMessageLocalize.Value, MessageBoxButton.OK);
                    retVal = false;
                }
                else if (!this.IsStringDblByte(this.LoginName))
                {
                    MessageBox.Show(this.DoubleByteValidationLocalize.Value, this.ErrorMessageLocalize.Value, MessageBoxButton.OK);
                    retVal = false;
                }
                else if (this.LoginName.Length < 6)
                {
                    MessageBox.Show(this.ValidLoginLocalize.Value, this.ErrorMessageLocalize.Value, MessageBoxButton.OK);
                    retVal = false;
                }
                else if ((userExists != null && userExists.Count() != 0) && this.currentUser != this.LoginName)
                {
                    MessageBox.Show(this.DuplicateLoginLocalize.Value, this.ErrorMessageLocalize.Value, MessageBoxButton.OK);
                    retVal = false;
                }
                else if (!this.IsStringDblByte(this.NewPassword))
                {
                    // An empty new password passes this character check, because IsStringDblByte
                    // accepts an empty string, and is then stopped by the length check below.
                    MessageBox.Show(this.DoubleBytePasswordLocalize.Value, this.ErrorMessageLocalize.Value, MessageBoxButton.OK);
                    retVal = false;
                }
                else if (this.NewPassword.Length < 6 && !this.isEditMode)
                {
                    // Uses the same six-character threshold that the NewPassword setter uses to
                    // set Status.
                    MessageBox.Show(this.ValidPasswordLocalize.Value, this.ErrorMessageLocalize.Value, MessageBoxButton.OK);
                    retVal = false;
                }
                else if (!this.IsStringDblByte(this.ConfirmPassword))
                {
                    MessageBox.Show(this.DoubleByteConfirmPasswordLocalize.Value, this.ErrorMessageLocalize.Value, MessageBoxButton.OK);
                    retVal = false;
                }
                else if (this.NewPassword != this.ConfirmPassword && !this.isEditMode)
                {
                    // Exact, case-sensitive comparison, so "Pass01" and "pass01" count as a
                    // mismatch.
                    MessageBox.Show(this.MismatchedPasswordLocalize.Value, this.ErrorMessageLocalize.Value, MessageBoxButton.OK);
                    retVal = false;
                }
                else
                {
                    retVal = true;
                }
            }
            return retVal;
        }
        /// <summary>
        /// To perform the cancel button click
        /// </summary>
        private void OnCancelClick()
        {
            // Closes the view without validating or saving anything.
            this._itemEditView.Close();
        }

        /// <summary>
        /// Refreshes the textbox to lost focus
        /// </summary>
        internal void RefreshTextBoxFocus()
        {
            // Setting false and then true raises two change notifications, so a bound focus
            // trigger sees a change even if the value was already true. The if holds every time,
            // because of the assignment just before it.
            this.IsTextBoxFocus = false;
            if (!this.IsTextBoxFocus)
            {
                this.IsTextBoxFocus = true;
            }
        }

        #endregion

        #region IDataErrorInfo Members

        /// <summary>
        /// Gets the error message for the property with the given name.
        /// </summary>
        public string Error
        {
            get
            {
                // Returns the last message stored in _strError by IsStringDblByte or the key
                // handlers; it is empty when the most recent check passed.
                return this._strError;
            }
        }

        /// <summary>
        /// Gets the validation error value
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                // Ignores propertyName, so every bound property reports the same shared error.
                return this._strError;
            }
        }

        /// <summary>
        /// To get the validation error
        /// </summary>
        /// <param name="curVal">The current value</param>
        /// <param name="selLength">The selected length</param>
        /// <param name="param">The argument value</param>
        /// <returns>return error message</returns>
        public string GetValidationError(string curVal, int selLength, object param)
        {
            Platform.Logger.Log(LogLevel.Trace, 0, string.Empty, "ItemEditViewModel:GetValidationError:Start");
            string strError = string.Empty;
            Int32 byteCount = 0;            
            // Null or empty input returns an empty string without running any check.
            if (curVal != null)
            {
                if (curVal.Length != 0)
                {
                    //// begins here to check the null or empty value
                    strError = this.ValidateSpecialCharacter(curVal, param);                    
                    // The byte limit is checked after the special-character check and overwrites
                    // its result. For example, 75 characters that each take three UTF-8 bytes make
                    // 225 bytes, which is over 222, so the method returns "Max limit error" and
                    // shows MaxLimitError in a message box.
                    byteCount = Encoding.UTF8.GetByteCount(curVal);
                    if (byteCount > 222)
                    {
                        strError = "Max limit error";
                        System.Windows.MessageBox.Show(this.MaxLimitError.Value);
                    }
                }               
            }

            Platform.Logger.Log(LogLevel.Trace, 0, string.Empty, string.Format("ItemEditViewModel:GetValidationError:End return {0}", strError));
            return strError;
        }

        /// <summary>
        /// To validate the special character 
        /// </summary>
        /// <param name="val">The value</param>
        /// <param name="param">The parameter</param>
        /// <returns>Returns the result of the validation</returns>
        public string ValidateSpecialCharacter(string val, object param)
        {
            Platform.Logger.Log(LogLevel.Trace, 0, string.Empty, "ItemEditViewModel:ValidateSpecialCharacter:Start");
            string strError = string.Empty;           
            // The scan runs only when param's string form is "1"; any other parameter gives an
            // empty result. param must be non-null.
            if (param.ToString() == "1")
            {
                for (int i = 0; i < val.Length; i++)
                {
                    int j = Convert.ToInt32(val[i]);  
                    // Returns at the first character whose code is 92, which skips the end trace
                    // log. The else branch only keeps the result empty while the scan continues.
                    if (j == 92)  
                    {
                        strError = "INVALID CHARACTER";                        
                        return strError;
                    }
                    else
                    {
                        strError = string.Empty;
                    }
                  }
            }

            Platform.Logger.Log(LogLevel.Trace, 0, string.Empty, string.Format("ItemEditViewModel:ValidateSpecialCharacter:End return {0}", strError));
            return strError;
        }

        /// <summary>
        /// To check Character is alphabet
        /// </summary>
        /// <param name="c">The character</param>
        /// <returns>Returns whether the string is alpha or not</returns>
        private bool IsAlphabet(char c)
        {
            // Inclusive range test on the UTF-16 code unit: 0x41 passes and 0x7b does not.
            return c >= 0x41 && c <= 0x7a;
        }

        /// <summary>
        /// To check Character is alphanumeric
        /// </summary>
        /// <param name="c">The character</param>
        /// <returns>Returns whether the string is alpha numeric or not</returns>
        private bool IsAlphanumeric(char c)
        {
            // Inclusive range test from 0x20 through 0x7E.
            return c >= 0x20 && c <= 0x7E;
        }

        /// <summary>
        /// To check Character is numeric
        /// </summary>
        /// <param name="c">The character</param>
        /// <returns>Returns whether the string is numeric or not</returns>
        private bool IsStringNumeric(char c)
        {
            // Inclusive range from 0x30 to 0x39, the code units of the digits '0' to '9'.
            return c >= 0x30 && c <= 0x39;
        }

        /// <summary>
        /// To check Character is kana
        /// </summary>
        /// <param name="c">The character</param>
        /// <returns>Returns whether the string is kana or not</returns>
        private bool IsStringKana(char c)
        {
            // && binds tighter than ||, so the test is true inside either inclusive range, 0xFF00
            // to 0xFFEE or 0x30A0 to 0x30FF.
            return c >= 0xFF00 && c <= 0xFFEE || c >= 0x30A0 && c <= 0x30FF;
        }

        /// <summary>
        /// To check Character is space
        /// </summary>
        /// <param name="c">The character</param>
        /// <returns>Returns whether the string is space or not</returns>
        private bool IsStringSpace(char c)
        {
            return c == 0x20;
        }

        /// <summary>
        /// To check Character is period
        /// </summary>
        /// <param name="c">The character</param>
        /// <returns>Returns whether the string is period or not</returns>
        private bool IsStringPeriod(char c)
        {
            return c == 0x2E;
        }

        /// <summary>
        /// To check Character is minus or plus
        /// </summary>
        /// <param name="c">The character</param>
        /// <returns>Returns whether the string is minus or plus or not</returns>
        private bool IsStringMinusPlus(char c)
        {
            return c == 0x2D || c == 0x2B;
        }

        /// <summary>
        /// To check string has single or double byte character
        /// </summary>
        /// <param name="str">The string passed</param>
        /// <returns>Returns whether the string has single or double byte or not</returns>
        private bool IsStringDblByte(string str)
        {
            Platform.Logger.Log(LogLevel.Trace, 0, string.Empty, "ItemEditViewModel:ValidateSpecialCharacter:Start {0}");
            bool status = false;
            string value = string.Empty;
            // Looks up the Shift_JIS encoding by name on each call.
            Encoding encoding = Encoding.GetEncoding("Shift_JIS");
            if (str != null)
            {
                value = str.ToString();
                // When every character encodes to one Shift_JIS byte, the byte count equals the
                // character count, and any two-byte character makes the array longer. For example,
                // "abc" gives 3 bytes for 3 characters and passes.
                byte[] sjisBytes = encoding.GetBytes(value);

                //// if the string has both length will match if not mismatch
                if (value.Length > 0 && value.Length != sjisBytes.Length)
                {
                    // Writes the failure text to _strError, the same field that Error and the
                    // indexer return, replacing whatever the key handlers stored there.
                    this._strError = "This character is not allowed";
                }
                else
                {
                    // Empty strings reach this branch and pass. A null string skips both branches,
                    // returns false and leaves _strError unchanged.
                    status = true;
                    this._strError = string.Empty;
                }
            }
           
            Platform.Logger.Log(LogLevel.Trace, 0, string.Empty, "ItemEditViewModel:ValidateSpecialCharacter:End return {0}");
            return status;
        }

#endregion

        #region Key Press Event
        /// <summary>
        /// To Perform the KeyDown
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="inputType">The input classification object</param>
        /// <param name="handled">The result object</param>
        /// <param name="cmdParm">The command parameter</param>
        /// <param name="selLength">The selected length</param>
        internal void OnKeyDown(object sender, InputClassification inputType, ref bool handled, object cmdParm, int selLength)
        {
            Platform.Logger.Log(LogLevel.Trace, 0, string.Empty, "ItemEditViewModel:OnKeyDown:Start");
            // The sender's string form is validated as the text. An empty string skips validation,
            // so _strError keeps the value from the last check, and that value still decides
            // handled below.
            if (sender.ToString() != string.Empty)
            {
                this._strError = this.GetValidationError(sender.ToString(), selLength, cmdParm);
            }

            if (this._strError != string.Empty)
            {
                // Any non-empty error marks the key event as handled through the ref parameter,
                // which passes the result back to the KeyPressCommand.
                handled = true;
            }

            Platform.Logger.Log(LogLevel.Trace, 0, string.Empty, "ItemEditViewModel:OnKeyDown:End");
        }

        internal void OnLoginKeyDown(object sender, InputClassification inputType, ref bool handled, object cmdParm, int selLength)
        {
            Platform.Logger.Log(LogLevel.Trace, 0, string.Empty, "ItemEditViewModel:OnKeyDown:Start");
            if (sender.ToString() != string.Empty)
            {
                // Same flow as OnKeyDown, but uses the letters-or-digits rule of
                // GetLoginValidationError.
                this._strError = this.GetLoginValidationError(sender.ToString(), selLength, cmdParm);
            }

            if (this._strError != string.Empty)
            {
                handled = true;
            }

            Platform.Logger.Log(LogLevel.Trace, 0, string.Empty, "ItemEditViewModel:OnKeyDown:End");
        }

        /// <summary>
        /// To get the validation error
        /// </summary>
        /// <param name="curVal">The current value</param>
        /// <param name="selLength">The selected length</param>
        /// <param name="param">The argument value</param>
        /// <returns>return error message</returns>
        public string GetLoginValidationError(string curVal, int selLength, object param)
        {
            Platform.Logger.Log(LogLevel.Trace, 0, string.Empty, "ItemEditViewModel:GetValidationError:Start");
            string strError = string.Empty;
            Int32 byteCount = 0;
            if (curVal != null)
            {
                if (curVal.Length != 0)
                {
                    //// begins here to check the null or empty value
                    strError = this.ValidateAlphaNumeric(curVal, param);
                    // As in GetValidationError, the 222-byte limit overwrites the character result
                    // and shows MaxLimitError.
                    byteCount = Encoding.UTF8.GetByteCount(curVal);
                    if (byteCount > 222)
                    {
                        strError = "Max limit error";
                        System.Windows.MessageBox.Show(this.MaxLimitError.Value);
                    }
                }
            }

            Platform.Logger.Log(LogLevel.Trace, 0, string.Empty, string.Format("ItemEditViewModel:GetValidationError:End return {0}", strError));
            return strError;
        }

        /// <summary>
        /// To validate the alphanumeric characters
        /// </summary>
        /// <param name="val">The value</param>
        /// <param name="param">The parameter</param>
        /// <returns>Returns the result of the validation</returns>
        public string ValidateAlphaNumeric(string val, object param)
        {
            Platform.Logger.Log(LogLevel.Trace, 0, string.Empty, "ItemEditViewModel:ValidateSpecialCharacter:Start");
            string strError = string.Empty;
            // An invalid result returns early and skips the end trace log.
            bool resValue = IsValidAlphaNumeric(val);
            if (resValue == true)
            {
                strError = string.Empty;
            }
            else
            {
                strError = "INVALID CHARACTER";
                return strError;
            }
        

            Platform.Logger.Log(LogLevel.Trace, 0, string.Empty, string.Format("ItemEditViewModel:ValidateSpecialCharacter:End return {0}", strError));
            return strError;
        }

        public static bool IsValidAlphaNumeric(string inputStr)
        {
            // Null or empty input is invalid here. GetLoginValidationError never passes empty
            // text, because it checks the length first.
            if (string.IsNullOrEmpty(inputStr))
                return false;

            for (int i = 0; i < inputStr.Length; i++)
            {
                // Char.IsLetter and Char.IsNumber are Unicode-aware, so letters and digits from
                // any script pass: "abc123" and "あいう" return true, while "ab_1" and "a b" return
                // false.
                if (!Char.IsLetter(inputStr[i]) && !Char.IsNumber(inputStr[i]))
                    return false;
            }

            return true;
        }
        #endregion
    }
}
