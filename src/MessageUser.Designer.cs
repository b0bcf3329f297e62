namespace BatchCapture
{
    partial class MessageUser
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageUser));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Heading_lbl = new System.Windows.Forms.Label();
            this.Question_lbl = new System.Windows.Forms.Label();
            this.cancel_btn = new BatchCapture.HoverButton();
            this.No_btn = new BatchCapture.HoverButton();
            this.Yes_btn = new BatchCapture.HoverButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.Controls.Add(this.Heading_lbl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.Question_lbl, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cancel_btn, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.No_btn, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.Yes_btn, 4, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.00062F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.00062F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.00062F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24.99813F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(945, 427);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // Heading_lbl
            // 
            this.Heading_lbl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Heading_lbl.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.Heading_lbl, 6);
            this.Heading_lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 26F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Heading_lbl.Location = new System.Drawing.Point(285, 27);
            this.Heading_lbl.Name = "Heading_lbl";
            this.Heading_lbl.Size = new System.Drawing.Size(375, 52);
            this.Heading_lbl.TabIndex = 6;
            this.Heading_lbl.Text = "Warning message";
            // 
            // Question_lbl
            // 
            this.Question_lbl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Question_lbl.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.Question_lbl, 6);
            this.Question_lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Question_lbl.Location = new System.Drawing.Point(265, 196);
            this.Question_lbl.Name = "Question_lbl";
            this.tableLayoutPanel1.SetRowSpan(this.Question_lbl, 2);
            this.Question_lbl.Size = new System.Drawing.Size(415, 32);
            this.Question_lbl.TabIndex = 7;
            this.Question_lbl.Text = "A question or statement to user.";
            // 
            // cancel_btn
            // 
            this.cancel_btn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cancel_btn.BackColor = System.Drawing.Color.DimGray;
            this.tableLayoutPanel1.SetColumnSpan(this.cancel_btn, 2);
            this.cancel_btn.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.cancel_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancel_btn.Font = new System.Drawing.Font("Arial", 16.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancel_btn.ForeColor = System.Drawing.Color.White;
            this.cancel_btn.Location = new System.Drawing.Point(19, 347);
            this.cancel_btn.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.cancel_btn.MinimumSize = new System.Drawing.Size(100, 30);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Padding = new System.Windows.Forms.Padding(3);
            this.cancel_btn.Size = new System.Drawing.Size(276, 51);
            this.cancel_btn.TabIndex = 9;
            this.cancel_btn.Text = "Cancel";
            this.cancel_btn.UseVisualStyleBackColor = false;
            this.cancel_btn.Click += new System.EventHandler(this.Cancel_btn_Click);
            // 
            // No_btn
            // 
            this.No_btn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.No_btn.BackColor = System.Drawing.Color.DimGray;
            this.tableLayoutPanel1.SetColumnSpan(this.No_btn, 2);
            this.No_btn.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.No_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.No_btn.Font = new System.Drawing.Font("Arial", 16.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.No_btn.ForeColor = System.Drawing.Color.White;
            this.No_btn.Location = new System.Drawing.Point(333, 347);
            this.No_btn.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.No_btn.MinimumSize = new System.Drawing.Size(100, 30);
            this.No_btn.Name = "No_btn";
            this.No_btn.Padding = new System.Windows.Forms.Padding(3);
            this.No_btn.Size = new System.Drawing.Size(276, 51);
            this.No_btn.TabIndex = 8;
            this.No_btn.Text = "No";
            this.No_btn.UseVisualStyleBackColor = false;
            this.No_btn.Click += new System.EventHandler(this.No_btn_Click);
            // 
            // Yes_btn
            // 
            this.Yes_btn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Yes_btn.BackColor = System.Drawing.Color.DimGray;
            this.tableLayoutPanel1.SetColumnSpan(this.Yes_btn, 2);
            this.Yes_btn.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.Yes_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Yes_btn.Font = new System.Drawing.Font("Arial", 16.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Yes_btn.ForeColor = System.Drawing.Color.White;
            this.Yes_btn.Location = new System.Drawing.Point(648, 347);
            this.Yes_btn.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.Yes_btn.MinimumSize = new System.Drawing.Size(100, 30);
            this.Yes_btn.Name = "Yes_btn";
            this.Yes_btn.Padding = new System.Windows.Forms.Padding(3);
            this.Yes_btn.Size = new System.Drawing.Size(276, 51);
            this.Yes_btn.TabIndex = 11;
            this.Yes_btn.Text = "Yes";
            this.Yes_btn.UseVisualStyleBackColor = false;
            this.Yes_btn.Click += new System.EventHandler(this.Yes_btn_Click);
            // 
            // MessageUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(945, 427);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageUser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MessageUser";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MessageUser_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label Question_lbl;
        private System.Windows.Forms.Label Heading_lbl;
        private HoverButton cancel_btn;
        private HoverButton Yes_btn;
        private HoverButton No_btn;
    }
}
