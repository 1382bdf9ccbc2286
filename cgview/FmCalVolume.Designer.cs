namespace cgview
{
    partial class FmCalVolume
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmCalVolume));
            this.label1 = new System.Windows.Forms.Label();
            this.txtCalVolumeLevel = new System.Windows.Forms.TextBox();
            this.btCalVolumeResultSave = new System.Windows.Forms.Button();
            this.btCalVolumeDo = new System.Windows.Forms.Button();
            this.btCalVolumeClose = new System.Windows.Forms.Button();
            this.btCalVolumeHelp = new System.Windows.Forms.Button();
            this.lstCalVolumeList = new System.Windows.Forms.ListBox();
            this.chbCalVolumeResult = new System.Windows.Forms.CheckedListBox();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.全選択ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全解除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtCalVolumeZmax = new System.Windows.Forms.TextBox();
            this.txtCalVolumeYmax = new System.Windows.Forms.TextBox();
            this.txtCalVolumeXmax = new System.Windows.Forms.TextBox();
            this.txtCalVolumeZmin = new System.Windows.Forms.TextBox();
            this.txtCalVolumeYmin = new System.Windows.Forms.TextBox();
            this.txtCalVolumeXmin = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtConvergence3Lower = new System.Windows.Forms.TextBox();
            this.txtConvergenceLevelLower = new System.Windows.Forms.TextBox();
            this.txtConvergence3Upper = new System.Windows.Forms.TextBox();
            this.txtConvergenceLevelUpper = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.contextMenuStrip.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtCalVolumeLevel
            // 
            resources.ApplyResources(this.txtCalVolumeLevel, "txtCalVolumeLevel");
            this.txtCalVolumeLevel.Name = "txtCalVolumeLevel";
            this.txtCalVolumeLevel.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // btCalVolumeResultSave
            // 
            resources.ApplyResources(this.btCalVolumeResultSave, "btCalVolumeResultSave");
            this.btCalVolumeResultSave.Name = "btCalVolumeResultSave";
            this.btCalVolumeResultSave.UseVisualStyleBackColor = true;
            this.btCalVolumeResultSave.Click += new System.EventHandler(this.btCalVolumeResultSave_Click);
            // 
            // btCalVolumeDo
            // 
            resources.ApplyResources(this.btCalVolumeDo, "btCalVolumeDo");
            this.btCalVolumeDo.Name = "btCalVolumeDo";
            this.btCalVolumeDo.UseVisualStyleBackColor = true;
            this.btCalVolumeDo.Click += new System.EventHandler(this.btCalVolumeDo_Click);
            // 
            // btCalVolumeClose
            // 
            resources.ApplyResources(this.btCalVolumeClose, "btCalVolumeClose");
            this.btCalVolumeClose.Name = "btCalVolumeClose";
            this.btCalVolumeClose.UseVisualStyleBackColor = true;
            this.btCalVolumeClose.Click += new System.EventHandler(this.btCalVolumeClose_Click);
            // 
            // btCalVolumeHelp
            // 
            resources.ApplyResources(this.btCalVolumeHelp, "btCalVolumeHelp");
            this.btCalVolumeHelp.Name = "btCalVolumeHelp";
            this.btCalVolumeHelp.UseVisualStyleBackColor = true;
            this.btCalVolumeHelp.Click += new System.EventHandler(this.btCalVolumeHelp_Click);
            // 
            // lstCalVolumeList
            // 
            resources.ApplyResources(this.lstCalVolumeList, "lstCalVolumeList");
            this.lstCalVolumeList.FormattingEnabled = true;
            this.lstCalVolumeList.Name = "lstCalVolumeList";
            // 
            // chbCalVolumeResult
            // 
            resources.ApplyResources(this.chbCalVolumeResult, "chbCalVolumeResult");
            this.chbCalVolumeResult.ContextMenuStrip = this.contextMenuStrip;
            this.chbCalVolumeResult.FormattingEnabled = true;
            this.chbCalVolumeResult.Items.AddRange(new object[] {
            resources.GetString("chbCalVolumeResult.Items")});
            this.chbCalVolumeResult.Name = "chbCalVolumeResult";
            // 
            // contextMenuStrip
            // 
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.全選択ToolStripMenuItem,
            this.全解除ToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // 全選択ToolStripMenuItem
            // 
            resources.ApplyResources(this.全選択ToolStripMenuItem, "全選択ToolStripMenuItem");
            this.全選択ToolStripMenuItem.Name = "全選択ToolStripMenuItem";
            this.全選択ToolStripMenuItem.Click += new System.EventHandler(this.全選択ToolStripMenuItem_Click);
            // 
            // 全解除ToolStripMenuItem
            // 
            resources.ApplyResources(this.全解除ToolStripMenuItem, "全解除ToolStripMenuItem");
            this.全解除ToolStripMenuItem.Name = "全解除ToolStripMenuItem";
            this.全解除ToolStripMenuItem.Click += new System.EventHandler(this.全解除ToolStripMenuItem_Click);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.txtCalVolumeZmax);
            this.groupBox1.Controls.Add(this.txtCalVolumeYmax);
            this.groupBox1.Controls.Add(this.txtCalVolumeXmax);
            this.groupBox1.Controls.Add(this.txtCalVolumeZmin);
            this.groupBox1.Controls.Add(this.txtCalVolumeYmin);
            this.groupBox1.Controls.Add(this.txtCalVolumeXmin);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtCalVolumeZmax
            // 
            resources.ApplyResources(this.txtCalVolumeZmax, "txtCalVolumeZmax");
            this.txtCalVolumeZmax.Name = "txtCalVolumeZmax";
            // 
            // txtCalVolumeYmax
            // 
            resources.ApplyResources(this.txtCalVolumeYmax, "txtCalVolumeYmax");
            this.txtCalVolumeYmax.Name = "txtCalVolumeYmax";
            // 
            // txtCalVolumeXmax
            // 
            resources.ApplyResources(this.txtCalVolumeXmax, "txtCalVolumeXmax");
            this.txtCalVolumeXmax.Name = "txtCalVolumeXmax";
            // 
            // txtCalVolumeZmin
            // 
            resources.ApplyResources(this.txtCalVolumeZmin, "txtCalVolumeZmin");
            this.txtCalVolumeZmin.Name = "txtCalVolumeZmin";
            // 
            // txtCalVolumeYmin
            // 
            resources.ApplyResources(this.txtCalVolumeYmin, "txtCalVolumeYmin");
            this.txtCalVolumeYmin.Name = "txtCalVolumeYmin";
            // 
            // txtCalVolumeXmin
            // 
            resources.ApplyResources(this.txtCalVolumeXmin, "txtCalVolumeXmin");
            this.txtCalVolumeXmin.Name = "txtCalVolumeXmin";
            this.txtCalVolumeXmin.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.txtConvergence3Lower);
            this.groupBox2.Controls.Add(this.txtConvergenceLevelLower);
            this.groupBox2.Controls.Add(this.txtConvergence3Upper);
            this.groupBox2.Controls.Add(this.txtConvergenceLevelUpper);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // txtConvergence3Lower
            // 
            resources.ApplyResources(this.txtConvergence3Lower, "txtConvergence3Lower");
            this.txtConvergence3Lower.Name = "txtConvergence3Lower";
            // 
            // txtConvergenceLevelLower
            // 
            resources.ApplyResources(this.txtConvergenceLevelLower, "txtConvergenceLevelLower");
            this.txtConvergenceLevelLower.Name = "txtConvergenceLevelLower";
            // 
            // txtConvergence3Upper
            // 
            resources.ApplyResources(this.txtConvergence3Upper, "txtConvergence3Upper");
            this.txtConvergence3Upper.Name = "txtConvergence3Upper";
            // 
            // txtConvergenceLevelUpper
            // 
            resources.ApplyResources(this.txtConvergenceLevelUpper, "txtConvergenceLevelUpper");
            this.txtConvergenceLevelUpper.Name = "txtConvergenceLevelUpper";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "dat";
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // FmCalVolume
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.chbCalVolumeResult);
            this.Controls.Add(this.lstCalVolumeList);
            this.Controls.Add(this.btCalVolumeHelp);
            this.Controls.Add(this.btCalVolumeClose);
            this.Controls.Add(this.btCalVolumeDo);
            this.Controls.Add(this.btCalVolumeResultSave);
            this.Controls.Add(this.txtCalVolumeLevel);
            this.Controls.Add(this.label1);
            this.Name = "FmCalVolume";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmCalVolume_FormClosing);
            this.contextMenuStrip.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCalVolumeLevel;
        private System.Windows.Forms.Button btCalVolumeResultSave;
        private System.Windows.Forms.Button btCalVolumeDo;
        private System.Windows.Forms.Button btCalVolumeClose;
        private System.Windows.Forms.Button btCalVolumeHelp;
        private System.Windows.Forms.ListBox lstCalVolumeList;
        private System.Windows.Forms.CheckedListBox chbCalVolumeResult;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtCalVolumeZmax;
        private System.Windows.Forms.TextBox txtCalVolumeYmax;
        private System.Windows.Forms.TextBox txtCalVolumeXmax;
        private System.Windows.Forms.TextBox txtCalVolumeZmin;
        private System.Windows.Forms.TextBox txtCalVolumeYmin;
        private System.Windows.Forms.TextBox txtCalVolumeXmin;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtConvergence3Lower;
        private System.Windows.Forms.TextBox txtConvergenceLevelLower;
        private System.Windows.Forms.TextBox txtConvergence3Upper;
        private System.Windows.Forms.TextBox txtConvergenceLevelUpper;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem 全選択ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全解除ToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
