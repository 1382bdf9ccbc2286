/*
 * Holds one material's PEGS input settings and converts them between a PEGS input deck, parsed by
 * ReadFile and produced by MakeInput, and a comma-separated settings file, handled by ReadCSV and
 * WriteCSV. ReadFile walks the deck line by line. It starts a new instance at each ELEM, COMP or
 * MIXT header and passes the reader to the private ReadList methods. Those methods consume each
 * namelist block through SplitNameList, which leaves the reader just past its &END. All values are
 * kept as strings except the six option flags, so numbers pass through unchanged. Errors are
 * rethrown as a new Exception carrying the file or material name and the inner exception text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO ;
using telroVex.Core;

namespace UserClasses
{
    public class PEGSInput
    {
        /// <summary>
        /// Atom maps to the COMP header with PZ ratios and Weight maps to MIXT with RHOZ ratios.
        /// The type only matters when there is more than one element.
        /// </summary>
        public enum ComposeType { Atom, Weight };
        public string MaterialName;
        public string DensityEff;
        public string Rho;
        public string GasP;
        public ComposeType CompType;
        /// <summary>
        /// Row 0 holds element symbols and row 1 their ratios. The column count is the element
        /// count, which MakeInput uses to choose ELEM versus COMP or MIXT and to write NE.
        /// </summary>
        public string[,] ElemRatio;

        public string AE;
        public string UE;
        public string AP;
        public string UP;

        public int Rayl;
        public int Aprim;
        public int Bound;
        public int Incoh;
        public int Cprof;
        public int Impact;
        public string Efracl;
        public string Efrach;

        public PEGSInput()
        {
            // Starts from Default, so a block that ReadFile reads without an NE key keeps a
            // single-column ElemRatio and the Atom type.
            Default();
        }
        public static List<PEGSInput> ReadFile(string fileName)
        {
            try
            {
                List<PEGSInput> lpi = new List<PEGSInput>();
                using (StreamReader sr = new StreamReader(fileName))
                {
                    PEGSInput pi = null;
                    while (!sr.EndOfStream)
                    {
                        // The header and keyword comparisons depend on this upper-casing and
                        // trimming, but the name and element lines read below are taken raw.
                        string line = sr.ReadLine().ToUpper().Trim();

                        if (line == "ELEM" || line == "COMP" || line == "MIXT")
                        {
                            // A material is finished when the next header appears; the last one is
                            // added after the loop.
                            if (pi != null) lpi.Add(pi);
                            pi = new PEGSInput();
                            // Consumes the header's namelist up to and including its &END, so the
                            // following ReadLine returns the name line.
                            pi.ReadListECM(sr,line);
                            line = sr.ReadLine();
                            // Fixed columns: the name is characters 0 to 23 and the density-effect
                            // label starts at column 30, matching MakeInput's 24-character name
                            // plus six spaces. A line shorter than 30 characters makes Substring
                            // throw, which surfaces as the wrapped read error.
                            pi.MaterialName = line.Substring(0, 24).Trim();
                            pi.DensityEff = line.Substring(30, line.Length - 30).Trim().ToUpper();
                            line = sr.ReadLine();
                            List<string> sl = StrUtil.StringToStringsWithSpace(line);
                            // Fills as many symbols as ElemRatio has columns, set by NE or left at
                            // one by Default. If the line has fewer tokens than that, sl[i]
                            // throws.
                            for (int i = 0; i <= pi.ElemRatio.GetUpperBound(1); i++)
                            {
                                pi.ElemRatio[0,i] = sl[i];
                            }
                        }
                        // Each keyword's namelist is consumed here. TEST, PWLF and DECK values are
                        // read only so the reader moves past them.
                        if (line == "ENER") pi.ReadListENER(sr);
                        if (line == "TEST") pi.ReadListTEST(sr);
                        if (line == "PWLF") pi.ReadListPWLF(sr);
                        if (line == "DECK") pi.ReadListDECK(sr);
                    }
                    if (pi != null) lpi.Add(pi);
                }
                return lpi;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("PEGSファイル({0})の読み込みでエラーが発生しました。\n\n{1}", Path.GetFileName(fileName), ex.ToString()));
            }
        }
        
        public void Default()
        {
            // Empty Rho and GasP make MakeInput leave out RHO= and GASP=. The one-column ElemRatio
            // with an empty symbol and ratio yields an ELEM deck until real elements are set.
            try
            {
                MaterialName = "GE";
                DensityEff = "GE";
                ElemRatio = new string[2, 1];
                ElemRatio[0, 0] = "";
                ElemRatio[1, 0] = "";
                Rho = "";
                GasP = ""; 
                CompType = ComposeType.Atom;
                AE = "0.521" ;
                UE = "11.511";
                AP = "0.001";
                UP = "11.0";
                Rayl = 1;
                Aprim = 1 ;
                Bound = 1;
                Incoh = 1;
                Cprof = -3;
                Impact = 1;
                Efracl = "0.1";
                Efrach = "0.1";
            }
            catch { throw; }
        }

        public List<string> MakeInput()
        {
            try
            {
                List<string> ls = new List<string>();

                // The column count, plus one over the upper bound: a 2x3 ElemRatio gives eNum 3,
                // so the header is COMP or MIXT.
                int eNum = ElemRatio.GetUpperBound(1) + 1;
                if (eNum == 1)
                {
                    ls.Add("ELEM");
                }
                else
                {
                    if (CompType == ComposeType.Atom)
                    {
                        ls.Add("COMP");
                    }
                    else
                    {
                        ls.Add("MIXT");
                    }
                }
                // Example: Rho "2.0", GasP "" and eNum 2 give " &INP RHO=2.0,NE=2,". With one
                // element, only RHO can be written.
                string sa = " &INP ";
                if (Rho != "") sa += "RHO=" + Rho + ",";
                if (eNum > 1)
                {
                    if (GasP != "") sa += "GASP=" + GasP + ",";
                    sa += "NE=" + eNum.ToString() + ",";
                }
                ls.Add(sa);
                if (eNum > 1)
                {
                    // Both keywords carry the row 1 ratios. ReadListECM stores either one into the
                    // same row and recovers the type from the header instead.
                    if (CompType == ComposeType.Atom) 
                    {
                        sa = "  PZ=";
                    }
                    else
                    {
                        sa = " RHOZ=";
                    }

                    for (int i = 0; i < eNum; i++)
                    {
                        sa += ElemRatio[1, i] + ",";
                        // Once the line passes 60 characters it is emitted and a continuation
                        // starts with six spaces. With ratios like "0.1234" (7 characters with the
                        // comma), "  PZ=" plus 8 values reaches 61, so 8 values fit per line.
                        if (sa.Length > 60)
                        {
                            ls.Add(sa);
                            sa = "      ";
                        }

                    }


                    // A continuation holding only its six-space indent trims to empty and is
                    // dropped, so no blank line follows a flush on the last ratio.
                    if (sa.Trim() != "") ls.Add(sa);
                }

                ls.Add(String.Format(" IRAYL={0},IAPRIM={1},IBOUND={2},INCOH={3},ICPROF={4},IMPACT={5},",
                    Rayl, Aprim, Bound, Incoh, Cprof, Impact));
                ls.Add(String.Format(" EFRACL={0},EFRACH={1}", Efracl, Efrach));
                ls.Add(String.Format(" &END", Rayl, Aprim, Bound, Incoh, Cprof, Impact));
                // A name padded to 24 characters plus six spaces puts the density-effect field at
                // column 30, where ReadFile reads it back. An empty DensityEff repeats the
                // material name in that field.
                if(DensityEff!="")
                {
                ls.Add(String.Format("{0}      {1}", MaterialName.PadRight(24), DensityEff.PadRight(24)));
                }
                else
                {
                ls.Add(String.Format("{0}      {1}", MaterialName.PadRight(24), MaterialName.PadRight(24)));
                }
                sa = "";
                // Each symbol is padded to two characters and followed by a space, so H and O give
                // "H  O  ".
                for (int i = 0; i < eNum; i++)
                {
                    sa += ElemRatio[0, i].PadRight(2)+" ";
                }
                ls.Add(sa);

                // The energy limits are written as one namelist, and TEST, PWLF and DECK follow as
                // empty namelists that ReadFile consumes without storing anything.
                ls.Add("ENER");
                ls.Add(String.Format(" &INP AE={0},UE={1},AP={2},UP={3} &END", AE, UE, AP, UP));
                ls.Add("TEST");
                ls.Add(" &INP &END");
                ls.Add("PWLF");
                ls.Add(" &INP &END");
                ls.Add("DECK");
                ls.Add(" &INP &END");

                return ls;
            }
            catch(Exception ex)
            {
                throw new Exception(String.Format("PEGS入力ファイルの作成({0})でエラーが発生しました。\n\n{1}", MaterialName, ex.ToString()));
            }
        }


        /// <summary>
        /// Reads fields in the order WriteCSV writes them: name, density effect, density, gas
        /// pressure, element count, composition type, one symbol and ratio per element, AE, UE, AP,
        /// UP, six option flags, then EFRACL and EFRACH. WriteCSV starts its header lines with '*',
        /// the character passed to GetBufferCSV.
        /// </summary>
        public void ReadCSV(string fileName)
        {
            try
            {
                StreamBuffer sr = new StreamBuffer();
                sr.GetBufferCSV(fileName , 0,true, '*');
                MaterialName = sr.Read("");
                DensityEff = sr.Read("");
                Rho = sr.Read("");
                GasP = sr.Read("");
                int eNum = sr.ReadInt("");
                // The element count read just before sizes ElemRatio, so exactly that many symbol
                // and ratio pairs must follow.
                ElemRatio = new string[2, eNum];
                string sa = sr.Read("");
                CompType = ComposeType.Atom;
                // Only the exact text "Weight", as written by CompType.ToString() in WriteCSV,
                // selects Weight; any other text yields Atom.
                if (sa == "Weight") CompType = ComposeType.Weight;
                for (int i = 0; i < eNum; i++)
                {
                    ElemRatio[0, i] = sr.Read("");
                    ElemRatio[1, i] = sr.Read("");
                }
                AE = sr.Read("");
                UE = sr.Read("");
                AP = sr.Read("");
                UP = sr.Read("");
                Rayl = sr.ReadInt("");
                Aprim = sr.ReadInt("");
                Bound = sr.ReadInt("");
                Incoh = sr.ReadInt("");
                Cprof = sr.ReadInt("");
                Impact = sr.ReadInt("");
                Efracl = sr.Read("");
                Efrach = sr.Read("");

            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("EasyPEGSファイル({0})の読み込みでエラーが発生しました\n\n{1}", Path.GetFileName(fileName), ex.ToString()));
            }
        } 
        /// <summary>
        /// Writes the layout ReadCSV expects, with '*' header lines between groups. The element
        /// count written is the ElemRatio column count, followed by one line per element, and the
        /// composition type is written even for a single element.
        /// </summary>
        public void WriteCSV(string fileName)
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(fileName))
                {
                    sw.WriteLine("* [全般]");
                    sw.WriteLine("*   物質名称,密度効果");
                    sw.WriteLine(String.Format("{0},{1}", MaterialName, DensityEff));
                    sw.WriteLine("*   密度,ガス圧,元素数");
                    sw.WriteLine(String.Format("{0},{1},{2}", Rho, GasP, ElemRatio.GetUpperBound(1) + 1));
                    sw.WriteLine("*   組成タイプ(元素数>1の場合のみ有効　Atom:化合物(COMP) Weight:混合物(MIXT))");
                    sw.WriteLine(CompType.ToString());
                    sw.WriteLine("*   元素名,組成比(元素数分)");
                    for (int i = 0; i <= ElemRatio.GetUpperBound(1); i++)
                    {
                        sw.WriteLine(String.Format("{0},{1}", ElemRatio[0, i], ElemRatio[1, i]));
                    }
                    sw.WriteLine("* [エネルギー範囲]");
                    sw.WriteLine("*   AE,UE,AP,UP");
                    sw.WriteLine(String.Format("{0},{1},{2},{3}", AE, UE, AP, UP));
                    sw.WriteLine("* [オプション]");
                    sw.WriteLine(String.Format("{0},{1},{2},{3},{4},{5}", Rayl, Aprim, Bound, Incoh, Cprof, Impact));
                    sw.WriteLine("* [多重散乱分割割合]");
                    sw.WriteLine("*   EFRACL,EFRACH");
                    sw.WriteLine(String.Format("{0},{1}", Efracl, Efrach));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("EasyPEGSファイル({0})の書き込みでエラーが発生しました\n\n{1}", Path.GetFileName(fileName), ex.ToString()));
            }

        }

        #region 再入力用Read

        /// <summary>
        /// Tokens from SplitNameList alternate key and value, so each matched case also advances i
        /// past its value. An unrecognised key moves past only itself, so its value is then tested
        /// as a key. MIXT sets Weight, while COMP and ELEM keep the current type, which is Atom
        /// after Default.
        /// </summary>
        private void ReadListECM(StreamReader sr,string nameList)
        {
            try
            {
                if (nameList == "MIXT") CompType = ComposeType.Weight;
                List<string> sl = SplitNameList(sr, nameList);
                int i = 0;

                while (i < sl.Count)
                {
                    switch (sl[i++])
                    {
                        case "RHO":
                            Rho = sl[i++];
                            break;
                        case "GASP":
                            GasP = sl[i++];
                            break;
                        case "NE":
                            int eNum = int.Parse(sl[i++]);
                            // Allocates a fresh array and discards any earlier symbols and ratios.
                            // NE therefore has to come before PZ or RHOZ for the ratios to be kept
                            // at the right width.
                            ElemRatio = new string[2, eNum];
                            break;
                        case "PZ":
                            // Reads one value per existing column; without an earlier NE the width
                            // is Default's single column.
                            for (int j = 0; j <= ElemRatio.GetUpperBound(1); j++)
                            {
                                ElemRatio[1, j] = sl[i++];
                            }
                            break;
                        case "RHOZ":
                            for (int j = 0; j <= ElemRatio.GetUpperBound(1); j++)
                            {
                                ElemRatio[1, j] = sl[i++];
                            } break;
                        case "IRAYL":
                            Rayl = int.Parse(sl[i++]);
                            break;
                        case "IAPRIM":
                            Aprim = int.Parse(sl[i++]);
                            break;
                        case "IBOUND":
                            Bound = int.Parse(sl[i++]);
                            break;
                        case "INCOH":
                            Incoh = int.Parse(sl[i++]);
                            break;
                        case "ICPROF":
                            Cprof = int.Parse(sl[i++]);
                            break;
                        case "IMPACT":
                            Impact = int.Parse(sl[i++]);
                            break;
                        case "EFRACL":
                            Efracl = sl[i++];
                            break;
                        case "EFRACH":
                            Efrach = sl[i++];
                            break;
                    }

                }

            }
            catch { throw; }
        }

        /// <summary>
        /// Stores only the four energy keys, in whatever order the namelist gives them.
        /// </summary>
        private void ReadListENER(StreamReader sr)
        {
            try
            {
                List<string> sl = SplitNameList(sr, "ENER");
                int i = 0;

                while (i < sl.Count)
                {
                    switch (sl[i++])
                    {
                        case "AE":
                            AE = sl[i++];
                            break;
                        case "AP":
                            AP = sl[i++];
                            break;
                        case "UE":
                            UE = sl[i++];
                            break;
                        case "UP":
                            UP = sl[i++];
                            break;
                    }
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// Reads and discards the TEST namelist so the reader moves past its &amp;END.
        /// </summary>
        private void ReadListTEST(StreamReader sr)
        {
            try
            {
                List<string> sl = SplitNameList(sr, "TEST");
                int i = 0;
                while (i < sl.Count)
                {
                    switch (sl[i++])
                    {
                        default:
                            break;
                    }
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// Reads and discards the PWLF namelist so the reader moves past its &amp;END.
        /// </summary>
        private void ReadListPWLF(StreamReader sr)
        {
            try
            {
                List<string> sl = SplitNameList(sr, "PWLF");
                int i = 0;

                while (i < sl.Count)
                {
                    switch (sl[i++])
                    {
                        default:
                            break;
                    }
                }
            }
            catch { throw; }
        }
        /// <summary>
        /// Reads and discards the DECK namelist so the reader moves past its &amp;END.
        /// </summary>
        private void ReadListDECK(StreamReader sr)
        {
            try
            {
                List<string> sl = SplitNameList(sr, "DECK");
                int i = 0;

                while (i < sl.Count)
                {
                    switch (sl[i++])
                    {
                        default:
                            break;
                    }
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// Reads lines from the reader's current position and breaks each into tokens with the
        /// StrUtil helpers, using whitespace, then "=", then "," as separators. The first token
        /// must be &amp;INP in any case, or it throws. Later non-blank tokens are upper-cased and
        /// collected until an &amp;END token returns them, and the rest of that line is discarded.
        /// For " &amp;INP &amp;END" the result is empty.
        /// </summary>
        private List<string> SplitNameList(StreamReader sr, string nameList)
        {
            try
            {
                List<string> Op = new List<string>();
                bool top = true;
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    List<string> sll = StrUtil.StringToStringsWithSpace(line);

                    foreach (string sl1 in sll)
                    {
                        List<string> sll1 = StrUtil.StringToStrings(sl1, "=");

                        foreach (string sl2 in sll1)
                        {
                            List<string> sll2 = StrUtil.StringToStrings(sl2, ",");

                            foreach (string sl in sll2)
                            {
                                if (top)
                                {
                                    if (sl.ToUpper() != "&INP")
                                    {
                                        throw new Exception(String.Format("NAMELIST[{0}]読み込みエラー", nameList));
                                    }
                                    top = false;
                                }
                                else
                                {
                                    if (sl.ToUpper() == "&END")
                                    {
                                        return Op;
                                    }
                                    if (sl.Trim() != "")
                                    {
                                        Op.Add(sl.ToUpper());
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached only when the stream ends before an &END token.
                throw new Exception(String.Format("NAMELIST[{0}]読み込みエラー", nameList));
            }
            catch { throw; }
        }

        #endregion
    }
}
