/*
 * Routes item-edit and operator-delete requests to one of two edit models, and builds the
 * localized display settings for the item selection screens. ItemsListModel reads the login mode
 * once, when the instance is created, so a later change of login is not seen by that instance. The
 * edit path uses that mode together with an id string to choose between ItemEditModel and
 * OperatorEditModel. The delete path chooses by mode alone, after a Yes/No confirmation, and
 * reports whether the delete went ahead. ItemViewData deserializes a display setting object from
 * an XML file beside the executing assembly. It then fills in the LocalizeInfo of every
 * caption-bearing element of the operator, department, location and exam room views by looking up
 * each element's Caption in a localize dictionary taken from the extender.
 */
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.View;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel;
using Dradevio.Platform.CommonResources.PluginBases;
using Dradevio.Platform.Frameworks.Creators;
using Dradevio.Platform.Frameworks.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Xml.Serialization;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Model
{
    /// <summary>
    /// Configuration Area List Model
    /// </summary>
    public class ItemsListModel
    {
        #region Private members

        /// <summary>
        /// view model class of item selection view
        /// </summary>
       private EditSelectMenuItemViewViewModel _editSelectMenuItemViewModel = null;

        //#165456 Sorting by Kanji or Kana for the user logged-in
        private LoginMode mode = Platform.UserManageAccessor.GetLoginMode();
        #endregion Private members

        #region Public Methods

        /// <summary>
        /// select item in the right list and open edit screen for the selected item
        /// </summary>
        /// <param name="itemName">selected item display name</param>
        internal void OpenItemEditScreen(ref IList itemList, Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.EditSelectMenuItemViewViewModel mainScreenViewModel, EditSelectMenuItemViewModel mainScreenModel, string itemName, int itemID,string id)
        {
            // Trace entries bracket the method. There is no try/finally, so if one of the model
            // constructors below throws, the End entry is never written and the exception reaches
            // the caller.
            Platform.Logger.Log(LogLevel.Trace, 0, "", "ItemsListModel-OpenItemEditScreen:Start", null);
            // Keeps the caller's view model in the instance field, replacing whatever an earlier
            // call on this instance stored there.
            _editSelectMenuItemViewModel = mainScreenViewModel;
            //Form model for Item Edit Screen
            if (id != "0x00000100")
            {
                // Every id other than the exact string tested above lands here, whatever the login
                // mode. The != comparison is ordinal and case-sensitive, so a null id, or the same
                // text in other casing or with padding, also takes this branch. The new object is
                // not stored; its constructor is the whole effect. Because itemList is passed by
                // ref, that constructor may replace the caller's list reference.
                new ItemEditModel(ref itemList, mainScreenViewModel, mainScreenModel, itemName, itemID);
            }
            else
            {
                //#165456 Sorting by Kanji or Kana for the user logged-in
                if (mode == LoginMode.KanaOrderMode)
                {
                    // With the matching id, KanaOrderMode still gets ItemEditModel, the same model
                    // every other id gets. So in this mode the id makes no difference to which
                    // model opens.
                    new ItemEditModel(ref itemList, mainScreenViewModel, mainScreenModel, itemName, itemID);
                }
                else
                {
                    // This is the only case that reaches OperatorEditModel: the id equals the
                    // tested string and the login mode is anything other than KanaOrderMode. The
                    // same arguments are passed by the same ref, so either model receives an
                    // identical set of inputs.
                    new OperatorEditModel(ref itemList, mainScreenViewModel, mainScreenModel, itemName, itemID);
                }
            }
            // Written only when the chosen constructor returned normally.
            Platform.Logger.Log(LogLevel.Trace, 0, "", "ItemsListModel-OpenItemEditScreen:End", null);
        }

        /// <summary>
        /// Delete the operator
        /// </summary>
        /// <param name="itemName"></param>
        /// <returns></returns>
        internal bool DeleteOperator(string itemName,EditSelectMenuItemViewViewModel mainScreenViewModel)
		{
			// Stays false unless the user confirms the delete.
			bool isConfirmed =false;
            //#165456 Sorting by Kanji or Kana for the user logged-in
            if (mode == LoginMode.KanaOrderMode)
            {
                // In KanaOrderMode the confirmation leads to ItemEditModel. The prompt text and
                // the window caption are read through the view model's localized .Value
                // properties, in that argument order, so mainScreenViewModel must be non-null.
                // MessageBox.Show is modal and blocks this call until the user answers.
                MessageBoxResult result = System.Windows.MessageBox.Show(mainScreenViewModel.DeleteOperatorLocalize.Value, mainScreenViewModel.ConfirmationMessageLocalize.Value, MessageBoxButton.YesNo);
                // Only a Yes answer deletes; any other result leaves the operator in place and the
                // method returns false.
                if (result == MessageBoxResult.Yes)
                {
                    // A parameterless ItemEditModel is created only to run its DeleteOperator. No
                    // item list or view model is handed to it, so it receives nothing but the
                    // display name.
                    ItemEditModel itemEdit = new ItemEditModel();
                    itemEdit.DeleteOperator(itemName);
                    // Set only after DeleteOperator returns. If the delete throws, the exception
                    // leaves this method and no value is returned, so the caller never sees true
                    // for a delete that failed by exception.
                    isConfirmed = true;
                }
                else
                {
                    isConfirmed = false;
                }
            }
            else
            {
                // Every mode other than KanaOrderMode shows the same prompt and caption. Unlike
                // the edit path there is no id check here: in these modes a delete always goes
                // through OperatorEditModel, while an edit reaches OperatorEditModel only for one
                // id.
                MessageBoxResult result = System.Windows.MessageBox.Show(mainScreenViewModel.DeleteOperatorLocalize.Value, mainScreenViewModel.ConfirmationMessageLocalize.Value, MessageBoxButton.YesNo);
                if (result == MessageBoxResult.Yes)
                {
                    // A parameterless OperatorEditModel is created just for this delete, mirroring
                    // the ItemEditModel use in the other branch.
                    OperatorEditModel operatorEdit = new OperatorEditModel();
                    operatorEdit.DeleteOperator(itemName);
                    // As in the other branch, true means the user said Yes and DeleteOperator
                    // returned without throwing.
                    isConfirmed = true;
                }
                else
                {
                    isConfirmed = false;
                }
            }
            // The result tells the caller whether a delete was attempted and completed: true after
            // Yes and a normal return, false after any other answer.
            return isConfirmed;
		}
        #endregion Public Methods
    }

    /// <summary>
    /// This class having display setting details for Item Selection Screen
    /// </summary>
    public class ItemViewData
    {
        /// <summary>
        /// Object of Localize Dictionary
        /// </summary>
        ILocalizeDictionary _localizeDictionary;

        /// <summary>
        /// Variable to store Display Settings
        /// </summary>
        EditSelectMenuDisplaySetting _editMenuDisplaySetting;

        /// <summary>
        /// Variable to store Display Settings
        /// </summary>
        public EditSelectMenuDisplaySetting EditMenuDisplaySetting
        {
            get { return _editMenuDisplaySetting; }
            // The setter swaps in another settings object as is. Only the instance built by the
            // constructor has its LocalizeInfo values filled in; an object assigned here is not
            // localized.
            set { _editMenuDisplaySetting = value; }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this directory is known by the
        /// time the XML file is opened. The file is looked up beside the assembly that holds this
        /// code, not in the process's current working directory.
        /// </summary>
        string _ApplicationRootPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

        /// <summary>
        /// Constructor
        /// </summary>
        public ItemViewData(DomainExtenderBase extenderBase)
        {
            // Trace entry for construction. The matching End entry is reached only if every step
            // below succeeds.
            Platform.Logger.Log(LogLevel.Trace, 0, "", "ItemViewData-Constructor:Start", null);
            // The dictionary must be obtained before any caption can be resolved. If extenderBase
            // is null or is not a PluginBase, the as-cast yields null and this call throws
            // NullReferenceException before the file is read.
            _localizeDictionary = (extenderBase as PluginBase).GetLocalizeDictionary("EditSelectMenuDomainExtender.xml");

            // The root type given here must match the root element of DisplaySetting.xml for
            // Deserialize to succeed.
            XmlSerializer serializer = new XmlSerializer(typeof(EditSelectMenuDisplaySetting));
            // A missing file throws FileNotFoundException here, so construction fails and no
            // caption is localized.
            // Malformed XML or a root element that does not match throws InvalidOperationException
            // from Deserialize.
            using (TextReader reader = new StreamReader(_ApplicationRootPath + "\\DisplaySetting.xml"))
            {
                // The cast matches the type the serializer was built for. From here on, each
                // nested view element read below must be present in the object. If deserialization
                // leaves one of them null, the first line that dereferences it throws and
                // construction stops part way, with the earlier captions localized and the later
                // ones not.
                _editMenuDisplaySetting = (EditSelectMenuDisplaySetting)serializer.Deserialize(reader);
            }
            // Releases the file once it has been read, or has failed to; the file is not kept open
            // for the life of this object.

            //set Operator  View contents.
            _editMenuDisplaySetting.OperatorView.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.Caption);
            // Tab headers one to six are resolved one by one. Each line reads only its own
            // element's Caption and writes only that element's LocalizeInfo, so these lines can be
            // reordered among themselves. They must still come after the deserialize and the
            // dictionary lookup above.
            _editMenuDisplaySetting.OperatorView.OperatorTabHeader1.LocalizeInfo =
                 _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorTabHeader1.Caption);
            _editMenuDisplaySetting.OperatorView.OperatorTabHeader2.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorTabHeader2.Caption);
            _editMenuDisplaySetting.OperatorView.OperatorTabHeader3.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorTabHeader3.Caption);
            _editMenuDisplaySetting.OperatorView.OperatorTabHeader4.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorTabHeader4.Caption);
            _editMenuDisplaySetting.OperatorView.OperatorTabHeader5.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorTabHeader5.Caption);
            _editMenuDisplaySetting.OperatorView.OperatorTabHeader6.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorTabHeader6.Caption);
            // Field labels, screen titles and buttons follow the same pattern: the Caption stored
            // in the XML is the lookup key, and the dictionary's result becomes the element's
            // LocalizeInfo.
            _editMenuDisplaySetting.OperatorView.OperatorDisplayNameLabel.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorDisplayNameLabel.Caption);
            _editMenuDisplaySetting.OperatorView.OperatorEditScreenTitle.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorEditScreenTitle.Caption);
            _editMenuDisplaySetting.OperatorView.OperatorTrashButton.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorTrashButton.Caption);
            // Main-screen and edit-screen OK and Cancel buttons are separate elements with
            // separate captions, so each is localized on its own.
            _editMenuDisplaySetting.OperatorView.OperatorMainScreenOKButton.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorMainScreenOKButton.Caption);
            _editMenuDisplaySetting.OperatorView.OperatorMainScreenCancelButton.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorMainScreenCancelButton.Caption);
            _editMenuDisplaySetting.OperatorView.OperatorEditScreenOKButton.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorEditScreenOKButton.Caption);
            _editMenuDisplaySetting.OperatorView.OperatorEditScreenCancelButton.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorEditScreenCancelButton.Caption);
            _editMenuDisplaySetting.OperatorView.OperatorAccessControl.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorAccessControl.Caption);
            // Login and password field labels for the operator view. Adding a new element to
            // OperatorView needs a matching line here, or its LocalizeInfo stays at whatever
            // deserialization left.
            _editMenuDisplaySetting.OperatorView.OperatorLogin.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorLogin.Caption);
            _editMenuDisplaySetting.OperatorView.OperatorNewPassword.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorNewPassword.Caption);
            _editMenuDisplaySetting.OperatorView.OperatorConfirmPassword.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorConfirmPassword.Caption);
            _editMenuDisplaySetting.OperatorView.OperatorGroupMembership.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorGroupMembership.Caption);
            _editMenuDisplaySetting.OperatorView.OperatorKanjiName.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorKanjiName.Caption);
            _editMenuDisplaySetting.OperatorView.OperatorKanaName.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorKanaName.Caption);
            //#996
            _editMenuDisplaySetting.OperatorView.OperatorPasswordLabel.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorPasswordLabel.Caption);
            // Captions for the password confirmation and change-password dialogs are also stored
            // on OperatorView and resolved in the same way.
            _editMenuDisplaySetting.OperatorView.OperatorPasswordConfirmationTitle.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorPasswordConfirmationTitle.Caption);
            _editMenuDisplaySetting.OperatorView.OperatorChangePasswordTitle.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorChangePasswordTitle.Caption);
            _editMenuDisplaySetting.OperatorView.OperatorNewPasswordCaption.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorNewPasswordCaption.Caption);
            _editMenuDisplaySetting.OperatorView.OperatorOldPasswordCaption.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorOldPasswordCaption.Caption);
            _editMenuDisplaySetting.OperatorView.OperatorConfirmPasswordCaption.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorConfirmPasswordCaption.Caption);
            _editMenuDisplaySetting.OperatorView.OperatorCloseButtonCaption.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorCloseButtonCaption.Caption);
            // Last operator element. Nothing here depends on the operator lines having run, since
            // the views do not share elements.
            _editMenuDisplaySetting.OperatorView.OperatorEditChangePassword.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.OperatorView.OperatorEditChangePassword.Caption);

            //set Department View contents.
            _editMenuDisplaySetting.DepartmentView.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.Caption);
            // The department view repeats the operator layout: six tab headers, a display-name
            // label, a title, a trash button and two pairs of OK and Cancel buttons.
            _editMenuDisplaySetting.DepartmentView.DepartmentTabHeader1.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.DepartmentTabHeader1.Caption);
            _editMenuDisplaySetting.DepartmentView.DepartmentTabHeader2.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.DepartmentTabHeader2.Caption);
            _editMenuDisplaySetting.DepartmentView.DepartmentTabHeader3.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.DepartmentTabHeader3.Caption);
            _editMenuDisplaySetting.DepartmentView.DepartmentTabHeader4.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.DepartmentTabHeader4.Caption);
            _editMenuDisplaySetting.DepartmentView.DepartmentTabHeader5.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.DepartmentTabHeader5.Caption);
            _editMenuDisplaySetting.DepartmentView.DepartmentTabHeader6.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.DepartmentTabHeader6.Caption);
            // Its display-name label and edit-screen title come from DepartmentView's own Caption
            // values, not from the operator view's.
            _editMenuDisplaySetting.DepartmentView.DepartmentDisplayNameLabel.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.DepartmentDisplayNameLabel.Caption);
            _editMenuDisplaySetting.DepartmentView.DepartmentEditScreenTitle.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.DepartmentEditScreenTitle.Caption);
            _editMenuDisplaySetting.DepartmentView.DepartmentTrashButton.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.DepartmentTrashButton.Caption);
            _editMenuDisplaySetting.DepartmentView.DepartmentMainScreenOKButton.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.DepartmentMainScreenOKButton.Caption);
            _editMenuDisplaySetting.DepartmentView.DepartmentMainScreenCancelButton.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.DepartmentMainScreenCancelButton.Caption);
            _editMenuDisplaySetting.DepartmentView.DepartmentEditScreenOKButton.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.DepartmentEditScreenOKButton.Caption);
            _editMenuDisplaySetting.DepartmentView.DepartmentEditScreenCancelButton.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.DepartmentEditScreenCancelButton.Caption);

            //set Location View contents.
            _editMenuDisplaySetting.LocationView.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.LocationView.Caption);
            // The location view has the same set of elements as the department view, each resolved
            // from its own Caption.
            _editMenuDisplaySetting.LocationView.LocationTabHeader1.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.LocationView.LocationTabHeader1.Caption);
            _editMenuDisplaySetting.LocationView.LocationTabHeader2.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.LocationView.LocationTabHeader2.Caption);
            _editMenuDisplaySetting.LocationView.LocationTabHeader3.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.LocationView.LocationTabHeader3.Caption);
            _editMenuDisplaySetting.LocationView.LocationTabHeader4.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.LocationView.LocationTabHeader4.Caption);
            _editMenuDisplaySetting.LocationView.LocationTabHeader5.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.LocationView.LocationTabHeader5.Caption);
            _editMenuDisplaySetting.LocationView.LocationTabHeader6.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.LocationView.LocationTabHeader6.Caption);
            _editMenuDisplaySetting.LocationView.LocationDisplayNameLabel.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.LocationView.LocationDisplayNameLabel.Caption);
            // Location title, trash button and button captions follow, in the same order as the
            // department lines.
            _editMenuDisplaySetting.LocationView.LocationEditScreenTitle.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.LocationView.LocationEditScreenTitle.Caption);
            _editMenuDisplaySetting.LocationView.LocationTrashButton.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.LocationView.LocationTrashButton.Caption);
            _editMenuDisplaySetting.LocationView.LocationMainScreenOKButton.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.LocationView.LocationMainScreenOKButton.Caption);
            _editMenuDisplaySetting.LocationView.LocationMainScreenCancelButton.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.LocationView.LocationMainScreenCancelButton.Caption);
            _editMenuDisplaySetting.LocationView.LocationEditScreenOKButton.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.LocationView.LocationEditScreenOKButton.Caption);
            _editMenuDisplaySetting.LocationView.LocationEditScreenCancelButton.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.LocationView.LocationEditScreenCancelButton.Caption);

            //set Exam Room View contents.
            _editMenuDisplaySetting.ExamRoomView.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.ExamRoomView.Caption);
            // The exam room view completes the four views, with the same element set and the same
            // lookup.
            _editMenuDisplaySetting.ExamRoomView.ExamRoomTabHeader1.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.ExamRoomView.ExamRoomTabHeader1.Caption);
            _editMenuDisplaySetting.ExamRoomView.ExamRoomTabHeader2.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.ExamRoomView.ExamRoomTabHeader2.Caption);
            _editMenuDisplaySetting.ExamRoomView.ExamRoomTabHeader3.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.ExamRoomView.ExamRoomTabHeader3.Caption);
            _editMenuDisplaySetting.ExamRoomView.ExamRoomTabHeader4.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.ExamRoomView.ExamRoomTabHeader4.Caption);
            _editMenuDisplaySetting.ExamRoomView.ExamRoomTabHeader5.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.ExamRoomView.ExamRoomTabHeader5.Caption);
            _editMenuDisplaySetting.ExamRoomView.ExamRoomTabHeader6.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.ExamRoomView.ExamRoomTabHeader6.Caption);
            _editMenuDisplaySetting.ExamRoomView.ExamRoomDisplayNameLabel.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.ExamRoomView.ExamRoomDisplayNameLabel.Caption);
            // Exam room title and buttons follow the same pattern as the location view.
            _editMenuDisplaySetting.ExamRoomView.ExamRoomEditScreenTitle.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.ExamRoomView.ExamRoomEditScreenTitle.Caption);
            _editMenuDisplaySetting.ExamRoomView.ExamRoomTrashButton.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.ExamRoomView.ExamRoomTrashButton.Caption);
            _editMenuDisplaySetting.ExamRoomView.ExamRoomMainScreenOKButton.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.ExamRoomView.ExamRoomMainScreenOKButton.Caption);
            _editMenuDisplaySetting.ExamRoomView.ExamRoomMainScreenCancelButton.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.ExamRoomView.ExamRoomMainScreenCancelButton.Caption);
            _editMenuDisplaySetting.ExamRoomView.ExamRoomEditScreenOKButton.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.ExamRoomView.ExamRoomEditScreenOKButton.Caption);
            _editMenuDisplaySetting.ExamRoomView.ExamRoomEditScreenCancelButton.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.ExamRoomView.ExamRoomEditScreenCancelButton.Caption);

            // From here on, shared messages and prompts are read from DepartmentView, including
            // operator and password messages. Anyone moving or renaming them in the XML must
            // change these lines as well.
            _editMenuDisplaySetting.DepartmentView.SaveSettings.LocalizeInfo =
              _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.SaveSettings.Caption);
            _editMenuDisplaySetting.DepartmentView.CloseSettings.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.CloseSettings.Caption);
            _editMenuDisplaySetting.DepartmentView.CancelSettings.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.CancelSettings.Caption);
            _editMenuDisplaySetting.DepartmentView.DuplicateDisplayName.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.DuplicateDisplayName.Caption);
            // The delete-operator message caption is resolved on DepartmentView even though it
            // concerns operators.
            _editMenuDisplaySetting.DepartmentView.DeleteOperator.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.DeleteOperator.Caption);
            _editMenuDisplaySetting.DepartmentView.EmptyDisplayName.LocalizeInfo = 
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.EmptyDisplayName.Caption);
            // Validation messages such as the limit, password mismatch and login checks are
            // localized here, in the same way as the captions.
            _editMenuDisplaySetting.DepartmentView.MaxLimitError.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.MaxLimitError.Caption);
            _editMenuDisplaySetting.DepartmentView.MismatchedPassword.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.MismatchedPassword.Caption);
            _editMenuDisplaySetting.DepartmentView.ValidPassword.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.ValidPassword.Caption);
            _editMenuDisplaySetting.DepartmentView.ValidLogin.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.ValidLogin.Caption);
            _editMenuDisplaySetting.DepartmentView.SpecifyOperatorName.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.SpecifyOperatorName.Caption);
            // Duplicate-login and same-password messages are further DepartmentView entries that
            // each need an element in the XML.
            _editMenuDisplaySetting.DepartmentView.DuplicateLogin.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.DuplicateLogin.Caption);
            _editMenuDisplaySetting.DepartmentView.SamePassword.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.SamePassword.Caption);
            _editMenuDisplaySetting.DepartmentView.ErrorMessage.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.ErrorMessage.Caption);
            // Headers for the save, close and cancel prompts are separate elements from the prompt
            // texts above, so each pair is localized twice.
            _editMenuDisplaySetting.DepartmentView.SaveSettingsHeader.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.SaveSettingsHeader.Caption);
            _editMenuDisplaySetting.DepartmentView.CloseSettingsHeader.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.CloseSettingsHeader.Caption);
            _editMenuDisplaySetting.DepartmentView.CancelSettingsHeader.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.CancelSettingsHeader.Caption);
            //#11062
            _editMenuDisplaySetting.DepartmentView.ConfirmationMessage.LocalizeInfo =
                _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.ConfirmationMessage.Caption);
           // The double-byte validation messages cover the display name and each password field
           // separately: new, confirm and old.
           _editMenuDisplaySetting.DepartmentView.DoubleByteValidation.LocalizeInfo =
               _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.DoubleByteValidation.Caption);
           _editMenuDisplaySetting.DepartmentView.DoubleBytePasswordValidation.LocalizeInfo =
               _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.DoubleBytePasswordValidation.Caption);
           _editMenuDisplaySetting.DepartmentView.DoubleByteConfirmPasswordValidation.LocalizeInfo =
               _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.DoubleByteConfirmPasswordValidation.Caption);
           _editMenuDisplaySetting.DepartmentView.DoubleByteOldPasswordValidation.LocalizeInfo =
               _localizeDictionary.GetLocalizeValue(_editMenuDisplaySetting.DepartmentView.DoubleByteOldPasswordValidation.Caption);


            // Reached only when the file was read and every lookup above returned without
            // throwing.
            Platform.Logger.Log(LogLevel.Trace, 0, "", "ItemViewData-Constructor:End", null);
        }
    }
}
