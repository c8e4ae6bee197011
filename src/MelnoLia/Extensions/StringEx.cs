/*
 * String helpers that shorten, pad, join and rewrite text, plus an array slice helper; none of
 * them keeps state.
 */
using System;
using System.Text.RegularExpressions;

namespace MelnoLia.Extensions
{
  public static class StringEx
  {
    public static string FormatIt(this string format, params object[] args)
    {
      return String.Format(format, args);
    }

    public static bool IsNullOrEmpty(this string str)
    {
      return String.IsNullOrEmpty(str);
    }

    public static string Cut(this string value, int maxLength)
    {
      // Null, empty or short enough values return unchanged.
      if (string.IsNullOrEmpty(value) || (value.Length <= maxLength))
        return value;
      value = value.Substring(0, maxLength);
      if (value.Length >= maxLength)
        return value;
      return value + "...";
    }
    public static string AutoEllipsisCut(this string value, int maxLength)
    {
      if (String.IsNullOrEmpty(value) || (value.Length <= maxLength))
        return value;

      // Drops cutout characters around the middle: for "abcdefghij" and 6, cutout is 4 and
      // position is 5 - 2 = 3, giving "abc...hij".
      int cutout = (value.Length - maxLength);
      int position = (value.Length / 2) - (cutout / 2);

      return value.Substring(0, position) + "..." + value.Substring(position + cutout);
    }

    public static string AutoFill(this string value, int requestedStrLength)
    {
      string val = "";
      if (value.Length < requestedStrLength)
      {
        int numberOfDotsToAdd = requestedStrLength - value.Length;
        // Pads with dots up to requestedStrLength, so "ab" with 5 gives "ab...".
        val = value.PadRight(value.Length + numberOfDotsToAdd, '.');
      }
      else
        val = value;

      return val;
    }

    public static string Concatenate(string separator, params string[] values)
    {
      // A null or empty first value yields an empty string; only the first value is trimmed, and
      // empty later ones are skipped without adding a separator.
      if ((values != null) && (values.Length > 0) && (!string.IsNullOrEmpty(values[0])))
      {
        string str = values[0].Trim();
        for (int i = 1; i < values.Length; i++)
        {
          if (!string.IsNullOrEmpty(values[i]))
          {
            if (!string.IsNullOrEmpty(str))
            {
              str = str + separator;
            }
            str = str + values[i];
          }
        }
        return str;
      }
      return string.Empty;
    }

    public static string TrimToFirstChar(this string value, char c)
    {
      if (String.IsNullOrEmpty(value))
        return value;

      int index = value.IndexOf(c);
      // Both index 0 and a missing character (-1) return the value unchanged; otherwise the text
      // before the first c is dropped.
      return index > 0 ? value.Substring(index) : value;
    }

    public static string ToAppName(this string str, string appName)
    {
      // Each {digits} placeholder becomes appName: "Run {0}" with "Tool" gives "Run Tool".
      Match match = Regex.Match(str, @"\{\d+\}");

      while (match.Success)
      {
        str = str.Replace(match.Value, appName);
        match = match.NextMatch();
      }

      return str;
    }

    public static T[] SubArray<T>(this T[] data, int index, int length)
    {
      T[] arr = new T[length];

      // Array.Copy throws when index plus length runs past the end of data.
      Array.Copy(data, index, arr, 0, length);

      return arr;
    }

  }
}
