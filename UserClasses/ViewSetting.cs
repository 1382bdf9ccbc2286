/*
 * Holds the display options for a drawn scene: axis, title, memo, colours, a cut box and a time
 * range, plus a colour and visibility entry for each geometry body, zone and material, and for
 * three particle kinds. ViewSetting_Core pairs a name, a colour and a visibility flag.
 * ViewSetting_Particle adds a width, a line type and an energy window. The constructor that takes
 * an EGSPict first runs the parameterless constructor for every default. It then sizes the
 * per-object arrays from the picture and, when lifetimes are enabled, derives the time range from
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing ;
using telroVex.Utility ;

namespace UserClasses
{
    public class ViewSetting_Core
    {
        public string Name;
        public Color Color ;
        public bool Visible;

        public ViewSetting_Core(string name, Color color, bool visible)
        {
            try
            {
                // name.ToString() throws on a null name, and the surrounding catch rethrows that
                // exception unchanged to the caller.
                this.Name = name.ToString();
                this.Color = color;
                this.Visible = visible;
            }
            catch { throw; }
        }
        /// <summary>
        /// Takes the colour from ColorUtil's predefined table by index, so objects numbered alike
        /// share a colour.
        /// </summary>
        public ViewSetting_Core(string name, int no, bool visible)
            : this(name, ColorUtil.GetDefineColor(no), visible)
        {
        }
    }

    public class ViewSetting_Particle : ViewSetting_Core
    {
        public int Width;
        public bool UseRange;
        public double LowEnergy;
        public double UpEnergy;
        public int LineType;

        public ViewSetting_Particle(Color color, bool visible, int width, bool useRange, double lowEnergy, double upEnergy)
            : base("Particle", color, visible)
        {
            try
            {
                this.Width = width;
                this.UseRange = useRange;
                this.LowEnergy = lowEnergy;
                this.UpEnergy = upEnergy;
                // This form always sets line type 0; the overload that takes lineType is otherwise
                // identical.
                this.LineType = 0;
            }
            catch { throw; }
        }
        public ViewSetting_Particle(Color color, bool visible, int width, bool useRange, double lowEnergy, double upEnergy,int lineType)
            : base("Particle", color, visible)
        {
            try
            {
                this.Width = width;
                this.UseRange = useRange;
                this.LowEnergy = lowEnergy;
                this.UpEnergy = upEnergy;
                this.LineType = lineType;
            }
            catch { throw; }
        } 
        /// <summary>
        /// Default: width 1, range filter off, energy window 0 to 1e15, which in effect admits any
        /// energy.
        /// </summary>
        public ViewSetting_Particle(Color color, bool visible)
            : this(color, visible, 1, false, 0.0, 1.0E+15)
        {
        }

    }


    public class ViewSetting
    {
        public double ShapeCorrectionRate;
        public double ShapeCorrectionValue;
        public bool VisibleAxis;
        public double AxisLength ;
        public double MemoryLength;
        public string MemoryUnit;
        public double MemoryStep ;
        public double ArrowSize;
        public double AxisTextSize;
        public int AxisTextStep;
        public bool VisibleTitle;
        public List<string> Title;
        public bool VisibleMemoText;
        public List<string> MemoText;
        public bool VisibleLegend;
        public bool VisibleSurface;
        public Color BackGround;
        public Color ForeGround;
        public int LineWidth;
        public int ShowKind;
        /// <summary>
        /// Material is not assigned by the parameterless constructor and stays null until the
        /// picture constructor builds it.
        /// </summary>
        public ViewSetting_Core[] Geom;
        public ViewSetting_Core[] Zone;
        public ViewSetting_Core[] Material;
        public ViewSetting_Particle Electron;
        public ViewSetting_Particle Photon;
        public ViewSetting_Particle Positron;

        public int HistoryViewType;
        public bool History;
        public int HistoryViewData1;
        public int HistoryViewData2;
        public int HistoryViewData3;
        public bool Latch;
        public bool VisibleLife;
        public double FirstTime;
        public double LastTime;
        public double TimeStep;

        public bool CutAreaDo;
        public double CutXmin;
        public double CutYmin;
        public double CutZmin;
        public double CutXmax;
        public double CutYmax;
        public double CutZmax;

        public ViewSetting()
        {
            try
            {
                ShapeCorrectionRate = 1E-6;
                ShapeCorrectionValue = 0.005;

                VisibleAxis = true ;
                AxisLength = 100 ;
                MemoryLength = 0.25;
                MemoryUnit = "cm";
                MemoryStep = 1;
                ArrowSize = 1;
                AxisTextSize = 1;
                AxisTextStep = 5;

                //Title
                VisibleTitle = false;
                // Title starts with a single placeholder line and is hidden; MemoText below
                // follows the same pattern.
                Title = new List<string>();
                Title.Clear();
                Title.Add("Title");

                //memo
                VisibleMemoText = false;
                MemoText = new List<string>();
                MemoText.Clear();
                MemoText.Add("Memo");

                //Legend
                VisibleLegend = false;
                VisibleSurface = false;
                BackGround = Color.Black;
                ForeGround = Color.White;
                LineWidth = 1;
                ShowKind = 0;

                // Geom and Zone start as empty arrays rather than null, so loops over them run
                // zero times until a picture fills them.
                Geom = new ViewSetting_Core [0];
                Zone = new ViewSetting_Core[0];
                // Electrons are drawn red, photons yellow and positrons blue, all visible, with
                // width 1 and no energy filter.
                Electron = new ViewSetting_Particle(Color.Red, true);
                Photon = new ViewSetting_Particle(Color.Yellow, true);
                Positron = new ViewSetting_Particle(Color.Blue, true);

                HistoryViewType = 2;
                History = false;
                HistoryViewData1 = 1;
                HistoryViewData2 = 1;
                HistoryViewData3 = 1;
                Latch = false;
                VisibleLife = false;
                FirstTime = 0;
                // 1e30 in effect leaves the time range open-ended until a picture with lifetimes
                // sets it.
                LastTime = 1.0E+30;
                TimeStep = 0;

                CutAreaDo = false;
                // The default cut box is the cube from -100 to 100 on each axis, and CutAreaDo is
                // off.
                CutXmin = -100;
                CutYmin = -100;
                CutZmin = -100;
                CutXmax = 100;
                CutYmax = 100;
                CutZmax = 100;
            }
            catch { throw; }
        }
        /// <summary>
        /// Builds per-object display settings from a loaded picture: one entry per geometry body
        /// and zone, all visible.
        /// </summary>
        public ViewSetting(EGSPict ep) : this()
        {
            try
            {
                ///Geom////////
                Geom = new ViewSetting_Core[ep.Geoms.Count];
                for(int m=0;m<ep.Geoms.Count;m++)
                {
                    // Each body's Number is both its label and its colour index, so a body
                    // numbered 3 gets colour 3 wherever it sits in the list.
                    Geom[m] = new ViewSetting_Core(ep.Geoms[m].Number.ToString(), ep.Geoms[m].Number, true);
                }
                ///Zone////////
                int MaxMat = 1;
                // Zones are stored from index 0 but coloured from 1, so the zone at index 0 takes
                // colour 1.
                Zone = new ViewSetting_Core[ep.Count];
                for (int m = 0; m < ep.Count; m++)
                {
                  Zone[m]=new ViewSetting_Core(ep[m].Name, m+1, true);
                  // MaxMat becomes the largest material number among the zones, and never less
                  // than 1. For example, zones with materials 2, 5 and 3 give five material
                  // entries.
                  MaxMat = Math.Max(ep[m].Material, MaxMat);
                }

                ///Material////////
                Material = new ViewSetting_Core[MaxMat];
                for (int m = 0; m < MaxMat; m++)
                {
                    // Entry m stands for material number m+1, named and coloured by that number,
                    // so indices run from material 1 up to MaxMat.
                    Material[m] = new ViewSetting_Core((m + 1).ToString(), m + 1, true);
                }

                VisibleLife = ep.EnableLife;
                if (VisibleLife)
                {
                    // Resets the default upper time limit of 1e30 so that the latest particle
                    // lifetime becomes the end of the time range.
                    LastTime = 0;
                    // Scans every ParticleInfo in every group of every history and keeps the
                    // largest LifeTime. Because LastTime starts at 0, it never ends below 0.
                    foreach(ParticleHistory h in ep.Particle)
                    foreach(ParticleInfos pis in h)
                    foreach (ParticleInfo pi in pis)
                    {
                        LastTime=Math.Max(LastTime,pi.LifeTime);
                    }
                    // Splits the time range into ten steps, e.g. a last time of 5.0 gives a step
                    // of 0.5. If every lifetime is 0 the step is 0 as well.
                    TimeStep = LastTime / 10;
                }

            }
            catch { throw; }
        }
    }
}
