/*
 * Picks one of three bound values by the app's language setting: index 1 for "ar", index 2 for
 * "de", otherwise index 0.
 */
using System.Globalization;

namespace M_AkkadianWriting;

public class GetTextOfLanguage :  IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        if (App._mySettings.sprache == "ar") return values[1];
        if (App._mySettings.sprache == "de") return values[2];
        // Any other language, including null, falls back to the first value.
        return values[0];
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }

}
