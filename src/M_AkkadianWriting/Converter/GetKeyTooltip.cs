/*
 * Maps a key label symbol to an English/Arabic tooltip text for XAML binding. A null value gives
 * null, and only the forward conversion is supported.
 */
using System.Globalization;
using Microsoft.Maui;

namespace M_AkkadianWriting;

public class GetKeyTooltip : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value == null) return null;

        switch (value.ToString())
        {
            case "𒀭": return "get Sign from List | انتخب من قائمة الرموز";
            case "⎵": return "space |فاصلة فراغ";
            case "⎘": return "paste | الصق المنسوخ";
            case "⌫": return "back space | إحذف الرمز الأخير";
            case "❌": return "delete ALL | إحذف كل المحتوى";
            case "Ⓐ": return "Ar/Latin | مفاتيح عربي/لاتيني";
            default:
                {
                    // Any other label, such as a plain letter key, is returned as the original
                    // object rather than its string form.
                    return value;
                }
        }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
