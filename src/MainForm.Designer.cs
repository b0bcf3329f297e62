namespace BatchCapture
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable. Dispose is in MainForm.cs.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToFileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.clearResultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.launcher_pan = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonModified2 = new BatchCapture.HoverButton();
            this.wheelTorque_btn = new BatchCapture.HoverButton();
            this.hoverButton8 = new BatchCapture.HoverButton();
            this.results_ui = new System.Windows.Forms.Panel();
            this.Results_DGV = new System.Windows.Forms.DataGridView();
            this.side_pan = new System.Windows.Forms.FlowLayoutPanel();
            this.presetQue = new System.Windows.Forms.RichTextBox();
            this.ClearSequence_btn = new BatchCapture.HoverButton();
            this.hoverButton5 = new BatchCapture.HoverButton();
            this.customMessages_drop = new BatchCapture.CueComboBox();
            this.btconnectionListbox = new System.Windows.Forms.ListBox();
            this.ManageCon_btn = new BatchCapture.HoverButton();
            this.ConnectionComport_btn = new BatchCapture.HoverButton();
            this.hoverButton7 = new BatchCapture.HoverButton();
            this.menuStrip1.SuspendLayout();
            this.launcher_pan.SuspendLayout();
            this.results_ui.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Results_DGV)).BeginInit();
            this.side_pan.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1024, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToFileToolStripMenuItem1,
            this.clearResultsToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "File";
            // 
            // saveToFileToolStripMenuItem1
            // 
            this.saveToFileToolStripMenuItem1.Name = "saveToFileToolStripMenuItem1";
            this.saveToFileToolStripMenuItem1.Text = "Save to file";
            this.saveToFileToolStripMenuItem1.Click += new System.EventHandler(this.saveToFileToolStripMenuItem1_Click);
            // 
            // clearResultsToolStripMenuItem
            // 
            this.clearResultsToolStripMenuItem.Name = "clearResultsToolStripMenuItem";
            this.clearResultsToolStripMenuItem.Text = "Clear results";
            this.clearResultsToolStripMenuItem.Click += new System.EventHandler(this.ClearResultsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
            // 
            // launcher_pan
            // 
            this.launcher_pan.Controls.Add(this.buttonModified2);
            this.launcher_pan.Controls.Add(this.wheelTorque_btn);
            this.launcher_pan.Controls.Add(this.hoverButton8);
            this.launcher_pan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.launcher_pan.Name = "launcher_pan";
            this.launcher_pan.Padding = new System.Windows.Forms.Padding(40);
            this.launcher_pan.TabIndex = 1;
            // 
            // buttonModified2
            // 
            this.buttonModified2.Name = "buttonModified2";
            this.buttonModified2.Size = new System.Drawing.Size(200, 120);
            this.buttonModified2.TabIndex = 0;
            this.buttonModified2.Text = "Batch capture";
            this.buttonModified2.Click += new System.EventHandler(this.buttonModified2_Click);
            // 
            // wheelTorque_btn
            // 
            this.wheelTorque_btn.Name = "wheelTorque_btn";
            this.wheelTorque_btn.Size = new System.Drawing.Size(200, 120);
            this.wheelTorque_btn.TabIndex = 1;
            this.wheelTorque_btn.Text = "Wheel torque";
            this.wheelTorque_btn.Click += new System.EventHandler(this.wheelTorque_btn_Click);
            // 
            // hoverButton8
            // 
            this.hoverButton8.Name = "hoverButton8";
            this.hoverButton8.Size = new System.Drawing.Size(200, 120);
            this.hoverButton8.TabIndex = 2;
            this.hoverButton8.Text = "Process torque";
            this.hoverButton8.Click += new System.EventHandler(this.hoverButton8_Click);
            // 
            // results_ui
            // 
            this.results_ui.Controls.Add(this.Results_DGV);
            this.results_ui.Controls.Add(this.side_pan);
            this.results_ui.Dock = System.Windows.Forms.DockStyle.Fill;
            this.results_ui.Name = "results_ui";
            this.results_ui.TabIndex = 2;
            this.results_ui.Visible = false;
            // 
            // Results_DGV
            // 
            this.Results_DGV.AllowUserToAddRows = false;
            this.Results_DGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Results_DGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Results_DGV.Name = "Results_DGV";
            this.Results_DGV.ReadOnly = true;
            this.Results_DGV.TabIndex = 0;
            // 
            // side_pan
            // 
            this.side_pan.Controls.Add(this.presetQue);
            this.side_pan.Controls.Add(this.ClearSequence_btn);
            this.side_pan.Controls.Add(this.hoverButton5);
            this.side_pan.Controls.Add(this.customMessages_drop);
            this.side_pan.Controls.Add(this.btconnectionListbox);
            this.side_pan.Controls.Add(this.ManageCon_btn);
            this.side_pan.Controls.Add(this.ConnectionComport_btn);
            this.side_pan.Controls.Add(this.hoverButton7);
            this.side_pan.Dock = System.Windows.Forms.DockStyle.Right;
            this.side_pan.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.side_pan.Name = "side_pan";
            this.side_pan.Size = new System.Drawing.Size(270, 600);
            this.side_pan.TabIndex = 1;
            this.side_pan.WrapContents = false;
            // 
            // presetQue
            // 
            this.presetQue.Name = "presetQue";
            this.presetQue.ReadOnly = true;
            this.presetQue.Size = new System.Drawing.Size(260, 60);
            this.presetQue.TabIndex = 0;
            this.presetQue.Text = "";
            // 
            // ClearSequence_btn
            // 
            this.ClearSequence_btn.Name = "ClearSequence_btn";
            this.ClearSequence_btn.Size = new System.Drawing.Size(260, 30);
            this.ClearSequence_btn.TabIndex = 1;
            this.ClearSequence_btn.Text = "Clear sequence";
            this.ClearSequence_btn.Click += new System.EventHandler(this.ClearSequence_btn_Click);
            // 
            // hoverButton5
            // 
            this.hoverButton5.Name = "hoverButton5";
            this.hoverButton5.Size = new System.Drawing.Size(260, 30);
            this.hoverButton5.TabIndex = 2;
            this.hoverButton5.Text = "Handles";
            this.hoverButton5.Click += new System.EventHandler(this.HoverButton5_Click);
            // 
            // customMessages_drop
            // 
            this.customMessages_drop.Cue = "Message to wrench";
            this.customMessages_drop.Items.AddRange(new object[] {
            "Information",
            "Clear EEPROM",
            "Lock",
            "Unlock",
            "Set expiry ($PTCFG)"});
            this.customMessages_drop.Name = "customMessages_drop";
            this.customMessages_drop.Size = new System.Drawing.Size(260, 24);
            this.customMessages_drop.TabIndex = 3;
            this.customMessages_drop.SelectedIndexChanged += new System.EventHandler(this.CustomMessages_drop_SelectedIndexChanged);
            this.customMessages_drop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CustomMessages_drop_KeyPress);
            // 
            // btconnectionListbox
            // 
            this.btconnectionListbox.HorizontalScrollbar = true;
            this.btconnectionListbox.Name = "btconnectionListbox";
            this.btconnectionListbox.Size = new System.Drawing.Size(260, 250);
            this.btconnectionListbox.TabIndex = 4;
            this.btconnectionListbox.DoubleClick += new System.EventHandler(this.BtconnectionListbox_DoubleClick);
            // 
            // ManageCon_btn
            // 
            this.ManageCon_btn.Name = "ManageCon_btn";
            this.ManageCon_btn.Size = new System.Drawing.Size(260, 30);
            this.ManageCon_btn.TabIndex = 5;
            this.ManageCon_btn.Text = "Bluetooth";
            this.ManageCon_btn.Click += new System.EventHandler(this.ManageCon_btn_Click);
            // 
            // ConnectionComport_btn
            // 
            this.ConnectionComport_btn.Name = "ConnectionComport_btn";
            this.ConnectionComport_btn.Size = new System.Drawing.Size(260, 30);
            this.ConnectionComport_btn.TabIndex = 6;
            this.ConnectionComport_btn.Text = "USB wrench modes";
            this.ConnectionComport_btn.Click += new System.EventHandler(this.ConnectionComport_btn_Click);
            // 
            // hoverButton7
            // 
            this.hoverButton7.Name = "hoverButton7";
            this.hoverButton7.Size = new System.Drawing.Size(260, 30);
            this.hoverButton7.TabIndex = 7;
            this.hoverButton7.Text = "Back";
            this.hoverButton7.Click += new System.EventHandler(this.hoverButton7_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 640);
            this.Controls.Add(this.results_ui);
            this.Controls.Add(this.launcher_pan);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "BatchCapture";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.launcher_pan.ResumeLayout(false);
            this.results_ui.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Results_DGV)).EndInit();
            this.side_pan.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToFileToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem clearResultsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.FlowLayoutPanel launcher_pan;
        private HoverButton buttonModified2;
        private HoverButton wheelTorque_btn;
        private HoverButton hoverButton8;
        private System.Windows.Forms.Panel results_ui;
        private System.Windows.Forms.DataGridView Results_DGV;
        private System.Windows.Forms.FlowLayoutPanel side_pan;
        private System.Windows.Forms.RichTextBox presetQue;
        private HoverButton ClearSequence_btn;
        private HoverButton hoverButton5;
        private CueComboBox customMessages_drop;
        private System.Windows.Forms.ListBox btconnectionListbox;
        private HoverButton ManageCon_btn;
        private HoverButton ConnectionComport_btn;
        private HoverButton hoverButton7;
    }
}
