/*
 * Holds the viewer's display settings and saves them as key–value sections in cgview.ini,
 * cgview_path.ini and eyepos.dat, which all sit in the entry assembly's directory. The constructor
 * fills in defaults. ReadIni loads the folder paths into the main form, creates cgview.ini through
 * WriteIni when it is absent, then reads the values back and calls the form's menu handlers so the
 * menus match. WriteIni rebuilds both ini files from the fields and from which menu items are
 * checked. WriteEyePos and ReadEyePos keep up to ten saved views, and SetViewSetting copies the
 * loaded values into a ViewSetting.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using telroVex.Utility;
using OpenTK;

namespace cgview
{
	/// <summary>
	/// IniCGViewデータよみ書き
	/// </summary>

	public class IniCGView
	{
		/// <summary>
		/// Directory of the entry assembly's file, set in the constructor; each file name is
		/// appended to it after a backslash, so the settings live beside the executable that
		/// started the process.
		/// </summary>
		public string exepath;
		/// <summary>
		/// Per-slot fallback colours, rebuilt on each ReadIni and used only when a ParticleView
		/// colour key is missing.
		/// </summary>
		public Color[] C_PARTICLE_COLOR;
		/// <summary>
		/// Seven slots indexed by particle kind; only 4, 5 and 6 are ever created, and
		/// SetViewSetting hands them on as photon, electron and positron.
		/// </summary>
		public ParticleView[] aParticleView;
		public int MAX_BODY_IN_ZONE;
		public int PartMAX;
		public Color BackColor;
		public Color ForeColor;
		/// <summary>
		/// RevRate and RevValue reach the drawing code as ShapeCorrectionRate and
		/// ShapeCorrectionValue.
		/// </summary>
		public float RevRate;
		public float RevValue;
		public int GeoWidth;
		public bool LatchFlg;
		public string BrowserName;
		/// <summary>
		/// Counts read from the ColorCount section that size ViewColor1 to ViewColor3; WriteIni
		/// writes the array lengths instead of these fields.
		/// </summary>
		public int cnt1;
		public int cnt2;
		public int cnt3;
		/// <summary>
		/// Colours stored by name under GColor, ZColor and MColor, keyed 0 to count-1.
		/// </summary>
		public Color[] ViewColor1;
		public Color[] ViewColor2;
		public Color[] ViewColor3;
		/// <summary>
		/// Passed on unchanged as ViewSetting.ShowKind.
		/// </summary>
		public int GViewData;
		/// <summary>
		/// 0 matches the oFF axis menu item and 1 the oN item; ReadIni applies the value to the
		/// menu and WriteIni recomputes it from the menu.
		/// </summary>
		public int AxisData;
		/// <summary>
		/// 0 goes with the 面表示Y menu item and 1 with 線表示Z, synced the same way as AxisData.
		/// </summary>
		public int DrawType;
		/// <summary>
		/// Codes 0, 1, 3 and 5 go with the xY, xZ, yZ and zY menu items; 2 and 4 have no item.
		/// </summary>
		public int DirectionType;
		/// <summary>
		/// 0 goes with 平行投影Y and 1 with 透視投影Z.
		/// </summary>
		public int ViewMode;
		/// <summary>
		/// Axis settings from here to AxStrSpace map one to one onto the ViewSetting Memory, Arrow
		/// and AxisText members.
		/// </summary>
		public double AxDivSize;
		public string AxUnits;
		public double AxDivSpace;
		public double AxArrowSize;
		public double AxStrSize;
		public int AxStrSpace;
		/// <summary>
		/// HistoryRange selects histories HistoryStart to HistoryEnd, and LastFlg selects the last
		/// LastHtyRange; when both are set, SetViewSetting gives the range priority.
		/// </summary>
		public bool HistoryRange;
		public int HistoryStart;
		public int HistoryEnd;
		public bool LastFlg;
		public int LastHtyRange;
		public int HistoryGrp;
		public bool CutOnOff;
		/// <summary>
		/// Holds one RPP at index 0 whose Data[0..5] are xmin, xmax, ymin, ymax, zmin, zmax, the
		/// order used by the CutGeo section and by SetViewSetting.
		/// </summary>
		public Geometrys CutGeos;
		/// <summary>
		/// The Animation fields become VisibleLife, FirstTime, LastTime and TimeStep; Waittime is
		/// saved and loaded but SetViewSetting does not pass it on.
		/// </summary>
		public bool Animation;
		public double AnimationStart;
		public double AnimationLast;
		public double AnimationStep;
		public int Waittime;

		//NSV形式での視点位置をファイルより読み込む用
		public double[] MyEyePos;
		/// <summary>
		/// Parallel to MyEyePos: slot i has one eye position and two matrices; Matrix4d is an
		/// OpenTK struct, so its elements are assigned in place inside the array.
		/// </summary>
		public Matrix4d[] MyTMat;
		public Matrix4d[] MyRMat;

		//値設定
		//イニシャライズ
		public IniCGView()
		{
			// The entry assembly is the executable that started the process, so the files are
			// found beside it even when this class lives in a library.
			Assembly myasm = Assembly.GetEntryAssembly();
			exepath = Path.GetDirectoryName(myasm.Location);
			aParticleView = new ParticleView[7];
			MAX_BODY_IN_ZONE = GeoInput.MAX_BODY_INI;
			PartMAX = 1000;

			ForeColor = Color.FromName("White");
			BackColor = Color.FromName("Black");
			RevRate = 0.000001f;
			RevValue = 0.005f;
			GeoWidth = 1;
			BrowserName = "/usr/bin/mozilla";
			cnt1 = 0;
			cnt2 = 0;
			cnt3 = 0;
			// With counts of zero the arrays are empty, so a first WriteIni writes counts of 0 and
			// no colour entries.
			ViewColor1 = new Color[cnt1];
			ViewColor2 = new Color[cnt2];
			ViewColor3 = new Color[cnt3];
			GViewData = 0;
			AxisData = 1;
			DrawType = 1;
			DirectionType = 5;
			ViewMode = 0;
			AxDivSize = 0.25;
			AxUnits = "cm";
			AxDivSpace = 1;
			AxArrowSize = 1;
			AxStrSize = 1;
			AxStrSpace = 5;
			HistoryRange = false;
			HistoryStart = 1;
			HistoryEnd = 1000;
			LastFlg = false;
			LastHtyRange = 1;
			LatchFlg = false;
			HistoryGrp = 1;
			CutOnOff = false;
			// The default cut box is an RPP numbered 0 spanning -100 to 100 on each axis;
			// MakeSurface is called on index 0 after Add, the same order ReadIni uses.
			CutGeos = new Geometrys();
			//----to make geometry
			CutGeos.Add(new RPP(0, -100.0, 100.0, -100.0, 100.0, -100.0, 100.0));
			//----to define surface
			CutGeos[0].MakeSurface();
			this.Animation = false;
			this.AnimationStart = 0.0;
			this.AnimationLast = 1E+30;
			this.AnimationStep = 1.0;

			aParticleView = new ParticleView[7];
			// Only these three slots are allocated; every loop in the class indexes 4 to 6, so
			// slots 0 to 3 stay null.
			aParticleView[4] = new ParticleView();
			aParticleView[5] = new ParticleView();
			aParticleView[6] = new ParticleView();
			// Photon yellow, electron red, positron blue, as ReadIni's C_PARTICLE_COLOR.
			aParticleView[5].Color = Color.Red;
			aParticleView[6].Color = Color.Blue;
			this.Waittime = 1000;

			// A negative position marks an empty view slot; WriteEyePos skips such slots.
			MyEyePos = new double[10];
			for (int i = 0; i < 10; i++) { MyEyePos[i] = -1.0; }

			// Until ReadEyePos fills them, the matrices are zero matrices, the struct default.
			MyTMat = new Matrix4d[10];
			MyRMat = new Matrix4d[10];
		}

		//cgview.iniを読み込む
		public void ReadIni(CGVIEW_TOP cGVIEW_TOP)
		{
			try
			{
				System.IO.StreamWriter writer;
				// The form's current folder is the third argument, so a key missing from the file
				// keeps the form's value; WriteIni leaves out empty paths, which ends up the same
				// way.
				if (System.IO.File.Exists(exepath + "\\cgview_path.ini"))
				{
					iniFile iniF1 = new iniFile(exepath + "\\cgview_path.ini");
					cGVIEW_TOP.geopath = iniF1.ReadString("Dir", "GeoPath", cGVIEW_TOP.geopath);
					cGVIEW_TOP.picpath = iniF1.ReadString("Dir", "PicPath", cGVIEW_TOP.picpath);
					cGVIEW_TOP.mappath = iniF1.ReadString("Dir", "MapPath", cGVIEW_TOP.mappath);
				}

				// On a first run an empty cgview.ini is created and WriteIni fills it from the
				// constructor defaults and from the menus' current checks, which this method has
				// not yet set; WriteIni also rewrites cgview_path.ini.
				if (!(System.IO.File.Exists(exepath + "\\cgview.ini")))
				{
					writer = System.IO.File.CreateText(exepath + "\\cgview.ini");
					writer.Close();
					WriteIni(cGVIEW_TOP);
				}

				iniFile iniF = new iniFile(exepath + "\\cgview.ini");

				MAX_BODY_IN_ZONE = iniF.ReadInteger("ZoneData", "Max_Body", GeoInput.MAX_BODY_INI);
				PartMAX = iniF.ReadInteger("Particle", "ReadMax", 1000);
				// Slots 0 to 3 stay Color.Empty; only 4 to 6 are read.
				C_PARTICLE_COLOR = new Color[7];

				C_PARTICLE_COLOR[4] = Color.Yellow;
				C_PARTICLE_COLOR[5] = Color.Red;
				C_PARTICLE_COLOR[6] = Color.Blue;

				// Sections are named ParticleView4 to ParticleView6; this needs the slots created
				// in the constructor.
				for (int j = 4; j <= 6; j++)
				{
					aParticleView[j].OnOff = iniF.ReadBool("ParticleView" + Convert.ToString(j), "OnOff", true);
					aParticleView[j].LineKind = iniF.ReadInteger("ParticleView" + Convert.ToString(j), "LineKind", 0);
					aParticleView[j].LineWidth = iniF.ReadInteger("ParticleView" + Convert.ToString(j), "LineWidth", 1);
					// Colours are read back through the Color type converter that WriteIni writes
					// them with, by name or by their values.
					aParticleView[j].Color = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(iniF.ReadString("ParticleView" + Convert.ToString(j), "Color", C_PARTICLE_COLOR[j].Name));
					aParticleView[j].EnergyRange = iniF.ReadBool("ParticleView" + Convert.ToString(j), "EgyRange", false);
					aParticleView[j].EnergyStart = iniF.ReadFloat("ParticleView" + Convert.ToString(j), "EgyRangeS", 0.0F);
					aParticleView[j].EnergyEnd = iniF.ReadFloat("ParticleView" + Convert.ToString(j), "EgyRangeE", 1E+15F);
				}

				// The Color converter accepts names such as "Black" as well as the strings
				// WriteIni produces with it; text it cannot parse throws, and the exception
				// reaches the caller.
				BackColor = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(iniF.ReadString("GroundColor", "Back", "Black"));
				ForeColor = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(iniF.ReadString("GroundColor", "Fore", "White"));
				// Each menu handler below is called with this object as sender and an empty
				// EventArgs.
				EventArgs e = new EventArgs();
				AxisData = iniF.ReadInteger("AxisData", "OnOff", 1);
				// Calling the click handler checks the matching menu item; a value with no case
				// calls nothing, so the menu keeps its state and WriteIni later overwrites the
				// field from the menu.
				switch (AxisData)
				{
					case 0:
						cGVIEW_TOP.oFFToolStripMenuItem_Click(this, e);
						break;
					case 1:
						cGVIEW_TOP.oNToolStripMenuItem_Click(this, e);
						break;
				}

				DrawType = iniF.ReadInteger("DrawType", "DrawType", 1);
				switch (DrawType)
				{
					case 0:
						cGVIEW_TOP.面表示YToolStripMenuItem_Click(this, e);
						break;
					case 1:
						cGVIEW_TOP.線表示ZToolStripMenuItem_Click(this, e);
						break;
				}

				DirectionType = iniF.ReadInteger("DirectionType", "DirectionType", 5);
				// Values 2, 4 and anything else fall through without a handler call.
				switch (DirectionType)
				{
					case 0:
						cGVIEW_TOP.xYToolStripMenuItem_Click(this, e);
						break;
					case 1:
						cGVIEW_TOP.xZToolStripMenuItem_Click(this, e);
						break;
					case 3:
						cGVIEW_TOP.yZToolStripMenuItem_Click(this, e);
						break;
					case 5:
						cGVIEW_TOP.zYToolStripMenuItem_Click(this, e);
						break;
				}

				ViewMode = iniF.ReadInteger("ViewMode", "ViewMode", 0);
				switch (ViewMode)
				{
					case 0:
						cGVIEW_TOP.平行投影YToolStripMenuItem_Click(this, e);
						break;
					case 1:
						cGVIEW_TOP.透視投影ZToolStripMenuItem_Click(this, e);
						break;
				}

				RevRate = iniF.ReadFloat("Revise", "Rate", 0.000001F);
				RevValue = iniF.ReadFloat("Revise", "Value", 0.005F);
				GeoWidth = iniF.ReadInteger("GeoView", "Width", 1);
				LatchFlg = iniF.ReadBool("HViewData", "LatchFlg", true);
				BrowserName = iniF.ReadString("Browser", "Name", "/usr/bin/mozilla");
				// Each count sizes its array before the names are read; a negative count makes the
				// array creation throw OverflowException.
				cnt1 = iniF.ReadInteger("ColorCount", "Geo", 0);
				ViewColor1 = new Color[cnt1];
				cnt2 = iniF.ReadInteger("ColorCount", "Zone", 0);
				ViewColor2 = new Color[cnt2];
				cnt3 = iniF.ReadInteger("ColorCount", "Mat", 0);
				ViewColor3 = new Color[cnt3];

				for (int i = 0; i < cnt1; i++)
				{
					// Read with Color.FromName, which pairs with WriteIni storing Color.Name, and
					// White as the fallback.
					ViewColor1[i] = Color.FromName(iniF.ReadString("GColor", Convert.ToString(i), "White"));
				}

				for (int j = 0; j < cnt2; j++)
				{
					ViewColor2[j] = Color.FromName(iniF.ReadString("ZColor", Convert.ToString(j), "White"));
				}

				for (int k = 0; k < cnt3; k++)
				{
					ViewColor3[k] = Color.FromName(iniF.ReadString("MColor", Convert.ToString(k), "White"));
				}

				//ビューデータの設定
				GViewData = iniF.ReadInteger("ViewData", "Kind", 0);
				AxDivSize = iniF.ReadDouble("AxisData", "Size", 0.25);
				AxUnits = iniF.ReadString("AxisData", "Unit", "cm");
				AxDivSpace = iniF.ReadDouble("AxisData", "Step", 1.0);
				AxArrowSize = iniF.ReadDouble("AxisArrow", "Size", 1.0);
				AxStrSize = iniF.ReadDouble("AxisString", "Size", 1.0);
				AxStrSpace = iniF.ReadInteger("AxisString", "Space", 5);
				HistoryRange = iniF.ReadBool("HistoryData", "Range", false);
				HistoryStart = iniF.ReadInteger("HistoryData", "Start", 1);
				HistoryEnd = iniF.ReadInteger("HistoryData", "End", 1);
				LastFlg = iniF.ReadBool("HistoryData", "FromLast", false);
				LastHtyRange = iniF.ReadInteger("HistoryData", "LastCount", 1);
				if (HistoryRange == true)
				{
					HistoryGrp = HistoryEnd - HistoryStart + 1;
				}
				else
				{
					HistoryGrp = -1;
				}
				HistoryGrp = iniF.ReadInteger("HistoryData", "Group", 1);

				//カットボックスの設定
				CutOnOff = iniF.ReadBool("CutBox", "OnOff", false);
				string gtype = iniF.ReadString("CutGeo", "Model", "RPP");
				// The stored number becomes the RPP's number in the rebuilt cut box.
				int s = iniF.ReadInteger("CutGeo", "Number", 0);
				double[] xyz = new double[6];
				xyz[0] = iniF.ReadDouble("CutGeo", "XMin", -100.0);
				xyz[1] = iniF.ReadDouble("CutGeo", "XMax", 100.0);
				xyz[2] = iniF.ReadDouble("CutGeo", "YMin", -100.0);
				xyz[3] = iniF.ReadDouble("CutGeo", "YMax", 100.0);
				xyz[4] = iniF.ReadDouble("CutGeo", "ZMin", -100.0);
				xyz[5] = iniF.ReadDouble("CutGeo", "ZMax", 100.0);
				// Clearing keeps the freshly read box at index 0, which WriteIni and
				// SetViewSetting read, and stops the list growing on repeated reads.
				CutGeos.Clear();
				//----to make geometry
				CutGeos.Add(new RPP(s, xyz[0], xyz[1], xyz[2], xyz[3], xyz[4], xyz[5]));
				CutGeos[0].MakeSurface();
				this.Animation = iniF.ReadBool("Animation", "OnOff", false);
				this.AnimationStart = iniF.ReadDouble("Animation", "Start", 0);
				this.AnimationLast = iniF.ReadDouble("Animation", "Last", 1E+30);
				this.AnimationStep = iniF.ReadDouble("Animation", "Step", 1);
				this.Waittime = iniF.ReadInteger("Animation", "Waittime", 1000);
			}
			catch
			{
				throw;
			}
		}

		//cgview.iniを書き込む
		public void WriteIni(CGVIEW_TOP cGVIEW_TOP)
		{
			try
			{
				// Each file is deleted and recreated empty before writing, so keys not written
				// this time, such as empty folder paths or colours beyond the current counts, do
				// not survive from an earlier save.
				if (System.IO.File.Exists(exepath + "\\cgview_path.ini"))
				{
					System.IO.File.Delete(exepath + "\\cgview_path.ini");
				}

				System.IO.StreamWriter writer1 = System.IO.File.CreateText(exepath + "\\cgview_path.ini");
				writer1.Close();
				iniFile iniF1 = new iniFile(exepath + "\\cgview_path.ini");
				// An empty path is not written, so ReadIni then leaves the form's own value in
				// place.
				if (cGVIEW_TOP.geopath != "")
				{
					iniF1.WriteString("Dir", "GeoPath", cGVIEW_TOP.geopath);
				}
				if (cGVIEW_TOP.picpath != "")
				{
					iniF1.WriteString("Dir", "PicPath", cGVIEW_TOP.picpath);
				}
				if (cGVIEW_TOP.mappath != "")
				{
					iniF1.WriteString("Dir", "MapPath", cGVIEW_TOP.mappath);
				}

				if (System.IO.File.Exists(exepath + "\\cgview.ini"))
				{
					System.IO.File.Delete(exepath + "\\cgview.ini");
				}

				System.IO.StreamWriter writer = System.IO.File.CreateText(exepath + "\\cgview.ini");
				writer.Close();
				iniFile iniF = new iniFile(exepath + "\\cgview.ini");
				iniF.WriteInteger("ZoneData", "Max_Body", MAX_BODY_IN_ZONE);
				iniF.WriteInteger("Particle", "ReadMax", PartMAX);
				for (int j = 4; j <= 6; j++)
				{
					iniF.WriteBool("ParticleView" + Convert.ToString(j), "OnOff", aParticleView[j].OnOff);
					iniF.WriteInteger("ParticleView" + Convert.ToString(j), "LineKind", aParticleView[j].LineKind);
					iniF.WriteInteger("ParticleView" + Convert.ToString(j), "LineWidth", aParticleView[j].LineWidth);
					// ConvertToString pairs with the ConvertFromString call in ReadIni, so named
					// colours keep their name and other colours keep their component values.
					TypeConverter tc = TypeDescriptor.GetConverter(aParticleView[j].Color);
					string cr = tc.ConvertToString(aParticleView[j].Color);
					iniF.WriteString("ParticleView" + Convert.ToString(j), "Color", cr);
					iniF.WriteBool("ParticleView" + Convert.ToString(j), "EgyRange", aParticleView[j].EnergyRange);
					iniF.WriteFloat("ParticleView" + Convert.ToString(j), "EgyRangeS", aParticleView[j].EnergyStart);
					iniF.WriteFloat("ParticleView" + Convert.ToString(j), "EgyRangeE", aParticleView[j].EnergyEnd);
				}

				iniF.WriteString("GroundColor", "Back", TypeDescriptor.GetConverter(BackColor).ConvertToString(BackColor));
				iniF.WriteString("GroundColor", "Fore", TypeDescriptor.GetConverter(ForeColor).ConvertToString(ForeColor));
				// The menu's check state, not the field, decides the saved value, and the field is
				// updated as a side effect.
				if (cGVIEW_TOP.oFFToolStripMenuItem.Checked == true)
				{
					AxisData = 0;
				}
				else
				{
					AxisData = 1;
				}

				iniF.WriteInteger("AxisData", "OnOff", AxisData);
				if (cGVIEW_TOP.面表示YToolStripMenuItem.Checked == true)
				{
					DrawType = 0;
				}
				else
				{
					DrawType = 1;
				}

				iniF.WriteInteger("DrawType", "DrawType", DrawType);
				// The first checked item among xY, xZ and yZ wins; if none is checked, 5 is saved,
				// which ReadIni maps to zY.
				if (cGVIEW_TOP.xYToolStripMenuItem.Checked == true)
				{
					DirectionType = 0;
				}
				else if (cGVIEW_TOP.xZToolStripMenuItem.Checked == true)
				{
					DirectionType = 1;
				}
				else if (cGVIEW_TOP.yZToolStripMenuItem.Checked == true)
				{
					DirectionType = 3;
				}
				else
				{
					DirectionType = 5;
				}

				iniF.WriteInteger("DirectionType", "DirectionType", DirectionType);
				if (cGVIEW_TOP.平行投影YToolStripMenuItem.Checked == true)
				{
					ViewMode = 0;
				}
				else
				{
					ViewMode = 1;
				}

				iniF.WriteInteger("ViewMode", "ViewMode", ViewMode);
				iniF.WriteFloat("Revise", "Rate", RevRate);
				iniF.WriteFloat("Revise", "Value", RevValue);
				iniF.WriteInteger("GeoView", "Width", GeoWidth);
				iniF.WriteBool("HViewData", "LatchFlg", LatchFlg);
				iniF.WriteString("Browser", "Name", BrowserName);
				// Counts are taken from the array lengths, so they always match the number of
				// colour entries written below.
				iniF.WriteInteger("colorCount", "Geo", ViewColor1.Length);
				iniF.WriteInteger("ColorCount", "Zone", ViewColor2.Length);
				iniF.WriteInteger("ColorCount", "Mat", ViewColor3.Length);

				for (int i = 0; i < ViewColor1.Length; i++)
				{
					iniF.WriteString("GColor", Convert.ToString(i), ViewColor1[i].Name);
				}

				for (int j = 0; j < ViewColor2.Length; j++)
				{
					iniF.WriteString("ZColor", Convert.ToString(j), ViewColor2[j].Name);
				}

				for (int k = 0; k < ViewColor3.Length; k++)
				{
					iniF.WriteString("MColor", Convert.ToString(k), ViewColor3[k].Name);
				}
				iniF.WriteInteger("ViewData", "Kind", GViewData);
				iniF.WriteDouble("AxisData", "Size", AxDivSize);
				iniF.WriteString("AxisData", "Unit", AxUnits);
				iniF.WriteDouble("AxisData", "Step", AxDivSpace);
				iniF.WriteDouble("AxisArrow", "Size", AxArrowSize);
				iniF.WriteDouble("AxisString", "Size", AxStrSize);
				iniF.WriteInteger("AxisString", "Space", AxStrSpace);
				iniF.WriteBool("HistoryData", "Range", HistoryRange);
				iniF.WriteInteger("HistoryData", "Start", HistoryStart);
				iniF.WriteInteger("HistoryData", "End", HistoryEnd);
				iniF.WriteBool("HistoryData", "FromLast", LastFlg);
				iniF.WriteInteger("HistoryData", "LastCount", LastHtyRange);
				iniF.WriteInteger("HistoryData", "Group", HistoryGrp);
				iniF.WriteBool("CutBox", "OnOff", CutOnOff);
				//----to write geometry
				iniF.WriteString("CutGeo", "Model", CutGeos[0].Name());
				iniF.WriteInteger("CutGeo", "Number", CutGeos[0].Number);
				iniF.WriteDouble("CutGeo", "XMin", CutGeos[0].Data[0]);
				iniF.WriteDouble("CutGeo", "XMax", CutGeos[0].Data[1]);
				iniF.WriteDouble("CutGeo", "YMin", CutGeos[0].Data[2]);
				iniF.WriteDouble("CutGeo", "YMax", CutGeos[0].Data[3]);
				iniF.WriteDouble("CutGeo", "ZMin", CutGeos[0].Data[4]);
				iniF.WriteDouble("CutGeo", "ZMax", CutGeos[0].Data[5]);
				iniF.WriteBool("Animation", "OnOff", this.Animation);
				iniF.WriteDouble("Animation", "Start", this.AnimationStart);
				iniF.WriteDouble("Animation", "Last", this.AnimationLast);
				iniF.WriteDouble("Animation", "Step", this.AnimationStep);
				iniF.WriteInteger("Animation", "Waittime", this.Waittime);
			}
			catch
			{
				throw;
			}
		}

		//eyepos.datに視点位置を書きこむ
		public void WriteEyePos(CGVIEW_TOP cGVIEW_TOP)
		{
			try
			{
				// The file is recreated so that slots emptied since the last save leave no keys
				// behind.
				if (System.IO.File.Exists(exepath + "\\eyepos.dat"))
				{
					System.IO.File.Delete(exepath + "\\eyepos.dat");
				}

				System.IO.StreamWriter writer = System.IO.File.CreateText(exepath + "\\eyepos.dat");
				writer.Close();
				iniFile iniF = new iniFile(exepath + "\\eyepos.dat");

				// Only slots with a position of 0 or more are written, under key Data{i+1}; each
				// matrix is written row by row as Data{i+1}_{k} with k = (row-1)*4 + column, so
				// for index 2 the element M23 becomes Data3_7.
				for (int i = 0; i < MyEyePos.Length; i++)
				{
					if (MyEyePos[i] >= 0.0)
					{
						iniF.WriteDouble("EyePos", string.Format("Data{0}", i + 1), MyEyePos[i]);
						iniF.WriteDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 1), MyTMat[i].M11);
						iniF.WriteDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 2), MyTMat[i].M12);
						iniF.WriteDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 3), MyTMat[i].M13);
						iniF.WriteDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 4), MyTMat[i].M14);
						iniF.WriteDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 5), MyTMat[i].M21);
						iniF.WriteDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 6), MyTMat[i].M22);
						iniF.WriteDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 7), MyTMat[i].M23);
						iniF.WriteDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 8), MyTMat[i].M24);
						iniF.WriteDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 9), MyTMat[i].M31);
						iniF.WriteDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 10), MyTMat[i].M32);
						iniF.WriteDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 11), MyTMat[i].M33);
						iniF.WriteDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 12), MyTMat[i].M34);
						iniF.WriteDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 13), MyTMat[i].M41);
						iniF.WriteDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 14), MyTMat[i].M42);
						iniF.WriteDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 15), MyTMat[i].M43);
						iniF.WriteDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 16), MyTMat[i].M44);
						iniF.WriteDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 1), MyRMat[i].M11);
						iniF.WriteDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 2), MyRMat[i].M12);
						iniF.WriteDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 3), MyRMat[i].M13);
						iniF.WriteDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 4), MyRMat[i].M14);
						iniF.WriteDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 5), MyRMat[i].M21);
						iniF.WriteDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 6), MyRMat[i].M22);
						iniF.WriteDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 7), MyRMat[i].M23);
						iniF.WriteDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 8), MyRMat[i].M24);
						iniF.WriteDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 9), MyRMat[i].M31);
						iniF.WriteDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 10), MyRMat[i].M32);
						iniF.WriteDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 11), MyRMat[i].M33);
						iniF.WriteDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 12), MyRMat[i].M34);
						iniF.WriteDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 13), MyRMat[i].M41);
						iniF.WriteDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 14), MyRMat[i].M42);
						iniF.WriteDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 15), MyRMat[i].M43);
						iniF.WriteDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 16), MyRMat[i].M44);
					}
				}
			}
			catch
			{
				throw;
			}
		}

		//NSV形式で視点位置をファイルから読み出す用
		public void ReadEyePos(CGVIEW_TOP cGVIEW_TOP)
		{
			try
			{
				// Without the file, the arrays keep their current contents.
				if (System.IO.File.Exists(exepath + "\\eyepos.dat"))
				{
					iniFile iniF = new iniFile(exepath + "\\eyepos.dat");

					// All ten slots are read; a slot missing from the file gets position -1 and -1
					// in every matrix element, so WriteEyePos skips it again.
					for (int i = 0; i < MyEyePos.Length; i++)
					{
						MyEyePos[i] = iniF.ReadDouble("EyePos", string.Format("Data{0}", i + 1), -1);
						MyTMat[i].M11 = iniF.ReadDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 1), -1);
						MyTMat[i].M12 = iniF.ReadDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 2), -1);
						MyTMat[i].M13 = iniF.ReadDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 3), -1);
						MyTMat[i].M14 = iniF.ReadDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 4), -1);
						MyTMat[i].M21 = iniF.ReadDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 5), -1);
						MyTMat[i].M22 = iniF.ReadDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 6), -1);
						MyTMat[i].M23 = iniF.ReadDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 7), -1);
						MyTMat[i].M24 = iniF.ReadDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 8), -1);
						MyTMat[i].M31 = iniF.ReadDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 9), -1);
						MyTMat[i].M32 = iniF.ReadDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 10), -1);
						MyTMat[i].M33 = iniF.ReadDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 11), -1);
						MyTMat[i].M34 = iniF.ReadDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 12), -1);
						MyTMat[i].M41 = iniF.ReadDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 13), -1);
						MyTMat[i].M42 = iniF.ReadDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 14), -1);
						MyTMat[i].M43 = iniF.ReadDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 15), -1);
						MyTMat[i].M44 = iniF.ReadDouble("TMatrix", string.Format("Data{0}_{1}", i + 1, 16), -1);
						MyRMat[i].M11 = iniF.ReadDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 1), -1);
						MyRMat[i].M12 = iniF.ReadDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 2), -1);
						MyRMat[i].M13 = iniF.ReadDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 3), -1);
						MyRMat[i].M14 = iniF.ReadDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 4), -1);
						MyRMat[i].M21 = iniF.ReadDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 5), -1);
						MyRMat[i].M22 = iniF.ReadDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 6), -1);
						MyRMat[i].M23 = iniF.ReadDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 7), -1);
						MyRMat[i].M24 = iniF.ReadDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 8), -1);
						MyRMat[i].M31 = iniF.ReadDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 9), -1);
						MyRMat[i].M32 = iniF.ReadDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 10), -1);
						MyRMat[i].M33 = iniF.ReadDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 11), -1);
						MyRMat[i].M34 = iniF.ReadDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 12), -1);
						MyRMat[i].M41 = iniF.ReadDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 13), -1);
						MyRMat[i].M42 = iniF.ReadDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 14), -1);
						MyRMat[i].M43 = iniF.ReadDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 15), -1);
						MyRMat[i].M44 = iniF.ReadDouble("RMatrix", string.Format("Data{0}_{1}", i + 1, 16), -1);
					}
				}
			}
			catch
			{
				throw;
			}
		}
		//ルーチン引渡し用
		public UserClasses.ViewSetting SetViewSetting(UserClasses.ViewSetting vs)
		{
			try
			{
				// Copies the loaded fields onto the given setting and returns that same argument.
				vs.BackGround = BackColor;
				vs.ForeGround = ForeColor;
				vs.LineWidth = GeoWidth;
				vs.MemoryLength = AxDivSize;
				vs.MemoryUnit = AxUnits;
				vs.MemoryStep = AxDivSpace;
				vs.ArrowSize = AxArrowSize;
				vs.AxisTextSize = AxStrSize;
				vs.AxisTextStep = AxStrSpace;
				vs.CutAreaDo = CutOnOff;
				// Even Data indexes are the minimums and odd ones the maximums, for example
				// Data[2] gives CutYmin and Data[3] gives CutYmax.
				vs.CutXmin = CutGeos[0].Data[0];
				vs.CutYmin = CutGeos[0].Data[2];
				vs.CutZmin = CutGeos[0].Data[4];
				vs.CutXmax = CutGeos[0].Data[1];
				vs.CutYmax = CutGeos[0].Data[3];
				vs.CutZmax = CutGeos[0].Data[5];
				vs.ShapeCorrectionRate = RevRate;
				vs.ShapeCorrectionValue = RevValue;
				vs.ShowKind = GViewData;
				// The range wins over from-last: with both flags set the type is 1, with only
				// LastFlg it is 2, and with neither it is 0 and History is false.
				if (HistoryRange == true)
				{
					vs.HistoryViewType = 1;
					vs.History = true;
				}
				else if (LastFlg == true)
				{
					vs.HistoryViewType = 2;
					vs.History = true;
				}
				else
				{
					vs.HistoryViewType = 0;
					vs.History = false;
				}
				// Slots 4, 5 and 6 become Photon, Electron and Positron; the arguments are colour,
				// on/off, line width, energy-range flag, start, end and line kind.
				vs.Photon = new UserClasses.ViewSetting_Particle(aParticleView[4].Color, aParticleView[4].OnOff, aParticleView[4].LineWidth, aParticleView[4].EnergyRange, aParticleView[4].EnergyStart, aParticleView[4].EnergyEnd, aParticleView[4].LineKind);
				vs.Electron = new UserClasses.ViewSetting_Particle(aParticleView[5].Color, aParticleView[5].OnOff, aParticleView[5].LineWidth, aParticleView[5].EnergyRange, aParticleView[5].EnergyStart, aParticleView[5].EnergyEnd, aParticleView[5].LineKind);
				vs.Positron = new UserClasses.ViewSetting_Particle(aParticleView[6].Color, aParticleView[6].OnOff, aParticleView[6].LineWidth, aParticleView[6].EnergyRange, aParticleView[6].EnergyStart, aParticleView[6].EnergyEnd, aParticleView[6].LineKind);
				vs.Latch = LatchFlg;
				// All three history values are passed whatever the type: start, end and the
				// from-last count.
				vs.HistoryViewData1 = HistoryStart;
				vs.HistoryViewData2 = HistoryEnd;
				vs.HistoryViewData3 = LastHtyRange;
				vs.VisibleLife = this.Animation;
				vs.FirstTime = this.AnimationStart;
				vs.LastTime = this.AnimationLast;
				vs.TimeStep = this.AnimationStep;
				return vs;
			}
			catch
			{
				throw;
			}
		}
	}
}
