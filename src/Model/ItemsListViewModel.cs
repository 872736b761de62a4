/*
 * Drives drag-and-drop reordering, trash-button removal and edit-screen opening for a list of item
 * buttons, for one of four level IDs fixed at construction. View events arrive as RelayCommand
 * parameters. A mouse move with the left button held starts a drag that carries the source Button
 * under a private data format. Drag-over lights a marker Path in the button's parent Grid, and a
 * drop on another button or on the trash button edits the matching list on the shared item view
 * view model and renumbers its IDs from 1. The level ID also picks the trash caption. TrashStatus
 * and the highlighted path index are the state the handlers share; the index goes back to -1
 * whenever a drag ends, leaves or drops on a button.
 */
using System;

using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;


namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Model
{


    /// <summary>
    /// Doctor: & Dept:Items ListView Event trigger handling
    /// </summary>
    public class ItemsListViewModel : Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.EditSelectMenuViewModelBase
    {
        #region Properties

        /// <summary>
        /// Trash Visibility status flag property
        /// 0: Collapsed
        /// 1: Visible
        /// </summary>
        public int TrashStatus
        {
            // Returns the last stored value; the constructor sets it to the collapsed state before
            // any binding reads it.
            get
            {
                return _trashStatus;
            }
            set
            {
                // OnPropertyChanged is called on every assignment, even when the new value equals
                // the old one, and the drag handlers assign this repeatedly during a single drag.
                _trashStatus = value;
                OnPropertyChanged("TrashStatus");
            }
        }

        /// <summary>
        /// Doctor:Item ListView's Items indexer
        /// Implements Properties changed event
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public object this[int index]
        {
            get
            {
                // Reads from the list held in _ItemList, which starts as the caller's list
                // reference, not a copy; an index outside that list's range throws from the
                // underlying IList.
                return (_ItemList[index]);
            }
            set
            {
                // Writes into the same list object, so while _ItemList still holds the caller's
                // reference the caller sees the change too.
                _ItemList[index] = value;
                OnPropertyChanged("_departmentItemList[index]");
            }
        }

        /// <summary>
        /// getter/setter
        /// View Data
        /// </summary>
        public EditSelectMenuDisplaySetting EditSelectMenuDisplayObj
        {
            get
            {
                // Set once in the constructor from the item view model's display setting;
                // TrashButtonCaption reads its four view sections.
                return _editSelectMenuDisplaySetting;
            }
            set
            {
                // Assigns without calling OnPropertyChanged, unlike TrashStatus; the caption still
                // picks up a new setting on its next read because it is recomputed every time.
                _editSelectMenuDisplaySetting = value;

            }
        }

        /// <summary>
        /// Preview ListDragOver Command 
        /// </summary>
        public Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.RelayCommand ListDragOverCommand
        {
            // Created in SetUICommands and bound to OnListDragOverEvent, which lights the marker
            // path under the cursor.
            get { return _listDragOverCommand; }
        }

        /// <summary>
        /// Preview ListDragLeave Command
        /// </summary>
        public Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.RelayCommand ListDragLeaveCommand
        {
            // Bound to OnPreviewDragLeaveEvent, which clears the marker paths of the button being
            // left.
            get { return _listDragLeaveCommand; }
        }

        /// <summary>
        /// Doctor & Dept: Item ListView's Preview MouseLeftButtonDown Command
        /// </summary>
        public System.Windows.Input.ICommand OnItemListPreviewMouseLeftButtonDownCommand
        {
            get { return _itemListPreviewMouseLeftButtonDownEventHandler; }
        }

        /// <summary>
        /// Doctor & Dept: Item ListView's MouseMove Command
        /// </summary>
        public System.Windows.Input.ICommand OnItemListMouseMoveCommand
        {
            // Routes to OnItemListMouseMoveEvent, the one handler here that calls DoDragDrop.
            get { return _itemListMouseMoveEventHandler; }
        }

        /// <summary>
        /// Doctor & Dept: Item ListView's Drop Command
        /// </summary>
        public System.Windows.Input.ICommand OnItemListDragDropCommand
        {
            // Routes to OnItemListDragDropEvent, which moves the dragged entry within the level's
            // list.
            get { return _itemListDragDropEventHandler; }
        }

        /// <summary>
        /// Doctor & Dept: Item ListView's DragEnter Command
        /// </summary>
        public System.Windows.Input.ICommand OnItemListDragEnterCommand
        {
            // Routes to OnItemListDragEnterEvent, which collapses the trash unless a Ctrl key is
            // held.
            get { return _itemListDragEnterEventHandler; }
        }

        /// <summary>
        /// Doctor & Dept: Trash Button's Drop Command
        /// </summary>
        public System.Windows.Input.ICommand OnTrashButtonDropCommand
        {
            // Routes to OnTrashButtonDropEvent, which removes the dragged entry and appends a
            // placeholder so the list keeps its length.
            get { return _trashButtonDropEventHandler; }
        }

        /// <summary>
        /// Doctor & Dept: Trash Button's DragOver Command
        /// </summary>
        public System.Windows.Input.ICommand OnTrashButtonDragOverCommand
        {
            // Routes to OnTrashButtonDragOverEvent, which makes the trash visible.
            get { return _trashButtonDragOverEventHandler; }
        }

        /// <summary>
        /// Doctor & Dept: Trash Button's MouseLeave Command
        /// </summary>
        public System.Windows.Input.ICommand OnTrashButtonMouseLeaveCommand
        {
            // Routes to OnTrashButtonMouseLeaveEvent, which collapses the trash again.
            get { return _trashButtonMouseLeaveEventHandler; }
        }

        /// <summary>
        /// Doctor & Dept: Item ListView's MouseDobuleClick Command
        /// </summary>
        public System.Windows.Input.ICommand OnItemListMouseDoubleClickCommand
        {
            // Double-click and right-click run the same lookup by ID and open the same edit
            // screen.
            get { return _itemListMouseDoubleClickEventHandler; }
        }

        /// <summary>
        /// Doctor & Dept: Item ListView's MouseRightClick Command
        /// </summary>
        public System.Windows.Input.ICommand OnItemListMouseRightClickCommand
        {
            get { return _itemListMouseRightClickEventHandler; }
        }

        /// <summary>
        /// Doctor & Dept: Trash Button's Label
        /// </summary>
        public Dradevio.Platform.Frameworks.Infos.LocalizeInfo TrashButtonCaption
        {
            get
            {
                // Recomputed on every read from the level ID given to the constructor, so a
                // replaced display setting is picked up on the next read.
                switch (_smallLevelID)
                {
                    // Each of the four known level IDs maps to the trash button of its own view
                    // section in the display setting.
                    case "0x00000100":
                        {
                            _trashButtonCaption = this.EditSelectMenuDisplayObj.OperatorView.OperatorTrashButton.LocalizeInfo;
                            break;
                        }
                    case "0x00000200":
                        {
                            _trashButtonCaption = this.EditSelectMenuDisplayObj.DepartmentView.DepartmentTrashButton.LocalizeInfo;
                            break;
                        }
                    case "0x00000300":
                        {
                            _trashButtonCaption = this.EditSelectMenuDisplayObj.LocationView.LocationTrashButton.LocalizeInfo;
                            break;
                        }
                    case "0x00000400":
                        {
                            _trashButtonCaption = this.EditSelectMenuDisplayObj.ExamRoomView.ExamRoomTrashButton.LocalizeInfo;
                            break;
                        }
                    // For any other level ID the cached field is returned unchanged; no case sets
                    // it, so it stays null.
                    default:
                        break;
                }


                return _trashButtonCaption;
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Stores the index value of the path next to the dragged item
        /// -1: default value, no stores path index value
        /// </summary>
        private int _oldFocusGroupPathIndex = -1;

        /// <summary>
        /// The highlight color on the path
        /// </summary>
        private Color HIGH_LIGHT_COLOR = Color.FromArgb(255, 0, 255, 0);

        /// <summary>
        /// The nomal color on the path
        /// </summary>
        private Color NORMAL_COLOR = Colors.Transparent;

        /// <summary>
        /// ItemView class's view model(Doctor & Dept:)
        /// </summary>
        private Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.EditSelectMenuItemViewViewModel _editSelectMenuItemViewModel = null;

        /// <summary>
        /// ItemView class's model(Doctor & Dept:)
        /// </summary>
        private EditSelectMenuItemViewModel _editSelectMenuItemModel = null;

        /// <summary>
        /// Preview: Doctor item list
        /// </summary>
        private System.Collections.IList _ItemList;

        /// <summary>
        /// DepartmentItemsListViewModel Class's Items List 
        /// </summary>
        private ItemsListModel _itemListModel = new ItemsListModel();

        #region Command Fields

        /// <summary>
        /// Preview ListDragOver Command 
        /// </summary>
        private Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.RelayCommand _listDragOverCommand = null;

        /// <summary>
        /// Preview ListDragLeave Command
        /// </summary>
        private Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.RelayCommand _listDragLeaveCommand = null;

        /// <summary>
        /// Doctor & Dept: Item ListView's Drop Command
        /// </summary>
        private Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.RelayCommand _itemListDragDropEventHandler = null;

        /// <summary>
        /// Doctor & Dept: Item ListView's MouseMove Command
        /// </summary>
        private Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.RelayCommand _itemListMouseMoveEventHandler = null;

        /// <summary>
        /// Doctor & Dept: Item ListView's Preview MouseLeftButtonDown Command
        /// </summary>
        private Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.RelayCommand _itemListPreviewMouseLeftButtonDownEventHandler = null;

        /// <summary>
        /// Doctor & Dept: Item ListView's DragEnter Command
        /// </summary>
        private Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.RelayCommand _itemListDragEnterEventHandler = null;

        /// <summary>
        /// Doctor & Dept: Trash Button's Drop Command
        /// </summary>
        private Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.RelayCommand _trashButtonDropEventHandler = null;

        /// <summary>
        /// Doctor & Dept: Trash Button's DragOver Command
        /// </summary>
        private Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.RelayCommand _trashButtonDragOverEventHandler = null;

        /// <summary>
        /// Doctor & Dept: Trash Button's MouseLeave Command
        /// </summary>
        private Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.RelayCommand _trashButtonMouseLeaveEventHandler = null;

        /// <summary>
        /// Doctor & Dept: Item ListView's MouseDobuleClick Command
        /// </summary>
        private Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.RelayCommand _itemListMouseDoubleClickEventHandler = null;

        /// <summary>
        /// Doctor & Dept: Item ListView's MouseRightClick Command
        /// </summary>
        private Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.RelayCommand _itemListMouseRightClickEventHandler = null;

        #endregion

        /// <summary>
        /// Point of MouseDown mouse event
        /// </summary>
        Point _previewMousedownPoint = new Point(0, 0);

        /// <summary>
        /// Point Moving object of latest position
        /// </summary>
        Point _startPoint = new Point(0, 0);

        /// <summary>
        /// Trash Visibility Status
        /// </summary>
        private int _trashStatus;

        /// <summary>
        /// The second level name strings
        /// </summary>
        private string _smallLevelID;

        /// <summary>
        /// Item ID
        /// </summary>
        private int sourceItemID;

        /// <summary>
        /// Item index position in list
        /// </summary>
        private int sourceItemIndex;

        /// <summary>
        /// Item name
        /// </summary>
        private string sourceItemName;

        /// <summary>
        /// The Trash Button caption label
        /// </summary>
        private Dradevio.Platform.Frameworks.Infos.LocalizeInfo _trashButtonCaption;

        /// <summary>
        /// EditSelectMenuDisplaySetting data
        /// </summary>
        private EditSelectMenuDisplaySetting _editSelectMenuDisplaySetting = null;

        /// <summary>
        /// The DragDrop operation format string
        /// </summary>
        const string DATA_FORMAT = "EDITSELECTMENU";

        #endregion

        /// <summary>
        /// DepartmentItemsListViewModel class constructor
        /// </summary>
        /// <param name="itemList"></param>
        /// <param name="itemViewViewModel"></param>
        /// <param name="itemViewModel"></param>
        /// <param name="smallLevelID"></param>
        /// 
        public ItemsListViewModel(System.Collections.IList itemList, Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.EditSelectMenuItemViewViewModel itemViewViewModel, EditSelectMenuItemViewModel itemViewModel, string smallLevelID)
        {
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, "ItemsListViewModel-Constructor:Start");

            // Keeps the caller's list reference; the indexer and OpenItemEditScreen both work
            // through this field.
            _ItemList = itemList;
            // The item view view model owns the four level lists that the drop, trash and click
            // handlers edit or read.
            _editSelectMenuItemViewModel = itemViewViewModel;
            _editSelectMenuItemModel = itemViewModel;
            _smallLevelID = smallLevelID;
            // itemViewModel must be non-null with ItemViewData set, because its display setting is
            // read during construction.
            _editSelectMenuDisplaySetting = itemViewModel.ItemViewData.EditMenuDisplaySetting;

            // The command properties return null until this call has created their RelayCommand
            // objects.
            SetUICommands();

            // Starts with the trash collapsed; only a drag over the trash button makes it visible.
            this.TrashStatus = (int)ITEM_VISIBILITY.COLLAPLED;

            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, "ItemsListViewModel-Constructor:End");
        }

        /// <summary>
        /// Set UI Commands
        /// </summary>
        private void SetUICommands()
        {
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, "ItemsListViewModel-SetUICommands:End");
            // Each RelayCommand wraps one handler that receives the raw event args as object and
            // casts it to the args type it needs.
            _itemListMouseMoveEventHandler = new Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.RelayCommand(OnItemListMouseMoveEvent);
            _itemListDragEnterEventHandler = new Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.RelayCommand(OnItemListDragEnterEvent);
            _trashButtonMouseLeaveEventHandler = new Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.RelayCommand(OnTrashButtonMouseLeaveEvent);
            _itemListDragDropEventHandler = new Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.RelayCommand(OnItemListDragDropEvent);
            _trashButtonDropEventHandler = new Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.RelayCommand(OnTrashButtonDropEvent);
            _trashButtonDragOverEventHandler = new Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.RelayCommand(OnTrashButtonDragOverEvent);
            _itemListMouseDoubleClickEventHandler = new Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.RelayCommand(OnListItemDoubleClickEvent);
            _itemListMouseRightClickEventHandler = new Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.RelayCommand(OnListItemRightClickEvent);
            // The two list-level drag commands drive the marker-path highlight; the rest handle
            // item buttons and the trash button.
            _listDragOverCommand = new Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.RelayCommand(OnListDragOverEvent);
            _listDragLeaveCommand = new Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel.RelayCommand(OnPreviewDragLeaveEvent);
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, "ItemsListViewModel-SetUICommands:End");
        }

        /// <summary>
        /// ListDragOver Event
        /// </summary>
        /// <param name="routedEvents"></param>
        void OnListDragOverEvent(object routedEvents)
        {
            // Uses an as-cast; a null argument, or a source that is not a Button inside a Grid,
            // throws inside the try below and is only logged.
            System.Windows.DragEventArgs e = routedEvents as System.Windows.DragEventArgs;

            try
            {
                Button sourceButton = e.Source as Button;
                Grid parentGrid = sourceButton.Parent as Grid;

                // The button Tag must convert to an integer; it selects which child of the parent
                // Grid is treated as this button's marker path.
                int tag = Convert.ToInt32(sourceButton.Tag);
                int groupIndex = tag;
                // Each tag starts at two child slots per tag: tag 3 gives 6, tag 12 gives 24
                // before the block offset.
                groupIndex *= 2;


                // Tags 6 to 10 add 1, tags 11 to 15 add 2, tags 16 to 20 add 3; tags up to 5 or
                // above 20 add nothing.
                if (tag > 5 && tag < 11 )
                {
                    groupIndex++;
                }
                else if (tag > 10 && tag < 16 )
                {
                    groupIndex+=2;
                }
                else if (tag > 15 && tag < 21 )
                {
                    groupIndex+=3;
                }

                // Upper-half cursor subtracts 2, a lower-half cursor adds nothing. Example: tag 7
                // gives 14 + 1 = 15 in the lower half and 13 in the upper half; tag 12 gives 26 or
                // 24; tag 17 gives 37 or 35.
                groupIndex +=(GetCursorDirectionY(sourceButton,e)*2);

                // Tag 0 with the cursor in the upper half gives -2 and is clamped to child 0;
                // negative tags are clamped the same way.
                if (groupIndex < 0)
                    groupIndex = 0;

                // WPF raises DragOver repeatedly while the cursor moves over the button, so an
                // unchanged slot returns early and no new brushes are made.
                if (_oldFocusGroupPathIndex == groupIndex)
                {
                    return;
                }

                //Changed order process
                if (_oldFocusGroupPathIndex != -1)
                {
                    // Reached only when something is already lit (-1 means nothing is); the old
                    // index is looked up in the current button's parent Grid, and a child that is
                    // not a Path is skipped by the null check.
                    System.Windows.Shapes.Path preFocusPath = parentGrid.Children[_oldFocusGroupPathIndex] as System.Windows.Shapes.Path;

                    if (preFocusPath != null)
                    {
                        // The stroke shares the fill brush, so the outline and the interior change
                        // together.
                        preFocusPath.Fill = new SolidColorBrush(NORMAL_COLOR);
                        preFocusPath.Stroke = preFocusPath.Fill;
                    }
                }

                // An index past the Grid's child count throws here; the catch only logs, and by
                // then the previous path has been cleared but _oldFocusGroupPathIndex still holds
                // the old slot.
                System.Windows.Shapes.Path currentPath = parentGrid.Children[groupIndex] as System.Windows.Shapes.Path;

                if (currentPath != null)
                {
                    // HIGH_LIGHT_COLOR is opaque green: alpha 255, red 0, green 255, blue 0.
                    currentPath.Fill = new SolidColorBrush(HIGH_LIGHT_COLOR);
                    currentPath.Stroke = currentPath.Fill;
                }

                // Remembered so the next drag-over can clear this path and can skip repeated
                // events at the same slot.
                _oldFocusGroupPathIndex = groupIndex;
            }
            catch (Exception ex)
            {
                // Errors are logged by message only and the drag carries on.
                Platform.Log.Error(ex.Message);
            }
        }

        /// <summary>
        /// ListDragLeave Event
        /// </summary>
        /// <param name="routedEvents"></param>
        void OnPreviewDragLeaveEvent(object routedEvents)
        {
            // No null check on e: a non-drag argument throws here rather than returning.
            System.Windows.DragEventArgs e = routedEvents as System.Windows.DragEventArgs;
            // Acts only when the leave comes from a Button or a Decorator such as a Border; leaves
            // raised by other inner elements leave the highlight as it is.
            if (e.OriginalSource is Button || e.OriginalSource is System.Windows.Controls.Decorator)
            {
                Button btn = e.Source as Button;

                if (btn != null)
                {
                    // Clears every Path in the button's Grid, then resets the index so the next
                    // drag-over repaints even at the old slot.
                    ResetPath(btn);
                    this._oldFocusGroupPathIndex = -1;
                }
            }
        }

        /// <summary>
        /// Path of the stroke and the fill color change to the Transparent
        /// </summary>
        /// <param name="btn"></param>
        private void ResetPath(System.Windows.Controls.Button btn)
        {
            try
            {
                // Assumes the button's parent is a Grid; if it is not, g is null, the loop throws
                // and the catch below logs it.
                Grid g = btn.Parent as Grid;
                // One transparent brush is shared by all paths, as both fill and stroke.
                Brush b = new SolidColorBrush(Colors.Transparent);
                // Walks all children rather than only the lit one, so any highlight in this Grid
                // is removed; non-Path children are skipped.
                for (int i = 0; i < g.Children.Count; i++)
                {
                    System.Windows.Shapes.Path p = g.Children[i] as System.Windows.Shapes.Path;

                    if (p != null)
                    {
                        p.Stroke = b;
                        p.Fill = p.Stroke;
                    }
                }
            }
            catch (Exception ex)
            {
                Platform.Log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Get the cursor area into the button
        /// 0:down
        /// -1:up
        /// </summary>
        /// <param name="btn"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private int GetCursorDirectionY(Button btn, DragEventArgs e)
        {
            // The position is relative to the button, so Y runs from 0 at its top edge to
            // ActualHeight at its bottom.
            Point p = e.GetPosition(btn);
            // Half the height is rounded to an int with Math.Round's default round-half-to-even
            // rule: a height of 41 gives 20 and a height of 43 gives 22.
            int height = (int)Math.Round(btn.ActualHeight / 2);
            int ret = -1;

            // Strictly greater, so a cursor exactly on the midline counts as upper: with height
            // 41, Y 20.0 returns -1 and Y 20.1 returns 0.
            if (p.Y > height)
            {
                ret = 0;
            }

            return ret;
        }

        /// <summary>
        /// Open Item Edit screen
        /// </summary>
        /// <param name="itemName"></param>
        private void OpenItemEditScreen(string itemName, int itemID, string id)
        {
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, "ItemsListViewModel-OpenItemEditScreen:Start");

            // Delegates to the items-list model; _ItemList is passed by ref, so that call can
            // replace the list this view model holds, and the indexer then reads the new list.
            this._itemListModel.OpenItemEditScreen(ref _ItemList, this._editSelectMenuItemViewModel, this._editSelectMenuItemModel, itemName, itemID, id);

            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, "ItemsListViewModel-OpenItemEditScreen:End");
        }

        /// <summary>
        /// Doctor & Dept: Item ListView's MouseMove Event
        /// </summary>
        /// <param name="routedEventArgs"></param>
        void OnItemListMouseMoveEvent(object routedEventArgs)
        {
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, "ItemsListViewModel-OnItemListMouseMoveEvent:Start");

            string format = string.Empty;
            System.Windows.Input.MouseEventArgs e = routedEventArgs as System.Windows.Input.MouseEventArgs;

            // Non-mouse args return without doing anything.
            if (e == null)
                return;

            // Moves without the left button held are ignored, so hovering never starts a drag.
            if (e.LeftButton != System.Windows.Input.MouseButtonState.Pressed)
                return;

            // The event can come from an element nested inside an item; walking up to the nearest
            // Button finds the item itself, and moves outside any Button return.
            Button sourceElement = FindAncestor<Button>(e.OriginalSource as DependencyObject);

            if (sourceElement == null)
                return;

            format = DATA_FORMAT;

            // The Button itself is the payload, stored under the EDITSELECTMENU format; both drop
            // handlers read it back by that format and use its Uid and Content.
            DataObject data = new DataObject(format, sourceElement);

            // Hides the trash at drag start; it reappears only on its own drag-over.
            this.TrashStatus = (int)ITEM_VISIBILITY.COLLAPLED;

            // DoDragDrop blocks until the drop or cancel completes, so the drop handlers have
            // already run when the next line executes; only Copy is offered as the allowed effect.
            System.Windows.DragDrop.DoDragDrop(sourceElement, data, System.Windows.DragDropEffects.Copy);

            // Runs after every drag, dropped or cancelled, and clears the highlight in the source
            // button's Grid.
            ResetPath(sourceElement);
            _oldFocusGroupPathIndex = -1;

            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, "ItemsListViewModel-OnItemListMouseMoveEvent:End");
        }

        /// <summary>
        /// Find ancestor element
        /// </summary>
        /// <pram name="current"></pram>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        private static T FindAncestor<T>(DependencyObject current) where T : DependencyObject
        {
            // Walks the visual tree upward one parent at a time until a T is found, and returns
            // null once the root's null parent is reached.
            do
            {
                // The starting element is tested before its parents, so a Button passed in is
                // returned as it is.
                if (current is T)
                {
                    return (T)current;
                }
                current = VisualTreeHelper.GetParent(current);
            }
            while (current != null);
            return null;
        }

        /// <summary>
        /// Doctor: & Dept:Item ListView's Drop Event
        /// </summary>
        /// <param name="routedEventArgs"></param>
        void OnItemListDragDropEvent(object routedEventArgs)
        {
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, "ItemsListViewModel-OnItemListDragDropEvent:Start");

            // The trash is collapsed before any check, so even a drop that is ignored hides it.
            this.TrashStatus = (int)ITEM_VISIBILITY.COLLAPLED;

            System.Windows.DragEventArgs e = routedEventArgs as System.Windows.DragEventArgs;

            // Non-drag args return here, before the highlight reset at the end.
            if (e == null)
                return;

            // The drop target is found the same way as the drag source, by walking up to the
            // nearest Button.
            Button dropElement = FindAncestor<Button>(e.OriginalSource as DependencyObject);

            if (dropElement == null)
                return;

            // A drop whose Effects are None is ignored and also skips the highlight reset below.
            if (e.Effects == DragDropEffects.None)
                return;

            // Data without this format skips the move and goes straight to the highlight reset
            // below.
            if (e.Data.GetDataPresent(DATA_FORMAT))
            {
                Button dragElement = e.Data.GetData(DATA_FORMAT) as Button;

                if (dragElement == null)
                    return;

                // Dropping a button on itself leaves the list unchanged; this return also skips
                // the highlight reset below.
                if (dragElement == dropElement)
                    return;

                // Both Uids must convert to a 16-bit integer and each must match an item ID in the
                // level's list, since First throws when nothing matches; the source ID goes into
                // the field.
                this.sourceItemID = Convert.ToInt16(dragElement.Uid);

                // This local name hides the sourceItemName field, which keeps the value from the
                // last click.
                string sourceItemName = Convert.ToString(dragElement.Content);

                int destinationItemID = Convert.ToInt16(dropElement.Uid);

                // Each branch makes the same move on the list for its level. Example with IDs 1 to
                // 5: dragging 2 onto 4 removes index 1, giving 1,3,4,5; 4 is now at index 2, at
                // least the old index 1, so the entry goes in at 3, after 4. Dragging 4 onto 2
                // removes index 3; 2 is at index 1, below 3, so the entry goes in at 1, before 2.
                if (_smallLevelID == "0x00000100")
                {
                    //source item index
                    int sourceIndex = _editSelectMenuItemViewModel.OperatorItemList.Select((item, index) => new { ItemID = item.ID, Position = index }).Where(i => i.ItemID == sourceItemID).First().Position;

                    //Source Item remove
                    _editSelectMenuItemViewModel.OperatorItemList.RemoveAt(sourceIndex);

                    //destination item index
                    int destinationIndex = _editSelectMenuItemViewModel.OperatorItemList.Select((item, index) => new { ItemID = item.ID, Position = index }).Where(i => i.ItemID == destinationItemID).First().Position;

                    //destination Index>=source index
                    if (destinationIndex >= sourceIndex)
                    {
                        // The inserted entry is a new object with only its Name set from the
                        // dragged button's Content; the renumbering loop below gives it its ID.
                        _editSelectMenuItemViewModel.OperatorItemList.Insert(destinationIndex + 1, new Dradevio.Consoles.Domains.Extenders.Settings.EditSelectMenuDomainExtenderSettings.Operator { Name = sourceItemName });
                    }
                    else
                    {
                        _editSelectMenuItemViewModel.OperatorItemList.Insert(destinationIndex, new Dradevio.Consoles.Domains.Extenders.Settings.EditSelectMenuDomainExtenderSettings.Operator { Name = sourceItemName });
                    }

                    // After the move, IDs are rewritten as 1..n in list order, so each ID equals
                    // its position plus one and the source and destination IDs read above no
                    // longer name the same entries.
                    int cnt = _editSelectMenuItemViewModel.OperatorItemList.Count();

                    for (int n = 0; n < cnt; n++)
                    {
                        _editSelectMenuItemViewModel.OperatorItemList[n].ID = n+1;
                    }

                    // Assigns the same list back to its property, so the property's setter runs
                    // after the in-place edits.
                    _editSelectMenuItemViewModel.OperatorItemList = _editSelectMenuItemViewModel.OperatorItemList;
                }
                else if (_smallLevelID == "0x00000200")
                {
                    //source item index
                    int sourceIndex = _editSelectMenuItemViewModel.DepartmentItemList.Select((item, index) => new { ItemID = item.ID, Position = index }).Where(i => i.ItemID == sourceItemID).First().Position;

                    //Source Item remove
                    _editSelectMenuItemViewModel.DepartmentItemList.RemoveAt(sourceIndex);

                    //destination item index
                    int destinationIndex = _editSelectMenuItemViewModel.DepartmentItemList.Select((item, index) => new { ItemID = item.ID, Position = index }).Where(i => i.ItemID == destinationItemID).First().Position;

                    //destination Index>=source index
                    if (destinationIndex >= sourceIndex)
                    {
                        // Same remove, find, insert and renumber steps as the Operator branch,
                        // applied to the Department list.
                        _editSelectMenuItemViewModel.DepartmentItemList.Insert(destinationIndex + 1, new Dradevio.Consoles.Domains.Extenders.Settings.EditSelectMenuDomainExtenderSettings.Department { Name = sourceItemName });
                    }
                    else
                    {
                        _editSelectMenuItemViewModel.DepartmentItemList.Insert(destinationIndex, new Dradevio.Consoles.Domains.Extenders.Settings.EditSelectMenuDomainExtenderSettings.Department { Name = sourceItemName });
                    }

                    int cnt = _editSelectMenuItemViewModel.DepartmentItemList.Count();

                    for (int n = 0;n < cnt; n++)
                    {
                        _editSelectMenuItemViewModel.DepartmentItemList[n].ID = n + 1;
                    }
                    
                    // Same reassignment as for the Operator list, so the Department property
                    // setter runs after the edits.
                    _editSelectMenuItemViewModel.DepartmentItemList = _editSelectMenuItemViewModel.DepartmentItemList;
                }
                else if (_smallLevelID == "0x00000300")
                {
                    //source item index
                    int sourceIndex = _editSelectMenuItemViewModel.LocationItemList.Select((item, index) => new { ItemID = item.ID, Position = index }).Where(i => i.ItemID == sourceItemID).First().Position;

                    //Source Item remove
                    _editSelectMenuItemViewModel.LocationItemList.RemoveAt(sourceIndex);

                    //destination item index
                    int destinationIndex = _editSelectMenuItemViewModel.LocationItemList.Select((item, index) => new { ItemID = item.ID, Position = index }).Where(i => i.ItemID == destinationItemID).First().Position;

                    //destination Index>=source index
                    if (destinationIndex >= sourceIndex)
                    {
                        // Same move on the Location list, with Location entries built from the
                        // dragged name.
                        _editSelectMenuItemViewModel.LocationItemList.Insert(destinationIndex + 1, new Dradevio.Consoles.Domains.Extenders.Settings.EditSelectMenuDomainExtenderSettings.Location { Name = sourceItemName });
                    }
                    else
                    {
                        _editSelectMenuItemViewModel.LocationItemList.Insert(destinationIndex, new Dradevio.Consoles.Domains.Extenders.Settings.EditSelectMenuDomainExtenderSettings.Location { Name = sourceItemName });
                    }

                    int cnt = _editSelectMenuItemViewModel.LocationItemList.Count();

                    for (int n = 0; n < cnt; n++)
                    {
                        _editSelectMenuItemViewModel.LocationItemList[n].ID = n + 1;
                    }

                   _editSelectMenuItemViewModel.LocationItemList = _editSelectMenuItemViewModel.LocationItemList;
                }
                else if (_smallLevelID == "0x00000400")
                {
                    //source item index
                    int sourceIndex =  _editSelectMenuItemViewModel.ExamRoomItemList.Select((item, index) => new { ItemID = item.ID, Position = index }).Where(i => i.ItemID == sourceItemID).First().Position;

                    //Source Item remove
                    _editSelectMenuItemViewModel.ExamRoomItemList.RemoveAt(sourceIndex);

                    //destination item index
                    int destinationIndex = _editSelectMenuItemViewModel.ExamRoomItemList.Select((item, index) => new { ItemID = item.ID, Position = index }).Where(i => i.ItemID == destinationItemID).First().Position;

                    //destination Index>=source index
                    if (destinationIndex >= sourceIndex)
                    {
                        // Same move on the ExamRoom list, with ExamRoom entries built from the
                        // dragged name.
                        _editSelectMenuItemViewModel.ExamRoomItemList.Insert(destinationIndex + 1, new Dradevio.Consoles.Domains.Extenders.Settings.EditSelectMenuDomainExtenderSettings.ExamRoom { Name = sourceItemName });
                    }
                    else
                    {
                        _editSelectMenuItemViewModel.ExamRoomItemList.Insert(destinationIndex, new Dradevio.Consoles.Domains.Extenders.Settings.EditSelectMenuDomainExtenderSettings.ExamRoom { Name = sourceItemName });
                    }

                    int cnt = _editSelectMenuItemViewModel.ExamRoomItemList.Count();

                    for (int n = 0; n < cnt; n++)
                    {
                        _editSelectMenuItemViewModel.ExamRoomItemList[n].ID = n + 1;
                    }

                   _editSelectMenuItemViewModel.ExamRoomItemList = _editSelectMenuItemViewModel.ExamRoomItemList;
                }

            }

            // Clears the drop target's marker paths when the event comes from a Button or a
            // Decorator, as the drag-leave handler does; the source button's Grid is cleared after
            // DoDragDrop returns.
            if (e.OriginalSource is Button || e.OriginalSource is System.Windows.Controls.Decorator)
            {
                Button btn = e.Source as Button;

                if (btn != null)
                {
                    ResetPath(btn);
                    this._oldFocusGroupPathIndex = -1;
                }
            }

            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, "ItemsListViewModel-OnItemListDragDropEvent:End");
        }

        /// <summary>
        /// Doctor & Dept: Item ListView's DragEnter Event
        /// </summary>
        /// <param name="mouseEventArgs"></param>
        void OnItemListDragEnterEvent(object mouseEventArgs)
        {
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, "ItemsListViewModel-OnItemListDragEnterEvent:Start");

            // While either Ctrl key is held the trash state is left as it is; otherwise entering
            // the list collapses the trash.
            if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.LeftCtrl) || System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.RightCtrl))
                return;

            this.TrashStatus = (int)ITEM_VISIBILITY.COLLAPLED;

            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, "ItemsListViewModel-OnItemListDragEnterEvent:End");
        }

        /// <summary>
        /// Doctor & Dept:Trash button DragOver event handling
        /// </summary>
        /// <param name="routedEventArgs"></param>
        void OnTrashButtonDragOverEvent(object routedEventArgs)
        {
            // Shows the trash on every drag-over; the TrashStatus setter notifies on each repeat.
            this.TrashStatus = (int)ITEM_VISIBILITY.VISIBLE;
        }

        /// <summary>
        /// Doctor & Dept: Item ListView's MouseLeft event handling
        /// </summary>
        /// <param name="routedEventArgs"></param>
        void OnTrashButtonMouseLeaveEvent(object routedEventArgs)
        {
            // Leaving the trash button hides it again.
            this.TrashStatus = (int)ITEM_VISIBILITY.COLLAPLED;
        }

        /// <summary>
        /// Doctor & Dept: Trash Button Drop Event Handling
        /// </summary>
        /// <param name="routedEventArgs"></param>
        void OnTrashButtonDropEvent(object routedEventArgs)
        {
            // Collapsed before anything else, so the trash hides even when the drop carries no
            // item.
            this.TrashStatus = (int)ITEM_VISIBILITY.COLLAPLED;

            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, "ItemsListViewModel-OnTrashButtonDropEvent:Start");

            // Expects DragEventArgs; an entry is removed only when the data holds the Button
            // stored under EDITSELECTMENU.
            System.Windows.DragEventArgs e = routedEventArgs as System.Windows.DragEventArgs;

            Button dropElement = FindAncestor<Button>(e.OriginalSource as DependencyObject);

            if (e.Data.GetDataPresent(DATA_FORMAT))
            {
                Button dragElement = e.Data.GetData(DATA_FORMAT) as Button;

                if (dragElement == null)
                {
                    return;
                }

                // A local ID is used here, so the sourceItemID field set by other handlers is left
                // unchanged; the Uid must convert to a 16-bit integer.
                int sourceItemID = Convert.ToInt16(dragElement.Uid);

                string sourceItemName = Convert.ToString(dragElement.Content);

                // Operator entries are removed only when the model's DeleteOperator call returns
                // true; the other three levels below remove without such a call.
                if (_smallLevelID == "0x00000100")
                {
                    // The index is found before the delete call; the ID must be in the list or
                    // First throws.
                    int sourceItemIndex = _editSelectMenuItemViewModel.OperatorItemList.Select((item, index) => new { ItemID = item.ID, Position = index }).Where(i => i.ItemID == sourceItemID).First().Position;

                    if (this._itemListModel.DeleteOperator(sourceItemName, this._editSelectMenuItemViewModel))
                    {
                        // Example with five entries: dropping ID 3 removes index 2 and cnt becomes
                        // 4; the placeholder goes in at index 4 and the loop renumbers indexes 0
                        // to 3 as 1 to 4, so the list keeps five entries and the placeholder keeps
                        // ID 120.
                        _editSelectMenuItemViewModel.OperatorItemList.RemoveAt(sourceItemIndex);

                        int cnt = _editSelectMenuItemViewModel.OperatorItemList.Count();

                        // Insert at Count appends the placeholder after the remaining entries.
                        _editSelectMenuItemViewModel.OperatorItemList.Insert(cnt, new Dradevio.Consoles.Domains.Extenders.Settings.EditSelectMenuDomainExtenderSettings.Operator { ID = 120, Name = "" });

                        // The bound is the count taken before the append, so only the remaining
                        // real entries are renumbered 1..cnt.
                        for (int n = 0; n < cnt; n++)
                        {
                            _editSelectMenuItemViewModel.OperatorItemList[n].ID = n + 1;
                        }

                        // Reassigns the list to its own property so the setter runs after the
                        // removal and renumbering.
                        _editSelectMenuItemViewModel.OperatorItemList = _editSelectMenuItemViewModel.OperatorItemList;
                    }
                }
                else if (_smallLevelID == "0x00000200")
                {
                    // Department, Location and ExamRoom follow the same remove, append and
                    // renumber steps, always, since no model delete call gates them.
                    int sourceItemIndex = _editSelectMenuItemViewModel.DepartmentItemList.Select((item, index) => new { ItemID = item.ID, Position = index }).Where(i => i.ItemID == sourceItemID).First().Position;
                    _editSelectMenuItemViewModel.DepartmentItemList.RemoveAt(sourceItemIndex);
                    int cnt = _editSelectMenuItemViewModel.DepartmentItemList.Count();
                    _editSelectMenuItemViewModel.DepartmentItemList.Insert(cnt, new Dradevio.Consoles.Domains.Extenders.Settings.EditSelectMenuDomainExtenderSettings.Department { ID = 120, Name = "" });
                    for (int n = 0; n < cnt; n++)
                    {
                        _editSelectMenuItemViewModel.DepartmentItemList[n].ID = n + 1;
                    }

                    // Reassigns the Department list so its property setter runs after the edits.
                    _editSelectMenuItemViewModel.DepartmentItemList = _editSelectMenuItemViewModel.DepartmentItemList;
                }
                else if (_smallLevelID == "0x00000300")
                {
                    int sourceItemIndex = _editSelectMenuItemViewModel.LocationItemList.Select((item, index) => new { ItemID = item.ID, Position = index }).Where(i => i.ItemID == sourceItemID).First().Position;
                    _editSelectMenuItemViewModel.LocationItemList.RemoveAt(sourceItemIndex);
                    int cnt = _editSelectMenuItemViewModel.LocationItemList.Count();
                    _editSelectMenuItemViewModel.LocationItemList.Insert(cnt, new Dradevio.Consoles.Domains.Extenders.Settings.EditSelectMenuDomainExtenderSettings.Location { ID = 120, Name = "" });
                    for (int n = 0; n < cnt; n++)
                    {
                        _editSelectMenuItemViewModel.LocationItemList[n].ID = n + 1;
                    }

                    // Reassigns the Location list so its property setter runs after the edits.
                    _editSelectMenuItemViewModel.LocationItemList = _editSelectMenuItemViewModel.LocationItemList;
                }
                else if (_smallLevelID == "0x00000400")
                {
                    int sourceItemIndex = _editSelectMenuItemViewModel.ExamRoomItemList.Select((item, index) => new { ItemID = item.ID, Position = index }).Where(i => i.ItemID == sourceItemID).First().Position;
                    _editSelectMenuItemViewModel.ExamRoomItemList.RemoveAt(sourceItemIndex);
                    int cnt = _editSelectMenuItemViewModel.ExamRoomItemList.Count();
                    _editSelectMenuItemViewModel.ExamRoomItemList.Insert(cnt, new Dradevio.Consoles.Domains.Extenders.Settings.EditSelectMenuDomainExtenderSettings.ExamRoom { ID = 120, Name = "" });
                    for (int n = 0; n < cnt; n++)
                    {
                        _editSelectMenuItemViewModel.ExamRoomItemList[n].ID = n + 1;
                    }

                    // Reassigns the ExamRoom list so its property setter runs after the edits.
                    _editSelectMenuItemViewModel.ExamRoomItemList = _editSelectMenuItemViewModel.ExamRoomItemList;
                }
            }

            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, "ItemsListViewModel-OnTrashButtonDropEvent:End");
        }

        /// <summary>
        /// Doctor & Dept: Item ListView's MouseDoubleClick Event Handling
        /// </summary>
        /// <param name="mouseEventArgs"></param>
        void OnListItemDoubleClickEvent(object mouseEventArgs)
        {
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, "ItemsListViewModel-OnListItemDoubleClickEvent:Start");

            System.Windows.Input.MouseEventArgs e = mouseEventArgs as System.Windows.Input.MouseEventArgs;

            // Non-mouse args return without doing anything.
            if (e == null)
                return;

            // The clicked item is the nearest Button above the original source; clicks outside any
            // item do nothing.
            Button dropElement = FindAncestor<Button>(e.OriginalSource as DependencyObject);

            if (dropElement == null)
            {
                return;
            }

            // The Uid goes into the field and must convert to a 16-bit integer.
            this.sourceItemID = Convert.ToInt16(dropElement.Uid);

            // The index and name are looked up in the level's list by ID, so the name comes from
            // the list entry rather than the button's Content. For an unknown level ID neither
            // field changes, and the values from an earlier call are passed to the edit screen.
            if (_smallLevelID == "0x00000100")
            {
                //source item index
                this.sourceItemIndex = _editSelectMenuItemViewModel.OperatorItemList.Select((item, index) => new { ItemID = item.ID, Position = index }).Where(i => i.ItemID == sourceItemID).First().Position;

                //source item name
                sourceItemName = _editSelectMenuItemViewModel.OperatorItemList[sourceItemIndex].Name;
            }
            else if (_smallLevelID == "0x00000200")
            {
                //source item index
                this.sourceItemIndex = _editSelectMenuItemViewModel.DepartmentItemList.Select((item, index) => new { ItemID = item.ID, Position = index }).Where(i => i.ItemID == sourceItemID).First().Position;

                //source item name
                sourceItemName = _editSelectMenuItemViewModel.DepartmentItemList[sourceItemIndex].Name;
            }
            else if (_smallLevelID == "0x00000300")
            {
                //source item index
                this.sourceItemIndex = _editSelectMenuItemViewModel.LocationItemList.Select((item, index) => new { ItemID = item.ID, Position = index }).Where(i => i.ItemID == sourceItemID).First().Position;

                //source item name
                sourceItemName = _editSelectMenuItemViewModel.LocationItemList[sourceItemIndex].Name;
            }
            else if (_smallLevelID == "0x00000400")
            {
                //source item index
                this.sourceItemIndex = _editSelectMenuItemViewModel.ExamRoomItemList.Select((item, index) => new { ItemID = item.ID, Position = index }).Where(i => i.ItemID == sourceItemID).First().Position;

                //source item name
                sourceItemName = _editSelectMenuItemViewModel.ExamRoomItemList[sourceItemIndex].Name;
            }

            //Open Item edit screen
            OpenItemEditScreen(sourceItemName, sourceItemID, _smallLevelID);

            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, "ItemsListViewModel-OnListItemDoubleClickEvent:End");
        }

        /// <summary>
        /// Doctor & Dept: Item ListView's MouseRightClikEvent Event Handling
        /// </summary>
        /// <param name="mouseEventArgs"></param>
        void OnListItemRightClickEvent(object mouseEventArgs)
        {
            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, "ItemsListViewModel-OnListItemRightClickEvent:Start");

            System.Windows.Input.MouseEventArgs e = mouseEventArgs as System.Windows.Input.MouseEventArgs;

            // Non-mouse args return without doing anything.
            if (e == null)
                return;

            // The clicked item is found by walking up to the nearest Button; clicks outside any
            // item return.
            Button dropElement = FindAncestor<Button>(e.OriginalSource as DependencyObject);

            if (dropElement == null)
                return;

            // Right-click runs the same ID lookup as double-click, storing the index and name in
            // the same fields, and opens the same edit screen.
            this.sourceItemID = Convert.ToInt16(dropElement.Uid);

            if (_smallLevelID == "0x00000100")
            {
                //source item index
                this.sourceItemIndex = _editSelectMenuItemViewModel.OperatorItemList.Select((item, index) => new { ItemID = item.ID, Position = index }).Where(i => i.ItemID == sourceItemID).First().Position;

                //source item name
                sourceItemName = _editSelectMenuItemViewModel.OperatorItemList[sourceItemIndex].Name;
            }
            else if (_smallLevelID == "0x00000200")
            {
                //source item index
                this.sourceItemIndex = _editSelectMenuItemViewModel.DepartmentItemList.Select((item, index) => new { ItemID = item.ID, Position = index }).Where(i => i.ItemID == sourceItemID).First().Position;

                //source item name
                sourceItemName = _editSelectMenuItemViewModel.DepartmentItemList[sourceItemIndex].Name;
            }
            else if (_smallLevelID == "0x00000300")
            {
                //source item index
                this.sourceItemIndex = _editSelectMenuItemViewModel.LocationItemList.Select((item, index) => new { ItemID = item.ID, Position = index }).Where(i => i.ItemID == sourceItemID).First().Position;

                //source item name
                sourceItemName = _editSelectMenuItemViewModel.LocationItemList[sourceItemIndex].Name;
            }
            else if (_smallLevelID == "0x00000400")
            {
                //source item index
                this.sourceItemIndex = _editSelectMenuItemViewModel.ExamRoomItemList.Select((item, index) => new { ItemID = item.ID, Position = index }).Where(i => i.ItemID == sourceItemID).First().Position;

                //source item name
                sourceItemName = _editSelectMenuItemViewModel.ExamRoomItemList[sourceItemIndex].Name;
            }

            //Open Item edit screen
            OpenItemEditScreen(sourceItemName, sourceItemID, _smallLevelID);

            Platform.Logger.Log(Dradevio.Platform.Frameworks.Creators.LogLevel.DEBUG, "ItemsListViewModel-OnListItemRightClickEvent:End");
        }
    }
}
