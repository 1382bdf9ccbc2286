/*
 * Holds a geometry model as two string tables, bodies in CGGeom and zones with their materials in
 * CGZone, and moves it between formats. The tables can be filled from a CSV file, from a binary
 * geo file read through EGSPict, or from a space- or comma-separated text file whose body and zone
 * sections each end with END. They are written back either as the text input file (MakeInput) or
 * as CSV (WriteCSV). Each reader replaces both tables, so the last read wins. CGZone's row count
 * is taken from MAX_BODY each time it is allocated. The two text readers make two passes over one
 * token list: the first counts bodies and zones to size the tables, and the second fills them.
 * ParticleView, GeoData and ZoneData hold display settings and single body or zone values, each
 * with its own defaults.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using telroVex.Core;
using telroVex.Utility;
using System.Drawing;
using System.Windows.Forms;

namespace cgview
{

    /// <summary>
    /// EasyEGS入力データクラス
    /// </summary>
    public class GeoInput
    {

        /// <summary>
        /// 1ゾーンを指定する形状の最大数
        /// </summary>
        public const int MAX_GEOMBODY = 30;
        public const int MAX_BODY_INI = 100;           // 1領域を定義する形状の最大数(初期値)

        /// <summary>
        /// Body slots per zone. Every CGZone allocation here uses 1 + MAX_BODY rows, and MakeInput,
        /// WriteCSV and ReadCSV loop up to this value without checking the array, so it must still
        /// match the allocated rows when those run.
        /// </summary>
        public int MAX_BODY;
        /// <summary>
        /// CompGeom枠内のデータ
        /// Flukaでは、(0,*)はナンバー（GEOINPUTでは1からスタート）、(1,*)はRPP、(2,*)以降が形状識別のパラメータ
        /// </summary>
        public string[,] CGGeom;
        /// <summary>
        /// CompGeom枠内のデータ
        /// Flukaでは、(0,*)はマテリアル、(1～MAX_BODY,*)が形状
        /// </summary>
        public string[,] CGZone;
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GeoInput()
        {
            // With no argument, each zone can hold up to 100 body tokens.
            MAX_BODY = MAX_BODY_INI;
            Default();
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="max_body">1領域を定義する最大の形状数</param>
        public GeoInput(int max_body)
        {
            // max_body is not checked. A value below -1 gives a negative row count, and the
            // allocation in Default then throws.
            MAX_BODY = max_body;
            Default();
        }
        public void Default()
        {
            try
            {
                // Starts with one empty column in each table. A body column has 32 rows: row 0 is
                // the number, row 1 the type name, and rows 2 to 31 the 30 parameters of
                // MAX_GEOMBODY. A zone column has row 0 for the material and rows 1 to MAX_BODY
                // for body tokens.
                CGGeom = new string[32,1];
                CGZone = new string[1 + MAX_BODY, 1];
            }
            catch { throw; }
        }
        /// <summary>
        /// 領域数に合わせてCGZoneを(1 + MAX_BODY)行×領域数列に取り直す。既存の値は重なる範囲で引き継ぐ
        /// </summary>
        /// <param name="zoneCount">領域数</param>
        public void SetArrayByZone(int zoneCount)
        {
            try
            {
                // A negative zoneCount makes this allocation throw. Zero gives a table with no
                // zones, so MakeInput then writes empty zone and material sections.
                string[,] zone = new string[1 + MAX_BODY, zoneCount];
                // Copies only the overlap. For example, going from 3 zones to 5 keeps columns 0 to
                // 2 and leaves 3 and 4 null, while going from 3 to 2 drops the third zone. The row
                // bound guards against an old table with fewer rows.
                for (int j = 0; j < zoneCount && j <= CGZone.GetUpperBound(1); j++)
                {
                    for (int k = 0; k <= MAX_BODY && k <= CGZone.GetUpperBound(0); k++)
                    {
                        zone[k, j] = CGZone[k, j];
                    }
                }
                CGZone = zone;
            }
            catch { throw; }
        }
        /// <summary>
        /// EasyEGSの入力ファイル
        /// </summary>
        /// <param name="fName"></param>
        public void MakeInput(string fName)
        {
            try
            {
                string buf = "";
                // The StreamWriter replaces any existing file, and disposing it at the end of the
                // using block flushes the text.
                using (StreamWriter sw = new StreamWriter(fName))
                {
                    // EasyEGS形状指定入力部
                    for (int j = 0; j <= CGGeom.GetUpperBound(1); j++)
                    {
                        // The spare column a file read leaves at the end is never filled.
                        if (CGGeom[1, j] == null) continue;
                        // Each body line opens with the upper-cased type name and the number, for
                        // example RPP 1. Its 30 parameter slots follow, one space apart. A null
                        // slot formats as an empty string but still adds its space.
                        buf = string.Format("{0} {1}", CGGeom[1, j].ToUpper(), CGGeom[0, j]);
                        for (int k = 0; k < MAX_GEOMBODY; k++)
                        {
                            buf += string.Format(" {0}", CGGeom[k+2 ,j]);
                            // After every fifth parameter (k = 4, 9, ..., 29) the line is written
                            // and a continuation line begins with seven spaces. A line holding
                            // only blanks is skipped. For example, a body with six parameters
                            // gives two lines, and its remaining all-blank continuations are
                            // dropped.
                            if (k % 5 == 4) {
                                if (buf.Trim() != "") sw.WriteLine(buf);
                                buf = "       ";
                            }
                        }
                        // Because 30 is a multiple of 5, the loop always ends right after a flush,
                        // so this check sees only the seven-space prefix.
                        if (buf.Trim() != "") sw.WriteLine(buf);
                    }
                    // END closes the body section. The text readers change section on this exact
                    // token.
                    sw.WriteLine("END");
                    // EasyEGS領域指定入力部
                    for (int j = 0; j <= CGZone.GetUpperBound(1); j++)
                    {
                        // A zone whose first body slot is null is left out. This also drops the
                        // spare empty column that ReadGEO and the text readers allocate.
                        if (CGZone[1, j] == null) continue;
                        // The label comes from the column index, so column 0 becomes Z0001. A
                        // skipped column still takes its number, so the labels can have gaps.
                        buf = string.Format("Z{0:0000} ", j + 1);
                        for (int k = 0; k < MAX_BODY; k++)
                        {
                            // Blank or unfilled body slots are left out, so gaps in a zone's row
                            // do not produce extra separators.
                            if ((CGZone[k+1,j] ?? "").Trim() != "") {
                                buf += string.Format(" {0}", CGZone[k+1, j].Trim());
                            }
                            // The length test runs after every slot, blank or not, so a line is
                            // written as soon as it passes 60 characters. Continuation lines begin
                            // with five spaces. A zone whose tokens fit in one line is written by
                            // the check after the loop.
                            if (buf.Length > 60)
                            {
                                sw.WriteLine(buf);
                                buf = "     ";
                            }
                        }
                        if (buf.Trim() != "") sw.WriteLine(buf);
                    }
                    sw.WriteLine("END");
                    // EasyEGS材質指定部
                    buf = "";
                    // Materials are written for every zone column in column order, including any
                    // column the zone loop skipped and the spare one. A null material gives just
                    // the trailing space.
                    for (int j = 0; j <= CGZone.GetUpperBound(1); j++)
                    {
                        buf += string.Format("{0} ", CGZone[0, j]);
                        // Writes a line after columns 9, 19, 29 and so on, so each line holds ten
                        // materials and the last one may hold fewer.
                        if (j % 10 == 9)
                        {
                            sw.WriteLine(buf);
                            buf = "";
                        }
                    } // for j
                    if (buf.Trim() != "") sw.WriteLine(buf);
                } //using StreamWrier
            }
            catch (Exception ee)
            {
                // Any failure, whether an IO error or an index past a table's bounds, is rethrown
                // as a plain Exception. Its message carries the file name and the full text of the
                // inner exception.
                throw new Exception("EGS入力ファイルの作成(" + Path.GetFileName(fName) + ")でエラーが発生しました。\n\n" + ee.ToString());
            }
        }
        /// <summary>
        /// GeoDatにCSVファイルを読み込む
        /// </summary>
        /// <param name="fName"></param>
        public void ReadCSV(string fName)
        {
            try
            {
                // GetBufferCSV loads the whole file into the buffer first, and the calls below
                // then take its values in order. The expected layout is the one WriteCSV produces.
                StreamBuffer sb = new StreamBuffer();
                sb.GetBufferCSV(fName, 0, true, new char[] { '*' });

                // The first two values are the body count and the zone count, as they appear in
                // WriteCSV's header line.
                int geolen = sb.ReadInt("");
                int envlen = sb.ReadInt("");
                // No spare column is added here, because the counts come from the file. Counts
                // written from tables that had a spare column already include it.
                CGGeom = new string[32, geolen];
                CGZone = new string[1 + MAX_BODY, envlen];

                // geom指定の読み込み
                for (int i = 0; i < geolen; i++)
                {
                    // Each body takes exactly 32 values: number, type name, then 30 parameters.
                    // This matches the fixed width of a WriteCSV body row.
                    for (int k = 0; k < 32; k++)
                    {
                        CGGeom[k, i] = sb.Read("");
                    }
                }
                // eny指定の読み込み
                for (int i = 0; i < envlen; i++)
                {
                    // Discards the zone label that WriteCSV puts first. A zone's column comes from
                    // its order in the file, not from its label.
                    sb.Read("");
                    // Reads the material plus MAX_BODY body slots. The file must have been written
                    // with the same MAX_BODY; otherwise every later value lands in the wrong zone
                    // or row.
                    for (int k = 0; k < 1 + MAX_BODY; k++)
                    {
                        CGZone[k, i] = sb.Read("");
                    }
                }
            }
            catch (Exception ee)
            {
                // Failures are wrapped the same way as in MakeInput.
                throw new Exception("EasyEGSファイル(" + Path.GetFileName(fName) + ")の読み込みでエラーが発生しました\n\n" + ee.ToString());
            }
        }
        /// <summary>
        /// GeoDataをCSVフォーマットで書き出し
        /// </summary>
        /// <param name="fName">出力ファイル名</param>
        public void WriteCSV(string fName)
        {

            try
            {
                using (StreamWriter sw = new StreamWriter(fName))
                {
                    // ReadCSV first reads the body count and the zone count.
                    sw.WriteLine(string.Format("{0},{1}", CGGeom.GetUpperBound(1) + 1, CGZone.GetUpperBound(1) + 1));
                    for (int i = 0; i <= CGGeom.GetUpperBound(1); i++)
                    {
                        // Empty slots are still written as empty fields, so every body row has
                        // exactly 32 values. ReadCSV relies on this fixed count.
                        string buf = string.Format("{0},{1}", CGGeom[0, i], CGGeom[1, i]);
                        for (int j = 0; j < MAX_GEOMBODY; j++)
                        {
                            buf += string.Format(",{0}", CGGeom[j+2, i]);
                        }
                        sw.WriteLine(buf);
                    }
                    for (int i = 0; i <= CGZone.GetUpperBound(1); i++)
                    {
                        // Zone rows hold the label, the material and MAX_BODY slots, 2 + MAX_BODY
                        // values in all. The label is rebuilt from the column index rather than
                        // taken from any stored value.
                        string buf = string.Format("Z{0:0000},{1}", i + 1, CGZone[0, i]);
                        for (int j = 0; j < MAX_BODY; j++)
                        {
                            buf += string.Format(",{0}", CGZone[j + 1, i]);
                        }
                        sw.WriteLine(buf);
                    }
                }
            }
            catch (Exception ee)
            {
                throw new Exception("EasyEGSファイル(" + Path.GetFileName(fName) + ")の書き込みでエラーが発生しました\n\n" + ee.ToString());
            }
        }
        /// <summary>
        /// geoバイナリファイルの読み込み
        /// </summary>
        /// <param name="fName"></param>
        public void ReadGEO(string fName)
        {
            try
            {
                // The file is parsed by EGSPict. Bodies are then taken from its Geoms list, and
                // zones from its own indexer and Count.
                EGSPict egs = new EGSPict(-1);
                egs.Read(fName);


                // The + 1 leaves a spare empty column at the end of each table, as the text
                // readers also do.
                CGGeom = new string[32 ,egs.Geoms.Count+1];
                CGZone = new string[1 + MAX_BODY , egs.Count+1];
                for (int i = 0; i < egs.Geoms.Count; i++)
                {
                    CGGeom[0, i] = egs.Geoms[i].Number.ToString();
                    CGGeom[1, i] = egs.Geoms[i].Name();
                    // Parameters fill rows 2 onward. A body with more than 30 values would run
                    // past row 31 and fail the whole read through the catch below.
                    for (int ii = 0; ii < egs.Geoms[i].Data.Length; ii++)
                    {
                        CGGeom[ii + 2, i] = egs.Geoms[i].Data[ii].ToString();
                    } // for ii
                }
                for (int i = 0; i < egs.Count; i++)
                {
                    // The material goes into row 0 of the zone's column.
                    CGZone[0, i] = egs[i].Material.ToString();
                    Zone z = egs[i];
                    int jj = 0;
                    // Each ZoneFine's body numbers go into consecutive slots from row 1, and an OR
                    // token is placed between one ZoneFine and the next. jj counts the slots used
                    // so far. For example, parts {1, 2} and {3} fill rows 1 to 4 with 1, 2, OR, 3.
                    // More tokens than MAX_BODY index past the table and fail the read.
                    foreach (ZoneFine zf in z)
                    {
                        if (jj != 0)
                        {
                            CGZone[jj + 1, i] = "OR";
                            jj++;
                        }
                        foreach (int geoNo in zf)
                        {
                            CGZone[jj + 1, i] = geoNo.ToString();
                            jj++;
                        } // foreach geoNO
                    } // foreach zf
                } // for i
            }
            catch (Exception ee)
            {
                // Wrapped in the same way as the other readers.
                throw new Exception("EasyEGSファイル(" + Path.GetFileName(fName) + ")の読み込みでエラーが発生しました\n\n" + ee.ToString());
            }
        }

        /// <summary>
        /// geoテキストファイルの読み込み
        /// </summary>
        /// <param name="fName"></param>
        public void ReadGEOText(string fName, CGVIEW_TOP rootForm)
        {
            try
            {
                List<string> reads = new List<string>();
                reads.Clear();
                // StreamReaderで文字列リストに保存
                StreamReader sr = new StreamReader(fName, Encoding.Default);


                // スペース区切りで分割していく
                bool alert = true;
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    // 境界線を超えたら警告を出す
                    if (line.TrimEnd().Length > 250)
                    {
                        // The warning is shown at most once per file, and the long line is still
                        // tokenized and used.
                        if (alert)
                        {
                            // rootForm is used only to pick the language of this and the zone-size
                            // message.
                            if (rootForm.Language_Japanese) MessageBox.Show("1行が250カラムを越えています。250カラム以内で改行してください。");
                            else MessageBox.Show("Line 250 exceeds the column. 250 columns in line");
                        }
                        alert = false;
                    }
                    // Tokens are split only on single spaces, so tabs stay inside tokens. Runs of
                    // spaces give empty pieces, which are dropped, so the list holds only trimmed,
                    // non-empty tokens.
                    string[] buf = line.Split(' ');
                    for (int i = 0; i < buf.Length; i++)
                    {
                        if (buf[i].Trim() != "") reads.Add(buf[i].Trim());
                    }
                }
                sr.Close();

                // 長さの検査
                int M = 0;
                int N = 0;
                int TMPbody = 0;
                int TMPzone = 0;
                // The first pass only sizes the tables. M is the current section: 0 for bodies, 1
                // for zones, 2 for materials, and each END moves it on by one. Bodies are counted
                // by their type keyword. Keyword matching is exact and case-sensitive, so a
                // lower-case rpp is not counted and is later stored as a parameter.
                for (int i = 0; i < reads.Count; i++)
                {
                    string buf = reads[i];
                    if (M == 0)
                    {
                        if (buf == "END")
                        {
                            M++;
                        }
                        else if (buf == "RPP") TMPbody++;
                        else if (buf == "RCC") TMPbody++;
                        else if (buf == "SPH") TMPbody++;
                        else if (buf == "TRC") TMPbody++;
                        else if (buf == "TOR") TMPbody++;
                        else if (buf == "BOX") TMPbody++;
                        else if (buf == "REC") TMPbody++;
                        else if (buf == "TEC") TMPbody++;
                        else if (buf == "ELL") TMPbody++;
                        else if (buf == "WED") TMPbody++;
                        else if (buf == "ARB") TMPbody++;
                        else if (buf == "HAF") TMPbody++;
                        else if (buf == "HEX") TMPbody++;
                        else if (buf == "GEL") TMPbody++;
                    }
                    else if (M == 1)
                    {
                        if (buf == "END")
                        {
                            M++;
                        }
                        else if (buf.Substring(0, 1) == "Z")
                        {
                            TMPzone++;
                        }
                    }
                    else if (M == 2)
                    {
                        N++;
                    }
                }
                int geolen = TMPbody;
                int envlen = TMPzone;

                // Geomの読み込み
                CGGeom = new string[32, geolen + 1];
                // As in ReadGEO, each table gets one spare column after the counted ones.
                CGZone = new string[1 + MAX_BODY, envlen + 1];

                M = 0;
                // The counters restart at -1, so the first keyword or zone label moves them to
                // column 0.
                TMPbody = -1;
                TMPzone = -1;
                N = 0;
                int n = 0;
                for (int i = 0; i < reads.Count; i++)
                {
                    string buf = reads[i];
                    if (M == 0)
                    {// Definition of each Body
                        if (buf == "END")
                        {
                            M++;
                        }
                        else if (buf == "RPP")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else if (buf == "RCC")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else if (buf == "SPH")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else if (buf == "TRC")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else if (buf == "TOR")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else if (buf == "BOX")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else if (buf == "REC")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else if (buf == "TEC")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else if (buf == "ELL")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else if (buf == "WED")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else if (buf == "ARB")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else if (buf == "HAF")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else if (buf == "HEX")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else if (buf == "GEL")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else
                        {
                            // A non-keyword token goes into row n of the current body. The first
                            // one after the keyword is the body number in row 0, and n then skips
                            // the type row to 2 for the parameters. For example, RPP 1 0 10 0 10 0
                            // 10 gives RPP in row 1, 1 in row 0, and the six values in rows 2 to
                            // 7. A value before the first keyword, or a 31st parameter, falls
                            // outside the table and fails the read.
                            CGGeom[n, TMPbody] = buf;
                            if (n == 0)
                            {
                                n = 2;
                            }
                            else
                            {
                                n++;
                            }
                        }
                    }
                    else if (M == 1)
                    {// Zone 
                        if (buf == "END")
                        {
                            M++;
                            n = 1;
                        }
                        else if (buf.Substring(0, 1) == "Z")
                        {
                            TMPzone++;
                            // Body tokens of the new zone fill slots from row 1.
                            n = 1;
                        }
                        else
                        {
                            // Tokens past MAX_BODY are dropped. The message appears once per
                            // overfull zone, because n equals MAX_BODY + 1 only at the first
                            // excess token.
                            if (n > MAX_BODY)
                            {
                                if (n == MAX_BODY + 1)
                                {
                                    if (rootForm.Language_Japanese) MessageBox.Show("1領域を定義している形状の数がMax_Bodyを越えています。\n CGVIEW.iniでMax_Bodyを増やしてから再実行してください。");
                                    else MessageBox.Show("Shape 1 region that defines the area of over Max_Body.\n Increase the Max_Body in the CGVIEW.ini and try again.");
                                }
                            }
                            else CGZone[n, TMPzone] = buf;
                            n++;
                        }
                    }
                    else if (M == 2)
                    {
                        // Materials are assigned by position: the k-th token after the second END
                        // goes to zone column k - 1, whatever the Z labels say.
                        CGZone[0, N] = buf;
                        N++;
                    }
                } // for i

            }
            catch (Exception ee)
            {
                // Wrapped in the same way as the other readers.
                throw new Exception("Geoファイル(" + Path.GetFileName(fName) + ")の読み込みでエラーが発生しました\n\n" + ee.ToString());
            }
        }

        /// <summary>
        /// テキストファイルの読み込み区切りはCSVと同じ
        /// </summary>
        /// <param name="fName"></param>
        public void ReadCSVText(string fName)
        {
            // Uses the same two-pass parse as ReadGEOText, with two differences: tokens are split
            // on commas, and there is no long-line warning.
            try
            {
                List<string> reads = new List<string>();
                reads.Clear();
                // StreamReaderで文字列リストに保存
                StreamReader sr = new StreamReader(fName, Encoding.Default);

                // カンマ区切りで分割していく
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    string[] buf = null;
                    // Spaces inside a field stay in the token after trimming, so a field such as
                    // RPP 1 is one token and does not match any keyword.
                    buf = line.Split(',');
                    for (int i = 0; i < buf.Length; i++)
                    {
                        if (buf[i].Trim() != "") reads.Add(buf[i].Trim());
                    }
                }
                sr.Close();

                // 長さの検査
                int M = 0;
                int N = 0;
                int TMPbody = 0;
                int TMPzone = 0;
                // Counting pass: same section rules and case-sensitive keyword matching as in
                // ReadGEOText.
                for (int i = 0; i < reads.Count; i++)
                {
                    string buf = reads[i];
                    if (M == 0)
                    {
                        if (buf == "END")
                        {
                            M++;
                        }
                        else if (buf == "RPP") TMPbody++;
                        else if (buf == "RCC") TMPbody++;
                        else if (buf == "SPH") TMPbody++;
                        else if (buf == "TRC") TMPbody++;
                        else if (buf == "TOR") TMPbody++;
                        else if (buf == "BOX") TMPbody++;
                        else if (buf == "REC") TMPbody++;
                        else if (buf == "TEC") TMPbody++;
                        else if (buf == "ELL") TMPbody++;
                        else if (buf == "WED") TMPbody++;
                        else if (buf == "ARB") TMPbody++;
                        else if (buf == "HAF") TMPbody++;
                        else if (buf == "HEX") TMPbody++;
                        else if (buf == "GEL") TMPbody++;
                    }
                    else if (M == 1)
                    {
                        if (buf == "END")
                        {
                            M++;
                        }
                        else if (buf.Substring(0, 1) == "Z")
                        {
                            TMPzone++;
                        }
                    }
                    else if (M == 2)
                    {
                        N++;
                    }
                }
                int geolen = TMPbody;
                int envlen = TMPzone;

                // Geomの読み込み
                CGGeom = new string[32, geolen + 1];
                // One spare column is added to each table here too.
                CGZone = new string[1 + MAX_BODY, envlen + 1];

                M = 0;
                // Start at -1 so the first keyword or label selects column 0.
                TMPbody = -1;
                TMPzone = -1;
                N = 0;
                int n = 0;
                for (int i = 0; i < reads.Count; i++)
                {
                    string buf = reads[i];
                    if (M == 0)
                    {// Definition of each Body
                        if (buf == "END")
                        {
                            M++;
                        }
                        else if (buf == "RPP")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else if (buf == "RCC")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else if (buf == "SPH")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else if (buf == "TRC")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else if (buf == "TOR")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else if (buf == "BOX")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else if (buf == "REC")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else if (buf == "TEC")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else if (buf == "ELL")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else if (buf == "WED")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else if (buf == "ARB")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else if (buf == "HAF")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else if (buf == "HEX")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else if (buf == "GEL")
                        {
                            TMPbody++;
                            CGGeom[1, TMPbody] = buf;
                            n = 0;
                        }
                        else
                        {
                            // Row 0 takes the body number, then rows 2 onward take the parameters.
                            // A 31st parameter or a value before any keyword fails the read.
                            CGGeom[n, TMPbody] = buf;
                            if (n == 0)
                            {
                                n = 2;
                            }
                            else
                            {
                                n++;
                            }
                        }
                    }
                    else if (M == 1)
                    {// Zone 
                        if (buf == "END")
                        {
                            M++;
                            n = 1;
                        }
                        else if (buf.Substring(0, 1) == "Z")
                        {
                            TMPzone++;
                            n = 1;
                        }
                        else
                        {
                            // Tokens past MAX_BODY are dropped, as in ReadGEOText but without
                            // its message.
                            if (n <= MAX_BODY) CGZone[n, TMPzone] = buf;
                            n++;
                        }
                    }
                    else if (M == 2)
                    {
                        // Materials go to zone columns in the order they appear.
                        CGZone[0, N] = buf;
                        N++;
                    }
                } // for i

            }
            catch (Exception ee)
            {
                // Wrapped in the same way as the other readers.
                throw new Exception("CSVファイル(" + Path.GetFileName(fName) + ")の読み込みでエラーが発生しました\n\n" + ee.ToString());
            }
        }
    }
    /// <summary>
    /// 選択した粒子の色・線種を管理する
    /// </summary>
    public class ParticleView
    {
        /// <summary>
        /// 描画ON・OFFフラグ
        /// </summary>
        public bool OnOff;
        /// <summary>
        /// 粒子の色
        /// </summary>
        public Color Color;
        /// <summary>
        /// 線種
        /// </summary>
        public int LineKind;
        /// <summary>
        /// 線幅
        /// </summary>
        public int LineWidth;
        /// <summary>
        /// エネルギーによる選択をするとTrue
        /// </summary>
        public bool EnergyRange;
        /// <summary>
        /// エネルギーの最小値
        /// </summary>
        public float EnergyStart;
        /// <summary>
        /// エネルギーの最大値
        /// </summary>
        public float EnergyEnd;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParticleView()
        {
            OnOff = true;
            LineKind = 0;
            LineWidth = 1;
            // Yellow is a known color name, so FromName returns a real color rather than an empty
            // one.
            Color = Color.FromName("Yellow");
            EnergyRange = false;
            EnergyStart = 0;
            // The energy bounds start from 0 up to 1e15, while EnergyRange starts false.
            EnergyEnd = 1e15f;
        }
    }
    /// <summary>
    /// 「EasyEGS入力ファイルの作成」で使用するGeomデータ
    /// </summary>
    public class GeoData
    {
        public string Model;
        public int Number;
        public double[] Data;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GeoData()
        {
            Model = "";
            Number = 1;
            // One slot per body parameter, matching rows 2 to 31 of a CGGeom column.
            Data = new double[GeoInput.MAX_GEOMBODY];
        }
    }
    /// <summary>
    /// 「EasyEGS入力ファイルの作成」で使用するZoneデータ
    /// </summary>
    public class ZoneData
    {
        public string Number;
        public int Material;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ZoneData()
        {
            // The default label has three digits, while MakeInput and WriteCSV number zones with
            // four.
            Number = "Z001";
            Material = 0;
        }
    }
}
