namespace VELVATEC
{
    partial class CtrlInfoForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlInfoForm));
            this.tvLink = new System.Windows.Forms.TreeView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtReUserCard = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtOccUserCard = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMaxUserCard = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtReMast = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtOccMast = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMaxMast = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtRePwd = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtOccPwd = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtMaxPwd = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtOvertime = new System.Windows.Forms.TextBox();
            this.chkopl = new System.Windows.Forms.CheckBox();
            this.chkabnor = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtReRec = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtOccRec = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtMaxRec = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.txtReEvent = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtOccEvent = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtMaxEvent = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.Scan = new System.Windows.Forms.ToolStripButton();
            this.Stop = new System.Windows.Forms.ToolStripButton();
            this.Exit = new System.Windows.Forms.ToolStripButton();
            this.gpBoxEntrymode = new System.Windows.Forms.GroupBox();
            this.chkGlbPwd = new System.Windows.Forms.CheckBox();
            this.txtGlobalPwd = new System.Windows.Forms.TextBox();
            this.cboEntrymode = new System.Windows.Forms.ComboBox();
            this.tvImageList = new System.Windows.Forms.ImageList(this.components);
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.txtELockHolTime = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.chkAz = new System.Windows.Forms.CheckBox();
            this.chkEz = new System.Windows.Forms.CheckBox();
            this.chkPz = new System.Windows.Forms.CheckBox();
            this.labHelpInfo = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.gpBoxEntrymode.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvLink
            // 
            resources.ApplyResources(this.tvLink, "tvLink");
            this.tvLink.Name = "tvLink";
            this.tvLink.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvLink_NodeMouseClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtReUserCard);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtOccUserCard);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtMaxUserCard);
            this.groupBox2.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // txtReUserCard
            // 
            resources.ApplyResources(this.txtReUserCard, "txtReUserCard");
            this.txtReUserCard.Name = "txtReUserCard";
            this.txtReUserCard.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtOccUserCard
            // 
            resources.ApplyResources(this.txtOccUserCard, "txtOccUserCard");
            this.txtOccUserCard.Name = "txtOccUserCard";
            this.txtOccUserCard.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtMaxUserCard
            // 
            resources.ApplyResources(this.txtMaxUserCard, "txtMaxUserCard");
            this.txtMaxUserCard.Name = "txtMaxUserCard";
            this.txtMaxUserCard.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtReMast);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.txtOccMast);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.txtMaxMast);
            this.groupBox3.Controls.Add(this.label6);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // txtReMast
            // 
            resources.ApplyResources(this.txtReMast, "txtReMast");
            this.txtReMast.Name = "txtReMast";
            this.txtReMast.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtOccMast
            // 
            resources.ApplyResources(this.txtOccMast, "txtOccMast");
            this.txtOccMast.Name = "txtOccMast";
            this.txtOccMast.ReadOnly = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtMaxMast
            // 
            resources.ApplyResources(this.txtMaxMast, "txtMaxMast");
            this.txtMaxMast.Name = "txtMaxMast";
            this.txtMaxMast.ReadOnly = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtRePwd);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtOccPwd);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtMaxPwd);
            this.groupBox1.Controls.Add(this.label9);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtRePwd
            // 
            resources.ApplyResources(this.txtRePwd, "txtRePwd");
            this.txtRePwd.Name = "txtRePwd";
            this.txtRePwd.ReadOnly = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txtOccPwd
            // 
            resources.ApplyResources(this.txtOccPwd, "txtOccPwd");
            this.txtOccPwd.Name = "txtOccPwd";
            this.txtOccPwd.ReadOnly = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // txtMaxPwd
            // 
            resources.ApplyResources(this.txtMaxPwd, "txtMaxPwd");
            this.txtMaxPwd.Name = "txtMaxPwd";
            this.txtMaxPwd.ReadOnly = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtOvertime);
            this.groupBox4.Controls.Add(this.chkopl);
            this.groupBox4.Controls.Add(this.chkabnor);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // txtOvertime
            // 
            resources.ApplyResources(this.txtOvertime, "txtOvertime");
            this.txtOvertime.Name = "txtOvertime";
            this.txtOvertime.ReadOnly = true;
            // 
            // chkopl
            // 
            resources.ApplyResources(this.chkopl, "chkopl");
            this.chkopl.Name = "chkopl";
            this.chkopl.UseVisualStyleBackColor = true;
            // 
            // chkabnor
            // 
            resources.ApplyResources(this.chkabnor, "chkabnor");
            this.chkabnor.Name = "chkabnor";
            this.chkabnor.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtReRec);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.txtOccRec);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.txtMaxRec);
            this.groupBox5.Controls.Add(this.label12);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // txtReRec
            // 
            resources.ApplyResources(this.txtReRec, "txtReRec");
            this.txtReRec.Name = "txtReRec";
            this.txtReRec.ReadOnly = true;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // txtOccRec
            // 
            resources.ApplyResources(this.txtOccRec, "txtOccRec");
            this.txtOccRec.Name = "txtOccRec";
            this.txtOccRec.ReadOnly = true;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // txtMaxRec
            // 
            resources.ApplyResources(this.txtMaxRec, "txtMaxRec");
            this.txtMaxRec.Name = "txtMaxRec";
            this.txtMaxRec.ReadOnly = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.txtReEvent);
            this.groupBox6.Controls.Add(this.label13);
            this.groupBox6.Controls.Add(this.txtOccEvent);
            this.groupBox6.Controls.Add(this.label14);
            this.groupBox6.Controls.Add(this.txtMaxEvent);
            this.groupBox6.Controls.Add(this.label15);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // txtReEvent
            // 
            resources.ApplyResources(this.txtReEvent, "txtReEvent");
            this.txtReEvent.Name = "txtReEvent";
            this.txtReEvent.ReadOnly = true;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // txtOccEvent
            // 
            resources.ApplyResources(this.txtOccEvent, "txtOccEvent");
            this.txtOccEvent.Name = "txtOccEvent";
            this.txtOccEvent.ReadOnly = true;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // txtMaxEvent
            // 
            resources.ApplyResources(this.txtMaxEvent, "txtMaxEvent");
            this.txtMaxEvent.Name = "txtMaxEvent";
            this.txtMaxEvent.ReadOnly = true;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.SystemColors.MenuBar;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Scan,
            this.Stop,
            this.Exit});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // Scan
            // 
            this.Scan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.Scan, "Scan");
            this.Scan.Name = "Scan";
            this.Scan.Click += new System.EventHandler(this.Scan_Click);
            // 
            // Stop
            // 
            this.Stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.Stop, "Stop");
            this.Stop.Name = "Stop";
            this.Stop.Click += new System.EventHandler(this.Stop_Click);
            // 
            // Exit
            // 
            this.Exit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.Exit, "Exit");
            this.Exit.Name = "Exit";
            this.Exit.Click += new System.EventHandler(this.Exit_Click);
            // 
            // gpBoxEntrymode
            // 
            this.gpBoxEntrymode.Controls.Add(this.chkGlbPwd);
            this.gpBoxEntrymode.Controls.Add(this.txtGlobalPwd);
            this.gpBoxEntrymode.Controls.Add(this.cboEntrymode);
            resources.ApplyResources(this.gpBoxEntrymode, "gpBoxEntrymode");
            this.gpBoxEntrymode.Name = "gpBoxEntrymode";
            this.gpBoxEntrymode.TabStop = false;
            // 
            // chkGlbPwd
            // 
            resources.ApplyResources(this.chkGlbPwd, "chkGlbPwd");
            this.chkGlbPwd.Name = "chkGlbPwd";
            this.chkGlbPwd.UseVisualStyleBackColor = true;
            // 
            // txtGlobalPwd
            // 
            resources.ApplyResources(this.txtGlobalPwd, "txtGlobalPwd");
            this.txtGlobalPwd.Name = "txtGlobalPwd";
            this.txtGlobalPwd.ReadOnly = true;
            // 
            // cboEntrymode
            // 
            this.cboEntrymode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEntrymode.FormattingEnabled = true;
            resources.ApplyResources(this.cboEntrymode, "cboEntrymode");
            this.cboEntrymode.Name = "cboEntrymode";
            // 
            // tvImageList
            // 
            this.tvImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("tvImageList.ImageStream")));
            this.tvImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.tvImageList.Images.SetKeyName(0, "all.png");
            this.tvImageList.Images.SetKeyName(1, "link.png");
            this.tvImageList.Images.SetKeyName(2, "ctrl.png");
            this.tvImageList.Images.SetKeyName(3, "upa.png");
            this.tvImageList.Images.SetKeyName(4, "upb.png");
            this.tvImageList.Images.SetKeyName(5, "upc.png");
            this.tvImageList.Images.SetKeyName(6, "complete.png");
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.txtELockHolTime);
            this.groupBox7.Controls.Add(this.label16);
            this.groupBox7.Controls.Add(this.chkAz);
            this.groupBox7.Controls.Add(this.chkEz);
            this.groupBox7.Controls.Add(this.chkPz);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // txtELockHolTime
            // 
            resources.ApplyResources(this.txtELockHolTime, "txtELockHolTime");
            this.txtELockHolTime.Name = "txtELockHolTime";
            this.txtELockHolTime.ReadOnly = true;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // chkAz
            // 
            resources.ApplyResources(this.chkAz, "chkAz");
            this.chkAz.Name = "chkAz";
            this.chkAz.UseVisualStyleBackColor = true;
            // 
            // chkEz
            // 
            resources.ApplyResources(this.chkEz, "chkEz");
            this.chkEz.Name = "chkEz";
            this.chkEz.UseVisualStyleBackColor = true;
            // 
            // chkPz
            // 
            resources.ApplyResources(this.chkPz, "chkPz");
            this.chkPz.Name = "chkPz";
            this.chkPz.UseVisualStyleBackColor = true;
            // 
            // labHelpInfo
            // 
            this.labHelpInfo.BackColor = System.Drawing.SystemColors.Highlight;
            this.labHelpInfo.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.labHelpInfo, "labHelpInfo");
            this.labHelpInfo.Name = "labHelpInfo";
            // 
            // CtrlInfoForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labHelpInfo);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.gpBoxEntrymode);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.tvLink);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "CtrlInfoForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CtrlInfoForm_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.gpBoxEntrymode.ResumeLayout(false);
            this.gpBoxEntrymode.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView tvLink;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtReUserCard;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtOccUserCard;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMaxUserCard;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtReMast;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtOccMast;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtMaxMast;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtRePwd;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtOccPwd;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtMaxPwd;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox chkopl;
        private System.Windows.Forms.CheckBox chkabnor;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox txtReRec;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtOccRec;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtMaxRec;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox txtReEvent;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtOccEvent;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtMaxEvent;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton Scan;
        private System.Windows.Forms.ToolStripButton Stop;
        private System.Windows.Forms.ToolStripButton Exit;
        private System.Windows.Forms.GroupBox gpBoxEntrymode;
        private System.Windows.Forms.ComboBox cboEntrymode;
        private System.Windows.Forms.ImageList tvImageList;
        private System.Windows.Forms.TextBox txtOvertime;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.CheckBox chkPz;
        private System.Windows.Forms.CheckBox chkEz;
        private System.Windows.Forms.CheckBox chkAz;
        private System.Windows.Forms.TextBox txtELockHolTime;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtGlobalPwd;
        private System.Windows.Forms.CheckBox chkGlbPwd;
        private System.Windows.Forms.Label labHelpInfo;
    }
}
