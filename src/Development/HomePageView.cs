/*
 * Shows the home screen's large image buttons, each of which asks the view factory through
 * ViewComplete to switch to user control, process management, job selection or reporting.
 * UserChanged enables or disables the process setup and user management buttons from the current
 * user's permission level; it runs at construction and, being public, can be run again when the
 * user changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BatchCapture.Controls.Events;
using BatchCapture.User;

namespace BatchCapture.Development
{
    public class HomePageView : UserControl, IProcessTorqueViewSignalEvent
    {
        /// <summary>
        /// Backs Result; it holds the enum's default value until set.
        /// </summary>
        private GeneralTorqueViewsEnum _result;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private HoverButton StepConfig_button;
        private HoverButton StartTightening_button;
        private HoverButton Reporting_button;
        private HoverButton Usercontrol_btn;

        public void UserChanged()
        {
            // Permissions are compared by order: below Supervisor process setup is disabled, below
            // Administrator user management is. DimGray marks a disabled button; Transparent lets its
            // image show.
            if (MainForm.CurrentUser.UserDetails.Permissions < Permissions.Supervisor)
            {
                StepConfig_button.Enabled = false;
                StepConfig_button.BackColor = System.Drawing.Color.DimGray;
            }
            else
            {
                StepConfig_button.Enabled = true;
                StepConfig_button.BackColor = System.Drawing.Color.Transparent;
            }
            if (MainForm.CurrentUser.UserDetails.Permissions < Permissions.Administrator)
            {
                Usercontrol_btn.Enabled = false;
                Usercontrol_btn.BackColor = System.Drawing.Color.DimGray;
            }
            else
            {
                Usercontrol_btn.Enabled = true;
                Usercontrol_btn.BackColor = System.Drawing.Color.Transparent;
            }
        }

        #region Implementation of IProcessTorqueViewSignalEvent

        /// <summary>Handles view signal event</summary>
        public event EventHandler<ProcessTorqueViewEventArgs> ViewComplete; //Leave as is-Required for the Interface for View factory
        /// <summary>
        /// Raises ViewComplete with this view as sender; with no subscribers nothing happens.
        /// </summary>
        protected virtual void OnViewComplete(ProcessTorqueViewEventArgs e)
        {
            if (ViewComplete != null)
                ViewComplete(this, e);
        }

        #endregion

        #region Result changed Data
        public event EventHandler ResultChanged;

        /// <summary>
        /// ResultChanged is raised only when the value actually changes; setting the same value
        /// again is ignored.
        /// </summary>
        public GeneralTorqueViewsEnum Result
        {
            get { return _result; }
            private set
            {
                if (_result == value)
                    return;
                _result = value;
                if (ResultChanged != null)
                    ResultChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        /// <summary>
        /// UserChanged runs after the controls exist and reads MainForm.CurrentUser, so a current
        /// user must be set before this view is created.
        /// </summary>
        public HomePageView()
        {
            InitializeComponent();
            UserChanged();
        }

        /// <summary>
        /// Each click only raises ViewComplete naming the target view; the switch itself is left to
        /// the subscriber.
        /// </summary>
        private void StartTightening_button_Click(object sender, EventArgs e)
        {
            OnViewComplete(new ProcessTorqueViewEventArgs(GeneralTorqueViewsEnum.JobSelection, true));
        }

        private void Reporting_button_Click(object sender, EventArgs e)
        {
            OnViewComplete(new ProcessTorqueViewEventArgs(GeneralTorqueViewsEnum.Reporting, true));
        }

        private void StepConfig_button_Click(object sender, EventArgs e)
        {
            OnViewComplete(new ProcessTorqueViewEventArgs(GeneralTorqueViewsEnum.ProcessMangament, true));
        }

        private void Usercontrol_btn_Click(object sender, EventArgs e)
        {
            OnViewComplete(new ProcessTorqueViewEventArgs(GeneralTorqueViewsEnum.UserControl, true));
            //Goes to UserControl
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out one row with the user, process setup and start buttons in three equal columns;
        /// the reporting button is placed but starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.StartTightening_button = new HoverButton();
            this.Reporting_button = new HoverButton();
            this.Usercontrol_btn = new HoverButton();
            this.StepConfig_button = new HoverButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0F));
            this.tableLayoutPanel1.Controls.Add(this.StartTightening_button, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.Reporting_button, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.Usercontrol_btn, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.StepConfig_button, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(1088, 278);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // StartTightening_button
            // 
            this.StartTightening_button.BackColor = Color.Transparent;
            this.StartTightening_button.BackgroundImage = BatchCapture.Properties.Resources.masterTOrque;
            this.StartTightening_button.BackgroundImageLayout = ImageLayout.Zoom;
            this.StartTightening_button.Dock = DockStyle.Fill;
            this.StartTightening_button.FlatAppearance.BorderColor = Color.DimGray;
            this.StartTightening_button.FlatAppearance.BorderSize = 0;
            this.StartTightening_button.FlatStyle = FlatStyle.Flat;
            this.StartTightening_button.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.StartTightening_button.ForeColor = Color.Black;
            this.StartTightening_button.Location = new Point(727, 0);
            this.StartTightening_button.Margin = new Padding(3, 0, 3, 0);
            this.StartTightening_button.MinimumSize = new Size(100, 30);
            this.StartTightening_button.Name = "StartTightening_button";
            this.StartTightening_button.Padding = new Padding(3);
            this.StartTightening_button.Size = new Size(356, 278);
            this.StartTightening_button.TabIndex = 3;
            this.StartTightening_button.UseVisualStyleBackColor = false;
            this.StartTightening_button.Click += StartTightening_button_Click;
            // 
            // Reporting_button
            // 
            this.Reporting_button.BackColor = Color.Transparent;
            this.Reporting_button.BackgroundImage = BatchCapture.Properties.Resources.logView;
            this.Reporting_button.BackgroundImageLayout = ImageLayout.Zoom;
            this.Reporting_button.Dock = DockStyle.Fill;
            this.Reporting_button.FlatAppearance.BorderColor = Color.DimGray;
            this.Reporting_button.FlatAppearance.BorderSize = 0;
            this.Reporting_button.FlatStyle = FlatStyle.Flat;
            this.Reporting_button.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Reporting_button.ForeColor = Color.Black;
            this.Reporting_button.Location = new Point(1089, 0);
            this.Reporting_button.Margin = new Padding(3, 0, 3, 0);
            this.Reporting_button.MinimumSize = new Size(100, 30);
            this.Reporting_button.Name = "Reporting_button";
            this.Reporting_button.Padding = new Padding(3);
            this.Reporting_button.Size = new Size(100, 278);
            this.Reporting_button.TabIndex = 2;
            this.Reporting_button.UseVisualStyleBackColor = false;
            this.Reporting_button.Visible = false;
            this.Reporting_button.Click += Reporting_button_Click;
            // 
            // Usercontrol_btn
            // 
            this.Usercontrol_btn.BackColor = Color.Transparent;
            this.Usercontrol_btn.BackgroundImage = BatchCapture.Properties.Resources.Large_UserIcon;
            this.Usercontrol_btn.BackgroundImageLayout = ImageLayout.Zoom;
            this.Usercontrol_btn.Dock = DockStyle.Fill;
            this.Usercontrol_btn.FlatAppearance.BorderColor = Color.DimGray;
            this.Usercontrol_btn.FlatAppearance.BorderSize = 0;
            this.Usercontrol_btn.FlatStyle = FlatStyle.Flat;
            this.Usercontrol_btn.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Usercontrol_btn.ForeColor = Color.Black;
            this.Usercontrol_btn.Location = new Point(3, 0);
            this.Usercontrol_btn.Margin = new Padding(3, 0, 3, 0);
            this.Usercontrol_btn.MinimumSize = new Size(100, 30);
            this.Usercontrol_btn.Name = "Usercontrol_btn";
            this.Usercontrol_btn.Padding = new Padding(3);
            this.Usercontrol_btn.Size = new Size(356, 278);
            this.Usercontrol_btn.TabIndex = 1;
            this.Usercontrol_btn.UseVisualStyleBackColor = false;
            this.Usercontrol_btn.Click += Usercontrol_btn_Click;
            // 
            // StepConfig_button
            // 
            this.StepConfig_button.BackColor = Color.Transparent;
            this.StepConfig_button.BackgroundImage = BatchCapture.Properties.Resources.wrench;
            this.StepConfig_button.BackgroundImageLayout = ImageLayout.Zoom;
            this.StepConfig_button.Dock = DockStyle.Fill;
            this.StepConfig_button.FlatAppearance.BorderColor = Color.DimGray;
            this.StepConfig_button.FlatAppearance.BorderSize = 0;
            this.StepConfig_button.FlatStyle = FlatStyle.Flat;
            this.StepConfig_button.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.StepConfig_button.ForeColor = Color.Black;
            this.StepConfig_button.Location = new Point(365, 0);
            this.StepConfig_button.Margin = new Padding(3, 0, 3, 0);
            this.StepConfig_button.MinimumSize = new Size(100, 30);
            this.StepConfig_button.Name = "StepConfig_button";
            this.StepConfig_button.Padding = new Padding(3);
            this.StepConfig_button.Size = new Size(356, 278);
            this.StepConfig_button.TabIndex = 0;
            this.StepConfig_button.Text = "Create/Edit";
            this.StepConfig_button.UseVisualStyleBackColor = false;
            this.StepConfig_button.Click += StepConfig_button_Click;
            // 
            // HomePageView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "HomePageView";
            this.Size = new Size(1088, 278);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
