/*
 * Declares attached properties that each tie one routed UI event to a command slot, by passing the
 * event, the property name and this class as owner to EventBehaviourFactory. Markup sets an
 * ICommand on an element through the static Set/Get pair whose suffix matches the name string,
 * which is the form the XAML parser looks for when it meets an attached property. The wrappers
 * only store and read the value; how and when the stored command runs on its event is decided by
 * what the factory builds. Several properties share one event, such as DragOverEvent or DropEvent,
 * and each keeps its own value, so one element can carry more than one of them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Behaviours
{
    /// <summary>
    /// Holds no state apart from these static fields, which are initialized once, in declaration
    /// order.
    /// </summary>
    public static class EventBehaviour
    {
        //PreviewDragOverイベント用の添附プロパティ
        public static readonly DependencyProperty ListDragOverEvent =
            EventBehaviourFactory.CreateCommandExecutionEventBehaviour(
                UIElement.PreviewDragOverEvent, "ListDragOverEvent", typeof(EventBehaviour));
        //添附プロパティのラッパーメソッド
        public static ICommand GetListDragOverEvent(DependencyObject obj)
        {
            // The as-cast yields null both when nothing is set and when the stored value is not an
            // ICommand, so callers must test for null rather than expect an exception.
            return obj.GetValue(ListDragOverEvent) as ICommand;
        }
        /// <summary>
        /// Tied to PreviewDragOverEvent, the tunneling form, so this element sees each drag-over
        /// before its descendants do. The setter accepts any Object, unlike most setters here, and
        /// stores it unchanged; a value that is not a command then reads back as null.
        /// </summary>
        public static void SetListDragOverEvent(DependencyObject obj, Object value)
        {
            obj.SetValue(ListDragOverEvent, value);
        }

        //DrageLeaveイベント用の添附プロパティ
        public static readonly DependencyProperty ListDragLeaveEvent =
            EventBehaviourFactory.CreateCommandExecutionEventBehaviour(
                UIElement.PreviewDragLeaveEvent, "ListDragLeaveEvent", typeof(EventBehaviour));

        //添附プロパティのラッパーメソッド
        public static ICommand GetListDragLeaveEvent(DependencyObject obj)
        {
            return obj.GetValue(ListDragLeaveEvent) as ICommand;
        }
        /// <summary>
        /// Tied to PreviewDragLeaveEvent, again the tunneling form, and taking any Object like the
        /// drag-over setter above.
        /// </summary>
        public static void SetListDragLeaveEvent(DependencyObject obj, Object value)
        {
            obj.SetValue(ListDragLeaveEvent, value);
        }

        // PasswordBoxLostFocusEvent
        public static readonly DependencyProperty PasswordBoxLostFocusEvent =
            EventBehaviourFactory.CreateCommandExecutionEventBehaviour(
                UIElement.LostFocusEvent, "PasswordBoxLostFocusEvent", typeof(EventBehaviour));
        //添附プロパティのラッパーメソッド
        public static void SetPasswordBoxLostFocusEvent(DependencyObject o, ICommand value)
        {
            // Tied to UIElement.LostFocusEvent, which bubbles, so it is also raised here when a
            // descendant loses focus; nothing in this code limits it to a PasswordBox.
            o.SetValue(PasswordBoxLostFocusEvent, value);
        }
        public static ICommand GetPasswordBoxLostFocusEvent(DependencyObject o)
        {
            return o.GetValue(PasswordBoxLostFocusEvent) as ICommand;
        }


        //TabItemDragOverEvent
        public static readonly DependencyProperty TabItemDragOverEvent =
            EventBehaviourFactory.CreateCommandExecutionEventBehaviour(
                UIElement.DragOverEvent, "TabItemDragOverEvent", typeof(EventBehaviour));

        //添附プロパティのラッパーメソッド
        public static void SetTabItemDragOverEvent(DependencyObject o, ICommand value)
        {
            // Uses the bubbling DragOverEvent, unlike ListDragOverEvent, so handlers on inner
            // elements see the drag first.
            o.SetValue(TabItemDragOverEvent, value);
        }
        public static ICommand GetTabItemDragOverEvent(DependencyObject o)
        {
            return o.GetValue(TabItemDragOverEvent) as ICommand;
        }


        //TrashButtonDropEvent
        public static readonly DependencyProperty TrashButtonDropEvent =
            EventBehaviourFactory.CreateCommandExecutionEventBehaviour(
                UIElement.DropEvent, "TrashButtonDropEvent", typeof(EventBehaviour));
        //添附プロパティのラッパーメソッド
        public static void SetTrashButtonDropEvent(DependencyObject o, ICommand value)
        {
            // DropEvent is also used by ListViewDragDropEvent; the two properties hold separate
            // values, so setting one does not affect the other.
            o.SetValue(TrashButtonDropEvent, value);
        }
        public static ICommand GetTrashButtonDropEvent(DependencyObject o)
        {
            return o.GetValue(TrashButtonDropEvent) as ICommand;
        }

        //TrashButtonDragOverEvent
        public static readonly DependencyProperty TrashButtonDragOverEvent =
            EventBehaviourFactory.CreateCommandExecutionEventBehaviour(
                UIElement.DragOverEvent, "TrashButtonDragOverEvent", typeof(EventBehaviour));

        //添附プロパティのラッパーメソッド
        public static void SetTrashButtonDragOverEvent(DependencyObject o, ICommand value)
        {
            // Shares DragOverEvent with TabItemDragOverEvent, each with its own stored command.
            o.SetValue(TrashButtonDragOverEvent, value);
        }
        public static ICommand GetTrashButtonDragOverEvent(DependencyObject o)
        {
            return o.GetValue(TrashButtonDragOverEvent) as ICommand;
        }


        //TrashButtonMouseLeaveEvent
        public static readonly DependencyProperty TrashButtonMouseLeaveEvent =
            EventBehaviourFactory.CreateCommandExecutionEventBehaviour(
                UIElement.DragLeaveEvent, "TrashButtonMouseLeaveEvent", typeof(EventBehaviour));

        //添附プロパティのラッパーメソッド
        public static void SetTrashButtonMouseLeaveEvent(DependencyObject o, ICommand value)
        {
            // The event wired is DragLeaveEvent, so this fires when a drag operation leaves the
            // element, not on an ordinary mouse leave.
            o.SetValue(TrashButtonMouseLeaveEvent, value);
        }
        public static ICommand GetTrashButtonMouseLeaveEvent(DependencyObject o)
        {
            return o.GetValue(TrashButtonMouseLeaveEvent) as ICommand;
        }


        //ListViewDragEnterEvent
        public static readonly DependencyProperty ListViewDragEnterEvent =
            EventBehaviourFactory.CreateCommandExecutionEventBehaviour(
                UIElement.DragEnterEvent, "ListViewDragEnterEvent", typeof(EventBehaviour));

        //添附プロパティのラッパーメソッド
        public static void SetListViewDragEnterEvent(DependencyObject o, ICommand value)
        {
            // DragEnterEvent is raised once when a drag first crosses into the element, before the
            // DragOver events that follow while it stays inside.
            o.SetValue(ListViewDragEnterEvent, value);
        }
        public static ICommand GetListViewDragEnterEvent(DependencyObject o)
        {
            return o.GetValue(ListViewDragEnterEvent) as ICommand;
        }


        //ListViewDragDropEvent
        public static readonly DependencyProperty ListViewDragDropEvent =
            EventBehaviourFactory.CreateCommandExecutionEventBehaviour(
                UIElement.DropEvent, "ListViewDragDropEvent", typeof(EventBehaviour));
        //添附プロパティのラッパーメソッド
        public static void SetListViewDragDropEvent(DependencyObject o, ICommand value)
        {
            o.SetValue(ListViewDragDropEvent, value);
        }
        public static ICommand GetListViewDragDropEvent(DependencyObject o)
        {
            return o.GetValue(ListViewDragDropEvent) as ICommand;
        }

        //ListViewPreviewMouseUpEvent
        public static readonly DependencyProperty ListViewPreviewMouseUpEvent =
            EventBehaviourFactory.CreateCommandExecutionEventBehaviour(
                Control.MouseDoubleClickEvent, "ListViewPreviewMouseUpEvent", typeof(EventBehaviour));

        //添附プロパティのラッパーメソッド
        public static void SetListViewPreviewMouseUpEvent(DependencyObject o, ICommand value)
        {
            // The event wired is Control.MouseDoubleClickEvent, so this fires on a double click
            // rather than on a button release, and only elements derived from Control raise it.
            o.SetValue(ListViewPreviewMouseUpEvent, value);
        }
        public static ICommand GetListViewPreviewMouseUpEvent(DependencyObject o)
        {
            return o.GetValue(ListViewPreviewMouseUpEvent) as ICommand;
        }


        //ListViewMouseRightButtonDownEvent
        public static readonly DependencyProperty ListViewMouseRightButtonDownEvent =
            EventBehaviourFactory.CreateCommandExecutionEventBehaviour(
                UIElement.PreviewMouseRightButtonDownEvent, "ListViewMouseRightButtonDownEvent", typeof(EventBehaviour));

        //添附プロパティのラッパーメソッド
        public static void SetListViewMouseRightButtonDownEvent(DependencyObject o, ICommand value)
        {
            // Uses the tunneling PreviewMouseRightButtonDownEvent, so this element sees the press
            // before the element under the pointer does.
            o.SetValue(ListViewMouseRightButtonDownEvent, value);
        }
        public static ICommand GetListViewMouseRightButtonDownEvent(DependencyObject o)
        {
            return o.GetValue(ListViewMouseRightButtonDownEvent) as ICommand;
        }


        //ListViewPreviewMouseLeftButtonDownEvent
        public static readonly DependencyProperty ListViewPreviewMouseLeftButtonDownEvent =
            EventBehaviourFactory.CreateCommandExecutionEventBehaviour(
                UIElement.PreviewMouseLeftButtonDownEvent, "ListViewPreviewMouseLeftButtonDownEvent", typeof(EventBehaviour));

        //添附プロパティのラッパーメソッド
        public static void SetListViewPreviewMouseLeftButtonDownEvent(DependencyObject o, ICommand value)
        {
            // Also a tunneling event, so the left press reaches this element before its child
            // elements can handle it.
            o.SetValue(ListViewPreviewMouseLeftButtonDownEvent, value);
        }
        public static ICommand GetListViewPreviewMouseLeftButtonDownEvent(DependencyObject o)
        {
            return o.GetValue(ListViewPreviewMouseLeftButtonDownEvent) as ICommand;
        }


        //ListViewPreviewMouseMoveEvent
        public static readonly DependencyProperty ListViewPreviewMouseMoveEvent =
            EventBehaviourFactory.CreateCommandExecutionEventBehaviour(
                UIElement.PreviewMouseMoveEvent, "ListViewPreviewMouseMoveEvent", typeof(EventBehaviour));

        //添附プロパティのラッパーメソッド
        public static void SetListViewPreviewMouseMoveEvent(DependencyObject o, ICommand value)
        {
            // PreviewMouseMoveEvent is raised on every pointer move over the element, so the
            // stored command may run many times in quick succession.
            o.SetValue(ListViewPreviewMouseMoveEvent, value);
        }
        public static ICommand GetListViewPreviewMouseMoveEvent(DependencyObject o)
        {
            return o.GetValue(ListViewPreviewMouseMoveEvent) as ICommand;
        }

        //TextBoxKeyDownEvent
        public static readonly DependencyProperty TextBoxKeyDownEvent =
                    EventBehaviourFactory.CreateCommandExecutionEventBehaviour(
                        UIElement.KeyDownEvent, "TextBoxKeyDownEvent", typeof(EventBehaviour));

        //添附プロパティのラッパーメソッド
        public static void SetTextBoxKeyDownEvent(DependencyObject o, ICommand value)
        {
            // Tied to the bubbling KeyDownEvent rather than PreviewKeyDownEvent, so a key the
            // focused control handles itself may be marked handled before it reaches this element.
            o.SetValue(TextBoxKeyDownEvent, value);
        }
        public static ICommand GetTextBoxKeyDownEvent(DependencyObject o)
        {
            return o.GetValue(TextBoxKeyDownEvent) as ICommand;
        }
    }
}
