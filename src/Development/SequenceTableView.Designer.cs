using System.Drawing;
using System.Windows.Forms;

namespace BatchCapture.Development
{
    partial class SequenceTableView
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Label Index_lbl;
        private TextBox Name_txt;
        private HoverButton Image_btn;
        private HoverButton Delete_btn;
        private ComboBox Preset_combo;
        private HoverButton NewPreset_btn;
        private HoverButton EditPreset_btn;
        private HoverButton ClearStuds_btn;
        private PictureBox Picture_box;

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
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.Index_lbl = new Label();
            this.Name_txt = new TextBox();
            this.Image_btn = new HoverButton();
            this.Delete_btn = new HoverButton();
            this.Preset_combo = new ComboBox();
            this.NewPreset_btn = new HoverButton();
            this.EditPreset_btn = new HoverButton();
            this.ClearStuds_btn = new HoverButton();
            this.Picture_box = new PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Picture_box)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 95F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 95F));
            this.tableLayoutPanel1.Controls.Add(this.Index_lbl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.Name_txt, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.Image_btn, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.Delete_btn, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.ClearStuds_btn, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.Preset_combo, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.NewPreset_btn, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.EditPreset_btn, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.Picture_box, 0, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.Picture_box, 4);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(470, 300);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // Index_lbl
            // 
            this.Index_lbl.Anchor = AnchorStyles.Left;
            this.Index_lbl.AutoSize = true;
            this.Index_lbl.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Index_lbl.Name = "Index_lbl";
            this.Index_lbl.TabIndex = 0;
            this.Index_lbl.Text = "Sequence";
            // 
            // Name_txt
            // 
            this.Name_txt.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.Name_txt.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Name_txt.Name = "Name_txt";
            this.Name_txt.TabIndex = 1;
            // 
            // Image_btn
            // 
            this.Image_btn.BackColor = Color.DimGray;
            this.Image_btn.Dock = DockStyle.Fill;
            this.Image_btn.FlatStyle = FlatStyle.Flat;
            this.Image_btn.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Image_btn.ForeColor = Color.White;
            this.Image_btn.Name = "Image_btn";
            this.Image_btn.TabIndex = 2;
            this.Image_btn.Text = "Image...";
            this.Image_btn.UseVisualStyleBackColor = false;
            this.Image_btn.Click += new System.EventHandler(this.Image_btn_Click);
            // 
            // Delete_btn
            // 
            this.Delete_btn.BackColor = Color.DimGray;
            this.Delete_btn.Dock = DockStyle.Fill;
            this.Delete_btn.FlatStyle = FlatStyle.Flat;
            this.Delete_btn.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Delete_btn.ForeColor = Color.White;
            this.Delete_btn.Name = "Delete_btn";
            this.Delete_btn.TabIndex = 3;
            this.Delete_btn.Text = "Delete";
            this.Delete_btn.UseVisualStyleBackColor = false;
            this.Delete_btn.Click += new System.EventHandler(this.Delete_btn_Click);
            // 
            // ClearStuds_btn
            // 
            this.ClearStuds_btn.BackColor = Color.DimGray;
            this.ClearStuds_btn.Dock = DockStyle.Fill;
            this.ClearStuds_btn.FlatStyle = FlatStyle.Flat;
            this.ClearStuds_btn.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.ClearStuds_btn.ForeColor = Color.White;
            this.ClearStuds_btn.Name = "ClearStuds_btn";
            this.ClearStuds_btn.TabIndex = 4;
            this.ClearStuds_btn.Text = "Clear Studs";
            this.ClearStuds_btn.UseVisualStyleBackColor = false;
            this.ClearStuds_btn.Click += new System.EventHandler(this.ClearStuds_btn_Click);
            // 
            // Preset_combo
            // 
            this.Preset_combo.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.Preset_combo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Preset_combo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Preset_combo.Name = "Preset_combo";
            this.Preset_combo.TabIndex = 5;
            // 
            // NewPreset_btn
            // 
            this.NewPreset_btn.BackColor = Color.DimGray;
            this.NewPreset_btn.Dock = DockStyle.Fill;
            this.NewPreset_btn.FlatStyle = FlatStyle.Flat;
            this.NewPreset_btn.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.NewPreset_btn.ForeColor = Color.White;
            this.NewPreset_btn.Name = "NewPreset_btn";
            this.NewPreset_btn.TabIndex = 6;
            this.NewPreset_btn.Text = "New Preset";
            this.NewPreset_btn.UseVisualStyleBackColor = false;
            this.NewPreset_btn.Click += new System.EventHandler(this.NewPreset_btn_Click);
            // 
            // EditPreset_btn
            // 
            this.EditPreset_btn.BackColor = Color.DimGray;
            this.EditPreset_btn.Dock = DockStyle.Fill;
            this.EditPreset_btn.FlatStyle = FlatStyle.Flat;
            this.EditPreset_btn.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.EditPreset_btn.ForeColor = Color.White;
            this.EditPreset_btn.Name = "EditPreset_btn";
            this.EditPreset_btn.TabIndex = 7;
            this.EditPreset_btn.Text = "Edit Preset";
            this.EditPreset_btn.UseVisualStyleBackColor = false;
            this.EditPreset_btn.Click += new System.EventHandler(this.EditPreset_btn_Click);
            // 
            // Picture_box
            // 
            this.Picture_box.BackColor = Color.Gainsboro;
            this.Picture_box.Cursor = Cursors.Cross;
            this.Picture_box.Dock = DockStyle.Fill;
            this.Picture_box.Name = "Picture_box";
            this.Picture_box.SizeMode = PictureBoxSizeMode.Zoom;
            this.Picture_box.TabIndex = 8;
            this.Picture_box.TabStop = false;
            this.Picture_box.Paint += new PaintEventHandler(this.Picture_box_Paint);
            this.Picture_box.MouseClick += new MouseEventHandler(this.Picture_box_MouseClick);
            // 
            // SequenceTableView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SequenceTableView";
            this.Size = new Size(470, 300);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Picture_box)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
