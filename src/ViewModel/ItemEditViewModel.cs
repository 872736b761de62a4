/*
 * Backs an add-or-edit dialog for one named entry of a menu list. The constructor takes the entry
 * name, the dialog view, its model and the main screen view model, and copies the display settings
 * from the main screen. For the "Operator" menu it also looks up an operator with that name to
 * fill the ID and the kana and kanji fields. Captions and titles are re-read on each get, picked
 * by the main screen's small level ID. Typed keys reach OnKeyDown through KeyPressCommand, which
 * stores any error in _strError for Error and the indexer. OK checks the name isn't empty, updates
 * the list, updates the user manager for operators, and closes the view.
 */
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Command;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Model;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.View;
using Dradevio.Platform;
using Dradevio.Platform.Frameworks.Creators;
using Dradevio.Platform.Frameworks.Datas;
using Dradevio.Platform.Frameworks.Infos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel
{
    public class ItemEditViewModel : EditSelectMenuViewModelBase
    {
        /// <summary>
        /// Set by InitializeOperator to the name the dialog opened with; nothing shown reads it
        /// back.
        /// </summary>
        private string? currentOperator = string.Empty;
        private Model.EditSelectMenuDisplaySetting? _editSelectMenuDisplaySetting = null;
        private LocalizeInfo? _emptyDisplayNameLocalize;
        private LocalizeInfo? _errorMessageLocalize;
        /// <summary>
        /// True once InitializeOperator matches an existing operator by name; it stays false for a
        /// new or unmatched name.
        /// </summary>
        bool isEditMode = false;
        private int operatorId;
        private string? _textBoxContent;
        private LocalizeInfo? _displayNameLabel;
        private LocalizeInfo? _kanjiName;
        private LocalizeInfo? _kanaName;
        private LocalizeInfo? _editScreenTitle;
        private LocalizeInfo? _editOKCaption;
        private LocalizeInfo? _editCancelCaption;
        private string? _kanjiContent = string.Empty;
        private string? _kanaContent = string.Empty;
        /// <summary>
        /// One error message shared by OnKeyDown, IsStringDblByte, Error and the indexer; whichever
        /// of these wrote last decides what the getters report.
        /// </summary>
        private string? _strError = "";
        /// <summary>
        /// Starts as Hidden, but the constructor always replaces it with Visible or Collapsed
        /// before the dialog binds.
        /// </summary>
        private Visibility _fieldVisibility = Visibility.Hidden;

        private RelayCommand? _itemEditOK;
        private RelayCommand? _itemEditCancel;

        private ItemEditView? _itemEditView = null;
        private ItemEditModel? _itemEditModel = null;
        /// <summary>
        /// Declares a key handler signature together with an event whose initial empty delegate
        /// lets it be raised without a null check.
        /// </summary>
        internal delegate void KeyInput(string key);
        private KeyPressCommand? _keyPressCommand = null;
        internal event KeyInput KeyInputHandler = delegate (string key) { };

        public LocalizeInfo? EmptyDisplayNameLocalize
        {
            get
            {
                // Re-read from the Department view settings on every get, whatever the menu type,
                // so a settings change shows on the next read.
                this._emptyDisplayNameLocalize = EditSelectMenuDisplayObj.DepartmentView.EmptyDisplayName.LocalizeInfo;
                return this._emptyDisplayNameLocalize;
            }
        }
        public LocalizeInfo? ErrorMessageLocalize
        {
            get
            {
                this._errorMessageLocalize = EditSelectMenuDisplayObj.DepartmentView.ErrorMessage.LocalizeInfo;
                return this._errorMessageLocalize;
            }
        }
        public int OperatorId
        {
            get { return operatorId; }
            set { operatorId = value; }
        }
        /// <summary>
        /// IsEditMode
        /// </summary>
        public bool IsEditMode
        {
            get { return isEditMode; }
            set { isEditMode = value; }
        }
        /// <summary>
        /// FieldVisibility
        /// </summary>
        public Visibility FieldVisibility
        {
            get { return _fieldVisibility; }
            set
            {
                _fieldVisibility = value;
                OnPropertyChanged(nameof(FieldVisibility));
            }
        }
        /// <summary>
        /// TextBoxContent
        /// </summary>
        public string? TextBoxContent
        {
            get { return _textBoxContent; }
            set { _textBoxContent = value; OnPropertyChanged(nameof(TextBoxContent)); }
        }
        /// <summary>
        /// KanaContent
        /// </summary>
        public string? KanaContent
        {
            get { return _kanaContent; }
            set { _kanaContent = value; OnPropertyChanged(nameof(KanaContent)); }
        }

        /// <summary>
        /// KanjiContent
        /// </summary>
        public string? KanjiContent
        {
            get
            {
                return _kanjiContent;
            }
            set
            {
                _kanjiContent = value; OnPropertyChanged(nameof(KanjiContent));
            }
        }
        /// <summary>
        /// ItemEditOK
        /// </summary>
        public RelayCommand ItemEditOK
        {
            get
            {
                if (_itemEditOK == null)
                    _itemEditOK = new RelayCommand((param) => this.OnOKClick());
                return _itemEditOK;
            }
        }
        /// <summary>
        /// ItemEditCancel
        /// </summary>
        public RelayCommand ItemEditCancel
        {
            get
            {
                if (_itemEditCancel == null)
                    _itemEditCancel = new RelayCommand((param) => this.OnCancelClick());
                return _itemEditCancel;
            }
        }
        /// <summary>
        /// KeyPressCommand
        /// </summary>
        public ICommand KeyPressCommand
        {
            get
            {
                if (_keyPressCommand == null)
                { _keyPressCommand = new KeyPressCommand(); _keyPressCommand.KeyPress += OnKeyDown; }
                return _keyPressCommand;
            }
        }

        private bool _isTextBoxFocused = false;
        public bool IsTextBoxFocus
        {
            get { return _isTextBoxFocused; }
            set { _isTextBoxFocused = value; OnPropertyChanged(nameof(IsTextBoxFocus)); }
        }

        private EditSelectMenuItemViewModel? _mainScreenModel = null;
        /// <summary>
        /// The constructor fills this from the main screen, and every localized getter below reads
        /// through it.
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
        /// Property Name: EditScreenTitle
        /// </summary>
        public LocalizeInfo? EditScreenTitle
        {
            get
            {
                // Each get re-selects the title by the main screen's small level ID. For an ID
                // that matches no case, the value from the previous get (null at first) is
                // returned unchanged.
                switch (this._mainScreenModel._smallLevelID)
                {
                    case "0x00000100":
                        this._editScreenTitle = EditSelectMenuDisplayObj.OperatorView.OperatorEditScreenTitle.LocalizeInfo;
                        break;
                    case "0x00000200":
                        this._editScreenTitle = EditSelectMenuDisplayObj.DepartmentView.DepartmentEditScreenTitle.LocalizeInfo;
                        break;
                    case "0x00000300":
                        this._editScreenTitle = EditSelectMenuDisplayObj.LocationView.LocationEditScreenTitle.LocalizeInfo;
                        break;
                    case "0x00000400":
                        this._editScreenTitle = EditSelectMenuDisplayObj.ExamRoomView.ExamRoomEditScreenTitle.LocalizeInfo;
                        break;
                }
                return this._editScreenTitle;
            }
        }
        /// <summary>
        /// Property Name: DisplayNameLabel
        /// </summary>
        public LocalizeInfo? DisplayNameLabel
        {
            get
            {
                // Same lookup pattern as EditScreenTitle, here choosing the display name label
                // from the matching view's settings.
                switch (this._mainScreenModel._smallLevelID)
                {
                    case "0x00000100":
                        this._displayNameLabel = EditSelectMenuDisplayObj.OperatorView.OperatorDisplayNameLabel.LocalizeInfo;
                        break;
                    case "0x00000200":
                        this._displayNameLabel = EditSelectMenuDisplayObj.DepartmentView.DepartmentDisplayNameLabel.LocalizeInfo;
                        break;
                    case "0x00000300":
                        this._displayNameLabel = EditSelectMenuDisplayObj.LocationView.LocationDisplayNameLabel.LocalizeInfo;
                        break;
                    case "0x00000400":
                        this._displayNameLabel = EditSelectMenuDisplayObj.ExamRoomView.ExamRoomDisplayNameLabel.LocalizeInfo;
                        break;
                }
                return this._displayNameLabel;
            }
        }
        /// <summary>
        /// Property Name: KanjiName
        /// </summary>
        public LocalizeInfo? KanjiName
        {
            get
            {
                // Always taken from the Operator view, since the kanji and kana fields only appear
                // for the Operator menu.
                this._kanjiName = EditSelectMenuDisplayObj.OperatorView.OperatorKanjiName.LocalizeInfo;
                return this._kanjiName;
            }
        }
        /// <summary>
        /// Property Name: KanaName
        /// </summary>
        public LocalizeInfo? KanaName
        {
            get
            {
                this._kanaName = EditSelectMenuDisplayObj.OperatorView.OperatorKanaName.LocalizeInfo;
                return this._kanaName;
            }
        }
        /// <summary>
        /// Property Name: EditOKCaption
        /// </summary>
        public LocalizeInfo? EditOKCaption
        {
            get
            {
                // The OK caption follows the same small level ID switch; an unmatched ID keeps the
                // last caption.
                switch (this._mainScreenModel._smallLevelID)
                {
                    case "0x00000100":
                        this._editOKCaption = EditSelectMenuDisplayObj.OperatorView.OperatorEditScreenOKButton.LocalizeInfo;
                        break;
                    case "0x00000200":
                        this._editOKCaption = EditSelectMenuDisplayObj.DepartmentView.DepartmentEditScreenOKButton.LocalizeInfo;
                        break;
                    case "0x00000300":
                        this._editOKCaption = EditSelectMenuDisplayObj.LocationView.LocationEditScreenOKButton.LocalizeInfo;
                        break;
                    case "0x00000400":
                        this._editOKCaption = EditSelectMenuDisplayObj.ExamRoomView.ExamRoomEditScreenOKButton.LocalizeInfo;
                        break;
                }
                return this._editOKCaption;
            }
        }
        /// <summary>
        /// Property Name: EditCancelCaption
        /// </summary>
        public LocalizeInfo? EditCancelCaption
        {
            get
            {
                // The Cancel caption follows the same small level ID switch as the other captions.
                switch (this._mainScreenModel._smallLevelID)
                {
                    case "0x00000100":
                        this._editCancelCaption = EditSelectMenuDisplayObj.OperatorView.OperatorEditScreenCancelButton.LocalizeInfo;
                        break;
                    case "0x00000200":
                        this._editCancelCaption = EditSelectMenuDisplayObj.DepartmentView.DepartmentEditScreenCancelButton.LocalizeInfo;
                        break;
                    case "0x00000300":
                        this._editCancelCaption = EditSelectMenuDisplayObj.LocationView.LocationEditScreenCancelButton.LocalizeInfo;
                        break;
                    case "0x00000400":
                        this._editCancelCaption = EditSelectMenuDisplayObj.ExamRoomView.ExamRoomEditScreenCancelButton.LocalizeInfo;
                        break;
                }
                return this._editCancelCaption;
            }
        }
        /// <summary>
        /// ItemEditViewModel - Parameterized Class Constructor
        /// </summary>
        public ItemEditViewModel(string itemName, ItemEditView itemEditView, ItemEditModel itemEditModel, EditSelectMenuItemViewModel mainScreenModel)
        {
            // The backing field is written directly, so no change notification is raised before
            // the view binds.
            _textBoxContent = itemName;
            _itemEditModel = itemEditModel;
            _itemEditView = itemEditView;
            this._mainScreenModel = mainScreenModel;
            // Must be set before any caption getter runs, because each of them dereferences this
            // setting.
            _editSelectMenuDisplaySetting = mainScreenModel.ItemViewData.EditMenuDisplaySetting;

            // Only the "Operator" menu uses the kana and kanji fields and the operator lookup;
            // every other menu type hides the fields.
            if (itemEditModel.MainScreenModel._menuType == "Operator")
            {
                this.SetKanaKanjiVisibility();
                InitializeOperator();
            }
            else
                this.FieldVisibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Method Name: SetKanaKanjiVisibility
        /// </summary>
        private void SetKanaKanjiVisibility()
        {
            // Kana and kanji fields are shown only when the main screen language is "JPN"; for
            // example "ENG" collapses them even for operators.
            if (this._mainScreenModel.SelectedLanguage == "JPN")
                this.FieldVisibility = Visibility.Visible;
            else
                this.FieldVisibility = Visibility.Collapsed;
        }
        /// <summary>
        /// InitializeOperator
        /// </summary>
        private void InitializeOperator()
        {
            currentOperator = this.TextBoxContent;
            try
            {
                // An empty name means a new operator, so no lookup runs and edit mode stays false.
                if (TextBoxContent != string.Empty)
                {
                    IOperatorMainte[] operatorMainteDataArray = Platform.UserManageAccessor.GetOperatorList();
                    // Matching is an exact, case-sensitive comparison on the single-name field, so
                    // "Smith" does not match "smith ".
                    IEnumerable<IOperatorMainte> enumOperatormainte = operatorMainteDataArray.Where(n => n.OperatorName_Single == TextBoxContent);
                    if (enumOperatormainte != null)
                    {
                        //User selected existing Operater for editing
                        if (enumOperatormainte.Count() != 0)
                        {
                            // If several operators share the name, the first one in the list
                            // returned by the user manager is used.
                            IOperatorMainte? operatorMainte = enumOperatormainte.ElementAt(0);
                            operatorId = operatorMainte.OperatorID;
                            // These go through the property setters so the bound kana and kanji
                            // text boxes refresh.
                            KanaContent = operatorMainte.OperatorName_Phono;
                            KanjiContent = operatorMainte.OperatorName_Ideo;
                            isEditMode = true;
                        }
                    }
                }
                else
                {//New Operator To Be Added
                    isEditMode = false;
                }
            }
            catch (Exception e)
            {
                Platform.Log.Debug(e.Message);
            }
        }
        private void OnOKClick()
        {
            if (ValidateDetails())
            {
                // The trimmed name goes to the list update. If that returns false, the user
                // manager isn't touched and the dialog stays open so the user can correct the
                // entry.
                if (_itemEditModel.UpdateItemListScreen(TextBoxContent.Trim()))
                {
                    if (_itemEditModel.MainScreenModel._menuType == "Operator")
                    {
                        // The user manager is only updated after the list update succeeds, and
                        // only for the Operator menu.
                        _itemEditModel.UpdateUserManager();
                    }
                    _itemEditView.Close();
                }
            }
        }
        private void OnCancelClick()
        {
            // Closes without writing anything back to the model or the list.
            _itemEditView.Close();
        }
        /// <summary>
        /// RefreshTextBoxFocus
        /// </summary>
        internal void RefreshTextBoxFocus()
        {
            // Writing false and then true raises two change notifications, so a binding that
            // already holds true still sees a change and can move focus into the text box again.
            IsTextBoxFocus = false;
            if (!IsTextBoxFocus)
            {
                IsTextBoxFocus = true;
            }
        }

        /// <summary>
        /// ValidationDetails
        /// </summary>
        /// <returns>true/false</returns>
        private bool ValidateDetails()
        {
            bool returnValue = false;
            // Only an exactly empty string fails here; the text is shown as the message and
            // ErrorMessageLocalize as the caption.
            if (TextBoxContent == string.Empty)
            {
                MessageBox.Show(EmptyDisplayNameLocalize.Value, ErrorMessageLocalize.Value, MessageBoxButton.OK);
                returnValue = false;
            }
            else
            {
                returnValue = true;
            }
            return returnValue;
        }

        /// <summary>
        /// Both this and the indexer return the last stored error, whatever property is asked for,
        /// so every bound property shows the same message.
        /// </summary>
        public string? Error
        {
            get { return _strError; }
        }
        public string? this[string propertyName]
        {
            get { return _strError; }
        }

        /// <summary>
        /// Returns "" when the text passes. The special-character result comes first and is then
        /// replaced by the byte-limit message when the text is too long.
        /// </summary>
        public string? GetValidationError(string? curVal, int selLength)
        {
            Platform.Logger.Log(LogLevel.Debug, 0,
                   "", "ItemEditViewModel:GetValidationError:Start", null);
            string error = "";
            int byteCount = 0;
            if (!string.IsNullOrEmpty(curVal))
            {
                error = ValidateSpecialCharacter(curVal);
                // Length is measured in UTF-8 bytes, not characters. For example, 75 characters of
                // three bytes each make 225 bytes, which is over 222, while 222 single-byte
                // characters still pass.
                byteCount = Encoding.UTF8.GetByteCount(curVal);

                if (byteCount > 222)
                {
                    error = "Max limit error";
                    // The limit error also shows a message box, so the user sees a popup on every
                    // key press while the text stays over the limit.
                    MessageBox.Show("Max limit error");
                }
            }
            Platform.Logger.Log(LogLevel.Debug, 0,
                               "", "ItemEditViewModel:GetValidationError:End return " + error, null);
            return error;
        }


        //Method to check special characters
        public string? ValidateSpecialCharacter(string val)
        {
            Platform.Logger.Log(LogLevel.Debug, 0,
                   "", "ItemEditViewModel:ValidateSpecialCharacter:Start", null);
            string error = "";
            // Scans left to right and returns at the first character whose code is 92. For "ab"
            // followed by that character, the loop returns at index 2 and the end log line is
            // skipped.
            for (int i = 0; i < val.Length; i++)
            {
                int convert = Convert.ToInt32(val[i]);
                if (convert == 92)
                {
                    error = "INVALID CHARACTER";
                    return error;
                }
                else
                {
                    error = string.Empty;
                }
            }

            Platform.Logger.Log(LogLevel.Debug, 0,
                               "", "ItemEditViewModel:ValidateSpecialCharacter:End return " + error, null);
            return error;
        }

        private bool IsAlphabet(char c)
        {
            return 'A' <= c && c <= 'z';
        }

        private bool IsAlphanumeric(char c)
        {
            // Covers every character from space to tilde, so ASCII punctuation passes as well as
            // letters and digits.
            return ' ' <= c && c <= '~';
        }

        private bool IsStringNumeric(char c)
        {
            return '0' <= c && c <= '9';
        }

        private bool IsStringKana(char c)
        {
            // Accepts a character only if its code falls in one of the two inclusive ranges.
            return (0xFF00 <= c && c <= 0xFFEE) || (0x30A0 <= c && c <= 0x30FF);
        }

        private bool IsStringSpace(char c)
        {
            return c == ' ';
        }

        private bool IsStringPeriod(char c)
        {
            return c == '.';
        }

        private bool IsStringMinusPlus(char c)
        {
            return c == '-' || c == '+';
        }

        private bool IsStringDblByte(string str)
        {
            Platform.Logger.Log(LogLevel.Debug, 0,
                       "", "ItemEditViewModel:ValidateSpecialCharacter:Start {0}", null);
            bool checkRet = false;
            String val = string.Empty;
            // The check encodes the text as Shift_JIS and compares the byte count with the
            // character count; any character that needs two bytes makes the two counts differ.
            Encoding encode = Encoding.GetEncoding("Shift_JIS");
            if (str != null)
            {
                val = str.ToString();

                byte[] sjisBytes = encode.GetBytes(val);
                // For example, "AB" gives 2 characters and 2 bytes and passes, while a string with
                // one double-byte character gives 3 bytes for 2 characters and fails. An empty or
                // null string leaves checkRet false.
                if (val.Length > 0 && val.Length != sjisBytes.Length)
                {
                    // The message is written to the shared error field rather than returned, so
                    // Error and the indexer report it.
                    _strError = "This character is not allowed";
                }
                else
                {
                    checkRet = true;
                    _strError = "";
                }
            }
            Platform.Logger.Log(LogLevel.Debug, 0,
                               "", "ItemEditViewModel:ValidateSpecialCharacter:End return {0}", null);
            return checkRet;
        }


        /// <summary>
        /// Subscribed to the KeyPressCommand when that command is first created. The sender's
        /// ToString() is treated as the current text, and handled is set so the caller can act on a
        /// failed check.
        /// </summary>
        internal void OnKeyDown(object? sender, InputClassification inputType, ref bool handled, object cmdParm, int selLength)
        {
            Platform.Logger.Log(LogLevel.Debug, 0,
                   "", "ItemEditViewModel:OnKeyDown:Start", null);

            if (sender.ToString() != "")
            {
                // The stored error is replaced only when the text isn't empty, so the result of
                // this check decides whether handled is set.
                _strError = GetValidationError(sender.ToString(), selLength);
            }
            if (_strError != "")
            {
                handled = true;
            }
            Platform.Logger.Log(LogLevel.Debug, 0,
                   "", "ItemEditViewModel:OnKeyDown:End", null);
        }
    }
}
