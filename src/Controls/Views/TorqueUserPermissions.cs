/*
 * A WinForms panel that edits one ITorquePermissions object through three controls: a check box
 * bound to AllowOutOfOrderStuds, a drop-down for the sequence critical setting, and a drop-down
 * for the action on fail. Both drop-downs hold display strings from ParameterHelper, and their
 * change handlers turn the chosen string back into an enum value and write it to the permissions
 * object. The setUp flag stays true until the constructor has filled and preselected both lists,
 * so the handlers ignore the changes that filling them raises.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BatchCapture.ObjectsandStructures.ProcessTorque;
using BatchCapture.User;

namespace BatchCapture.Controls.Views
{
    public class TorqueUserPermissions : UserControl
    {
        private readonly ITorquePermissions _permissions;
        private IContainer components;
        private TableLayoutPanel sequenceConfig;
        private Label label17;
        private TableLayoutPanel tableLayoutPanel2;
        private CheckBox checkBox4;
        private ComboBox OutOfOrder;
        private Label label8;
        private Label Title;
        private Label label2;
        private Label label3;
        private ComboBox actionOnFail;
        private TableLayoutPanel tableLayoutPanel5;
        /// <summary>
        /// True only while the constructor runs, because assigning DataSource and SelectedItem
        /// raises SelectedIndexChanged, which must not overwrite the values being loaded.
        /// </summary>
        private bool setUp = true;

        public TorqueUserPermissions(ITorquePermissions permissions)
        {
            InitializeComponent();
            _permissions = permissions;
            checkBox4.DataBindings.Add(nameof(checkBox4.Checked), permissions, nameof(ITorquePermissions.AllowOutOfOrderStuds));
            Title.Text = $"Define {UserPermissionsHelper.GetString(_permissions.UserLevel)} Permissions";

            var seqCrit = new List<string>();
            foreach
                (var val in (SequenceCriticalEnum[]) Enum.GetValues(typeof(SequenceCriticalEnum)))
            {
                seqCrit.Add(ParameterHelper.GetString(val));
            }

            OutOfOrder.DataSource = seqCrit;
            OutOfOrder.SelectedItem = ParameterHelper.GetString(permissions.SequenceCritical);

            var actions = new List<string>();
            foreach (var val in (ActionOnFailTypes[])Enum.GetValues(typeof(ActionOnFailTypes)))
            {
                // The supervisor log-in option is offered only to user levels below Supervisor.
                if (val == ActionOnFailTypes.SuperVisorLogIn)
                {
                    if (permissions.UserLevel < Permissions.Supervisor)
                    {
                        actions.Add(ParameterHelper.GetString(val));
                    }
                }
                else
                {
                    actions.Add(ParameterHelper.GetString(val));
                }
            }

            actionOnFail.DataSource = actions;
            actionOnFail.SelectedItem = ParameterHelper.GetString(permissions.ActionOnFail);
            setUp = false;
        }

        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking disables the drop-down and resets it to invalidateSubsequentStuds;
            // OutOfOrder_SelectedIndexChanged stores that value if the selection actually changes.
            OutOfOrder.Enabled = checkBox4.Checked;
            if (!OutOfOrder.Enabled)
            {
                OutOfOrder.SelectedItem = ParameterHelper.GetString(SequenceCriticalEnum.invalidateSubsequentStuds);
            }
        }

        private void OutOfOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (setUp) return;
            // SelectedItem is null when nothing is selected, and the pattern test skips that case.
            if (!(OutOfOrder.SelectedItem is string value)) return;
            _permissions.SequenceCritical = ParameterHelper.GetSequenceCritical(value);
        }

        private void actionOnFail_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (setUp) return;
            if (!(actionOnFail.SelectedItem is string value)) return;
            _permissions.ActionOnFail = ParameterHelper.GetActionOnFail(value);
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
        /// Builds an eight-row table: the title spans both columns, the headings are in row 1, the
        /// action-on-fail drop-down is in row 4, and the check box with the initially disabled
        /// out-of-order drop-down is in row 7.
        /// </summary>
        private void InitializeComponent()
        {
            sequenceConfig = new TableLayoutPanel();
            label17 = new Label();
            tableLayoutPanel2 = new TableLayoutPanel();
            checkBox4 = new CheckBox();
            OutOfOrder = new ComboBox();
            label8 = new Label();
            Title = new Label();
            label2 = new Label();
            label3 = new Label();
            actionOnFail = new ComboBox();
            tableLayoutPanel5 = new TableLayoutPanel();
            sequenceConfig.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // sequenceConfig
            // 
            sequenceConfig.AutoSize = true;
            sequenceConfig.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            sequenceConfig.BackColor = Color.Transparent;
            sequenceConfig.ColumnCount = 2;
            sequenceConfig.ColumnStyles.Add(new ColumnStyle());
            sequenceConfig.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            sequenceConfig.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            sequenceConfig.Controls.Add(label17, 0, 7);
            sequenceConfig.Controls.Add(tableLayoutPanel2, 1, 7);
            sequenceConfig.Controls.Add(label8, 0, 4);
            sequenceConfig.Controls.Add(Title, 0, 0);
            sequenceConfig.Controls.Add(label2, 0, 1);
            sequenceConfig.Controls.Add(label3, 1, 1);
            sequenceConfig.Controls.Add(actionOnFail, 1, 4);
            sequenceConfig.Controls.Add(tableLayoutPanel5, 1, 6);
            sequenceConfig.Dock = DockStyle.Fill;
            sequenceConfig.Location = new Point(0, 0);
            sequenceConfig.Margin = new Padding(0);
            sequenceConfig.Name = "sequenceConfig";
            sequenceConfig.Padding = new Padding(5);
            sequenceConfig.RowCount = 8;
            sequenceConfig.RowStyles.Add(new RowStyle());
            sequenceConfig.RowStyles.Add(new RowStyle());
            sequenceConfig.RowStyles.Add(new RowStyle());
            sequenceConfig.RowStyles.Add(new RowStyle());
            sequenceConfig.RowStyles.Add(new RowStyle());
            sequenceConfig.RowStyles.Add(new RowStyle());
            sequenceConfig.RowStyles.Add(new RowStyle());
            sequenceConfig.RowStyles.Add(new RowStyle());
            sequenceConfig.Size = new Size(575, 123);
            sequenceConfig.TabIndex = 7;
            // 
            // label17
            // 
            label17.Anchor = AnchorStyles.Left;
            label17.AutoSize = true;
            label17.Font = new Font("Microsoft Sans Serif", 13F);
            label17.Location = new Point(8, 91);
            label17.Margin = new Padding(3);
            label17.Name = "label17";
            label17.Size = new Size(244, 22);
            label17.TabIndex = 19;
            label17.Text = "If user selects a random bolt?";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.Controls.Add(checkBox4, 0, 0);
            tableLayoutPanel2.Controls.Add(OutOfOrder, 1, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(255, 86);
            tableLayoutPanel2.Margin = new Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new Size(315, 32);
            tableLayoutPanel2.TabIndex = 20;
            // 
            // checkBox4
            // 
            checkBox4.Anchor = AnchorStyles.Left;
            checkBox4.AutoSize = true;
            checkBox4.Font = new Font("Microsoft Sans Serif", 13F);
            checkBox4.Location = new Point(3, 3);
            checkBox4.Name = "checkBox4";
            checkBox4.Size = new Size(102, 26);
            checkBox4.TabIndex = 14;
            checkBox4.Text = "Allowed?";
            checkBox4.TextAlign = ContentAlignment.MiddleCenter;
            checkBox4.UseVisualStyleBackColor = true;
            checkBox4.CheckedChanged += new EventHandler(checkBox4_CheckedChanged);
            // 
            // OutOfOrder
            // 
            OutOfOrder.Dock = DockStyle.Fill;
            OutOfOrder.DropDownStyle = ComboBoxStyle.DropDownList;
            OutOfOrder.Enabled = false;
            OutOfOrder.Font = new Font("Microsoft Sans Serif", 10F);
            OutOfOrder.FormattingEnabled = true;
            OutOfOrder.Location = new Point(111, 3);
            OutOfOrder.Name = "OutOfOrder";
            OutOfOrder.Size = new Size(201, 24);
            OutOfOrder.TabIndex = 11;
            OutOfOrder.SelectedIndexChanged += new EventHandler(OutOfOrder_SelectedIndexChanged);
            // 
            // label8
            // 
            label8.Anchor = AnchorStyles.Left;
            label8.AutoSize = true;
            label8.Font = new Font("Microsoft Sans Serif", 13F);
            label8.Location = new Point(8, 61);
            label8.Margin = new Padding(3);
            label8.Name = "label8";
            label8.Size = new Size(123, 22);
            label8.TabIndex = 6;
            label8.Text = "Action On Fail";
            // 
            // Title
            // 
            Title.Anchor = AnchorStyles.Left;
            Title.AutoSize = true;
            sequenceConfig.SetColumnSpan(Title, 2);
            Title.Font = new Font("Microsoft Sans Serif", 15F);
            Title.Location = new Point(8, 5);
            Title.Name = "Title";
            Title.Size = new Size(179, 25);
            Title.TabIndex = 0;
            Title.Text = "Define Permissions";
            Title.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Left;
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 13F, FontStyle.Underline);
            label2.Location = new Point(8, 33);
            label2.Margin = new Padding(3);
            label2.Name = "label2";
            label2.Size = new Size(77, 22);
            label2.TabIndex = 1;
            label2.Text = "Request";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Left;
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 13F, FontStyle.Underline);
            label3.Location = new Point(258, 33);
            label3.Name = "label3";
            label3.Size = new Size(72, 22);
            label3.TabIndex = 2;
            label3.Text = "Options";
            label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // actionOnFail
            // 
            actionOnFail.Dock = DockStyle.Fill;
            actionOnFail.DropDownStyle = ComboBoxStyle.DropDownList;
            actionOnFail.Font = new Font("Microsoft Sans Serif", 10F);
            actionOnFail.FormattingEnabled = true;
            actionOnFail.Location = new Point(255, 58);
            actionOnFail.Margin = new Padding(0);
            actionOnFail.Name = "actionOnFail";
            actionOnFail.Size = new Size(315, 24);
            actionOnFail.TabIndex = 10;
            actionOnFail.SelectedIndexChanged += new EventHandler(actionOnFail_SelectedIndexChanged);
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.AutoSize = true;
            tableLayoutPanel5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel5.ColumnCount = 1;
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel5.Dock = DockStyle.Fill;
            tableLayoutPanel5.Location = new Point(255, 86);
            tableLayoutPanel5.Margin = new Padding(0);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 2;
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel5.Size = new Size(315, 1);
            tableLayoutPanel5.TabIndex = 11;
            // 
            // TorqueUserPermissions
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = Color.White;
            Controls.Add(sequenceConfig);
            Name = "TorqueUserPermissions";
            Size = new Size(575, 123);
            sequenceConfig.ResumeLayout(false);
            sequenceConfig.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
