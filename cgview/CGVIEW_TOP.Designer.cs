/* # # # # # # #
*  先軸領域図ビュアー cgview.exe・メインフォームクラス 包含 WindowsForms + OpenTK
* # # # # # # #*/
using System;
using System.Windows.Forms;

using System.Drawing;
using telroVex.Utility;
using telroVex.Core;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace cgview
{
   ///<summary>
   ///メインフォームのクラス
   ///</summary>
   public partial class CGVIEW_TOP : System.Windows.Forms.Form
   {
      #region Windows フォーム デザイナで生成されたコード
      /// <summary> 
      /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
      /// コード エディタで変更しないでください。
      /// </summary>
      private void InitializeComponent()
      {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CGVIEW_TOP));
            this.components = new System.ComponentModel.Container();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.体系飛跡データ読込UToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.再読込ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.名前を付けて保存WToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.視点110のファイル読込1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.視点110のファイル保存0ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.体系データ作成XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dOS画面を開くdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.印刷YToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.終了ZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.設定SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.設定AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.体系整合性確認YToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.領域体系計算ZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.表示設定ＣｈｅｃｋToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.座標軸表示UToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oFFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.座標軸VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.投影方法WToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.平行投影YToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.透視投影ZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.表示タイプXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.面表示YToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.線表示ZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ツールTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.視点の保存YToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.slot1Save = new System.Windows.Forms.ToolStripMenuItem();
            this.slot2Save = new System.Windows.Forms.ToolStripMenuItem();
            this.slot3Save = new System.Windows.Forms.ToolStripMenuItem();
            this.slot4Save = new System.Windows.Forms.ToolStripMenuItem();
            this.slot5Save = new System.Windows.Forms.ToolStripMenuItem();
            this.slot6Save = new System.Windows.Forms.ToolStripMenuItem();
            this.slot7Save = new System.Windows.Forms.ToolStripMenuItem();
            this.slot8Save = new System.Windows.Forms.ToolStripMenuItem();
            this.slot9Save = new System.Windows.Forms.ToolStripMenuItem();
            this.slot10Save = new System.Windows.Forms.ToolStripMenuItem();
            this.視点の復帰ZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.slot1Load = new System.Windows.Forms.ToolStripMenuItem();
            this.slot2Load = new System.Windows.Forms.ToolStripMenuItem();
            this.slot3Load = new System.Windows.Forms.ToolStripMenuItem();
            this.slot4Load = new System.Windows.Forms.ToolStripMenuItem();
            this.slot5Load = new System.Windows.Forms.ToolStripMenuItem();
            this.slot6Load = new System.Windows.Forms.ToolStripMenuItem();
            this.slot7Load = new System.Windows.Forms.ToolStripMenuItem();
            this.slot8Load = new System.Windows.Forms.ToolStripMenuItem();
            this.slot9Load = new System.Windows.Forms.ToolStripMenuItem();
            this.slot10Load = new System.Windows.Forms.ToolStripMenuItem();
            this.動画表示YToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.開始SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.停止SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.再開RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.使用方法ZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openPicFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.glc = new telroVex.Utility.UGLControl();
            this.saveMapFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.pictBox = new System.Windows.Forms.PictureBox();
            this.pictTitle = new System.Windows.Forms.PictureBox();
            this.pictMemo = new System.Windows.Forms.PictureBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.areaBox1 = new System.Windows.Forms.PictureBox();
            this.areaBox2 = new System.Windows.Forms.PictureBox();
            this.areaBox3 = new System.Windows.Forms.PictureBox();
            this.areaBox4 = new System.Windows.Forms.PictureBox();
            this.menuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictMemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.areaBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.areaBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.areaBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.areaBox4)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip2
            // 
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルToolStripMenuItem,
            this.設定SToolStripMenuItem,
            this.座標軸表示UToolStripMenuItem,
            this.座標軸VToolStripMenuItem,
            this.投影方法WToolStripMenuItem,
            this.表示タイプXToolStripMenuItem,
            this.ツールTToolStripMenuItem,
            this.動画表示YToolStripMenuItem,
            this.ヘルプZToolStripMenuItem});
            resources.ApplyResources(this.menuStrip2, "menuStrip2");
            this.menuStrip2.Name = "menuStrip2";
            // 
            // ファイルToolStripMenuItem
            // 
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.体系飛跡データ読込UToolStripMenuItem,
            this.再読込ToolStripMenuItem,
            this.名前を付けて保存WToolStripMenuItem,
            this.視点110のファイル読込1ToolStripMenuItem,
            this.視点110のファイル保存0ToolStripMenuItem,
            this.体系データ作成XToolStripMenuItem,
            this.dOS画面を開くdToolStripMenuItem,
            this.印刷YToolStripMenuItem,
            this.終了ZToolStripMenuItem});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            resources.ApplyResources(this.ファイルToolStripMenuItem, "ファイルToolStripMenuItem");
            // 
            // 体系飛跡データ読込UToolStripMenuItem
            // 
            this.体系飛跡データ読込UToolStripMenuItem.Name = "体系飛跡データ読込UToolStripMenuItem";
            resources.ApplyResources(this.体系飛跡データ読込UToolStripMenuItem, "体系飛跡データ読込UToolStripMenuItem");
            this.体系飛跡データ読込UToolStripMenuItem.Click += new System.EventHandler(this.体系飛跡データ読込UToolStripMenuItem_Click);
            // 
            // 再読込ToolStripMenuItem
            // 
            resources.ApplyResources(this.再読込ToolStripMenuItem, "再読込ToolStripMenuItem");
            this.再読込ToolStripMenuItem.Name = "再読込ToolStripMenuItem";
            this.再読込ToolStripMenuItem.Click += new System.EventHandler(this.再読込ToolStripMenuItem_Click);
            // 
            // 名前を付けて保存WToolStripMenuItem
            // 
            resources.ApplyResources(this.名前を付けて保存WToolStripMenuItem, "名前を付けて保存WToolStripMenuItem");
            this.名前を付けて保存WToolStripMenuItem.Name = "名前を付けて保存WToolStripMenuItem";
            this.名前を付けて保存WToolStripMenuItem.Click += new System.EventHandler(this.名前を付けて保存WToolStripMenuItem_Click);
            // 
            // 視点110のファイル読込1ToolStripMenuItem
            // 
            resources.ApplyResources(this.視点110のファイル読込1ToolStripMenuItem, "視点110のファイル読込1ToolStripMenuItem");
            this.視点110のファイル読込1ToolStripMenuItem.Name = "視点110のファイル読込1ToolStripMenuItem";
            this.視点110のファイル読込1ToolStripMenuItem.Click += new System.EventHandler(this.視点110のファイル読込1ToolStripMenuItem_Click);
            // 
            // 視点110のファイル保存0ToolStripMenuItem
            // 
            resources.ApplyResources(this.視点110のファイル保存0ToolStripMenuItem, "視点110のファイル保存0ToolStripMenuItem");
            this.視点110のファイル保存0ToolStripMenuItem.Name = "視点110のファイル保存0ToolStripMenuItem";
            this.視点110のファイル保存0ToolStripMenuItem.Click += new System.EventHandler(this.視点110のファイル保存0ToolStripMenuItem_Click);
            // 
            // 体系データ作成XToolStripMenuItem
            // 
            this.体系データ作成XToolStripMenuItem.Name = "体系データ作成XToolStripMenuItem";
            resources.ApplyResources(this.体系データ作成XToolStripMenuItem, "体系データ作成XToolStripMenuItem");
            this.体系データ作成XToolStripMenuItem.Click += new System.EventHandler(this.体系データ作成XToolStripMenuItem_Click);
            // 
            // dOS画面を開くdToolStripMenuItem
            // 
            this.dOS画面を開くdToolStripMenuItem.Name = "dOS画面を開くdToolStripMenuItem";
            resources.ApplyResources(this.dOS画面を開くdToolStripMenuItem, "dOS画面を開くdToolStripMenuItem");
            this.dOS画面を開くdToolStripMenuItem.Click += new System.EventHandler(this.dOS画面を開くdToolStripMenuItem_Click);
            // 
            // 印刷YToolStripMenuItem
            // 
            this.印刷YToolStripMenuItem.Name = "印刷YToolStripMenuItem";
            resources.ApplyResources(this.印刷YToolStripMenuItem, "印刷YToolStripMenuItem");
            this.印刷YToolStripMenuItem.Click += new System.EventHandler(this.印刷YToolStripMenuItem_Click);
            // 
            // 終了ZToolStripMenuItem
            // 
            this.終了ZToolStripMenuItem.Name = "終了ZToolStripMenuItem";
            resources.ApplyResources(this.終了ZToolStripMenuItem, "終了ZToolStripMenuItem");
            this.終了ZToolStripMenuItem.Click += new System.EventHandler(this.終了ZToolStripMenuItem_Click);
            // 
            // 設定SToolStripMenuItem
            // 
            this.設定SToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.設定AToolStripMenuItem,
            this.体系整合性確認YToolStripMenuItem,
            this.領域体系計算ZToolStripMenuItem,
            this.表示設定ＣｈｅｃｋToolStripMenuItem});
            this.設定SToolStripMenuItem.Name = "設定SToolStripMenuItem";
            resources.ApplyResources(this.設定SToolStripMenuItem, "設定SToolStripMenuItem");
            this.設定SToolStripMenuItem.Click += new System.EventHandler(this.設定SToolStripMenuItem_Click);
            // 
            // 設定AToolStripMenuItem
            // 
            this.設定AToolStripMenuItem.Name = "設定AToolStripMenuItem";
            resources.ApplyResources(this.設定AToolStripMenuItem, "設定AToolStripMenuItem");
            this.設定AToolStripMenuItem.Click += new System.EventHandler(this.設定AToolStripMenuItem_Click);
            // 
            // 体系整合性確認YToolStripMenuItem
            // 
            this.体系整合性確認YToolStripMenuItem.Name = "体系整合性確認YToolStripMenuItem";
            resources.ApplyResources(this.体系整合性確認YToolStripMenuItem, "体系整合性確認YToolStripMenuItem");
            this.体系整合性確認YToolStripMenuItem.Click += new System.EventHandler(this.体系整合性確認YToolStripMenuItem_Click);
            // 
            // 領域体系計算ZToolStripMenuItem
            // 
            this.領域体系計算ZToolStripMenuItem.Name = "領域体系計算ZToolStripMenuItem";
            resources.ApplyResources(this.領域体系計算ZToolStripMenuItem, "領域体系計算ZToolStripMenuItem");
            this.領域体系計算ZToolStripMenuItem.Click += new System.EventHandler(this.領域体系計算ZToolStripMenuItem_Click);
            // 
            // 表示設定ＣｈｅｃｋToolStripMenuItem
            // 
            this.表示設定ＣｈｅｃｋToolStripMenuItem.Name = "表示設定ＣｈｅｃｋToolStripMenuItem";
            resources.ApplyResources(this.表示設定ＣｈｅｃｋToolStripMenuItem, "表示設定ＣｈｅｃｋToolStripMenuItem");
            this.表示設定ＣｈｅｃｋToolStripMenuItem.Click += new System.EventHandler(this.表示設定ＣｈｅｃｋToolStripMenuItem_Click);
            // 
            // 座標軸表示UToolStripMenuItem
            // 
            this.座標軸表示UToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oNToolStripMenuItem,
            this.oFFToolStripMenuItem});
            this.座標軸表示UToolStripMenuItem.Name = "座標軸表示UToolStripMenuItem";
            resources.ApplyResources(this.座標軸表示UToolStripMenuItem, "座標軸表示UToolStripMenuItem");
            // 
            // oNToolStripMenuItem
            // 
            this.oNToolStripMenuItem.Checked = true;
            this.oNToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.oNToolStripMenuItem.Name = "oNToolStripMenuItem";
            resources.ApplyResources(this.oNToolStripMenuItem, "oNToolStripMenuItem");
            this.oNToolStripMenuItem.Click += new System.EventHandler(this.oNToolStripMenuItem_Click);
            // 
            // oFFToolStripMenuItem
            // 
            this.oFFToolStripMenuItem.Name = "oFFToolStripMenuItem";
            resources.ApplyResources(this.oFFToolStripMenuItem, "oFFToolStripMenuItem");
            this.oFFToolStripMenuItem.Click += new System.EventHandler(this.oFFToolStripMenuItem_Click);
            // 
            // 座標軸VToolStripMenuItem
            // 
            this.座標軸VToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zYToolStripMenuItem,
            this.yZToolStripMenuItem,
            this.xZToolStripMenuItem,
            this.xYToolStripMenuItem});
            this.座標軸VToolStripMenuItem.Name = "座標軸VToolStripMenuItem";
            resources.ApplyResources(this.座標軸VToolStripMenuItem, "座標軸VToolStripMenuItem");
            // 
            // zYToolStripMenuItem
            // 
            this.zYToolStripMenuItem.Checked = true;
            this.zYToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.zYToolStripMenuItem.Name = "zYToolStripMenuItem";
            resources.ApplyResources(this.zYToolStripMenuItem, "zYToolStripMenuItem");
            this.zYToolStripMenuItem.Click += new System.EventHandler(this.zYToolStripMenuItem_Click);
            // 
            // yZToolStripMenuItem
            // 
            this.yZToolStripMenuItem.Name = "yZToolStripMenuItem";
            resources.ApplyResources(this.yZToolStripMenuItem, "yZToolStripMenuItem");
            this.yZToolStripMenuItem.Click += new System.EventHandler(this.yZToolStripMenuItem_Click);
            // 
            // xZToolStripMenuItem
            // 
            this.xZToolStripMenuItem.Name = "xZToolStripMenuItem";
            resources.ApplyResources(this.xZToolStripMenuItem, "xZToolStripMenuItem");
            this.xZToolStripMenuItem.Click += new System.EventHandler(this.xZToolStripMenuItem_Click);
            // 
            // xYToolStripMenuItem
            // 
            this.xYToolStripMenuItem.Name = "xYToolStripMenuItem";
            resources.ApplyResources(this.xYToolStripMenuItem, "xYToolStripMenuItem");
            this.xYToolStripMenuItem.Click += new System.EventHandler(this.xYToolStripMenuItem_Click);
            // 
            // 投影方法WToolStripMenuItem
            // 
            this.投影方法WToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.平行投影YToolStripMenuItem,
            this.透視投影ZToolStripMenuItem});
            this.投影方法WToolStripMenuItem.Name = "投影方法WToolStripMenuItem";
            resources.ApplyResources(this.投影方法WToolStripMenuItem, "投影方法WToolStripMenuItem");
            // 
            // 平行投影YToolStripMenuItem
            // 
            this.平行投影YToolStripMenuItem.Checked = true;
            this.平行投影YToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.平行投影YToolStripMenuItem.Name = "平行投影YToolStripMenuItem";
            resources.ApplyResources(this.平行投影YToolStripMenuItem, "平行投影YToolStripMenuItem");
            this.平行投影YToolStripMenuItem.Click += new System.EventHandler(this.平行投影YToolStripMenuItem_Click);
            // 
            // 透視投影ZToolStripMenuItem
            // 
            this.透視投影ZToolStripMenuItem.Name = "透視投影ZToolStripMenuItem";
            resources.ApplyResources(this.透視投影ZToolStripMenuItem, "透視投影ZToolStripMenuItem");
            this.透視投影ZToolStripMenuItem.Click += new System.EventHandler(this.透視投影ZToolStripMenuItem_Click);
            // 
            // 表示タイプXToolStripMenuItem
            // 
            this.表示タイプXToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.面表示YToolStripMenuItem,
            this.線表示ZToolStripMenuItem});
            this.表示タイプXToolStripMenuItem.Name = "表示タイプXToolStripMenuItem";
            resources.ApplyResources(this.表示タイプXToolStripMenuItem, "表示タイプXToolStripMenuItem");
            // 
            // 面表示YToolStripMenuItem
            // 
            this.面表示YToolStripMenuItem.Name = "面表示YToolStripMenuItem";
            resources.ApplyResources(this.面表示YToolStripMenuItem, "面表示YToolStripMenuItem");
            this.面表示YToolStripMenuItem.Click += new System.EventHandler(this.面表示YToolStripMenuItem_Click);
            // 
            // 線表示ZToolStripMenuItem
            // 
            this.線表示ZToolStripMenuItem.Checked = true;
            this.線表示ZToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.線表示ZToolStripMenuItem.Name = "線表示ZToolStripMenuItem";
            resources.ApplyResources(this.線表示ZToolStripMenuItem, "線表示ZToolStripMenuItem");
            this.線表示ZToolStripMenuItem.Click += new System.EventHandler(this.線表示ZToolStripMenuItem_Click);
            // 
            // ツールTToolStripMenuItem
            // 
            this.ツールTToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.視点の保存YToolStripMenuItem,
            this.視点の復帰ZToolStripMenuItem});
            this.ツールTToolStripMenuItem.Name = "ツールTToolStripMenuItem";
            resources.ApplyResources(this.ツールTToolStripMenuItem, "ツールTToolStripMenuItem");
            // 
            // 視点の保存YToolStripMenuItem
            // 
            this.視点の保存YToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.slot1Save,
            this.slot2Save,
            this.slot3Save,
            this.slot4Save,
            this.slot5Save,
            this.slot6Save,
            this.slot7Save,
            this.slot8Save,
            this.slot9Save,
            this.slot10Save});
            this.視点の保存YToolStripMenuItem.Name = "視点の保存YToolStripMenuItem";
            resources.ApplyResources(this.視点の保存YToolStripMenuItem, "視点の保存YToolStripMenuItem");
            // 
            // slot1Save
            // 
            this.slot1Save.Name = "slot1Save";
            resources.ApplyResources(this.slot1Save, "slot1Save");
            this.slot1Save.Click += new System.EventHandler(this.slot1Save_Click);
            // 
            // slot2Save
            // 
            this.slot2Save.Name = "slot2Save";
            resources.ApplyResources(this.slot2Save, "slot2Save");
            this.slot2Save.Click += new System.EventHandler(this.slot2Save_Click);
            // 
            // slot3Save
            // 
            this.slot3Save.Name = "slot3Save";
            resources.ApplyResources(this.slot3Save, "slot3Save");
            this.slot3Save.Click += new System.EventHandler(this.slot3Save_Click);
            // 
            // slot4Save
            // 
            this.slot4Save.Name = "slot4Save";
            resources.ApplyResources(this.slot4Save, "slot4Save");
            this.slot4Save.Click += new System.EventHandler(this.slot4Save_Click);
            // 
            // slot5Save
            // 
            this.slot5Save.Name = "slot5Save";
            resources.ApplyResources(this.slot5Save, "slot5Save");
            this.slot5Save.Click += new System.EventHandler(this.slot5Save_Click);
            // 
            // slot6Save
            // 
            this.slot6Save.Name = "slot6Save";
            resources.ApplyResources(this.slot6Save, "slot6Save");
            this.slot6Save.Click += new System.EventHandler(this.slot6Save_Click);
            // 
            // slot7Save
            // 
            this.slot7Save.Name = "slot7Save";
            resources.ApplyResources(this.slot7Save, "slot7Save");
            this.slot7Save.Click += new System.EventHandler(this.slot7Save_Click);
            // 
            // slot8Save
            // 
            this.slot8Save.Name = "slot8Save";
            resources.ApplyResources(this.slot8Save, "slot8Save");
            this.slot8Save.Click += new System.EventHandler(this.slot8Save_Click);
            // 
            // slot9Save
            // 
            this.slot9Save.Name = "slot9Save";
            resources.ApplyResources(this.slot9Save, "slot9Save");
            this.slot9Save.Click += new System.EventHandler(this.slot9Save_Click);
            // 
            // slot10Save
            // 
            this.slot10Save.Name = "slot10Save";
            resources.ApplyResources(this.slot10Save, "slot10Save");
            this.slot10Save.Click += new System.EventHandler(this.slot10Save_Click);
            // 
            // 視点の復帰ZToolStripMenuItem
            // 
            this.視点の復帰ZToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.slot1Load,
            this.slot2Load,
            this.slot3Load,
            this.slot4Load,
            this.slot5Load,
            this.slot6Load,
            this.slot7Load,
            this.slot8Load,
            this.slot9Load,
            this.slot10Load});
            this.視点の復帰ZToolStripMenuItem.Name = "視点の復帰ZToolStripMenuItem";
            resources.ApplyResources(this.視点の復帰ZToolStripMenuItem, "視点の復帰ZToolStripMenuItem");
            // 
            // slot1Load
            // 
            this.slot1Load.Name = "slot1Load";
            resources.ApplyResources(this.slot1Load, "slot1Load");
            this.slot1Load.Click += new System.EventHandler(this.slot1Load_Click);
            // 
            // slot2Load
            // 
            this.slot2Load.Name = "slot2Load";
            resources.ApplyResources(this.slot2Load, "slot2Load");
            this.slot2Load.Click += new System.EventHandler(this.slot2Load_Click);
            // 
            // slot3Load
            // 
            this.slot3Load.Name = "slot3Load";
            resources.ApplyResources(this.slot3Load, "slot3Load");
            this.slot3Load.Click += new System.EventHandler(this.slot3Load_Click);
            // 
            // slot4Load
            // 
            this.slot4Load.Name = "slot4Load";
            resources.ApplyResources(this.slot4Load, "slot4Load");
            this.slot4Load.Click += new System.EventHandler(this.slot4Load_Click);
            // 
            // slot5Load
            // 
            this.slot5Load.Name = "slot5Load";
            resources.ApplyResources(this.slot5Load, "slot5Load");
            this.slot5Load.Click += new System.EventHandler(this.slot5Load_Click);
            // 
            // slot6Load
            // 
            this.slot6Load.Name = "slot6Load";
            resources.ApplyResources(this.slot6Load, "slot6Load");
            this.slot6Load.Click += new System.EventHandler(this.slot6Load_Click);
            // 
            // slot7Load
            // 
            this.slot7Load.Name = "slot7Load";
            resources.ApplyResources(this.slot7Load, "slot7Load");
            this.slot7Load.Click += new System.EventHandler(this.slot7Load_Click);
            // 
            // slot8Load
            // 
            this.slot8Load.Name = "slot8Load";
            resources.ApplyResources(this.slot8Load, "slot8Load");
            this.slot8Load.Click += new System.EventHandler(this.slot8Load_Click);
            // 
            // slot9Load
            // 
            this.slot9Load.Name = "slot9Load";
            resources.ApplyResources(this.slot9Load, "slot9Load");
            this.slot9Load.Click += new System.EventHandler(this.slot9Load_Click);
            // 
            // slot10Load
            // 
            this.slot10Load.Name = "slot10Load";
            resources.ApplyResources(this.slot10Load, "slot10Load");
            this.slot10Load.Click += new System.EventHandler(this.slot10Load_Click);
            // 
            // 動画表示YToolStripMenuItem
            // 
            this.動画表示YToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.開始SToolStripMenuItem,
            this.停止SToolStripMenuItem,
            this.再開RToolStripMenuItem});
            resources.ApplyResources(this.動画表示YToolStripMenuItem, "動画表示YToolStripMenuItem");
            this.動画表示YToolStripMenuItem.Name = "動画表示YToolStripMenuItem";
            // 
            // 開始SToolStripMenuItem
            // 
            this.開始SToolStripMenuItem.Name = "開始SToolStripMenuItem";
            resources.ApplyResources(this.開始SToolStripMenuItem, "開始SToolStripMenuItem");
            this.開始SToolStripMenuItem.Click += new System.EventHandler(this.開始SToolStripMenuItem_Click);
            // 
            // 停止SToolStripMenuItem
            // 
            this.停止SToolStripMenuItem.Name = "停止SToolStripMenuItem";
            resources.ApplyResources(this.停止SToolStripMenuItem, "停止SToolStripMenuItem");
            this.停止SToolStripMenuItem.Click += new System.EventHandler(this.停止SToolStripMenuItem_Click);
            // 
            // 再開RToolStripMenuItem
            // 
            this.再開RToolStripMenuItem.Name = "再開RToolStripMenuItem";
            resources.ApplyResources(this.再開RToolStripMenuItem, "再開RToolStripMenuItem");
            this.再開RToolStripMenuItem.Click += new System.EventHandler(this.再開RToolStripMenuItem_Click);
            // 
            // ヘルプZToolStripMenuItem
            // 
            this.ヘルプZToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.使用方法ZToolStripMenuItem});
            this.ヘルプZToolStripMenuItem.Name = "ヘルプZToolStripMenuItem";
            resources.ApplyResources(this.ヘルプZToolStripMenuItem, "ヘルプZToolStripMenuItem");
            this.ヘルプZToolStripMenuItem.Click += new System.EventHandler(this.ヘルプZToolStripMenuItem_Click);
            // 
            // 使用方法ZToolStripMenuItem
            // 
            resources.ApplyResources(this.使用方法ZToolStripMenuItem, "使用方法ZToolStripMenuItem");
            this.使用方法ZToolStripMenuItem.Name = "使用方法ZToolStripMenuItem";
            this.使用方法ZToolStripMenuItem.Click += new System.EventHandler(this.使用方法ZToolStripMenuItem_Click);
            // 
            // openPicFileDialog
            // 
            this.openPicFileDialog.DefaultExt = "pic";
            resources.ApplyResources(this.openPicFileDialog, "openPicFileDialog");
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Black;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            // 
            // glc
            // 
            this.glc.BackColor = System.Drawing.Color.Black;
            this.glc.Direction = default(telroVex.Utility.UGLControl.DirectionType);
            this.glc.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.glc, "glc");
            this.glc.Name = "glc";
            this.glc.VSync = false;
            this.glc.Paint += new System.Windows.Forms.PaintEventHandler(this.glc_Paint);
            // 
            // saveMapFileDialog
            // 
            this.saveMapFileDialog.DefaultExt = "png";
            resources.ApplyResources(this.saveMapFileDialog, "saveMapFileDialog");
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // pictBox
            // 
            this.pictBox.BackColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.pictBox, "pictBox");
            this.pictBox.Name = "pictBox";
            this.pictBox.TabStop = false;
            this.pictBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictBox_MouseDown);
            this.pictBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictBox_MouseMove);
            this.pictBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictBox_MouseUp);
            // 
            // pictTitle
            // 
            this.pictTitle.BackColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.pictTitle, "pictTitle");
            this.pictTitle.Name = "pictTitle";
            this.pictTitle.TabStop = false;
            this.pictTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictTitle_MouseDown);
            this.pictTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictTitle_MouseMove);
            this.pictTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictTitle_MouseUp);
            // 
            // pictMemo
            // 
            this.pictMemo.BackColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.pictMemo, "pictMemo");
            this.pictMemo.Name = "pictMemo";
            this.pictMemo.TabStop = false;
            this.pictMemo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictMemo_MouseDown);
            this.pictMemo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictMemo_MouseMove);
            this.pictMemo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictMemo_MouseUp);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Name = "comboBox1";
            // 
            // areaBox1
            // 
            this.areaBox1.BackColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.areaBox1, "areaBox1");
            this.areaBox1.Name = "areaBox1";
            this.areaBox1.TabStop = false;
            // 
            // areaBox2
            // 
            this.areaBox2.BackColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.areaBox2, "areaBox2");
            this.areaBox2.Name = "areaBox2";
            this.areaBox2.TabStop = false;
            // 
            // areaBox3
            // 
            this.areaBox3.BackColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.areaBox3, "areaBox3");
            this.areaBox3.Name = "areaBox3";
            this.areaBox3.TabStop = false;
            // 
            // areaBox4
            // 
            this.areaBox4.BackColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.areaBox4, "areaBox4");
            this.areaBox4.Name = "areaBox4";
            this.areaBox4.TabStop = false;
            // 
            // CGVIEW_TOP
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.areaBox4);
            this.Controls.Add(this.areaBox3);
            this.Controls.Add(this.areaBox2);
            this.Controls.Add(this.areaBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.pictMemo);
            this.Controls.Add(this.pictTitle);
            this.Controls.Add(this.pictBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.glc);
            this.Controls.Add(this.menuStrip2);
            this.Name = "CGVIEW_TOP";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CGVIEW_TOP_FormClosing);
            this.Load += new System.EventHandler(this.CGVIEW_TOP_Load);
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictMemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.areaBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.areaBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.areaBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.areaBox4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

      #endregion
   }
}
