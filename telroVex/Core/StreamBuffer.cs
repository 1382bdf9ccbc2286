/*
 * A token buffer for reading input files value by value. GetBufferCSV or GetBufferFree split each
 * non-comment line into comma- or space-separated tokens appended to this list, and return the
 * comment lines separately. Read and its typed variants then consume the tokens in order through
 * the cursor n, throwing once it passes the end. Filling never resets the cursor or clears earlier
 * tokens, so rereading needs ClearCount, and a fresh load needs Clear as well.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace telroVex.Core
{
    public class StreamBuffer : List<string>
    {
        public StreamBuffer()
        {
            try
            {
                ClearCount();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Cursor: index of the next token Read returns; EOB is true once it reaches Count.
        /// </summary>
        private int n;

        /// <summary>
        /// Only the first character is compared with the tags, so "#x" matches '#' but " #x" does
        /// not. An empty line is never a comment, and with no tags given no line is one.
        /// </summary>
        public static bool CheckComment(string line, params char[] commentTag)
        {
            try
            {
                if (line.Length == 0) return (false);
                foreach (char c in commentTag)
                {
                    if (line.Substring(0, 1) == c.ToString()) return true;
                }
                return (false);
            }
            catch
            {
                throw;
            }
        }

        public static List<string> ReadAllLines(string fileName)
        {
            try
            {
                List<string> RetVal = new List<string>();
                // Encoding.Default decides how bytes become text, so non-ASCII content depends on
                // the platform's default encoding.
                using (StreamReader sr = new StreamReader(fileName, System.Text.Encoding.Default))
                {
                    while (sr.EndOfStream == false)
                    {
                        RetVal.Add(sr.ReadLine());
                    }
                }
                return (RetVal);
            }
            catch
            {
                throw;
            }
        }

        public void ClearCount()
        {
            try
            {
                n = 0;
            }
            catch
            {
                throw;
            }
        }

        public bool EOB()
        {
            try
            {
                if (n >= this.Count) return (true);
                return (false);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the current token and advances the cursor. At the end it throws a message that
        /// starts with Check.MsgParam(paramName) and adds an end-of-data note in the En_Switch
        /// language.
        /// </summary>
        public string Read(string paramName)
        {
            try
            {
                if (EOB())
                {
                    string ErrMsg = Check.MsgParam(paramName);
                    System.Diagnostics.BooleanSwitch BooleanSwitch =
                        new System.Diagnostics.BooleanSwitch("En_Switch", "Language Switch");
                    if (BooleanSwitch.Enabled == true)
                    {
                        ErrMsg += "There is no data loads at the end of the data.";
                    }
                    else
                    {
                        ErrMsg += "データの終端でこれ以上読み込むデータがありません。";
                    }
                    throw (new Exception(ErrMsg));
                }
                return (this[n++]);
            }
            catch
            {
                throw;
            }
        }

        public int ReadInt(string paramName)
        {
            try
            {
                string s = Read(paramName);
                Check.ConvInt(paramName, s);
                return (int.Parse(s));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Accepts integers written as doubles, so "3.0" gives 3 and "1e2" gives 100. Text that is
        /// not a whole number, such as "3.5", goes on to Check.ConvInt and int.Parse as in ReadInt.
        /// A whole value beyond int range makes Convert.ToInt32 throw.
        /// </summary>
        public int ReadIntWithDbl(string paramName)
        {
            try
            {
                string s = Read(paramName);
                if (StrUtil.TryStrToDouble(s) == true)
                {
                    double dbl = double.Parse(s);
                    if (Math.Round(dbl) == dbl)
                        return (Convert.ToInt32(dbl));
                }
                Check.ConvInt(paramName, s);
                return (int.Parse(s));
            }
            catch
            {
                throw;
            }
        }


        public double ReadDouble(string paramName)
        {
            try
            {
                string s = Read(paramName);
                Check.ConvDouble(paramName, s);
                return (double.Parse(s));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The header lines are skipped unread, and a file shorter than that simply yields no
        /// tokens. Comment lines go to the returned list and other lines' tokens go into this
        /// buffer. Blank lines add nothing, since StringToStrings returns an empty list for "".
        /// </summary>
        public List<string> GetBufferCSV(string fileName, int header, bool lastCommaValid, params char[] commentTag)
        {
            try
            {
                Check.FileExist("", fileName);
                List<string> RetVal = new List<string>();
                using (StreamReader sr = new StreamReader(fileName, System.Text.Encoding.Default))
                {
                    string s;
                    // This n is a local loop counter that hides the cursor field, so skipping
                    // header lines does not move the cursor.
                    for (int n = 0; n < header; n++)
                    {
                        s = sr.ReadLine();
                    }
                    while ((s = sr.ReadLine()) != null)
                    {
                        // With lastCommaValid false, trailing whitespace and one trailing comma
                        // are removed, so "1,2, " yields [1, 2] rather than [1, 2, ""]. With true,
                        // the empty last token is kept.
                        if(lastCommaValid == false){
                            string s2 = s.TrimEnd(new char[]{});
                            if(s2.Length > 0 && s2.Substring(s2.Length - 1, 1) == ","){
                                s = s2.Remove(s2.Length - 1, 1);
                            }
                        }

                        if (CheckComment(s, commentTag))
                        {
                            RetVal.Add(s);
                        }
                        else
                        {
                            foreach (string ss in StrUtil.StringToStrings(s, ","))
                            {
                                Add(ss);
                            }
                        }
                    }
                }
                return (RetVal);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same flow as GetBufferCSV, but lines are split on spaces, so repeated spaces never
        /// produce empty tokens.
        /// </summary>
        public List<string> GetBufferFree(string fileName, int header, params char[] commentTag)
        {
            try
            {
                Check.FileExist("", fileName);
                List<string> RetVal = new List<string>();
                using (StreamReader sr = new StreamReader(fileName, System.Text.Encoding.Default))
                {
                    string s;
                    for (int n = 0; n < header; n++)
                    {
                        s = sr.ReadLine();
                    }
                    while ((s = sr.ReadLine()) != null)
                    {
                        if (CheckComment(s, commentTag))
                        {
                            RetVal.Add(s);
                        }
                        else
                        {
                            foreach (string ss in StrUtil.StringToStringsWithSpace(s))
                            {
                                this.Add(ss);
                            }
                        }
                    }
                }
                return (RetVal);
            }
            catch
            {
                throw;
            }
        }
    }
}
