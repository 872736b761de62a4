/*
 * Backs an edit-select-menu dialog with a header, six tab captions and OK/cancel captions. Those
 * captions come from the display setting taken from the item view model, and each read picks the
 * set that matches the level id that item view model holds. Four item-list setters take new
 * department, location, operator or exam-room lists. Each setter pulls the menu data from the item
 * view model, has it rebuild its tab pages, then copies the items' names into the matching string
 * list before notifying the view. Six tab-page properties hold the ItemsListView controls, OK and
 * cancel commands route back to the item view model, and a drag-over command selects the tab under
 * the pointer. The constructor must run first, because every caption getter and item-list setter
 * reads the item view model it stores.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Model;
using Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.View;
using Dradevio.Consoles.Domains.Extenders.Settings.EditSelectMenuDomainExtenderSettings;
using Dradevio.Platform.Frameworks.Infos;
using System.Windows.Input;
using Dradevio.Consoles.DomainExtenders.Settings;
using Dradevio.Consoles.DomainExtenders.Settings.PatientRegistration;
using Settings = Dradevio.Consoles.Domains.Extenders.Settings;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel
{
    public class EditSelectMenuItemViewViewModel : EditSelectMenuViewModelBase
    {
        #region local variable

        /// <summary>
        /// Level id passed to the constructor. Only the OK visibility and CloseSettings read it;
        /// the caption getters read the item view model's own _smallLevelID instead, so the two can
        /// differ if the caller passes different values.
        /// </summary>
        private string _smallLevelId = string.Empty;
        /// <summary>
        /// Working copy of the menu data. Each item-list setter reloads it from the item view model
        /// and passes it by ref to InitTabPages, so after that call it holds whatever reference
        /// InitTabPages leaves in it.
        /// </summary>
        private EditSelectMenus _editSelectMenus = new EditSelectMenus();
        private DisplayValues _displayValueSetting = new DisplayValues();

        /// <summary>
        /// Backs OkButtonVisibility; the constructor sets it once from the level id.
        /// </summary>
        private Visibility _okButtonVisibility;
        /// <summary>
        /// Backing fields for TabPageView1 to TabPageView6. Being public, they can also be assigned
        /// directly, which raises no change notification; RefreshTabView can then be used to make
        /// the view re-read them.
        /// </summary>
        public ItemsListView _tabPageView1 = null;
        public ItemsListView _tabPageView2 = null;
        public ItemsListView _tabPageView3 = null;
        public ItemsListView _tabPageView4 = null;
        public ItemsListView _tabPageView5 = null;
        public ItemsListView _tabPageView6 = null;
        /// <summary>
        /// Owning item view model. Every caption getter, item-list setter and command goes through
        /// it, so it must be set before any of them is used.
        /// </summary>
        private EditSelectMenuItemViewModel _itemViewModel = null;
        private RelayCommand _editSelectMenuOKCommand;
        private RelayCommand _editSelectMenuCancelCommand;

        /// <summary>
        /// List read and written by the indexer. The indexer never adds to it, so any index at or
        /// past its current count throws ArgumentOutOfRangeException.
        /// </summary>
        public List<ItemsListView> _tabPageView = new List<ItemsListView>();

        /// <summary>
        /// Backs ScreenHeading, which sends no change notification.
        /// </summary>
        private string _mainScreenHeading;
        /// <summary>
        /// Caches for the caption getters. Each getter overwrites its field only when the id
        /// matches a case and then returns the field, so an unmatched id returns the last cached
        /// value, or null before any match.
        /// </summary>
        private LocalizeInfo _headerCaption;
        private LocalizeInfo _tabHeaderCaption1;
        private LocalizeInfo _tabHeaderCaption2;
        private LocalizeInfo _tabHeaderCaption3;
        private LocalizeInfo _tabHeaderCaption4;
        private LocalizeInfo _tabHeaderCaption5;
        private LocalizeInfo _tabHeaderCaption6;
        private LocalizeInfo _oKCaption;
        private LocalizeInfo _cancelCaption;
        private LocalizeInfo _deleteOperatorLocalize;
        private LocalizeInfo _errorMessageLocalize;
        private LocalizeInfo _confirmationMessageLocalize;

        /// <summary>
        /// Created in SetUICommands during construction and exposed through
        /// OnTabItemDragOverCommand.
        /// </summary>
        private RelayCommand _tabItemDragOverEventHandler = null;

        /// <summary>
        /// Backing lists for the item-list properties. They start empty, so the constructor's Fill
        /// calls leave every name list empty.
        /// </summary>
        public List<Department> _departmentItemList = new List<Department>();
        public List<Location> _locationItemList = new List<Location>();
        public List<ExamRoom> _examRoomItemList = new List<ExamRoom>();
        public List<Operator> _operatorItemList = new List<Operator>();
        /// <summary>
        /// Display setting taken from the item view model's ItemViewData in the constructor; every
        /// caption LocalizeInfo is read from it.
        /// </summary>
        private EditSelectMenuDisplaySetting _editSelectMenuDisplaySetting = null;

        /// <summary>
        /// Names copied from the matching item lists by the Fill methods, in the same order. They
        /// are cleared and refilled in place, so any code holding these list references sees the
        /// new names without getting a new list.
        /// </summary>
        public List<string> DepartmentList = new List<string>();
        public List<string> OperatorList = new List<string>();
        public List<string> ExamRoomList = new List<string>();
        public List<string> LocationList = new List<string>();

        /// <summary>
        /// Unlike the level-switched captions below, the error, delete-operator and confirmation
        /// texts always come from DepartmentView, whatever the level id.
        /// </summary>
        public LocalizeInfo ErrorMessageLocalize
        {
            get
            {
                _errorMessageLocalize = EditSelectMenuDisplayObj.DepartmentView.ErrorMessage.LocalizeInfo;
                return _errorMessageLocalize;
            } 
        }

        public LocalizeInfo DeleteOperatorLocalize
        {
            get
            {
                _deleteOperatorLocalize = EditSelectMenuDisplayObj.DepartmentView.DeleteOperator.LocalizeInfo;
                return _deleteOperatorLocalize;
            }
        }

        public LocalizeInfo ConfirmationMessageLocalize
        {
            get
            {
                _confirmationMessageLocalize = EditSelectMenuDisplayObj.DepartmentView.ConfirmationMessage.LocalizeInfo;
                return _confirmationMessageLocalize;
            }
        }

        /// <summary>
        /// Picks the header caption by the item view model's level id: the four cases select
        /// OperatorView, DepartmentView, LocationView and ExamRoomView, in that order. For example,
        /// an id of "0x00000300" returns LocationView.LocalizeInfo, while any other string returns
        /// whatever _headerCaption already held.
        /// </summary>
        public LocalizeInfo HeaderCaption
        {
            get
            {
                switch (_itemViewModel._smallLevelID)
                {
                    case "0x00000100":
                        _headerCaption = EditSelectMenuDisplayObj.OperatorView.LocalizeInfo;
                        break;

                    case "0x00000200":
                        _headerCaption = EditSelectMenuDisplayObj.DepartmentView.LocalizeInfo;
                        break;

                    case "0x00000300":
                        _headerCaption = EditSelectMenuDisplayObj.LocationView.LocalizeInfo;
                        break;

                    case "0x00000400":
                        _headerCaption = EditSelectMenuDisplayObj.ExamRoomView.LocalizeInfo;
                        break;
                }
                return _headerCaption;
            }
        }

        /// <summary>
        /// Uses the same id-to-view switch as HeaderCaption, reading each view's first tab header.
        /// TabHeaderCaption2 to 6 repeat this with only the tab number changed.
        /// </summary>
        public LocalizeInfo TabHeaderCaption1
        {
            get
            {
                switch (_itemViewModel._smallLevelID)
                {
                    case "0x00000100":
                        _tabHeaderCaption1 = EditSelectMenuDisplayObj.OperatorView.OperatorTabHeader1.LocalizeInfo;
                        break;

                    case "0x00000200":
                        _tabHeaderCaption1 = EditSelectMenuDisplayObj.DepartmentView.DepartmentTabHeader1.LocalizeInfo;
                        break;

                    case "0x00000300":
                        _tabHeaderCaption1 = EditSelectMenuDisplayObj.LocationView.LocationTabHeader1.LocalizeInfo;
                        break;

                    case "0x00000400":
                        _tabHeaderCaption1 = EditSelectMenuDisplayObj.ExamRoomView.ExamRoomTabHeader1.LocalizeInfo;
                        break;
                }
                return _tabHeaderCaption1;
            }
        }

        /// <summary>
        /// Second tab header per level, chosen by the same four-way switch; an unmatched id returns
        /// the previous cached value.
        /// </summary>
        public LocalizeInfo TabHeaderCaption2
        {
            get
            {
                switch (_itemViewModel._smallLevelID)
                {
                    case "0x00000100":
                        _tabHeaderCaption2 = EditSelectMenuDisplayObj.OperatorView.OperatorTabHeader2.LocalizeInfo;
                        break;

                    case "0x00000200":
                        _tabHeaderCaption2 = EditSelectMenuDisplayObj.DepartmentView.DepartmentTabHeader2.LocalizeInfo;
                        break;

                    case "0x00000300":
                        _tabHeaderCaption2 = EditSelectMenuDisplayObj.LocationView.LocationTabHeader2.LocalizeInfo;
                        break;

                    case "0x00000400":
                        _tabHeaderCaption2 = EditSelectMenuDisplayObj.ExamRoomView.ExamRoomTabHeader2.LocalizeInfo;
                        break;
                }
                return _tabHeaderCaption2;
            }
        }

        /// <summary>
        /// Third tab header per level, with the same switch and fallback as above.
        /// </summary>
        public LocalizeInfo TabHeaderCaption3
        {
            get
            {
                switch (_itemViewModel._smallLevelID)
                {
                    case "0x00000100":
                        _tabHeaderCaption3 = EditSelectMenuDisplayObj.OperatorView.OperatorTabHeader3.LocalizeInfo;
                        break;

                    case "0x00000200":
                        _tabHeaderCaption3 = EditSelectMenuDisplayObj.DepartmentView.DepartmentTabHeader3.LocalizeInfo;
                        break;

                    case "0x00000300":
                        _tabHeaderCaption3 = EditSelectMenuDisplayObj.LocationView.LocationTabHeader3.LocalizeInfo;
                        break;

                    case "0x00000400":
                        _tabHeaderCaption3 = EditSelectMenuDisplayObj.ExamRoomView.ExamRoomTabHeader3.LocalizeInfo;
                        break;
                }
                return _tabHeaderCaption3;
            }
        }

        /// <summary>
        /// Fourth tab header per level, with the same switch and fallback.
        /// </summary>
        public LocalizeInfo TabHeaderCaption4
        {
            get
            {
                switch (_itemViewModel._smallLevelID)
                {
                    case "0x00000100":
                        _tabHeaderCaption4 = EditSelectMenuDisplayObj.OperatorView.OperatorTabHeader4.LocalizeInfo;
                        break;

                    case "0x00000200":
                        _tabHeaderCaption4 = EditSelectMenuDisplayObj.DepartmentView.DepartmentTabHeader4.LocalizeInfo;
                        break;

                    case "0x00000300":
                        _tabHeaderCaption4 = EditSelectMenuDisplayObj.LocationView.LocationTabHeader4.LocalizeInfo;
                        break;

                    case "0x00000400":
                        _tabHeaderCaption4 = EditSelectMenuDisplayObj.ExamRoomView.ExamRoomTabHeader4.LocalizeInfo;
                        break;
                }
                return _tabHeaderCaption4;
            }
        }

        /// <summary>
        /// Fifth tab header per level, with the same switch and fallback.
        /// </summary>
        public LocalizeInfo TabHeaderCaption5
        {
            get
            {
                switch (_itemViewModel._smallLevelID)
                {
                    case "0x00000100":
                        _tabHeaderCaption5 = EditSelectMenuDisplayObj.OperatorView.OperatorTabHeader5.LocalizeInfo;
                        break;

                    case "0x00000200":
                        _tabHeaderCaption5 = EditSelectMenuDisplayObj.DepartmentView.DepartmentTabHeader5.LocalizeInfo;
                        break;

                    case "0x00000300":
                        _tabHeaderCaption5 = EditSelectMenuDisplayObj.LocationView.LocationTabHeader5.LocalizeInfo;
                        break;

                    case "0x00000400":
                        _tabHeaderCaption5 = EditSelectMenuDisplayObj.ExamRoomView.ExamRoomTabHeader5.LocalizeInfo;
                        break;
                }
                return _tabHeaderCaption5;
            }
        }

        /// <summary>
        /// Sixth tab header per level, with the same switch and fallback.
        /// </summary>
        public LocalizeInfo TabHeaderCaption6
        {
            get
            {
                switch (_itemViewModel._smallLevelID)
                {
                    case "0x00000100":
                        _tabHeaderCaption6 = EditSelectMenuDisplayObj.OperatorView.OperatorTabHeader6.LocalizeInfo;
                        break;

                    case "0x00000200":
                        _tabHeaderCaption6 = EditSelectMenuDisplayObj.DepartmentView.DepartmentTabHeader6.LocalizeInfo;
                        break;

                    case "0x00000300":
                        _tabHeaderCaption6 = EditSelectMenuDisplayObj.LocationView.LocationTabHeader6.LocalizeInfo;
                        break;

                    case "0x00000400":
                        _tabHeaderCaption6 = EditSelectMenuDisplayObj.ExamRoomView.ExamRoomTabHeader6.LocalizeInfo;
                        break;
                }
                return _tabHeaderCaption6;
            }
        }

        /// <summary>
        /// OK button caption per level, read from each view's main-screen OK button entry.
        /// </summary>
        public LocalizeInfo OKCaption
        {
            get
            {
                switch (_itemViewModel._smallLevelID)
                {
                    case "0x00000100":
                        _oKCaption = EditSelectMenuDisplayObj.OperatorView.OperatorMainScreenOKButton.LocalizeInfo;
                        break;

                    case "0x00000200":
                        _oKCaption = EditSelectMenuDisplayObj.DepartmentView.DepartmentMainScreenOKButton.LocalizeInfo;
                        break;

                    case "0x00000300":
                        _oKCaption = EditSelectMenuDisplayObj.LocationView.LocationMainScreenOKButton.LocalizeInfo;
                        break;

                    case "0x00000400":
                        _oKCaption = EditSelectMenuDisplayObj.ExamRoomView.ExamRoomMainScreenOKButton.LocalizeInfo;
                        break;
                }
                return _oKCaption;
            }
        }

        /// <summary>
        /// Cancel caption per level. The operator case reads OperatorCloseButtonCaption rather than
        /// a cancel-button entry, in line with CloseSettings, which closes rather than cancels for
        /// that id.
        /// </summary>
        public LocalizeInfo CancelCaption
        {
            get
            {
                switch (_itemViewModel._smallLevelID)
                {
                    case "0x00000100":
                        _cancelCaption = EditSelectMenuDisplayObj.OperatorView.OperatorCloseButtonCaption.LocalizeInfo;
                        break;

                    case "0x00000200":
                        _cancelCaption = EditSelectMenuDisplayObj.DepartmentView.DepartmentMainScreenCancelButton.LocalizeInfo;
                        break;

                    case "0x00000300":
                        _cancelCaption = EditSelectMenuDisplayObj.LocationView.LocationMainScreenCancelButton.LocalizeInfo;
                        break;

                    case "0x00000400":
                        _cancelCaption = EditSelectMenuDisplayObj.ExamRoomView.ExamRoomMainScreenCancelButton.LocalizeInfo;
                        break;
                }
                return _cancelCaption;
            }
        }

        /// <summary>
        /// The setter raises change notification so the bound OK button updates. Because the
        /// constructor sets it, the view sees Collapsed or Visible from the start.
        /// </summary>
        public Visibility OkButtonVisibility
        {
            get
            {
                return _okButtonVisibility;
            }
            set
            {
                _okButtonVisibility = value;
                OnPropertyChanged("OkButtonVisibility");
            }
        }

        /// <summary>
        /// The setter replaces the caption source without notifying, so bound captions keep their
        /// old text until something re-reads them.
        /// </summary>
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
        
        /// <summary>
        /// department item list
        /// </summary>
        public List<Department> DepartmentItemList
        {
            get
            {
                return _departmentItemList;
            }

            // Order matters here. The list is stored first, then the menu data is refetched and
            // InitTabPages runs on it, then the names are rebuilt, and only then is the change
            // raised, so bindings read the refreshed names. A null value throws in
            // FillDepartmentList after the field and the tab pages have already changed.
            set
            {
                _departmentItemList = value;
                _editSelectMenus = _itemViewModel.EditSelectMenuData;
                _itemViewModel.InitTabPages(ref _editSelectMenus);
                FillDepartmentList(_departmentItemList);
                OnPropertyChanged("DepartmentItemList");
            }
        }


        /// <summary>
        /// location item list
        /// </summary>
        public List<Location> LocationItemList
        {
            get
            {
                return _locationItemList;
            }

            // Same steps and order as the DepartmentItemList setter, applied to locations and
            // LocationList.
            set
            {
                _locationItemList = value;
                _editSelectMenus = _itemViewModel.EditSelectMenuData;
                _itemViewModel.InitTabPages(ref _editSelectMenus);
                FillLocationList(_locationItemList);
                OnPropertyChanged("LocationItemList");
            }
        }

        /// <summary>
        /// operator item list
        /// </summary>
        public List<Operator> OperatorItemList
        {
            get
            {
                return _operatorItemList;
            }

            // Same steps and order as the DepartmentItemList setter, applied to operators and
            // OperatorList.
            set
            {
                _operatorItemList = value;
                _editSelectMenus = _itemViewModel.EditSelectMenuData;
                _itemViewModel.InitTabPages(ref _editSelectMenus);
                FillOperatorList(_operatorItemList);
                OnPropertyChanged("OperatorItemList");
            }
        }

        /// <summary>
        /// examroom item list
        /// </summary>
        public List<ExamRoom> ExamRoomItemList
        {
            get
            {
                return _examRoomItemList;
            }

            // Same steps and order as the DepartmentItemList setter, applied to exam rooms and
            // ExamRoomList.
            set
            {
                _examRoomItemList = value;
                _editSelectMenus = _itemViewModel.EditSelectMenuData;
                _itemViewModel.InitTabPages(ref _editSelectMenus);
                FillExamRoomList(_examRoomItemList);
                OnPropertyChanged("ExamRoomItemList");
            }
        }

        /// <summary>
        /// Screen Heading
        /// </summary>
        public string ScreenHeading
        {
            get
            {
                return _mainScreenHeading;
            }

            set
            {
                _mainScreenHeading = value;
            }
        }

        /// <summary>
        /// Tab page1 UI
        /// </summary>
        public UIElement TabPageView1
        {
            get
            {
                return _tabPageView1;
            }

            // The cast throws InvalidCastException for any UIElement that is not an ItemsListView;
            // null passes the cast and clears the page.
            set
            {
                _tabPageView1 = (ItemsListView)value;
                OnPropertyChanged("TabPageView1");
            }
        }

        /// <summary>
        /// Tab item2 ui
        /// </summary>
        public UIElement TabPageView2
        {
            get
            {
                return _tabPageView2;
            }

            // Same cast rule as TabPageView1.
            set
            {
                _tabPageView2 = (ItemsListView)value;
                OnPropertyChanged("TabPageView2");
            }
        }

        /// <summary>
        /// Tab item3 ui 
        /// </summary>
        public UIElement TabPageView3
        {
            get
            {
                return _tabPageView3;
            }

            // Same cast rule as TabPageView1.
            set
            {
                _tabPageView3 = (ItemsListView)value;
                OnPropertyChanged("TabPageView3");
            }
        }

        /// <summary>
        /// Tab item4
        /// </summary>
        public UIElement TabPageView4
        {
            get
            {
                return _tabPageView4;
            }

            // Same cast rule as TabPageView1.
            set
            {
                _tabPageView4 = (ItemsListView)value;
                OnPropertyChanged("TabPageView4");
            }
        }

        /// <summary>
        /// Tab item5
        /// </summary>
        public UIElement TabPageView5
        {
            get
            {
                return _tabPageView5;
            }

            // Same cast rule as TabPageView1.
            set
            {
                _tabPageView5 = (ItemsListView)value;
                OnPropertyChanged("TabPageView5");
            }
        }

        /// <summary>
        /// Tab item6
        /// </summary>
        public UIElement TabPageView6
        {
            get
            {
                return _tabPageView6;
            }

            // Same cast rule as TabPageView1.
            set
            {
                _tabPageView6 = (ItemsListView)value;
                OnPropertyChanged("TabPageView6");
            }

        }

        /// <summary>
        /// Indexes the _tabPageView list, not the six TabPageView properties. Setting an entry
        /// raises no change notification and throws InvalidCastException for anything that is not
        /// an ItemsListView.
        /// </summary>
        public UIElement this[int index]
        {
            get
            {
                return _tabPageView[index];
            }

            set
            {
                _tabPageView[index] = (ItemsListView)value;
            }
        }

        /// <summary>
        /// Tab item drag over event
        /// </summary>
        public ICommand OnTabItemDragOverCommand
        {
            get
            {
                return _tabItemDragOverEventHandler;
            }
        }

        ///<summary>
        /// Implementation of Edit Select Menu OK operation
        ///</summary>
        public ICommand EditSelectMenuOKCommand
        {
            // The command is built on first read and reused afterwards; it runs SaveSettings and
            // ignores the command parameter.
            get
            {
                if (_editSelectMenuOKCommand == null)
                {
                    _editSelectMenuOKCommand = new RelayCommand(param => this.SaveSettings());
                }

                return _editSelectMenuOKCommand;
            }
        }

        ///<summary>
        /// Implementation of Edit Select Menu Close operation
        ///</summary>
        public ICommand EditSelectMenuCancelCommand
        {
            // The command is built on first read and reused afterwards; it runs CloseSettings and
            // ignores the command parameter.
            get
            {
                if (_editSelectMenuCancelCommand == null)
                {
                    _editSelectMenuCancelCommand = new RelayCommand(param => this.CloseSettings());
                }

                return _editSelectMenuCancelCommand;
            }
        }
        
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public EditSelectMenuItemViewViewModel(EditSelectMenuItemViewModel itemViewModel, string smallId)
        {
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, 0, "", "EditSelectMenuItemViewViewModel-Constructor:Start");
            // The item view model is stored before anything else, because the display setting is
            // read from it on the next line and every caption getter dereferences it.
            _itemViewModel = itemViewModel;
            _editSelectMenuDisplaySetting = _itemViewModel.ItemViewData.EditMenuDisplaySetting;

            SetUICommands();

            // The item lists are still the empty initial lists here, so these four calls only
            // clear the name lists.
            FillDepartmentList(_departmentItemList);
            FillExamRoomList(_examRoomItemList);
            FillLocationList(_locationItemList);
            FillOperatorList(_operatorItemList);

            var _loginMode = Platform.UserManageAccessor.GetLoginMode();
            _smallLevelId = smallId;
            // For the id "0x00000100" the OK button is collapsed, and CloseSettings then closes
            // rather than cancels. Any other id, including an empty or unknown one, shows the
            // button.
            if (_smallLevelId == "0x00000100")
            {
                OkButtonVisibility = Visibility.Collapsed;
            }
            else
            {
                OkButtonVisibility = Visibility.Visible;
            }
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, 0, "", "EditSelectMenuItemViewViewModel-Constructor:End");
        }
        #endregion

        #region common methods
        /// <summary>
        /// Save Settings
        /// </summary>
        private void SaveSettings()
        {
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, 0, "", "EditSelectMenuItemViewViewModel-SaveSettings:Start");
            // Saving is handed entirely to the item view model's SaveConfirmation.
            _itemViewModel.SaveConfirmation();
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, 0, "", "EditSelectMenuItemViewViewModel-SaveSettings:End");
        }

        /// <summary>
        /// Close settings
        /// </summary>
        private void CloseSettings()
        {
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, 0, "", "EditSelectMenuItemViewViewModel-CloseSettings:Start");
            // Compares the id given to the constructor, not the item view model's id. "0x00000100"
            // closes via CloseSettings; every other value cancels via CancelSettings.
            if(_smallLevelId ==  "0x00000100")
            {
                _itemViewModel.CloseSettings();
            }
            else
            {
                _itemViewModel.CancelSettings();
            }
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, 0, "", "EditSelectMenuItemViewViewModel-CloseSettings:End");
        }

        /// <summary>
        /// Set UI commands
        /// </summary>
        private void SetUICommands()
        {
            // Only the drag-over command is created here; the OK and cancel commands are built
            // lazily by their own properties.
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, 0, "", "EditSelectMenuItemViewViewModel-SetUICommands:Start");
            // Tab control event handler
            _tabItemDragOverEventHandler = new RelayCommand(this.OnTabItemDragOverEvent);
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, 0, "", "EditSelectMenuItemViewViewModel-SetUICommands:End");
        }

        /// <summary>
        /// Refresh Tab View
        /// </summary>
        /// <param name="tabView">property name of the tab view</param>
        internal void RefreshTabView(string tabView)
        {
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, 0, "", "EditSelectMenuItemViewViewModel-RefreshTabView:Start");
            // Raises change notification for whatever property name it is given, so a caller can
            // make the view re-read a property such as "TabPageView3" after changing the page
            // through the public fields or the indexer.
            OnPropertyChanged(tabView);
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, 0, "", "EditSelectMenuItemViewViewModel-RefreshTabView:End");
        }

        /// <summary>
        /// On tab drag over event 
        /// </summary>
        /// <param name="routedEventArgs">drag event arguments</param>
        private void OnTabItemDragOverEvent(object routedEventArgs)
        {
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, 0, "", "EditSelectMenuItemViewViewModel-OnTabItemDragOverEvent:Start");

            // Arguments that are not DragEventArgs, and drags that are not over a TabItem, return
            // early and skip the end log.
            DragEventArgs dragEvent = routedEventArgs as DragEventArgs;
            if (dragEvent == null) return;
            TabItem tabItem = FindAncestor<TabItem>(dragEvent.OriginalSource as DependencyObject);
            if (tabItem == null) return;
            // Selecting the hovered tab switches the displayed page to it while the drag is still
            // in progress.
            tabItem.IsSelected = true;

            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, 0, "", "EditSelectMenuItemViewViewModel-OnTabItemDragOverEvent:End");
        }

        /// <summary>
        /// Find Ancestor
        /// </summary>
        /// <param name="current">element to start from</param>
        /// <returns>nearest ancestor of type T, or null</returns>
        private static T FindAncestor<T>(DependencyObject current)
    where T : DependencyObject
        {
            // The do-while tests the start element before climbing, so an element that is already
            // a T is returned as is. Otherwise it walks up the visual tree until a T is found or
            // GetParent returns null at the root, which yields null.
            do
            {
                if (current is T)
                {
                    return (T)current;
                }
                current = VisualTreeHelper.GetParent(current);
            }
            while (current != null); return null;
        }

        /// <summary>
        /// attribute list to string
        /// </summary>
        /// <param name="deptList">department list</param>
        private void FillDepartmentList(List<Department> deptList)
        {
            // Clearing first keeps the name list in step with the item list. For example, passing
            // two departments after three leaves exactly two names, in input order, and duplicate
            // names are kept.
            DepartmentList.Clear();
            foreach (var item in deptList)
            {
                DepartmentList.Add(item.Name);
            }
        }

        /// <summary>
        /// attribute list to string
        /// </summary>
        /// <param name="operatorList">operator list</param>
        private void FillOperatorList(List<Operator> operatorList)
        {
            // Same clear-then-copy rule as FillDepartmentList, filling OperatorList from each
            // operator's Name.
            OperatorList.Clear();
            foreach (var item in operatorList)
            {
                OperatorList.Add(item.Name);
            }
        }

        /// <summary>
        /// attribute list to string
        /// </summary>
        /// <param name="examRoomList">exam room list</param>
        private void FillExamRoomList(List<ExamRoom> examRoomList)
        {
            // Same clear-then-copy rule, filling ExamRoomList from each exam room's Name.
            ExamRoomList.Clear();
            foreach (var item in examRoomList)
            {
                ExamRoomList.Add(item.Name);
            }
        }

        /// <summary>
        /// attribute list to string
        /// </summary>
        /// <param name="locationList">location list</param>
        private void FillLocationList(List<Location> locationList)
        {
            // Same clear-then-copy rule, filling LocationList from each location's Name.
            LocationList.Clear();
            foreach (var item in locationList)
            {
                LocationList.Add(item.Name);
            }
        }
        #endregion
    }
}
