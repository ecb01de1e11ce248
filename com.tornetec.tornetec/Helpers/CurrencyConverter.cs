using System;
using System.Globalization;
using Xamarin.Forms;

namespace com.tornetec.tornetec.Helpers
{
    /// <summary>
    /// Shows an amount with two decimals and reads typed text back as a number.
    /// </summary>
    public class CurrencyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is IFormattable amount ? amount.ToString("N2", culture) : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            decimal.TryParse(value as string, NumberStyles.Number, culture, out var amount);
            return amount;
        }
    }
}
