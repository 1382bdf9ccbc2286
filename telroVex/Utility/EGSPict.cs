using System;
using System.Collections.Generic;
using System.IO;
using OpenTK;
using telroVex.Core;

namespace telroVex.Utility
{
    /// <summary>
    /// A geometry-and-track (.pic) file: the bodies in Geoms, the zones as the list itself and the
    /// particle histories in Particle. Read does not build the bodies' surfaces; the caller does.
    /// </summary>
    public class EGSPict : Zones
    {
        public List<ParticleHistory> Particle = new List<ParticleHistory>();

        /// <summary>Whether the file carries times (an eighth value in a track record).</summary>
        public bool EnableLife { get; private set; }

        private int maxHistory;
        private bool en;

        private static readonly string[] BodyNames =
            { "RPP", "SPH", "RCC", "TRC", "TOR", "BOX", "REC", "TEC", "ELL", "WED", "ARB", "HEX", "HAF", "GEL" };
        private static readonly int[] BodyCounts = { 6, 4, 7, 8, 8, 12, 12, 13, 7, 12, 30, 10, 4, 12 };

        public EGSPict() : this(-1)
        {
        }

        /// <summary>maxHistory is the most histories Read keeps; a negative number keeps them all.</summary>
        public EGSPict(int maxHistory)
        {
            this.maxHistory = maxHistory;
        }

        /// <summary>
        /// Reads the file, replacing what was read before. The geometry part (CSTA-FREE ... MEND)
        /// is free format over as many lines as needed; after it each line is one track entry:
        /// "0 h" opens history h, "kind x y z energy zone weight [time]" is a record, "-1" closes
        /// a track and "9 latch" closes the history. A file may end at MEND.
        /// </summary>
        public void Read(string fileName)
        {
            try
            {
                en = new System.Diagnostics.BooleanSwitch("En_Switch", "Language Switch").Enabled;
                Clear();
                Geoms.Clear();
                Particle.Clear();
                EnableLife = false;
                List<string> lines = StreamBuffer.ReadAllLines(fileName);
                StreamBuffer sb = new StreamBuffer();
                int l = 0;
                while (l < lines.Count)
                {
                    List<string> t = StrUtil.StringToStringsWithSpace(lines[l++]);
                    sb.AddRange(t);
                    if (t.Exists(s => s.ToUpper() == "MEND")) break;
                }
                ReadGeometry(sb);
                ReadTracks(lines, l);
            }
            catch (Exception ee)
            {
                throw new Exception(string.Format(Msg("PICTファイル({0})の読み込みでエラーが発生しました\n\n{1}",
                    "Error in reading PICT file({0}).\n\n{1}"), Path.GetFileName(fileName), ee.Message));
            }
        }

        /// <summary>The largest time of any track record (0 without tracks or times).</summary>
        public double GetMaxLife()
        {
            double max = 0.0;
            foreach (ParticleHistory h in Particle)
                foreach (ParticleInfos pis in h)
                    foreach (ParticleInfo pi in pis)
                        max = Math.Max(max, pi.LifeTime);
            return max;
        }

        private void ReadGeometry(StreamBuffer sb)
        {
            Expect(sb, "CSTA-FREE");
            string s;
            while ((s = sb.Read("END").ToUpper()) != "END")
            {
                int k = Array.IndexOf(BodyNames, s);
                if (k < 0) throw new Exception(string.Format(Msg("立体の種類{0}は無効です。", "Body type {0} is not valid."), s));
                int no = sb.ReadInt(s);
                string param = s + " " + no;
                double[] d = new double[BodyCounts[k]];
                for (int i = 0; i < d.Length; i++)
                {
                    // ARB's six face codes and TOR's last value are whole numbers, as
                    // FmEGSChild.GetZones reads them.
                    d[i] = (s == "ARB" && i >= 24) || (s == "TOR" && i == 7) ? sb.ReadInt(param) : sb.ReadDouble(param);
                }
                Geoms.Add(MakeBody(s, no, d));
            }

            // A name starts a zone; body numbers fill its current group and OR closes it, so
            // "Z1 6 OR 7" gives the groups {6} and {7}. Empty groups are dropped, as GetZones does.
            List<string> names = new List<string>();
            List<List<ZoneFine>> fines = new List<List<ZoneFine>>();
            List<int> zf = new List<int>();
            while (true)
            {
                s = sb.Read("END");
                int no = 0;
                bool isNo = StrUtil.TryStrToInt(s, ref no);
                if (!isNo && zf.Count > 0)
                {
                    fines[fines.Count - 1].Add(new ZoneFine(zf.ToArray()));
                    zf = new List<int>();
                }
                if (s.ToUpper() == "END") break;
                if (isNo)
                {
                    if (names.Count == 0) throw new Exception(string.Format(Msg("領域名の前に立体番号{0}があります。", "Body number {0} comes before any zone name."), s));
                    zf.Add(no);
                }
                else if (s.ToUpper() != "OR")
                {
                    names.Add(s);
                    fines.Add(new List<ZoneFine>());
                }
            }
            Expect(sb, "CEND");
            Expect(sb, "MSTA");
            int n = sb.ReadInt("MSTA");
            if (n != names.Count)
                throw new Exception(string.Format(Msg("MSTAの領域数{0}が領域の数{1}と一致しません。",
                    "The zone count {0} in MSTA differs from the {1} zones."), n, names.Count));
            for (int i = 0; i < n; i++)
            {
                Zone z = new Zone(names[i], sb.ReadInt("MSTA"));
                z.AddRange(fines[i]);
                Add(z);
            }
            Expect(sb, "MEND");
        }

        private void ReadTracks(List<string> lines, int l)
        {
            ParticleHistory h = null;
            ParticleInfos pis = new ParticleInfos();
            for (; l < lines.Count; l++)
            {
                StreamBuffer sb = new StreamBuffer();
                sb.AddRange(StrUtil.StringToStringsWithSpace(lines[l]));
                if (sb.EOB()) continue;
                string line = string.Format(Msg("{0}行目", "line {0}"), l + 1);
                int kind = sb.ReadInt(line);
                if (kind == 0)
                {
                    if (maxHistory >= 0 && Particle.Count >= maxHistory) break;
                    h = new ParticleHistory();
                    h.No = sb.ReadInt(line);
                    pis = new ParticleInfos();
                }
                else if (h == null)
                {
                    throw new Exception(line + Msg(": 履歴が開始(0 h)されていません。", ": no history opened by \"0 h\"."));
                }
                else if (kind == 9)
                {
                    h.Latch = sb.ReadInt(line);
                    Particle.Add(h);
                    h = null;
                }
                else if (kind == -1)
                {
                    h.Add(pis);
                    pis = new ParticleInfos();
                }
                else
                {
                    Vector3d p = new Vector3d(sb.ReadDouble(line), sb.ReadDouble(line), sb.ReadDouble(line));
                    double energy = sb.ReadDouble(line);
                    int zone = sb.ReadInt(line);
                    double weight = sb.ReadDouble(line);
                    double time = 0.0;
                    if (!sb.EOB())
                    {
                        time = sb.ReadDouble(line);
                        EnableLife = true;
                    }
                    pis.Add(new ParticleInfo(kind, p, energy, zone, weight, time));
                }
            }
        }

        /// <summary>Reads the next word and throws unless it is the keyword (in any case).</summary>
        private void Expect(StreamBuffer sb, string word)
        {
            string s = sb.Read(word);
            if (s.ToUpper() != word)
                throw new Exception(string.Format(Msg("{0}の位置に{1}があります。", "{0} expected but found {1}."), word, s));
        }

        private string Msg(string ja, string enText)
        {
            return en ? enText : ja;
        }

        private static Geometry MakeBody(string name, int no, double[] d)
        {
            switch (name)
            {
                case "RPP": return new RPP(no, d[0], d[1], d[2], d[3], d[4], d[5]);
                case "SPH": return new SPH(no, d[0], d[1], d[2], d[3]);
                case "RCC": return new RCC(no, d[0], d[1], d[2], d[3], d[4], d[5], d[6]);
                case "TRC": return new TRC(no, d[0], d[1], d[2], d[3], d[4], d[5], d[6], d[7]);
                case "TOR": return new TOR(no, d[0], d[1], d[2], d[3], d[4], d[5], d[6], d[7]);
                case "BOX": return new BOX(no, d[0], d[1], d[2], d[3], d[4], d[5], d[6], d[7], d[8], d[9], d[10], d[11]);
                case "REC": return new REC(no, d[0], d[1], d[2], d[3], d[4], d[5], d[6], d[7], d[8], d[9], d[10], d[11]);
                case "TEC": return new TEC(no, d[0], d[1], d[2], d[3], d[4], d[5], d[6], d[7], d[8], d[9], d[10], d[11], d[12]);
                case "ELL": return new ELL(no, d[0], d[1], d[2], d[3], d[4], d[5], d[6]);
                case "WED": return new WED(no, d[0], d[1], d[2], d[3], d[4], d[5], d[6], d[7], d[8], d[9], d[10], d[11]);
                case "ARB":
                    return new ARB(no, d[0], d[1], d[2], d[3], d[4], d[5], d[6], d[7], d[8], d[9], d[10], d[11],
                        d[12], d[13], d[14], d[15], d[16], d[17], d[18], d[19], d[20], d[21], d[22], d[23],
                        d[24], d[25], d[26], d[27], d[28], d[29]);
                case "HEX": return new HEX(no, d[0], d[1], d[2], d[3], d[4], d[5], d[6], d[7], d[8], d[9]);
                case "HAF": return new HAF(no, d[0], d[1], d[2], d[3]);
                default: return new GEL(no, d[0], d[1], d[2], d[3], d[4], d[5], d[6], d[7], d[8], d[9], d[10], d[11]);
            }
        }
    }
}
