/*
 * Defines an attached bool IsFocused that moves keyboard focus to an element when a binding or
 * setter turns it true, so view-model state can drive focus.
 */
using System.Windows; 

namespace  DoorManageToolsClient 
{
    public static class FocusChangeExtension
    {
        public static bool GetIsFocused(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsFocusedProperty);
        }

        public static void SetIsFocused(DependencyObject obj, bool value)
        {
            obj.SetValue(IsFocusedProperty, value);
        }

        public static readonly DependencyProperty IsFocusedProperty =
            DependencyProperty.RegisterAttached("IsFocused", typeof(bool), typeof(FocusChangeExtension),
            new UIPropertyMetadata(false, OnIsFocusedPropertyChanged));

        private static void OnIsFocusedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The target must be a UIElement. The callback runs only on a change, so focusing
            // again needs the value reset to false first; false itself does nothing.
            var uie = (UIElement)d;
            if ((bool)e.NewValue)
            {
                uie.Focus(); 
            }
        }
    }
}
