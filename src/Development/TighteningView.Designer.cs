using System.Drawing;
using System.Windows.Forms;

namespace BatchCapture.Development
{
    partial class TighteningView
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Label Sequence_lbl;
        private Label Status_lbl;
        private Panel Image_pan;
        private FlowLayoutPanel flowLayoutPanel1;
        private HoverButton Finish_btn;
        private HoverButton PrintSequence_btn;
        private HoverButton PrintReport_btn;
        private HoverButton Next_btn;
        private HoverButton Prev_btn;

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
            this.Sequence_lbl = new Label();
            this.Status_lbl = new Label();
            this.Image_pan = new Panel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.Finish_btn = new HoverButton();
            this.PrintSequence_btn = new HoverButton();
            this.PrintReport_btn = new HoverButton();
            this.Next_btn = new HoverButton();
            this.Prev_btn = new HoverButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.Sequence_lbl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.Status_lbl, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.Image_pan, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 3);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 44F));
            this.tableLayoutPanel1.Size = new Size(1000, 600);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // Sequence_lbl
            // 
            this.Sequence_lbl.Anchor = AnchorStyles.Left;
            this.Sequence_lbl.AutoSize = true;
            this.Sequence_lbl.Font = new Font("Microsoft Sans Serif", 15F);
            this.Sequence_lbl.Name = "Sequence_lbl";
            this.Sequence_lbl.TabIndex = 0;
            this.Sequence_lbl.Text = "Sequence";
            // 
            // Status_lbl
            // 
            this.Status_lbl.Anchor = AnchorStyles.Left;
            this.Status_lbl.AutoSize = true;
            this.Status_lbl.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.Status_lbl.Name = "Status_lbl";
            this.Status_lbl.TabIndex = 1;
            // 
            // Image_pan
            // 
            this.Image_pan.BackColor = Color.White;
            this.Image_pan.BackgroundImageLayout = ImageLayout.Zoom;
            this.Image_pan.Dock = DockStyle.Fill;
            this.Image_pan.Name = "Image_pan";
            this.Image_pan.TabIndex = 2;
            this.Image_pan.Resize += new System.EventHandler(this.Image_pan_Resize);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.Finish_btn);
            this.flowLayoutPanel1.Controls.Add(this.PrintSequence_btn);
            this.flowLayoutPanel1.Controls.Add(this.PrintReport_btn);
            this.flowLayoutPanel1.Controls.Add(this.Next_btn);
            this.flowLayoutPanel1.Controls.Add(this.Prev_btn);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // Finish_btn
            // 
            this.Finish_btn.BackColor = Color.DimGray;
            this.Finish_btn.FlatStyle = FlatStyle.Flat;
            this.Finish_btn.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Finish_btn.ForeColor = Color.White;
            this.Finish_btn.Name = "Finish_btn";
            this.Finish_btn.Size = new Size(150, 34);
            this.Finish_btn.TabIndex = 0;
            this.Finish_btn.Text = "Finish";
            this.Finish_btn.UseVisualStyleBackColor = false;
            this.Finish_btn.Click += new System.EventHandler(this.Finish_btn_Click);
            // 
            // PrintSequence_btn
            // 
            this.PrintSequence_btn.BackColor = Color.DimGray;
            this.PrintSequence_btn.FlatStyle = FlatStyle.Flat;
            this.PrintSequence_btn.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.PrintSequence_btn.ForeColor = Color.White;
            this.PrintSequence_btn.Name = "PrintSequence_btn";
            this.PrintSequence_btn.Size = new Size(150, 34);
            this.PrintSequence_btn.TabIndex = 1;
            this.PrintSequence_btn.Text = "Print Sequence";
            this.PrintSequence_btn.UseVisualStyleBackColor = false;
            this.PrintSequence_btn.Click += new System.EventHandler(this.PrintSequence_btn_Click);
            // 
            // PrintReport_btn
            // 
            this.PrintReport_btn.BackColor = Color.DimGray;
            this.PrintReport_btn.FlatStyle = FlatStyle.Flat;
            this.PrintReport_btn.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.PrintReport_btn.ForeColor = Color.White;
            this.PrintReport_btn.Name = "PrintReport_btn";
            this.PrintReport_btn.Size = new Size(150, 34);
            this.PrintReport_btn.TabIndex = 2;
            this.PrintReport_btn.Text = "Print Report";
            this.PrintReport_btn.UseVisualStyleBackColor = false;
            this.PrintReport_btn.Click += new System.EventHandler(this.PrintReport_btn_Click);
            // 
            // Next_btn
            // 
            this.Next_btn.BackColor = Color.DimGray;
            this.Next_btn.FlatStyle = FlatStyle.Flat;
            this.Next_btn.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Next_btn.ForeColor = Color.White;
            this.Next_btn.Name = "Next_btn";
            this.Next_btn.Size = new Size(150, 34);
            this.Next_btn.TabIndex = 3;
            this.Next_btn.Text = "Next Sequence";
            this.Next_btn.UseVisualStyleBackColor = false;
            this.Next_btn.Click += new System.EventHandler(this.Next_btn_Click);
            // 
            // Prev_btn
            // 
            this.Prev_btn.BackColor = Color.DimGray;
            this.Prev_btn.FlatStyle = FlatStyle.Flat;
            this.Prev_btn.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Prev_btn.ForeColor = Color.White;
            this.Prev_btn.Name = "Prev_btn";
            this.Prev_btn.Size = new Size(150, 34);
            this.Prev_btn.TabIndex = 4;
            this.Prev_btn.Text = "Previous Sequence";
            this.Prev_btn.UseVisualStyleBackColor = false;
            this.Prev_btn.Click += new System.EventHandler(this.Prev_btn_Click);
            // 
            // TighteningView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TighteningView";
            this.Size = new Size(1000, 600);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
