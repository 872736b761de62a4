/*
 * Defines the caption tree that an XmlSerializer can read and write for the edit and select menu
 * screens. EditSelectMenuDisplaySetting is the root and holds one element per view. Each view
 * holds a plain Caption string and many CaptionData entries, one per label, button, title or
 * message, and each entry carries its text in its own Caption child. Every LocalizeInfo member is
 * marked XmlIgnore, so it is never written out and stays null after loading until code assigns it.
 * The types hold no logic: setters store whatever they get, including null, and nothing checks
 * that a caption is present.
 */
using Dradevio.Platform.Frameworks.Infos;
using System;
using System.Xml.Serialization;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Model
{
    /// <summary>
    /// One localizable text entry, used as the value of every named caption property below. A
    /// loaded text is read as view.SomeName.Caption; when the SomeName element is absent from the
    /// XML, view.SomeName itself is null and must be checked before .Caption is read.
    /// </summary>
    public class CaptionData
    {
        /// <summary>
        /// A public field, not a property; XmlSerializer treats public fields like properties, so
        /// this becomes the &lt;Caption&gt; child element. An empty &lt;Caption/&gt; element loads
        /// as an empty string, while a missing element leaves the field null.
        /// </summary>
        public string Caption;

        /// <summary>
        /// Backing store for LocalizeInfo; it starts null on every instance, including those the
        /// serializer creates.
        /// </summary>
        private LocalizeInfo _localizeInfo;
        // Localizeinformation acquisition
        [XmlIgnore]
        public LocalizeInfo LocalizeInfo
        {
            // Plain pass-through with no null check; XmlIgnore on the property keeps this value
            // out of both reading and writing.
            get { return _localizeInfo; }
            set { _localizeInfo = value; }
        }
    }

    /// <summary>
    /// Root of the settings tree. A view whose element is missing stays null after loading, and a
    /// null view is left out of the XML when saving, since these elements are not marked nullable.
    /// </summary>
    public class EditSelectMenuDisplaySetting
    {
        /// <summary>
        /// All four view fields start null; nothing here creates default views, so callers get null
        /// until a setter or the serializer assigns one.
        /// </summary>
        private OperatorView _operatorView;
        private DepartmentView _departmentView;
        private LocationView _locationView;
        private ExamRoomView _examRoomView;

        /// <summary>
        /// Type equals the declared type and ElementName equals the property name, so the attribute
        /// changes nothing today but pins the element name: renaming the property would leave the
        /// XML name as OperatorView.
        /// </summary>
        [XmlElement(Type = typeof(OperatorView), ElementName = "OperatorView")]
        public OperatorView OperatorView
        {
            get { return _operatorView; }
            set { _operatorView = value; }
        }

        /// <summary>
        /// Pins the element name to DepartmentView, independent of the property name.
        /// </summary>
        [XmlElement(Type = typeof(DepartmentView), ElementName = "DepartmentView")]
        public DepartmentView DepartmentView
        {
            get { return _departmentView; }
            set { _departmentView = value; }
        }

        /// <summary>
        /// Pins the element name to LocationView, independent of the property name.
        /// </summary>
        [XmlElement(Type = typeof(LocationView), ElementName = "LocationView")]
        public LocationView LocationView
        {
            get { return _locationView; }
            set { _locationView = value; }
        }

        /// <summary>
        /// Pins the element name to ExamRoomView, independent of the property name.
        /// </summary>
        [XmlElement(Type = typeof(ExamRoomView), ElementName = "ExamRoomView")]
        public ExamRoomView ExamRoomView
        {
            get { return _examRoomView; }
            set { _examRoomView = value; }
        }
    }

    /// <summary>
    /// Caption set for the operator screens: a view-level Caption, an ignored LocalizeInfo, and one
    /// CaptionData per tab header, button, title and label. The CaptionData properties carry no
    /// XmlElement attribute, so each is read and written under its own property name, and renaming
    /// one changes which XML element it binds to.
    /// </summary>
    public class OperatorView
    {
        // Display name
        private string _caption;
        // Localizeinformation
        private LocalizeInfo _localizeInfo;
        /// <summary>
        /// Six fixed tab header slots rather than a list; adding a tab means adding a field, a
        /// property and a matching XML element.
        /// </summary>
        private CaptionData _OperatorTabHeader1;
        private CaptionData _OperatorTabHeader2;
        private CaptionData _OperatorTabHeader3;
        private CaptionData _OperatorTabHeader4;
        private CaptionData _OperatorTabHeader5;
        private CaptionData _OperatorTabHeader6;
        private CaptionData _OperatorTrashButton;
        private CaptionData _OperatorMainScreenOKButton;
        private CaptionData _OperatorMainScreenCancelButton;
        private CaptionData _OperatorDisplayNameLabel;
        private CaptionData _OperatorEditScreenTitle;
        private CaptionData _OperatorEditScreenOKButton;
        private CaptionData _OperatorEditScreenCancelButton;
        /// <summary>
        /// Password-related captions start here; each is a separate entry, so the edit screen, the
        /// change-password dialog and its field captions can carry different texts.
        /// </summary>
        private CaptionData _OperatorEditChangePassword;
        private CaptionData _OperatorAccessControl;
        private CaptionData _OperatorLogin;
        private CaptionData _OperatorNewPassword;
        private CaptionData _OperatorConfirmPassword;
        private CaptionData _OperatorGroupMembership;
        private CaptionData _OperatorKanjiName;
        private CaptionData _OperatorKanaName;
        private CaptionData _OperatorPasswordLabel;
        private CaptionData _OperatorPasswordConfirmationTitle;
        private CaptionData _OperatorChangePasswordTitle;
        private CaptionData _OperatorOldPasswordCaption;
        private CaptionData _OperatorNewPasswordCaption;
        private CaptionData _OperatorConfirmPasswordCaption;
        private CaptionData _OperatorCloseButtonCaption;

        // Display name
        [XmlElement(Type = typeof(string), ElementName = "Caption")]
        public string Caption
        {
            // The XmlElement attribute on this property sets the element name to Caption, the same
            // name the default would give.
            get { return _caption; }
            set { _caption = value; }
        }

        // Localizeinformation acquisition
        [XmlIgnore]
        public LocalizeInfo LocalizeInfo
        {
            get { return _localizeInfo; }
            set { _localizeInfo = value; }
        }

        /// <summary>
        /// Each CaptionData property below is a plain pass-through to its field, serialized as a
        /// nested element with its own Caption child, for example
        /// &lt;OperatorTabHeader1&gt;&lt;Caption&gt;text&lt;/Caption&gt;&lt;/OperatorTabHeader1&gt;.
        /// </summary>
        public CaptionData OperatorTabHeader1
        {
            get { return _OperatorTabHeader1; }
            set { _OperatorTabHeader1 = value; }
        }

        public CaptionData OperatorTabHeader2
        {
            get { return _OperatorTabHeader2; }
            set { _OperatorTabHeader2 = value; }
        }

        public CaptionData OperatorTabHeader3
        {
            get { return _OperatorTabHeader3; }
            set { _OperatorTabHeader3 = value; }
        }

        public CaptionData OperatorTabHeader4
        {
            get { return _OperatorTabHeader4; }
            set { _OperatorTabHeader4 = value; }
        }

        public CaptionData OperatorTabHeader5
        {
            get { return _OperatorTabHeader5; }
            set { _OperatorTabHeader5 = value; }
        }

        public CaptionData OperatorTabHeader6
        {
            get { return _OperatorTabHeader6; }
            set { _OperatorTabHeader6 = value; }
        }
        /// <summary>
        /// Button captions follow the same nested pattern; a missing element leaves the property
        /// null rather than an empty caption.
        /// </summary>
        public CaptionData OperatorTrashButton
        {
            get { return _OperatorTrashButton; }
            set { _OperatorTrashButton = value; }
        }
        public CaptionData OperatorMainScreenOKButton
        {
            get { return _OperatorMainScreenOKButton; }
            set { _OperatorMainScreenOKButton = value; }
        }
        public CaptionData OperatorMainScreenCancelButton
        {
            get { return _OperatorMainScreenCancelButton; }
            set { _OperatorMainScreenCancelButton = value; }
        }
        public CaptionData OperatorDisplayNameLabel
        {
            get { return _OperatorDisplayNameLabel; }
            set { _OperatorDisplayNameLabel = value; }
        }
        public CaptionData OperatorEditScreenTitle
        {
            get { return _OperatorEditScreenTitle; }
            set { _OperatorEditScreenTitle = value; }
        }
        public CaptionData OperatorEditScreenOKButton
        {
            get { return _OperatorEditScreenOKButton; }
            set { _OperatorEditScreenOKButton = value; }
        }
        public CaptionData OperatorEditScreenCancelButton
        {
            get { return _OperatorEditScreenCancelButton; }
            set { _OperatorEditScreenCancelButton = value; }
        }
        /// <summary>
        /// Grouped access and password captions; none of them depend on each other, so any subset
        /// may be present in the XML.
        /// </summary>
        public CaptionData OperatorEditChangePassword
        {
            get { return _OperatorEditChangePassword; }
            set { _OperatorEditChangePassword = value; }
        }
        public CaptionData OperatorAccessControl
        {
            get { return _OperatorAccessControl; }
            set { _OperatorAccessControl = value; }
        }
        public CaptionData OperatorLogin
        {
            get { return _OperatorLogin; }
            set { _OperatorLogin = value; }
        }
        public CaptionData OperatorNewPassword
        {
            get { return _OperatorNewPassword; }
            set { _OperatorNewPassword = value; }
        }
        public CaptionData OperatorConfirmPassword
        {
            get { return _OperatorConfirmPassword; }
            set { _OperatorConfirmPassword = value; }
        }
        public CaptionData OperatorGroupMembership
        {
            get { return _OperatorGroupMembership; }
            set { _OperatorGroupMembership = value; }
        }
        /// <summary>
        /// Two separate name captions, each loaded from its own element.
        /// </summary>
        public CaptionData OperatorKanjiName
        {
            get { return _OperatorKanjiName; }
            set { _OperatorKanjiName = value; }
        }
        public CaptionData OperatorKanaName
        {
            get { return _OperatorKanaName; }
            set { _OperatorKanaName = value; }
        }
        public CaptionData OperatorPasswordLabel
        {
            get { return _OperatorPasswordLabel; }
            set { _OperatorPasswordLabel = value; }
        }
        public CaptionData OperatorPasswordConfirmationTitle
        {
            get { return _OperatorPasswordConfirmationTitle; }
            set { _OperatorPasswordConfirmationTitle = value; }
        }
        public CaptionData OperatorChangePasswordTitle
        {
            get { return _OperatorChangePasswordTitle; }
            set { _OperatorChangePasswordTitle = value; }
        }
        public CaptionData OperatorOldPasswordCaption
        {
            get { return _OperatorOldPasswordCaption; }
            set { _OperatorOldPasswordCaption = value; }
        }
        public CaptionData OperatorNewPasswordCaption
        {
            get { return _OperatorNewPasswordCaption; }
            set { _OperatorNewPasswordCaption = value; }
        }
        public CaptionData OperatorConfirmPasswordCaption
        {
            get { return _OperatorConfirmPasswordCaption; }
            set { _OperatorConfirmPasswordCaption = value; }
        }
        /// <summary>
        /// Last operator caption; like the others it stays null if the XML lacks a matching
        /// element.
        /// </summary>
        public CaptionData OperatorCloseButtonCaption
        {
            get { return _OperatorCloseButtonCaption; }
            set { _OperatorCloseButtonCaption = value; }
        }
    }

    /// <summary>
    /// Caption set for the department screens. Besides the department tab headers, buttons and
    /// titles, it also holds the texts for the close, save and cancel prompts and their headers,
    /// and for the duplicate, empty, limit, login and password messages, all as CaptionData entries
    /// read by property name.
    /// </summary>
    public class DepartmentView
    {
        // Display name
        private string _caption;
        // Localizeinformation
        private LocalizeInfo _localizeInfo;

        /// <summary>
        /// Six fixed department tab header slots, parallel to the six operator tab headers.
        /// </summary>
        private CaptionData _DepartmentTabHeader1;
        private CaptionData _DepartmentTabHeader2;
        private CaptionData _DepartmentTabHeader3;
        private CaptionData _DepartmentTabHeader4;
        private CaptionData _DepartmentTabHeader5;
        private CaptionData _DepartmentTabHeader6;
        private CaptionData _DepartmentTrashButton;
        private CaptionData _DepartmentMainScreenOKButton;
        private CaptionData _DepartmentMainScreenCancelButton;
        private CaptionData _DepartmentDisplayNameLabel;
        private CaptionData _DepartmentEditScreenTitle;
        private CaptionData _DepartmentEditScreenOKButton;
        private CaptionData _DepartmentEditScreenCancelButton;
        /// <summary>
        /// Prompt captions for closing, saving and cancelling; their titles are kept separately in
        /// the matching Header entries further down.
        /// </summary>
        private CaptionData _CloseSettings;
        private CaptionData _SaveSettings;
        private CaptionData _CancelSettings;
        /// <summary>
        /// Message captions from here on are stored the same way as labels; nothing in this type
        /// tells a message apart from a label.
        /// </summary>
        private CaptionData _DuplicateDisplayName;
        private CaptionData _DeleteOperator;
        private CaptionData _EmptyDisplayName;
        private CaptionData _MaxLimitError;
        private CaptionData _MismatchedPassword;
        private CaptionData _ValidPassword;
        private CaptionData _ValidLogin;
        private CaptionData _SpecifyOperatorName;
        private CaptionData _DuplicateLogin;
        private CaptionData _SamePassword;
        private CaptionData _ErrorMessage;
        private CaptionData _SaveSettingsHeader;
        private CaptionData _CloseSettingsHeader;
        private CaptionData _CancelSettingsHeader;
        private CaptionData _ConfirmationMessage;
        /// <summary>
        /// Four separate double-byte validation captions, one for general input and one each for
        /// the password, confirm-password and old-password fields.
        /// </summary>
        private CaptionData _DoubleByteValidation;
        private CaptionData _DoubleBytePasswordValidation;
        private CaptionData _DoubleByteConfirmPasswordValidation;
        private CaptionData _DoubleByteOldPasswordValidation;

        // Display name
        public string Caption
        {
            // Unlike OperatorView.Caption this property has no XmlElement attribute, but the
            // default element name is the property name, so both views use the same <Caption>
            // element.
            get { return _caption; }
            set { _caption = value; }
        }

        // Localizeinformation acquisition
        [XmlIgnore]
        public LocalizeInfo LocalizeInfo
        {
            // Pass-through like the other LocalizeInfo members; it is ignored by the serializer
            // and stays null after loading.
            get { return _localizeInfo; }
            set { _localizeInfo = value; }
        }

        /// <summary>
        /// Each department caption property below maps to an element of the same name with a nested
        /// Caption, for example
        /// &lt;DepartmentTabHeader1&gt;&lt;Caption&gt;text&lt;/Caption&gt;&lt;/DepartmentTabHeader1&gt;.
        /// </summary>
        public CaptionData DepartmentTabHeader1
        {
            get { return _DepartmentTabHeader1; }
            set { _DepartmentTabHeader1 = value; }
        }

        public CaptionData DepartmentTabHeader2
        {
            get { return _DepartmentTabHeader2; }
            set { _DepartmentTabHeader2 = value; }
        }

        public CaptionData DepartmentTabHeader3
        {
            get { return _DepartmentTabHeader3; }
            set { _DepartmentTabHeader3 = value; }
        }

        public CaptionData DepartmentTabHeader4
        {
            get { return _DepartmentTabHeader4; }
            set { _DepartmentTabHeader4 = value; }
        }

        public CaptionData DepartmentTabHeader5
        {
            get { return _DepartmentTabHeader5; }
            set { _DepartmentTabHeader5 = value; }
        }

        public CaptionData DepartmentTabHeader6
        {
            get { return _DepartmentTabHeader6; }
            set { _DepartmentTabHeader6 = value; }
        }
        public CaptionData DepartmentTrashButton
        {
            get { return _DepartmentTrashButton; }
            set { _DepartmentTrashButton = value; }
        }
        public CaptionData DepartmentMainScreenOKButton
        {
            get { return _DepartmentMainScreenOKButton; }
            set { _DepartmentMainScreenOKButton = value; }
        }
        public CaptionData DepartmentMainScreenCancelButton
        {
            get { return _DepartmentMainScreenCancelButton; }
            set { _DepartmentMainScreenCancelButton = value; }
        }
        public CaptionData DepartmentDisplayNameLabel
        {
            get { return _DepartmentDisplayNameLabel; }
            set { _DepartmentDisplayNameLabel = value; }
        }
        public CaptionData DepartmentEditScreenTitle
        {
            get { return _DepartmentEditScreenTitle; }
            set { _DepartmentEditScreenTitle = value; }
        }
        public CaptionData DepartmentEditScreenOKButton
        {
            get { return _DepartmentEditScreenOKButton; }
            set { _DepartmentEditScreenOKButton = value; }
        }
        public CaptionData DepartmentEditScreenCancelButton
        {
            get { return _DepartmentEditScreenCancelButton; }
            set { _DepartmentEditScreenCancelButton = value; }
        }
        /// <summary>
        /// These three settings prompts have matching header entries further down; setting one does
        /// not set the other.
        /// </summary>
        public CaptionData CloseSettings
        {
            get { return _CloseSettings; }
            set { _CloseSettings = value; }
        }
        public CaptionData SaveSettings
        {
            get { return _SaveSettings; }
            set { _SaveSettings = value; }
        }
        public CaptionData CancelSettings
        {
            get { return _CancelSettings; }
            set { _CancelSettings = value; }
        }

        /// <summary>
        /// Validation message captions; each is loaded only if its element is present, otherwise it
        /// stays null.
        /// </summary>
        public CaptionData DuplicateDisplayName
        {
            get { return _DuplicateDisplayName; }
            set { _DuplicateDisplayName = value; }
        }

        public CaptionData DeleteOperator
        {
            get { return _DeleteOperator; }
            set { _DeleteOperator = value; }
        }

        public CaptionData EmptyDisplayName
        {
            get { return _EmptyDisplayName; }
            set { _EmptyDisplayName = value; }
        }

        public CaptionData MaxLimitError
        {
            get { return _MaxLimitError; }
            set { _MaxLimitError = value; }
        }

        public CaptionData MismatchedPassword
        {
            get { return _MismatchedPassword; }
            set { _MismatchedPassword = value; }
        }

        /// <summary>
        /// Password and login message captions are separate entries, so each check can show its own
        /// text.
        /// </summary>
        public CaptionData ValidPassword
        {
            get { return _ValidPassword; }
            set { _ValidPassword = value; }
        }

        public CaptionData ValidLogin
        {
            get { return _ValidLogin; }
            set { _ValidLogin = value; }
        }

        public CaptionData SpecifyOperatorName
        {
            get { return _SpecifyOperatorName; }
            set { _SpecifyOperatorName = value; }
        }

        public CaptionData DuplicateLogin
        {
            get { return _DuplicateLogin; }
            set { _DuplicateLogin = value; }
        }

        public CaptionData SamePassword
        {
            get { return _SamePassword; }
            set { _SamePassword = value; }
        }

        public CaptionData ErrorMessage
        {
            get { return _ErrorMessage; }
            set { _ErrorMessage = value; }
        }

        /// <summary>
        /// Header captions paired with SaveSettings, CloseSettings and CancelSettings above.
        /// </summary>
        public CaptionData SaveSettingsHeader
        {
            get { return _SaveSettingsHeader; }
            set { _SaveSettingsHeader = value; }
        }

        public CaptionData CloseSettingsHeader
        {
            get { return _CloseSettingsHeader; }
            set { _CloseSettingsHeader = value; }
        }

        public CaptionData CancelSettingsHeader
        {
            get { return _CancelSettingsHeader; }
            set { _CancelSettingsHeader = value; }
        }

        public CaptionData ConfirmationMessage
        {
            get { return _ConfirmationMessage; }
            set { _ConfirmationMessage = value; }
        }

        /// <summary>
        /// Double-byte validation captions; the property names match the XML element names, so a
        /// rename breaks loading of existing files.
        /// </summary>
        public CaptionData DoubleByteValidation
        {
            get { return _DoubleByteValidation; }
            set { _DoubleByteValidation = value; }
        }

        public CaptionData DoubleBytePasswordValidation
        {
            get { return _DoubleBytePasswordValidation; }
            set { _DoubleBytePasswordValidation = value; }
        }

        public CaptionData DoubleByteConfirmPasswordValidation
        {
            get { return _DoubleByteConfirmPasswordValidation; }
            set { _DoubleByteConfirmPasswordValidation = value; }
        }

        /// <summary>
        /// Last caption of the department set; like every entry here it is a plain get and set with
        /// no default value.
        /// </summary>
        public CaptionData DoubleByteOldPasswordValidation
        {
            get { return _DoubleByteOldPasswordValidation; }
            set { _DoubleByteOldPasswordValidation = value; }
        }
    }
}
