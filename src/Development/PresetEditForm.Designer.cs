using System.Drawing;
using System.Windows.Forms;

namespace BatchCapture.Development
{
    partial class PresetEditForm
    {
        private System.ComponentModel.IContainer components = null;
        private PropertyGrid Preset_grid;
        private FlowLayoutPanel flowLayoutPanel1;
        private HoverButton Ok_btn;
        private HoverButton Cancel_btn;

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
            this.Preset_grid = new PropertyGrid();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.Ok_btn = new HoverButton();
            this.Cancel_btn = new HoverButton();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Preset_grid
            // 
            this.Preset_grid.Dock = DockStyle.Fill;
            this.Preset_grid.Name = "Preset_grid";
            this.Preset_grid.PropertySort = PropertySort.Alphabetical;
            this.Preset_grid.TabIndex = 0;
            this.Preset_grid.ToolbarVisible = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.Cancel_btn);
            this.flowLayoutPanel1.Controls.Add(this.Ok_btn);
            this.flowLayoutPanel1.Dock = DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(400, 40);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // Ok_btn
            // 
            this.Ok_btn.BackColor = Color.DimGray;
            this.Ok_btn.FlatStyle = FlatStyle.Flat;
            this.Ok_btn.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Ok_btn.ForeColor = Color.White;
            this.Ok_btn.Name = "Ok_btn";
            this.Ok_btn.Size = new Size(100, 30);
            this.Ok_btn.TabIndex = 0;
            this.Ok_btn.Text = "OK";
            this.Ok_btn.UseVisualStyleBackColor = false;
            this.Ok_btn.Click += new System.EventHandler(this.Ok_btn_Click);
            // 
            // Cancel_btn
            // 
            this.Cancel_btn.BackColor = Color.DimGray;
            this.Cancel_btn.DialogResult = DialogResult.Cancel;
            this.Cancel_btn.FlatStyle = FlatStyle.Flat;
            this.Cancel_btn.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Cancel_btn.ForeColor = Color.White;
            this.Cancel_btn.Name = "Cancel_btn";
            this.Cancel_btn.Size = new Size(100, 30);
            this.Cancel_btn.TabIndex = 1;
            this.Cancel_btn.Text = "Cancel";
            this.Cancel_btn.UseVisualStyleBackColor = false;
            // 
            // PresetEditForm
            // 
            this.AcceptButton = this.Ok_btn;
            this.CancelButton = this.Cancel_btn;
            this.ClientSize = new Size(400, 480);
            this.Controls.Add(this.Preset_grid);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "PresetEditForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Preset";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
