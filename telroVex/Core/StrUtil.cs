/*
 * String splitting helpers and parse checks that do not throw. The Try methods wrap the throwing
 * Parse or converter calls and turn any exception into false. The ref overloads assign only after
 * parsing succeeds, so the variable is left unchanged on failure.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Drawing;
using System.ComponentModel;

namespace telroVex.Core
{
    public class StrUtil
    {
        /// <summary>
        /// Splits only on the space character, trims each piece and drops empty ones, so "a  b c"
        /// gives [a, b, c]. A tab inside a piece stays part of it, and an empty string gives an
        /// empty list.
        /// </summary>
        public static List<string> StringToStringsWithSpace(string str)
        {
            try
            {
                string sr = "";
                List<string> RetVal = new List<string>();
                for (int n = 0; n < str.Length; n++)
                {
                    if (str.Substring(n, 1) == " ")
                    {
                        if (sr.Trim() != "") RetVal.Add(sr.Trim());
                        sr = "";
                    }
                    else
                    {
                        sr += str.Substring(n, 1);
                    }
                }
                if (sr.Trim() != "") RetVal.Add(sr.Trim());
                return (RetVal);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Splits by a regular expression, trims each piece and keeps empty pieces. With "," as the
        /// pattern, "a,,b" gives [a, "", b], and a trailing comma adds a final "". An empty input
        /// or pattern returns an empty list without building a Regex.
        /// </summary>
        public static List<string> StringToStrings(string str, string pattern)
        {
            try
            {
                List<string> strs = new List<string>();
                if (str == "" || pattern == "") return (strs);
                Regex regex = new Regex(pattern);
                string[] sss = regex.Split(str);
                foreach (string s in sss)
                {
                    strs.Add(s.Trim());
                }
                return (strs);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// int.Parse follows the current culture; a null string throws inside the try and so also
        /// yields false.
        /// </summary>
        public static bool TryStrToInt(string str, ref int i)
        {
            try
            {
                i = int.Parse(str.Trim());
                return (true);
            }
            catch
            {
                return (false);
            }
        }

        public static bool TryStrToInt(string str)
        {
            try
            {
                int i = int.Parse(str.Trim());
                return (true);
            }
            catch
            {
                return (false);
            }
        }

        public static bool TryStrToDouble(string str, ref double d)
        {
            try
            {
                d = double.Parse(str.Trim());
                return (true);
            }
            catch
            {
                return (false);
            }
        }

        public static bool TryStrToDouble(string str)
        {
            try
            {
                double d = double.Parse(str.Trim());
                return (true);
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Reads a colour by name or by value through the Color converter, as IniCGView reads
        /// colours back. c is left unchanged on failure.
        /// </summary>
        public static bool TryStrToColor(string str, ref Color c)
        {
            try
            {
                c = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(str.Trim());
                return (true);
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Only tests whether the text converts to a Color; the converted value is discarded.
        /// </summary>
        public static bool TryStrToColor(string str)
        {
            try
            {
                Color c = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(str.Trim());
                return (true);
            }
            catch
            {
                return (false);
            }
        }
    }
}
