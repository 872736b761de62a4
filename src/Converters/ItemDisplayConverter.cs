using System;
using System.Windows.Data;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.Converters
{
    /// <summary>
    /// A one-way converter that shortens a menu label to at most 16 characters for display.
    /// </summary>
    public class ItemDisplayConverter : IValueConverter
    {
        /// <summary>
        /// Convert from source to target
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // value must not be null, because ToString is called on it.
            if (value.ToString().Length > 16)
            {
                // The limit counts UTF-16 chars. An 18-character label "ABCDEFGHIJKLMNOPQR" shows
                // as "ABCDEFGHIJKLMNOP", and a 16-character label is unchanged.
                return value.ToString().Substring(0, 16);
                
            }
            return value.ToString();
        }

        /// <summary>
        /// Convert back is not supported
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // This converter can only be used with one-way bindings.
            throw new NotSupportedException();
        }

    }
}
