namespace BatchCapture
{
    partial class bluetoothConnectionForm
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
            this.ports_lbl = new System.Windows.Forms.Label();
            this.ports_list = new System.Windows.Forms.ListBox();
            this.connections_lbl = new System.Windows.Forms.Label();
            this.connections_list = new System.Windows.Forms.ListBox();
            this.connect_btn = new BatchCapture.HoverButton();
            this.disconnect_btn = new BatchCapture.HoverButton();
            this.close_btn = new BatchCapture.HoverButton();
            this.SuspendLayout();
            // 
            // ports_lbl
            // 
            this.ports_lbl.AutoSize = true;
            this.ports_lbl.Location = new System.Drawing.Point(12, 9);
            this.ports_lbl.Name = "ports_lbl";
            this.ports_lbl.TabIndex = 0;
            this.ports_lbl.Text = "Ports";
            // 
            // ports_list
            // 
            this.ports_list.Location = new System.Drawing.Point(12, 28);
            this.ports_list.Name = "ports_list";
            this.ports_list.Size = new System.Drawing.Size(200, 160);
            this.ports_list.TabIndex = 1;
            // 
            // connections_lbl
            // 
            this.connections_lbl.AutoSize = true;
            this.connections_lbl.Location = new System.Drawing.Point(230, 9);
            this.connections_lbl.Name = "connections_lbl";
            this.connections_lbl.TabIndex = 2;
            this.connections_lbl.Text = "Connected";
            // 
            // connections_list
            // 
            this.connections_list.Location = new System.Drawing.Point(230, 28);
            this.connections_list.Name = "connections_list";
            this.connections_list.Size = new System.Drawing.Size(200, 160);
            this.connections_list.TabIndex = 3;
            this.connections_list.Click += new System.EventHandler(this.Connections_list_Click);
            // 
            // connect_btn
            // 
            this.connect_btn.Location = new System.Drawing.Point(12, 200);
            this.connect_btn.Name = "connect_btn";
            this.connect_btn.Size = new System.Drawing.Size(120, 30);
            this.connect_btn.TabIndex = 4;
            this.connect_btn.Text = "Connect";
            this.connect_btn.Click += new System.EventHandler(this.Connect_btn_Click);
            // 
            // disconnect_btn
            // 
            this.disconnect_btn.Location = new System.Drawing.Point(230, 200);
            this.disconnect_btn.Name = "disconnect_btn";
            this.disconnect_btn.Size = new System.Drawing.Size(120, 30);
            this.disconnect_btn.TabIndex = 5;
            this.disconnect_btn.Text = "Disconnect";
            this.disconnect_btn.Click += new System.EventHandler(this.Disconnect_btn_Click);
            // 
            // close_btn
            // 
            this.close_btn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.close_btn.Location = new System.Drawing.Point(310, 245);
            this.close_btn.Name = "close_btn";
            this.close_btn.Size = new System.Drawing.Size(120, 30);
            this.close_btn.TabIndex = 6;
            this.close_btn.Text = "Close";
            // 
            // bluetoothConnectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.close_btn;
            this.ClientSize = new System.Drawing.Size(444, 287);
            this.Controls.Add(this.ports_lbl);
            this.Controls.Add(this.ports_list);
            this.Controls.Add(this.connections_lbl);
            this.Controls.Add(this.connections_list);
            this.Controls.Add(this.connect_btn);
            this.Controls.Add(this.disconnect_btn);
            this.Controls.Add(this.close_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "bluetoothConnectionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bluetooth connections";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label ports_lbl;
        private System.Windows.Forms.ListBox ports_list;
        private System.Windows.Forms.Label connections_lbl;
        private System.Windows.Forms.ListBox connections_list;
        private HoverButton connect_btn;
        private HoverButton disconnect_btn;
        private HoverButton close_btn;
    }
}
