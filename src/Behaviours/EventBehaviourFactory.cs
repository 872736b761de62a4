using System;
using System.Windows;
using System.Windows.Input;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Behaviours
{
    /// <summary>
    /// Builds the attached properties of EventBehaviour, each pairing one routed event with a
    /// command.
    /// </summary>
    public static class EventBehaviourFactory
    {
        /// <summary>
        /// Registers an attached command property. While it is set on an element, the routed
        /// event executes the command with the event arguments.
        /// </summary>
        public static DependencyProperty CreateCommandExecutionEventBehaviour(RoutedEvent routedEvent, string propertyName, Type ownerType)
        {
            DependencyProperty property = null;
            RoutedEventHandler handler = (sender, e) =>
            {
                ICommand command = ((DependencyObject)sender).GetValue(property) as ICommand;
                if (command != null)
                {
                    command.Execute(e);
                }
            };
            property = DependencyProperty.RegisterAttached(propertyName, typeof(object), ownerType, new PropertyMetadata(null, (d, e) =>
            {
                UIElement element = d as UIElement;
                if (element == null)
                {
                    return;
                }
                // Hooked when the property is first set, unhooked when it is cleared.
                if (e.OldValue == null && e.NewValue != null)
                {
                    element.AddHandler(routedEvent, handler);
                }
                else if (e.OldValue != null && e.NewValue == null)
                {
                    element.RemoveHandler(routedEvent, handler);
                }
            }));
            return property;
        }
    }
}
