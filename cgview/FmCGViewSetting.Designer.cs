namespace cgview
{
    partial class FmCGViewSetting
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コードエディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("全般");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("形状");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("光子");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("電子");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("陽電子");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("時間");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("粒子", new System.Windows.Forms.TreeNode[] {
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6});
            this.tvMenu = new System.Windows.Forms.TreeView();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlnode2 = new System.Windows.Forms.Panel();
            this.clbGeom = new System.Windows.Forms.CheckedListBox();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.changeColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cbGeomNone = new System.Windows.Forms.CheckBox();
            this.cbGeomAll = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtLineWidth = new System.Windows.Forms.TextBox();
            this.pnlnode1 = new System.Windows.Forms.Panel();
            this.txtAxisLength = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.btnForeColor = new System.Windows.Forms.Button();
            this.txtForeColor = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnBackColor = new System.Windows.Forms.Button();
            this.txtBackColor = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbVisibleSurf = new System.Windows.Forms.CheckBox();
            this.cbVisibleAxis = new System.Windows.Forms.CheckBox();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.pnlnode3_1 = new System.Windows.Forms.Panel();
            this.txtPhotonEgyUpper = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPhotonEgyLower = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbPhotonEgy = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPhotonLineWidth = new System.Windows.Forms.TextBox();
            this.btnPhotonColor = new System.Windows.Forms.Button();
            this.txtPhotonColor = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbPhoton = new System.Windows.Forms.CheckBox();
            this.pnlnode3_4 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.txtTimeStep = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtLastTime = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtFirstTime = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cbLife = new System.Windows.Forms.CheckBox();
            this.pnlnode3_2 = new System.Windows.Forms.Panel();
            this.txtElectronEgyUpper = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtElectronEgyLower = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbElectronEgy = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtElectronLineWidth = new System.Windows.Forms.TextBox();
            this.btnElectronColor = new System.Windows.Forms.Button();
            this.txtElectronColor = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbElectron = new System.Windows.Forms.CheckBox();
            this.pnlnode3_3 = new System.Windows.Forms.Panel();
            this.txtPositronEgyUpper = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtPositronEgyLower = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbPositronEgy = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtPositronLineWidth = new System.Windows.Forms.TextBox();
            this.btnPositronColor = new System.Windows.Forms.Button();
            this.txtPositronColor = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cbPositron = new System.Windows.Forms.CheckBox();
            this.pnlnode3 = new System.Windows.Forms.Panel();
            this.txtHist2 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtHist1 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cbHistory = new System.Windows.Forms.CheckBox();
            this.pnlnode2.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.pnlnode1.SuspendLayout();
            this.pnlnode3_1.SuspendLayout();
            this.pnlnode3_4.SuspendLayout();
            this.pnlnode3_2.SuspendLayout();
            this.pnlnode3_3.SuspendLayout();
            this.pnlnode3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvMenu
            // 
            this.tvMenu.Location = new System.Drawing.Point(12, 12);
            this.tvMenu.Name = "tvMenu";
            treeNode1.Name = "node1";
            treeNode1.Text = "全般";
            treeNode2.Name = "node2";
            treeNode2.Text = "形状";
            treeNode3.Name = "node3_1";
            treeNode3.Text = "光子";
            treeNode4.Name = "node3_2";
            treeNode4.Text = "電子";
            treeNode5.Name = "node3_3";
            treeNode5.Text = "陽電子";
            treeNode6.Name = "node3_4";
            treeNode6.Text = "時間";
            treeNode7.Name = "node3";
            treeNode7.Text = "粒子";
            this.tvMenu.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode7});
            this.tvMenu.Size = new System.Drawing.Size(150, 403);
            this.tvMenu.TabIndex = 4;
            this.tvMenu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvMenu_AfterSelect);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(464, 421);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(545, 421);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // pnlnode2
            // 
            this.pnlnode2.Controls.Add(this.clbGeom);
            this.pnlnode2.Controls.Add(this.cbGeomNone);
            this.pnlnode2.Controls.Add(this.cbGeomAll);
            this.pnlnode2.Controls.Add(this.label21);
            this.pnlnode2.Controls.Add(this.txtLineWidth);
            this.pnlnode2.Location = new System.Drawing.Point(168, 12);
            this.pnlnode2.Name = "pnlnode2";
            this.pnlnode2.Size = new System.Drawing.Size(452, 403);
            this.pnlnode2.TabIndex = 7;
            this.pnlnode2.Tag = "!";
            // 
            // clbGeom
            // 
            this.clbGeom.ContextMenuStrip = this.contextMenuStrip;
            this.clbGeom.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.clbGeom.FormattingEnabled = true;
            this.clbGeom.Location = new System.Drawing.Point(5, 26);
            this.clbGeom.Name = "clbGeom";
            this.clbGeom.Size = new System.Drawing.Size(256, 368);
            this.clbGeom.TabIndex = 74;
            this.clbGeom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clbGeom_MouseDown);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeColorToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(111, 26);
            // 
            // changeColorToolStripMenuItem
            // 
            this.changeColorToolStripMenuItem.Name = "changeColorToolStripMenuItem";
            this.changeColorToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.changeColorToolStripMenuItem.Text = "色変更";
            this.changeColorToolStripMenuItem.Click += new System.EventHandler(this.changeColorToolStripMenuItem_Click);
            // 
            // cbGeomNone
            // 
            this.cbGeomNone.AutoSize = true;
            this.cbGeomNone.Location = new System.Drawing.Point(87, 5);
            this.cbGeomNone.Name = "cbGeomNone";
            this.cbGeomNone.Size = new System.Drawing.Size(60, 16);
            this.cbGeomNone.TabIndex = 77;
            this.cbGeomNone.Text = "全解除";
            this.cbGeomNone.UseVisualStyleBackColor = true;
            this.cbGeomNone.CheckedChanged += new System.EventHandler(this.cbGeomNone_CheckedChanged);
            // 
            // cbGeomAll
            // 
            this.cbGeomAll.AutoSize = true;
            this.cbGeomAll.Location = new System.Drawing.Point(8, 5);
            this.cbGeomAll.Name = "cbGeomAll";
            this.cbGeomAll.Size = new System.Drawing.Size(60, 16);
            this.cbGeomAll.TabIndex = 76;
            this.cbGeomAll.Text = "全選択";
            this.cbGeomAll.UseVisualStyleBackColor = true;
            this.cbGeomAll.CheckedChanged += new System.EventHandler(this.cbGeomAll_CheckedChanged);
            // 
            // label21
            // 
            this.label21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label21.Location = new System.Drawing.Point(279, 1);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(84, 20);
            this.label21.TabIndex = 73;
            this.label21.Text = "線幅[Pixels]：";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label21.Visible = false;
            // 
            // txtLineWidth
            // 
            this.txtLineWidth.Location = new System.Drawing.Point(369, 3);
            this.txtLineWidth.Name = "txtLineWidth";
            this.txtLineWidth.Size = new System.Drawing.Size(80, 19);
            this.txtLineWidth.TabIndex = 75;
            this.txtLineWidth.Visible = false;
            // 
            // pnlnode1
            // 
            this.pnlnode1.Controls.Add(this.txtAxisLength);
            this.pnlnode1.Controls.Add(this.label18);
            this.pnlnode1.Controls.Add(this.btnForeColor);
            this.pnlnode1.Controls.Add(this.txtForeColor);
            this.pnlnode1.Controls.Add(this.label2);
            this.pnlnode1.Controls.Add(this.btnBackColor);
            this.pnlnode1.Controls.Add(this.txtBackColor);
            this.pnlnode1.Controls.Add(this.label1);
            this.pnlnode1.Controls.Add(this.cbVisibleSurf);
            this.pnlnode1.Controls.Add(this.cbVisibleAxis);
            this.pnlnode1.Location = new System.Drawing.Point(168, 12);
            this.pnlnode1.Name = "pnlnode1";
            this.pnlnode1.Size = new System.Drawing.Size(452, 400);
            this.pnlnode1.TabIndex = 8;
            // 
            // txtAxisLength
            // 
            this.txtAxisLength.Location = new System.Drawing.Point(150, 45);
            this.txtAxisLength.Name = "txtAxisLength";
            this.txtAxisLength.Size = new System.Drawing.Size(80, 19);
            this.txtAxisLength.TabIndex = 93;
            // 
            // label18
            // 
            this.label18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label18.Location = new System.Drawing.Point(5, 45);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(137, 20);
            this.label18.TabIndex = 92;
            this.label18.Text = "座標軸の長さ";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnForeColor
            // 
            this.btnForeColor.Location = new System.Drawing.Point(185, 125);
            this.btnForeColor.Name = "btnForeColor";
            this.btnForeColor.Size = new System.Drawing.Size(19, 19);
            this.btnForeColor.TabIndex = 75;
            this.btnForeColor.Text = "...";
            this.btnForeColor.UseVisualStyleBackColor = true;
            this.btnForeColor.Click += new System.EventHandler(this.btnForeColor_Click);
            // 
            // txtForeColor
            // 
            this.txtForeColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtForeColor.Location = new System.Drawing.Point(65, 125);
            this.txtForeColor.Name = "txtForeColor";
            this.txtForeColor.ReadOnly = true;
            this.txtForeColor.Size = new System.Drawing.Size(120, 19);
            this.txtForeColor.TabIndex = 74;
            // 
            // label2
            // 
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(5, 125);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 20);
            this.label2.TabIndex = 76;
            this.label2.Text = "文字色：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBackColor
            // 
            this.btnBackColor.Location = new System.Drawing.Point(185, 98);
            this.btnBackColor.Name = "btnBackColor";
            this.btnBackColor.Size = new System.Drawing.Size(19, 19);
            this.btnBackColor.TabIndex = 72;
            this.btnBackColor.Text = "...";
            this.btnBackColor.UseVisualStyleBackColor = true;
            this.btnBackColor.Click += new System.EventHandler(this.btnBackColor_Click);
            // 
            // txtBackColor
            // 
            this.txtBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBackColor.Location = new System.Drawing.Point(65, 100);
            this.txtBackColor.Name = "txtBackColor";
            this.txtBackColor.ReadOnly = true;
            this.txtBackColor.Size = new System.Drawing.Size(120, 19);
            this.txtBackColor.TabIndex = 71;
            // 
            // label1
            // 
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(5, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 20);
            this.label1.TabIndex = 73;
            this.label1.Text = "背景色：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbVisibleSurf
            // 
            this.cbVisibleSurf.AutoSize = true;
            this.cbVisibleSurf.Location = new System.Drawing.Point(5, 70);
            this.cbVisibleSurf.Name = "cbVisibleSurf";
            this.cbVisibleSurf.Size = new System.Drawing.Size(226, 16);
            this.cbVisibleSurf.TabIndex = 1;
            this.cbVisibleSurf.Text = "面表示を行う(チェックなしの場合は線表示)";
            this.cbVisibleSurf.UseVisualStyleBackColor = true;
            // 
            // cbVisibleAxis
            // 
            this.cbVisibleAxis.AutoSize = true;
            this.cbVisibleAxis.Location = new System.Drawing.Point(5, 20);
            this.cbVisibleAxis.Name = "cbVisibleAxis";
            this.cbVisibleAxis.Size = new System.Drawing.Size(112, 16);
            this.cbVisibleAxis.TabIndex = 0;
            this.cbVisibleAxis.Text = "座標軸を表示する";
            this.cbVisibleAxis.UseVisualStyleBackColor = true;
            // 
            // pnlnode3_1
            // 
            this.pnlnode3_1.Controls.Add(this.txtPhotonEgyUpper);
            this.pnlnode3_1.Controls.Add(this.label6);
            this.pnlnode3_1.Controls.Add(this.txtPhotonEgyLower);
            this.pnlnode3_1.Controls.Add(this.label5);
            this.pnlnode3_1.Controls.Add(this.cbPhotonEgy);
            this.pnlnode3_1.Controls.Add(this.label4);
            this.pnlnode3_1.Controls.Add(this.txtPhotonLineWidth);
            this.pnlnode3_1.Controls.Add(this.btnPhotonColor);
            this.pnlnode3_1.Controls.Add(this.txtPhotonColor);
            this.pnlnode3_1.Controls.Add(this.label3);
            this.pnlnode3_1.Controls.Add(this.cbPhoton);
            this.pnlnode3_1.Location = new System.Drawing.Point(168, 12);
            this.pnlnode3_1.Name = "pnlnode3_1";
            this.pnlnode3_1.Size = new System.Drawing.Size(452, 403);
            this.pnlnode3_1.TabIndex = 9;
            this.pnlnode3_1.Tag = "!";
            // 
            // txtPhotonEgyUpper
            // 
            this.txtPhotonEgyUpper.Location = new System.Drawing.Point(150, 135);
            this.txtPhotonEgyUpper.Name = "txtPhotonEgyUpper";
            this.txtPhotonEgyUpper.Size = new System.Drawing.Size(80, 19);
            this.txtPhotonEgyUpper.TabIndex = 85;
            this.txtPhotonEgyUpper.Visible = false;
            // 
            // label6
            // 
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(5, 135);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(137, 20);
            this.label6.TabIndex = 84;
            this.label6.Text = "エネルギー上限値[MeV]";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label6.Visible = false;
            // 
            // txtPhotonEgyLower
            // 
            this.txtPhotonEgyLower.Location = new System.Drawing.Point(150, 110);
            this.txtPhotonEgyLower.Name = "txtPhotonEgyLower";
            this.txtPhotonEgyLower.Size = new System.Drawing.Size(80, 19);
            this.txtPhotonEgyLower.TabIndex = 83;
            this.txtPhotonEgyLower.Visible = false;
            // 
            // label5
            // 
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(5, 110);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(137, 20);
            this.label5.TabIndex = 82;
            this.label5.Text = "エネルギー下限値[MeV]";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.Visible = false;
            // 
            // cbPhotonEgy
            // 
            this.cbPhotonEgy.AutoSize = true;
            this.cbPhotonEgy.Location = new System.Drawing.Point(5, 85);
            this.cbPhotonEgy.Name = "cbPhotonEgy";
            this.cbPhotonEgy.Size = new System.Drawing.Size(155, 16);
            this.cbPhotonEgy.TabIndex = 81;
            this.cbPhotonEgy.Text = "エネルギー範囲指定の有無";
            this.cbPhotonEgy.UseVisualStyleBackColor = true;
            this.cbPhotonEgy.Visible = false;
            // 
            // label4
            // 
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(3, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 20);
            this.label4.TabIndex = 80;
            this.label4.Text = "線幅：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.Visible = false;
            // 
            // txtPhotonLineWidth
            // 
            this.txtPhotonLineWidth.Location = new System.Drawing.Point(62, 60);
            this.txtPhotonLineWidth.Name = "txtPhotonLineWidth";
            this.txtPhotonLineWidth.Size = new System.Drawing.Size(80, 19);
            this.txtPhotonLineWidth.TabIndex = 79;
            this.txtPhotonLineWidth.Visible = false;
            // 
            // btnPhotonColor
            // 
            this.btnPhotonColor.Location = new System.Drawing.Point(182, 35);
            this.btnPhotonColor.Name = "btnPhotonColor";
            this.btnPhotonColor.Size = new System.Drawing.Size(19, 19);
            this.btnPhotonColor.TabIndex = 77;
            this.btnPhotonColor.Text = "...";
            this.btnPhotonColor.UseVisualStyleBackColor = true;
            this.btnPhotonColor.Click += new System.EventHandler(this.btnPhotonColor_Click);
            // 
            // txtPhotonColor
            // 
            this.txtPhotonColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhotonColor.Location = new System.Drawing.Point(62, 35);
            this.txtPhotonColor.Name = "txtPhotonColor";
            this.txtPhotonColor.ReadOnly = true;
            this.txtPhotonColor.Size = new System.Drawing.Size(120, 19);
            this.txtPhotonColor.TabIndex = 76;
            // 
            // label3
            // 
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(3, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 20);
            this.label3.TabIndex = 78;
            this.label3.Text = "線色：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPhoton
            // 
            this.cbPhoton.AutoSize = true;
            this.cbPhoton.Location = new System.Drawing.Point(5, 10);
            this.cbPhoton.Name = "cbPhoton";
            this.cbPhoton.Size = new System.Drawing.Size(100, 16);
            this.cbPhoton.TabIndex = 75;
            this.cbPhoton.Text = "光子を表示する";
            this.cbPhoton.UseVisualStyleBackColor = true;
            // 
            // pnlnode3_4
            // 
            this.pnlnode3_4.Controls.Add(this.label22);
            this.pnlnode3_4.Controls.Add(this.txtTimeStep);
            this.pnlnode3_4.Controls.Add(this.label17);
            this.pnlnode3_4.Controls.Add(this.txtLastTime);
            this.pnlnode3_4.Controls.Add(this.label15);
            this.pnlnode3_4.Controls.Add(this.txtFirstTime);
            this.pnlnode3_4.Controls.Add(this.label16);
            this.pnlnode3_4.Controls.Add(this.cbLife);
            this.pnlnode3_4.Location = new System.Drawing.Point(168, 12);
            this.pnlnode3_4.Name = "pnlnode3_4";
            this.pnlnode3_4.Size = new System.Drawing.Size(452, 403);
            this.pnlnode3_4.TabIndex = 12;
            this.pnlnode3_4.Tag = "!";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label22.ForeColor = System.Drawing.Color.Red;
            this.label22.Location = new System.Drawing.Point(147, 5);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(92, 16);
            this.label22.TabIndex = 92;
            this.label22.Text = "オプションです";
            // 
            // txtTimeStep
            // 
            this.txtTimeStep.Location = new System.Drawing.Point(150, 80);
            this.txtTimeStep.Name = "txtTimeStep";
            this.txtTimeStep.Size = new System.Drawing.Size(80, 19);
            this.txtTimeStep.TabIndex = 91;
            this.txtTimeStep.Visible = false;
            // 
            // label17
            // 
            this.label17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label17.Location = new System.Drawing.Point(5, 80);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(137, 20);
            this.label17.TabIndex = 90;
            this.label17.Text = "粒子の時間刻み幅";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label17.Visible = false;
            // 
            // txtLastTime
            // 
            this.txtLastTime.Location = new System.Drawing.Point(150, 55);
            this.txtLastTime.Name = "txtLastTime";
            this.txtLastTime.Size = new System.Drawing.Size(80, 19);
            this.txtLastTime.TabIndex = 89;
            this.txtLastTime.Visible = false;
            // 
            // label15
            // 
            this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label15.Location = new System.Drawing.Point(5, 55);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(137, 20);
            this.label15.TabIndex = 88;
            this.label15.Text = "粒子の時間開始値";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label15.Visible = false;
            // 
            // txtFirstTime
            // 
            this.txtFirstTime.Location = new System.Drawing.Point(150, 30);
            this.txtFirstTime.Name = "txtFirstTime";
            this.txtFirstTime.Size = new System.Drawing.Size(80, 19);
            this.txtFirstTime.TabIndex = 87;
            this.txtFirstTime.Visible = false;
            // 
            // label16
            // 
            this.label16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label16.Location = new System.Drawing.Point(5, 30);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(137, 20);
            this.label16.TabIndex = 86;
            this.label16.Text = "粒子の時間開始値";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label16.Visible = false;
            // 
            // cbLife
            // 
            this.cbLife.AutoSize = true;
            this.cbLife.Location = new System.Drawing.Point(5, 4);
            this.cbLife.Name = "cbLife";
            this.cbLife.Size = new System.Drawing.Size(112, 16);
            this.cbLife.TabIndex = 75;
            this.cbLife.Text = "時間別表示をする";
            this.cbLife.UseVisualStyleBackColor = true;
            this.cbLife.Visible = false;
            // 
            // pnlnode3_2
            // 
            this.pnlnode3_2.Controls.Add(this.txtElectronEgyUpper);
            this.pnlnode3_2.Controls.Add(this.label7);
            this.pnlnode3_2.Controls.Add(this.txtElectronEgyLower);
            this.pnlnode3_2.Controls.Add(this.label8);
            this.pnlnode3_2.Controls.Add(this.cbElectronEgy);
            this.pnlnode3_2.Controls.Add(this.label9);
            this.pnlnode3_2.Controls.Add(this.txtElectronLineWidth);
            this.pnlnode3_2.Controls.Add(this.btnElectronColor);
            this.pnlnode3_2.Controls.Add(this.txtElectronColor);
            this.pnlnode3_2.Controls.Add(this.label10);
            this.pnlnode3_2.Controls.Add(this.cbElectron);
            this.pnlnode3_2.Location = new System.Drawing.Point(168, 12);
            this.pnlnode3_2.Name = "pnlnode3_2";
            this.pnlnode3_2.Size = new System.Drawing.Size(452, 403);
            this.pnlnode3_2.TabIndex = 13;
            this.pnlnode3_2.Tag = "!";
            // 
            // txtElectronEgyUpper
            // 
            this.txtElectronEgyUpper.Location = new System.Drawing.Point(150, 135);
            this.txtElectronEgyUpper.Name = "txtElectronEgyUpper";
            this.txtElectronEgyUpper.Size = new System.Drawing.Size(80, 19);
            this.txtElectronEgyUpper.TabIndex = 85;
            this.txtElectronEgyUpper.Visible = false;
            // 
            // label7
            // 
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(5, 135);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(137, 20);
            this.label7.TabIndex = 84;
            this.label7.Text = "エネルギー上限値[MeV]";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label7.Visible = false;
            // 
            // txtElectronEgyLower
            // 
            this.txtElectronEgyLower.Location = new System.Drawing.Point(150, 110);
            this.txtElectronEgyLower.Name = "txtElectronEgyLower";
            this.txtElectronEgyLower.Size = new System.Drawing.Size(80, 19);
            this.txtElectronEgyLower.TabIndex = 83;
            this.txtElectronEgyLower.Visible = false;
            // 
            // label8
            // 
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(5, 110);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(137, 20);
            this.label8.TabIndex = 82;
            this.label8.Text = "エネルギー下限値[MeV]";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Visible = false;
            // 
            // cbElectronEgy
            // 
            this.cbElectronEgy.AutoSize = true;
            this.cbElectronEgy.Location = new System.Drawing.Point(5, 85);
            this.cbElectronEgy.Name = "cbElectronEgy";
            this.cbElectronEgy.Size = new System.Drawing.Size(155, 16);
            this.cbElectronEgy.TabIndex = 81;
            this.cbElectronEgy.Text = "エネルギー範囲指定の有無";
            this.cbElectronEgy.UseVisualStyleBackColor = true;
            this.cbElectronEgy.Visible = false;
            // 
            // label9
            // 
            this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label9.Location = new System.Drawing.Point(3, 60);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 20);
            this.label9.TabIndex = 80;
            this.label9.Text = "線幅：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label9.Visible = false;
            // 
            // txtElectronLineWidth
            // 
            this.txtElectronLineWidth.Location = new System.Drawing.Point(62, 60);
            this.txtElectronLineWidth.Name = "txtElectronLineWidth";
            this.txtElectronLineWidth.Size = new System.Drawing.Size(80, 19);
            this.txtElectronLineWidth.TabIndex = 79;
            this.txtElectronLineWidth.Visible = false;
            // 
            // btnElectronColor
            // 
            this.btnElectronColor.Location = new System.Drawing.Point(182, 35);
            this.btnElectronColor.Name = "btnElectronColor";
            this.btnElectronColor.Size = new System.Drawing.Size(19, 19);
            this.btnElectronColor.TabIndex = 77;
            this.btnElectronColor.Text = "...";
            this.btnElectronColor.UseVisualStyleBackColor = true;
            this.btnElectronColor.Click += new System.EventHandler(this.btnElectronColor_Click);
            // 
            // txtElectronColor
            // 
            this.txtElectronColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtElectronColor.Location = new System.Drawing.Point(62, 35);
            this.txtElectronColor.Name = "txtElectronColor";
            this.txtElectronColor.ReadOnly = true;
            this.txtElectronColor.Size = new System.Drawing.Size(120, 19);
            this.txtElectronColor.TabIndex = 76;
            // 
            // label10
            // 
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label10.Location = new System.Drawing.Point(3, 35);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(50, 20);
            this.label10.TabIndex = 78;
            this.label10.Text = "線色：";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbElectron
            // 
            this.cbElectron.AutoSize = true;
            this.cbElectron.Location = new System.Drawing.Point(5, 10);
            this.cbElectron.Name = "cbElectron";
            this.cbElectron.Size = new System.Drawing.Size(100, 16);
            this.cbElectron.TabIndex = 75;
            this.cbElectron.Text = "電子を表示する";
            this.cbElectron.UseVisualStyleBackColor = true;
            // 
            // pnlnode3_3
            // 
            this.pnlnode3_3.Controls.Add(this.txtPositronEgyUpper);
            this.pnlnode3_3.Controls.Add(this.label11);
            this.pnlnode3_3.Controls.Add(this.txtPositronEgyLower);
            this.pnlnode3_3.Controls.Add(this.label12);
            this.pnlnode3_3.Controls.Add(this.cbPositronEgy);
            this.pnlnode3_3.Controls.Add(this.label13);
            this.pnlnode3_3.Controls.Add(this.txtPositronLineWidth);
            this.pnlnode3_3.Controls.Add(this.btnPositronColor);
            this.pnlnode3_3.Controls.Add(this.txtPositronColor);
            this.pnlnode3_3.Controls.Add(this.label14);
            this.pnlnode3_3.Controls.Add(this.cbPositron);
            this.pnlnode3_3.Location = new System.Drawing.Point(168, 12);
            this.pnlnode3_3.Name = "pnlnode3_3";
            this.pnlnode3_3.Size = new System.Drawing.Size(452, 403);
            this.pnlnode3_3.TabIndex = 14;
            this.pnlnode3_3.Tag = "!";
            // 
            // txtPositronEgyUpper
            // 
            this.txtPositronEgyUpper.Location = new System.Drawing.Point(150, 135);
            this.txtPositronEgyUpper.Name = "txtPositronEgyUpper";
            this.txtPositronEgyUpper.Size = new System.Drawing.Size(80, 19);
            this.txtPositronEgyUpper.TabIndex = 85;
            this.txtPositronEgyUpper.Visible = false;
            // 
            // label11
            // 
            this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label11.Location = new System.Drawing.Point(5, 135);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(137, 20);
            this.label11.TabIndex = 84;
            this.label11.Text = "エネルギー上限値[MeV]";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label11.Visible = false;
            // 
            // txtPositronEgyLower
            // 
            this.txtPositronEgyLower.Location = new System.Drawing.Point(150, 110);
            this.txtPositronEgyLower.Name = "txtPositronEgyLower";
            this.txtPositronEgyLower.Size = new System.Drawing.Size(80, 19);
            this.txtPositronEgyLower.TabIndex = 83;
            this.txtPositronEgyLower.Visible = false;
            // 
            // label12
            // 
            this.label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label12.Location = new System.Drawing.Point(5, 110);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(137, 20);
            this.label12.TabIndex = 82;
            this.label12.Text = "エネルギー下限値[MeV]";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label12.Visible = false;
            // 
            // cbPositronEgy
            // 
            this.cbPositronEgy.AutoSize = true;
            this.cbPositronEgy.Location = new System.Drawing.Point(5, 85);
            this.cbPositronEgy.Name = "cbPositronEgy";
            this.cbPositronEgy.Size = new System.Drawing.Size(155, 16);
            this.cbPositronEgy.TabIndex = 81;
            this.cbPositronEgy.Text = "エネルギー範囲指定の有無";
            this.cbPositronEgy.UseVisualStyleBackColor = true;
            this.cbPositronEgy.Visible = false;
            // 
            // label13
            // 
            this.label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label13.Location = new System.Drawing.Point(3, 60);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(50, 20);
            this.label13.TabIndex = 80;
            this.label13.Text = "線幅：";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label13.Visible = false;
            // 
            // txtPositronLineWidth
            // 
            this.txtPositronLineWidth.Location = new System.Drawing.Point(62, 60);
            this.txtPositronLineWidth.Name = "txtPositronLineWidth";
            this.txtPositronLineWidth.Size = new System.Drawing.Size(80, 19);
            this.txtPositronLineWidth.TabIndex = 79;
            this.txtPositronLineWidth.Visible = false;
            // 
            // btnPositronColor
            // 
            this.btnPositronColor.Location = new System.Drawing.Point(182, 35);
            this.btnPositronColor.Name = "btnPositronColor";
            this.btnPositronColor.Size = new System.Drawing.Size(19, 19);
            this.btnPositronColor.TabIndex = 77;
            this.btnPositronColor.Text = "...";
            this.btnPositronColor.UseVisualStyleBackColor = true;
            this.btnPositronColor.Click += new System.EventHandler(this.btnPositronColor_Click);
            // 
            // txtPositronColor
            // 
            this.txtPositronColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPositronColor.Location = new System.Drawing.Point(62, 35);
            this.txtPositronColor.Name = "txtPositronColor";
            this.txtPositronColor.ReadOnly = true;
            this.txtPositronColor.Size = new System.Drawing.Size(120, 19);
            this.txtPositronColor.TabIndex = 76;
            // 
            // label14
            // 
            this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label14.Location = new System.Drawing.Point(3, 35);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(50, 20);
            this.label14.TabIndex = 78;
            this.label14.Text = "線色：";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPositron
            // 
            this.cbPositron.AutoSize = true;
            this.cbPositron.Location = new System.Drawing.Point(5, 10);
            this.cbPositron.Name = "cbPositron";
            this.cbPositron.Size = new System.Drawing.Size(112, 16);
            this.cbPositron.TabIndex = 75;
            this.cbPositron.Text = "陽電子を表示する";
            this.cbPositron.UseVisualStyleBackColor = true;
            // 
            // pnlnode3
            // 
            this.pnlnode3.Controls.Add(this.txtHist2);
            this.pnlnode3.Controls.Add(this.label19);
            this.pnlnode3.Controls.Add(this.txtHist1);
            this.pnlnode3.Controls.Add(this.label20);
            this.pnlnode3.Controls.Add(this.cbHistory);
            this.pnlnode3.Location = new System.Drawing.Point(168, 12);
            this.pnlnode3.Name = "pnlnode3";
            this.pnlnode3.Size = new System.Drawing.Size(452, 403);
            this.pnlnode3.TabIndex = 15;
            this.pnlnode3.Tag = "!";
            // 
            // txtHist2
            // 
            this.txtHist2.Location = new System.Drawing.Point(150, 65);
            this.txtHist2.Name = "txtHist2";
            this.txtHist2.Size = new System.Drawing.Size(80, 19);
            this.txtHist2.TabIndex = 85;
            // 
            // label19
            // 
            this.label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label19.Location = new System.Drawing.Point(5, 65);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(137, 20);
            this.label19.TabIndex = 84;
            this.label19.Text = "表示終了粒子番号";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtHist1
            // 
            this.txtHist1.Location = new System.Drawing.Point(150, 40);
            this.txtHist1.Name = "txtHist1";
            this.txtHist1.Size = new System.Drawing.Size(80, 19);
            this.txtHist1.TabIndex = 83;
            // 
            // label20
            // 
            this.label20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label20.Location = new System.Drawing.Point(5, 40);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(137, 20);
            this.label20.TabIndex = 82;
            this.label20.Text = "表示開始粒子番号";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbHistory
            // 
            this.cbHistory.AutoSize = true;
            this.cbHistory.Location = new System.Drawing.Point(5, 15);
            this.cbHistory.Name = "cbHistory";
            this.cbHistory.Size = new System.Drawing.Size(140, 16);
            this.cbHistory.TabIndex = 81;
            this.cbHistory.Text = "表示粒子の選択の有無";
            this.cbHistory.UseVisualStyleBackColor = true;
            // 
            // FmCGViewSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 456);
            this.Controls.Add(this.tvMenu);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlnode3);
            this.Controls.Add(this.pnlnode3_1);
            this.Controls.Add(this.pnlnode2);
            this.Controls.Add(this.pnlnode1);
            this.Controls.Add(this.pnlnode3_4);
            this.Controls.Add(this.pnlnode3_3);
            this.Controls.Add(this.pnlnode3_2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FmCGViewSetting";
            this.Text = "軌跡表示設定画面";
            this.Load += new System.EventHandler(this.FmCGViewSetting_Load);
            this.pnlnode2.ResumeLayout(false);
            this.pnlnode2.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.pnlnode1.ResumeLayout(false);
            this.pnlnode1.PerformLayout();
            this.pnlnode3_1.ResumeLayout(false);
            this.pnlnode3_1.PerformLayout();
            this.pnlnode3_4.ResumeLayout(false);
            this.pnlnode3_4.PerformLayout();
            this.pnlnode3_2.ResumeLayout(false);
            this.pnlnode3_2.PerformLayout();
            this.pnlnode3_3.ResumeLayout(false);
            this.pnlnode3_3.PerformLayout();
            this.pnlnode3.ResumeLayout(false);
            this.pnlnode3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView tvMenu;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlnode2;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckedListBox clbGeom;
        private System.Windows.Forms.Panel pnlnode1;
        private System.Windows.Forms.CheckBox cbVisibleAxis;
        private System.Windows.Forms.CheckBox cbVisibleSurf;
        private System.Windows.Forms.Button btnBackColor;
        private System.Windows.Forms.TextBox txtBackColor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnForeColor;
        private System.Windows.Forms.TextBox txtForeColor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtLineWidth;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem changeColorToolStripMenuItem;
        private System.Windows.Forms.Panel pnlnode3_1;
        private System.Windows.Forms.CheckBox cbPhoton;
        private System.Windows.Forms.Panel pnlnode3_4;
        private System.Windows.Forms.CheckBox cbLife;
        private System.Windows.Forms.Button btnPhotonColor;
        private System.Windows.Forms.TextBox txtPhotonColor;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPhotonEgyLower;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox cbPhotonEgy;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPhotonLineWidth;
        private System.Windows.Forms.TextBox txtPhotonEgyUpper;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlnode3_2;
        private System.Windows.Forms.TextBox txtElectronEgyUpper;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtElectronEgyLower;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox cbElectronEgy;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtElectronLineWidth;
        private System.Windows.Forms.Button btnElectronColor;
        private System.Windows.Forms.TextBox txtElectronColor;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox cbElectron;
        private System.Windows.Forms.Panel pnlnode3_3;
        private System.Windows.Forms.TextBox txtPositronEgyUpper;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtPositronEgyLower;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox cbPositronEgy;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtPositronLineWidth;
        private System.Windows.Forms.Button btnPositronColor;
        private System.Windows.Forms.TextBox txtPositronColor;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox cbPositron;
        private System.Windows.Forms.TextBox txtLastTime;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtFirstTime;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtTimeStep;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtAxisLength;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Panel pnlnode3;
        private System.Windows.Forms.TextBox txtHist2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtHist1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox cbHistory;
        private System.Windows.Forms.CheckBox cbGeomNone;
        private System.Windows.Forms.CheckBox cbGeomAll;
        private System.Windows.Forms.Label label22;
    }
}
