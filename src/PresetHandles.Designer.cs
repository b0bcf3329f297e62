namespace BatchCapture
{
    partial class PresetHandles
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

        private void InitializeComponent()
        {
            this.handles_DGV = new System.Windows.Forms.DataGridView();
            this.buttons_pan = new System.Windows.Forms.FlowLayoutPanel();
            this.add_btn = new BatchCapture.HoverButton();
            this.edit_btn = new BatchCapture.HoverButton();
            this.remove_btn = new BatchCapture.HoverButton();
            this.ok_btn = new BatchCapture.HoverButton();
            this.cancel_btn = new BatchCapture.HoverButton();
            ((System.ComponentModel.ISupportInitialize)(this.handles_DGV)).BeginInit();
            this.buttons_pan.SuspendLayout();
            this.SuspendLayout();
            // 
            // handles_DGV
            // 
            this.handles_DGV.AllowUserToAddRows = false;
            this.handles_DGV.AllowUserToDeleteRows = false;
            this.handles_DGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.handles_DGV.BackgroundColor = System.Drawing.Color.White;
            this.handles_DGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.handles_DGV.MultiSelect = false;
            this.handles_DGV.Name = "handles_DGV";
            this.handles_DGV.ReadOnly = true;
            this.handles_DGV.RowHeadersVisible = false;
            this.handles_DGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.handles_DGV.TabIndex = 0;
            // 
            // buttons_pan
            // 
            this.buttons_pan.Controls.Add(this.add_btn);
            this.buttons_pan.Controls.Add(this.edit_btn);
            this.buttons_pan.Controls.Add(this.remove_btn);
            this.buttons_pan.Controls.Add(this.ok_btn);
            this.buttons_pan.Controls.Add(this.cancel_btn);
            this.buttons_pan.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttons_pan.Name = "buttons_pan";
            this.buttons_pan.Size = new System.Drawing.Size(480, 40);
            this.buttons_pan.TabIndex = 1;
            // 
            // add_btn
            // 
            this.add_btn.Name = "add_btn";
            this.add_btn.Size = new System.Drawing.Size(88, 30);
            this.add_btn.TabIndex = 0;
            this.add_btn.Text = "Add";
            this.add_btn.Click += new System.EventHandler(this.Add_btn_Click);
            // 
            // edit_btn
            // 
            this.edit_btn.Name = "edit_btn";
            this.edit_btn.Size = new System.Drawing.Size(88, 30);
            this.edit_btn.TabIndex = 1;
            this.edit_btn.Text = "Edit";
            this.edit_btn.Click += new System.EventHandler(this.Edit_btn_Click);
            // 
            // remove_btn
            // 
            this.remove_btn.Name = "remove_btn";
            this.remove_btn.Size = new System.Drawing.Size(88, 30);
            this.remove_btn.TabIndex = 2;
            this.remove_btn.Text = "Remove";
            this.remove_btn.Click += new System.EventHandler(this.Remove_btn_Click);
            // 
            // ok_btn
            // 
            this.ok_btn.Name = "ok_btn";
            this.ok_btn.Size = new System.Drawing.Size(88, 30);
            this.ok_btn.TabIndex = 3;
            this.ok_btn.Text = "OK";
            this.ok_btn.Click += new System.EventHandler(this.Ok_btn_Click);
            // 
            // cancel_btn
            // 
            this.cancel_btn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new System.Drawing.Size(88, 30);
            this.cancel_btn.TabIndex = 4;
            this.cancel_btn.Text = "Cancel";
            // 
            // PresetHandles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.cancel_btn;
            this.ClientSize = new System.Drawing.Size(480, 300);
            this.Controls.Add(this.handles_DGV);
            this.Controls.Add(this.buttons_pan);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PresetHandles";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Handles";
            this.Load += new System.EventHandler(this.PresetHandles_Load);
            ((System.ComponentModel.ISupportInitialize)(this.handles_DGV)).EndInit();
            this.buttons_pan.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView handles_DGV;
        private System.Windows.Forms.FlowLayoutPanel buttons_pan;
        private HoverButton add_btn;
        private HoverButton edit_btn;
        private HoverButton remove_btn;
        private HoverButton ok_btn;
        private HoverButton cancel_btn;
    }
}
