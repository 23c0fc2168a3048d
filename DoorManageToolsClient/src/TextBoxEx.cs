/*
 * A TextBox subclass that takes its look from its own default style and adds five dependency
 * properties for templates and bindings to read: a unit string, an icon image, two integer sizes
 * and a type enum; the class itself has no logic that uses them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DoorManageToolsClient
{
    public class TextBoxEx: TextBox
    {
        static TextBoxEx()
        {
            // Overriding the default style key makes WPF look for a theme style keyed by TextBoxEx
            // instead of TextBox, so such a style must exist for the control to get a template.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(TextBoxEx), new FrameworkPropertyMetadata(typeof(TextBoxEx)));
        }
        /// <summary>
        /// Defaults to null, so no unit is set until one is assigned.
        /// </summary>
        public static readonly DependencyProperty UnitProperty =
            DependencyProperty.Register("Unit", typeof(string), typeof(TextBoxEx), new PropertyMetadata(null));


        public string Unit
        {
            get { return (string)GetValue(UnitProperty); }
            set { SetValue(UnitProperty, value); }
        }

        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register("Icon", typeof(ImageSource), typeof(TextBoxEx), new PropertyMetadata(null));


        public ImageSource Icon
        {
            get { return (ImageSource)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        /// <summary>
        /// These are plain Int32 values kept apart from Width and Height; they default to 0 and
        /// nothing here checks their range, so negative values are stored as given.
        /// </summary>
        public static readonly DependencyProperty WidthExProperty =
      DependencyProperty.Register("WidthEx", typeof(Int32),
              typeof(TextBoxEx), new PropertyMetadata(0));

        public Int32 WidthEx
        {
            get { return (Int32)GetValue(WidthExProperty); }
            set { SetValue(WidthExProperty, value); }
        }

        public static readonly DependencyProperty HeightExProperty
       = DependencyProperty.Register("HeightEx", typeof(Int32),
              typeof(TextBoxEx), new PropertyMetadata(0));

        public Int32 HeightEx
        {
            get { return (Int32)GetValue(HeightExProperty); }
            set { SetValue(HeightExProperty, value); }
        }

        /// <summary>
        /// Defaults to Normal and has no change callback, so a new value only matters to whatever
        /// binds to it.
        /// </summary>
        public static readonly DependencyProperty TextBoxExTypeProperty
  = DependencyProperty.Register("TextBoxExType", typeof(TextBoxExType),
               typeof(TextBoxEx), new PropertyMetadata(TextBoxExType.Normal));

        public TextBoxExType TextBoxExType
        {
            get { return (TextBoxExType)GetValue(TextBoxExTypeProperty); }
            set { SetValue(TextBoxExTypeProperty, value); }
        }
    }
}
