/*
 * Loads a fixed-width radionuclide data file into a list of Nuclide entries and looks entries up
 * by number or by name. ReadFile treats each line that starts with a digit as an emission record
 * for the most recent header line. Every other line is a header that sets the current nuclide and
 * its half-life in seconds. Both Search overloads scan linearly, return the first match and throw
 * when nothing matches. A BooleanSwitch named En_Switch, read from the application configuration,
 * chooses between English and Japanese messages.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace telroVex.Core
{
    public class Nuclides : List<Nuclide>
    {
        public bool ReadFile(string fileName)
        {
            try
            {
                System.Diagnostics.BooleanSwitch BooleanSwitch =
                    new System.Diagnostics.BooleanSwitch("En_Switch", "Language Switch");
                if (BooleanSwitch.Enabled == true)
                {
                    Check.FileExist("ICRP38 Data File", fileName);
                }
                else
                {
                    Check.FileExist("ICRP38ファイル", fileName);
                }

                using (StreamReader sr = new StreamReader(fileName))
                {
                    // n is the index of the current nuclide and starts at −1, so a record line
                    // before the first header makes this[n] throw. Records always attach to the
                    // last header read.
                    int n = -1; string s; int type;
                    while (sr.EndOfStream == false)
                    {
                        s = sr.ReadLine();
                        // A digit in the first column marks a record; because the check trims, a
                        // space there makes the line a header, and an empty line makes Substring
                        // throw. The digit picks the emission list. Columns 1–12 give the first
                        // value, divided by 100, and columns 13–24 give the second. Type 0 parses
                        // but matches no case and is dropped.
                        if (StrUtil.TryStrToInt(s.Substring(0, 1)) == true)
                        {
                            type = int.Parse(s.Substring(0, 1));
                            var er = new RadiateEner(
                                double.Parse(s.Substring(1, 12).Trim()) / 100, double.Parse(s.Substring(13, 12).Trim()));
                            switch (type)
                            {
                                case 1:
                                    this[n].Photon1.Add(er); break;
                                case 2:
                                    this[n].Photon2.Add(er); break;
                                case 3:
                                    this[n].Photon3.Add(er); break;
                                case 4:
                                    this[n].Beta1.Add(er); break;
                                case 5:
                                    this[n].Beta2.Add(er); break;
                                case 6:
                                    this[n].Electron1.Add(er); break;
                                case 7:
                                    this[n].Electron2.Add(er); break;
                                case 8:
                                    this[n].Alpha.Add(er); break;
                                case 9:
                                    this[n].SPFission.Add(er); break;
                            }
                        }
                        else
                        {
                            // Header layout: name in columns 0–6, half-life in 7–14, unit in
                            // 15–16.
                            string name = s.Substring(0, 7).Trim();
                            double halflife = double.Parse(s.Substring(7, 8).Trim());

                            string htt = s.Substring(15, 2).Trim();
                            // Converts the half-life to seconds, case-insensitively, with a year
                            // of 365.25 days, so "2.5 h" becomes 9000 s. An unknown unit throws
                            // and stops the whole read.
                            if (htt.ToLower() == "y") halflife *= 365.25 * 24 * 60 * 60;
                            else if (htt.ToLower() == "d") halflife *= 24 * 60 * 60;
                            else if (htt.ToLower() == "h") halflife *= 60 * 60;
                            else if (htt.ToLower() == "m") halflife *= 60;
                            else if (htt.ToLower() == "ms") halflife /= 1000.0;
                            else if (htt.ToLower() == "us") halflife /= 1000000.0;
                            else if (htt.ToLower() ==  "s") ;
                            else
                            {
                                if (BooleanSwitch.Enabled == true)
                                {
                                    throw (new Exception(
                                        string.Format("in the icrp38.rad file reads incorrect half-life period unit. unit={0}", htt)));
                                }
                                else
                                {
                                    throw (new Exception(
                                        string.Format("icrp38.radファイル読み込みで半減期の単位に誤りがあります。unit={0}", htt)));
                                }
                            }
                            var nuc = new Nuclide(Nuclide.NameToNo(name), halflife);
                            // If an equal Nuclide is already listed, as decided by Nuclide's own
                            // equality, n points to that entry and later records are appended to
                            // it instead of to a new one.
                            n = IndexOf(nuc);
                            if (n < 0)
                            {
                                Add(nuc);
                                n = IndexOf(nuc);
                            }
                        }
                    }
                }
                // Any failure throws, so true is the only value returned.
                return (true);
            }
            catch
            {
                throw;
            }
        }

        public Nuclide Search(int no)
        {
            try
            {
                foreach (var nuc in this)
                {
                    if (nuc.No == no) return (nuc);
                }
                System.Diagnostics.BooleanSwitch BooleanSwitch =
                    new System.Diagnostics.BooleanSwitch("En_Switch", "Language Switch");
                if (BooleanSwitch.Enabled == true)
                {
                    throw (new Exception(string.Format("Radionuclide [{0}] does not exist.", no)));
                }
                else
                {
                    throw (new Exception(string.Format("核種[{0}]は存在しません。", no)));
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The name is turned into a number through Nuclide.NameToNo and entries are matched by
        /// number, while the error message quotes the name as given.
        /// </summary>
        public Nuclide Search(string name)
        {
            try
            {
                int no = Nuclide.NameToNo(name);
                foreach (var nuc in this)
                {
                    if (nuc.No == no) return (nuc);
                }
                System.Diagnostics.BooleanSwitch BooleanSwitch =
                    new System.Diagnostics.BooleanSwitch("En_Switch", "Language Switch");
                if (BooleanSwitch.Enabled == true)
                {
                    throw (new Exception(string.Format("Radionuclide [{0}] does not exist.", name)));
                }
                else
                {
                    throw (new Exception(string.Format("核種[{0}]は存在しません。", name)));
                }
            }
            catch
            {
                throw;
            }
        }
    }
}
