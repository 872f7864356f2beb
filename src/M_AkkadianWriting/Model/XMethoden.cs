/*
 * Text helpers: one strips combining marks from a string, and the other turns Arabic-Indic digits
 * into Latin digits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace M_AkkadianWriting;

public class XMethoden
{
    internal static string RemoveDiacritics(string text) // fatHa
    {
        // FormD splits accented letters into a base letter plus combining marks, and the filter
        // drops those marks. For example, "é" becomes "e", and Arabic short vowels such as fatha
        // are also removed, because they are nonspacing marks.
        string normalizedString = text.Normalize(NormalizationForm.FormD);
        StringBuilder stringBuilder = new StringBuilder();

        foreach (char c in normalizedString.Where(c => System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c) != System.Globalization.UnicodeCategory.NonSpacingMark))
        { stringBuilder.Append(c); }

        return stringBuilder.ToString().Normalize(NormalizationForm.FormC);
    }

    internal static string GetArabicNumbers(string text) // arabische Zahlen
    {
        List<char> arNumbers = new() {
            '٠', '١', '٢', '٣', '٤', '٥', '٦', '٧', '٨', '٩', //arabische Zahlen
            '0', '1', '2', '3', '4', '5', '6', '7', '8', '9'  //lateinische Zahlen
        };
        for (int i = 0; i < 10; i++)
        {
            // Index i holds the Arabic-Indic digit and i + 10 its Latin twin, so "١٢" becomes
            // "12".
            text = text.Replace(arNumbers[i], arNumbers[i + 10]);
        }
        return text;
    }
}
