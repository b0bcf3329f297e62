using System.Drawing;
using System.Windows.Forms;

namespace BatchCapture.Development
{
    partial class ProcessTorqueShellView
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel top_pan;
        private HoverButton Home_btn;
        private Label User_lbl;
        private HoverButton LogIn_btn;
        private Panel content_pan;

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
            this.top_pan = new TableLayoutPanel();
            this.Home_btn = new HoverButton();
            this.User_lbl = new Label();
            this.LogIn_btn = new HoverButton();
            this.content_pan = new Panel();
            this.top_pan.SuspendLayout();
            this.SuspendLayout();
            // 
            // top_pan
            // 
            this.top_pan.BackColor = Color.DimGray;
            this.top_pan.ColumnCount = 3;
            this.top_pan.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.top_pan.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.top_pan.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.top_pan.Controls.Add(this.Home_btn, 0, 0);
            this.top_pan.Controls.Add(this.User_lbl, 1, 0);
            this.top_pan.Controls.Add(this.LogIn_btn, 2, 0);
            this.top_pan.Dock = DockStyle.Top;
            this.top_pan.Name = "top_pan";
            this.top_pan.RowCount = 1;
            this.top_pan.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.top_pan.Size = new Size(1000, 40);
            this.top_pan.TabIndex = 0;
            // 
            // Home_btn
            // 
            this.Home_btn.BackColor = Color.DimGray;
            this.Home_btn.Dock = DockStyle.Fill;
            this.Home_btn.FlatAppearance.BorderColor = Color.White;
            this.Home_btn.FlatStyle = FlatStyle.Flat;
            this.Home_btn.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Home_btn.ForeColor = Color.White;
            this.Home_btn.Name = "Home_btn";
            this.Home_btn.TabIndex = 0;
            this.Home_btn.Text = "Home";
            this.Home_btn.UseVisualStyleBackColor = false;
            this.Home_btn.Click += new System.EventHandler(this.Home_btn_Click);
            // 
            // User_lbl
            // 
            this.User_lbl.Dock = DockStyle.Fill;
            this.User_lbl.Font = new Font("Arial", 11F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.User_lbl.ForeColor = Color.White;
            this.User_lbl.Name = "User_lbl";
            this.User_lbl.TabIndex = 1;
            this.User_lbl.TextAlign = ContentAlignment.MiddleRight;
            // 
            // LogIn_btn
            // 
            this.LogIn_btn.BackColor = Color.DimGray;
            this.LogIn_btn.Dock = DockStyle.Fill;
            this.LogIn_btn.FlatAppearance.BorderColor = Color.White;
            this.LogIn_btn.FlatStyle = FlatStyle.Flat;
            this.LogIn_btn.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.LogIn_btn.ForeColor = Color.White;
            this.LogIn_btn.Name = "LogIn_btn";
            this.LogIn_btn.TabIndex = 2;
            this.LogIn_btn.Text = "Log in";
            this.LogIn_btn.UseVisualStyleBackColor = false;
            this.LogIn_btn.Click += new System.EventHandler(this.LogIn_btn_Click);
            // 
            // content_pan
            // 
            this.content_pan.AutoScroll = true;
            this.content_pan.BackColor = Color.White;
            this.content_pan.Dock = DockStyle.Fill;
            this.content_pan.Name = "content_pan";
            this.content_pan.TabIndex = 1;
            // 
            // ProcessTorqueShellView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1000, 600);
            this.Controls.Add(this.content_pan);
            this.Controls.Add(this.top_pan);
            this.Name = "ProcessTorqueShellView";
            this.Text = "Process Torque";
            this.Load += new System.EventHandler(this.ProcessTorqueShellView_Load);
            this.top_pan.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
