using System;
using System.Windows;
using System.Windows.Data;

namespace DoorManageToolsClient.Converter
{
    #region WindowBaseBorderThicknessConverter -- Border边框厚度

    [ValueConversion(typeof(Thickness), typeof(Thickness))]
    public class WindowBaseBorderThicknessConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Left, right and bottom are kept and the top is set to zero.
            Thickness thickness = (Thickness)value;
            return new Thickness(thickness.Left, 0, thickness.Right, thickness.Bottom);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // All three converters work one way only.
            throw new NotSupportedException();
        }
    }
    #endregion

    #region WindowBaseCloseMarginRightConverter -- Close Buttom right

    [ValueConversion(typeof(int), typeof(Thickness))]
    public class WindowBaseCloseMarginRightConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a boxed int, or this cast throws.
            int thickness = (int)value;
            return new Thickness(0, 0, thickness, 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
    #endregion

    #region WindowBaseCornerRadiusConverter -- Boder边角半径

    [ValueConversion(typeof(int), typeof(CornerRadius))]
    public class WindowBaseCornerRadiusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int radius = (int)value;
            // The parameter is trimmed and compared case-insensitively. "header" rounds the top
            // corners, "btnclose" rounds only the top right, and anything else rounds the bottom
            // corners.
            string param = parameter.ToString().Trim().ToLower();
            if (param == "header")
            {
                return new CornerRadius(radius, radius, 0, 0);
            }
            else if (param == "btnclose")
            {
                return new CornerRadius(0, radius, 0, 0);
            }
            else
            {
                return new CornerRadius(0, 0, radius, radius);
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    #endregion
}
