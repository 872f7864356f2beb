using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace M_AkkadianWriting;

public class XMethoden
{
    internal static string RemoveDiacritics(string text) // fatHa
    {
        string normalizedString = text.Normalize(NormalizationForm.FormD);
        StringBuilder stringBuilder = new StringBuilder();

        foreach (char c in normalizedString.Where(c => System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c) != System.Globalization.UnicodeCategory.NonSpacingMark))
        { stringBuilder.Append(c); }

        return stringBuilder.ToString().Normalize(NormalizationForm.FormC);
    }

    internal static string GetArabicNumbers(string text) // arabische Zahlen
    {
        List<char> arNumbers = new(20);
        CollectionsMarshal.SetCount(arNumbers, 20);
        var span = CollectionsMarshal.AsSpan(arNumbers);
        span[0] = '٠'; //arabische Zahlen     
        span[1] = '١';
        span[2] = '٢';
        span[3] = '٣';
        span[4] = '٤';
        span[5] = '٥';
        span[6] = '٦';
        span[7] = '٧';
        span[8] = '٨';
        span[9] = '٩';
        span[10] = '0'; //lateinische Zahlen
        span[11] = '1';
        span[12] = '2';
        span[13] = '3';
        span[14] = '4';
        span[15] = '5';
        span[16] = '6';
        span[17] = '7';
        span[18] = '8';
        span[19] = '9';
        for (int i = 0; i < 10; i++)
        {
            text = text.Replace(arNumbers[i], arNumbers[i + 10]);
        }
        return text;
    }
}
