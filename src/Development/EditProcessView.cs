/*
 * Lets a user start, load, extend and retire a torque process held in an ITorqueProcessParameter,
 * showing one SequenceTableView per sequence in a top-down panel. The panel follows the process's
 * Sequences list: the buttons and each view's DisposeMe add or remove sequences by changing the
 * list, and its ListChanged handler adds views, renumbers Index values or rebuilds the panel.
 * Saved processes are looked up in ProcessStore by name, and a new unsaved process appears in the
 * combo with a " - Not Saved" suffix. Moving to another view is signalled through ViewComplete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BatchCapture.Controls.Events;
using BatchCapture.DAL;
using BatchCapture.ObjectsandStructures.ProcessTorque;

namespace BatchCapture.Development
{
    public class EditProcessView : UserControl, IProcessTorqueViewSignalEvent
    {
        /// <summary>
        /// The process being edited, passed in by the caller; its Sequences list is what the
        /// sequence panel mirrors.
        /// </summary>
        internal readonly ITorqueProcessParameter _process;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private CueComboBox SelectProcessCombo;
        private HoverButton RetireProcess_button;
        private HoverButton DefineProperty_Button;
        private HoverButton EditProcess_button;
        private HoverButton AddSequenceButton;
        private FlowLayoutPanel flowLayoutPanel1;
        private HoverButton AddProcessButton;

        public void UserChanged()
        {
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
        /// <summary>
        /// Subscribes to the sequence list so every later change reaches the panel, and fills the
        /// combo with the names of the processes ProcessStore loads; no views are built here for
        /// sequences already in the list.
        /// </summary>
        internal EditProcessView(ITorqueProcessParameter p)
        {
            InitializeComponent();
            if (p != null)
            {
                _process = p;
            }
            _process.Sequences.ListChanged += SequenceList_ListChanged;
            foreach (var saved in ProcessStore.LoadProcesses())
            {
                SelectProcessCombo.Items.Add(saved.Name);
            }
        }

        /// <summary>Handles the sequence Binding List change</summary>
        /// <param name="sender">List that was changed</param>
        /// <param name="e">The event data</param>
        private void SequenceList_ListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    // New views are appended at the end of the panel, so panel order matches list
                    // order while sequences are added at the end, as the add button and the edit
                    // load do.
                    ShowNewSequence(e.NewIndex);
                    break;

                case ListChangedType.ItemDeleted:
                    //Index changed to make sure sequences are index in chronological order, listen and when one is deleted reorder indexes to make it sequential with the new view order.
                    ReorderIndexes();
                    break;

                // Moves and item edits can leave Index out of step with position, so the same
                // renumbering runs.
                case ListChangedType.ItemMoved:
                case ListChangedType.ItemChanged:
                    ReorderIndexes();
                    break;

                case ListChangedType.Reset:
                    // Clear raises Reset: the panel is built again from what the list holds now.
                    DisposeSequenceViews();
                    for (int i = 0; i < _process.Sequences.Count; i++)
                    {
                        ShowNewSequence(i);
                    }
                    break;
            }
        }

        /// <summary>Removes the sequence views from the panel and releases them.</summary>
        private void DisposeSequenceViews()
        {
            // ToList takes a copy first because disposing a child control removes it from the
            // panel's Controls, which would break enumeration of the live collection.
            foreach (var view in flowLayoutPanel1.Controls.OfType<SequenceTableView>().ToList())
            {
                view.Dispose();
            }
        }

        /// <summary>Created a view to add the associated properties of the currently selected sequence to the view</summary>
        /// <param name="newIndex">The index of the newly created index that needs to have a View created for viewing</param>
        private void ShowNewSequence(int newIndex)
        {
            // The view's DisposeMe is routed to Ctrl_DisposeMe so that closing a view removes its
            // sequence from the list.
            var v = new SequenceTableView(_process.Sequences[newIndex]);
            v.DisposeMe += Ctrl_DisposeMe;
            flowLayoutPanel1.Controls.Add(v);
        }

        ///<summary>Disposes and Removes the control from the SequenceList of Binding List.</summary>
        private void Ctrl_DisposeMe(object sender, EventArgs e)
        {
            // Matches by reference against the view's sequence and removes the first match; that
            // removal raises ItemDeleted, which renumbers the remaining sequences. If sender is
            // not a SequenceTableView nothing is removed.
            for (int i = 0; i < _process.Sequences.Count; i++)
            {
                ITorqueSequenceParameter ts = _process.Sequences[i];

                SequenceTableView stv = sender as SequenceTableView;
                if (stv != null && ts == stv.sequence)
                {
                    _process.Sequences.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Sets each sequence's Index to its list position, writing only where they differ; for
        /// example indexes 0, 2, 3 left after deleting index 1 become 0, 1, 2.
        /// </summary>
        private void ReorderIndexes()
        {
            for (int i = 0; i < _process.Sequences.Count; i++)
            {
                if (i == _process.Sequences[i].Index)
                {
                    continue;
                }
                _process.Sequences[i].Index = i;
            }
        }

        private void AddSequenceButton_Click(object sender, EventArgs e)
        {
            // The new sequence takes Count as its index, which equals the position it gets when
            // appended; with three sequences it gets index 3.
            _process.Sequences.Add(new TorqueSequenceParameter(_process.Sequences.Count));
        }

        private void DefineProperty_button_Click(object sender, EventArgs e)
        {
            // Asks the view factory to switch to the work order parameter view.
            OnViewComplete(new ProcessTorqueViewEventArgs(GeneralTorqueViewsEnum.WorkOrderParameter, true));
        }

        /// <summary>
        /// Loads the chosen saved process into the working one. Its lists are filled one item at a
        /// time, so each added sequence builds its view.
        /// </summary>
        private void EditProcess_button_Click(object sender, EventArgs e)
        {
            // The selected entry must equal a saved Name exactly; an entry with the " - Not Saved"
            // suffix, or no selection, finds nothing and the click does nothing.
            var saved = ProcessStore.LoadProcesses().FirstOrDefault(x => x.Name == SelectProcessCombo.SelectedItem as string);
            if (saved == null)
            {
                return;
            }
            // The working process is cleared and the panel emptied before copying, so views from
            // the previous process do not stay ahead of the loaded ones.
            _process.Clear();
            flowLayoutPanel1.Controls.Clear();
            _process.Id = saved.Id;
            _process.Name = saved.Name;
            _process.DateCreated = saved.DateCreated;
            _process.Creator = saved.Creator;
            _process.Version = saved.Version;
            foreach (var parameter in saved.Parameters)
            {
                _process.Parameters.Add(parameter);
            }
            foreach (var permissions in saved.Permissions)
            {
                _process.Permissions.Add(permissions);
            }
            // Adding sequences one by one raises ItemAdded for each, which builds its view in
            // saved order.
            foreach (var sequence in saved.Sequences)
            {
                _process.Sequences.Add(sequence);
            }
            // These three buttons start disabled and are enabled only once a process is loaded or
            // named.
            AddSequenceButton.Enabled = true;
            RetireProcess_button.Enabled = true;
            DefineProperty_Button.Enabled = true;
        }

        private void SelectProcess_combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the selection only clears the panel; the working process keeps its data
            // until Edit or Add replaces it. Sequence views are disposed first, then any other
            // controls are removed.
            DisposeSequenceViews();
            flowLayoutPanel1.Controls.Clear();
        }

        private void RetireProcess_button_Click(object sender, EventArgs e)
        {
            // Retiring needs a Yes; No leaves the process and combo as they were.
            if (MessageBox.Show("Retire " + SelectProcessCombo.Text + "? It will no longer be offered for jobs.", "Retire Process", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            RetireProcess();
        }

        /// <summary>Retires the chosen process: its file leaves the saved processes and its name the list.</summary>
        internal void RetireProcess()
        {
            // Internal and without a prompt, so callers can retire the selected process directly.
            // An unsaved entry has no ProcessStore record, so only its combo entry goes;
            // afterwards the working process is cleared and the process buttons are disabled
            // again.
            var name = SelectProcessCombo.SelectedItem as string;
            var saved = ProcessStore.LoadProcesses().FirstOrDefault(x => x.Name == name);
            if (saved != null)
            {
                ProcessStore.RetireProcess(saved.Id);
            }
            if (name != null)
            {
                SelectProcessCombo.Items.Remove(name);
            }
            _process.Clear();
            flowLayoutPanel1.Controls.Clear();
            AddSequenceButton.Enabled = false;
            RetireProcess_button.Enabled = false;
            DefineProperty_Button.Enabled = false;
        }

        private void AddProcessButton_Click(object sender, EventArgs e)
        {
            // Starting a new process discards the working one, so the user must confirm first.
            if (MessageBox.Show("All unsaved current sequence information will be lost on beginning a new process." + Environment.NewLine + " Do you wish to continue?", "Continue?", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            _process.Clear();

            // At most one unsaved entry is kept: the first whose text ends with "Not Saved" is
            // removed, and the loop breaks at once because the Items collection it enumerates has
            // just changed.
            foreach (string str in SelectProcessCombo.Items)
            {
                if (str.EndsWith("Not Saved"))
                {
                    SelectProcessCombo.Items.Remove(str);
                    break;
                }
            }

            var processName = BatchCapture.Controls.Prompt.ShowDialog("Please enter the name of the Process:", "Name Process", "");
            // An empty name cancels here, after the working process has already been cleared and
            // the old unsaved entry removed.
            if (processName == string.Empty)
            {
                return; //No text entered, cancel the event
            }
            flowLayoutPanel1.Controls.Clear();
            AddSequenceButton.Enabled = true;
            RetireProcess_button.Enabled = true;
            DefineProperty_Button.Enabled = true;
            _process.Name = processName;
            // Items.Add returns the new entry's position, which is selected at once; for a name
            // Press the entry reads "Press - Not Saved", the suffix the removal loop above looks
            // for. Selecting it raises SelectedIndexChanged, which clears the panel again.
            SelectProcessCombo.SelectedIndex = SelectProcessCombo.Items.Add(_process.Name + " - Not Saved"); //Add the name of the process to the comboBox
        }

        private void AddProcess_button_Click(object sender, EventArgs e)
        {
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
        /// Builds three rows: a top row with the process combo and the Add, Edit and New Sequence
        /// buttons, a middle scrolling top-down panel that takes the remaining height for sequence
        /// views, and a bottom row with Retire Process and Define Properties.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.RetireProcess_button = new HoverButton();
            this.DefineProperty_Button = new HoverButton();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.AddProcessButton = new HoverButton();
            this.SelectProcessCombo = new CueComboBox();
            this.EditProcess_button = new HoverButton();
            this.AddSequenceButton = new HoverButton();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.RetireProcess_button, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.DefineProperty_Button, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(544, 380);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // RetireProcess_button
            // 
            this.RetireProcess_button.Anchor = AnchorStyles.None;
            this.RetireProcess_button.AutoSize = true;
            this.RetireProcess_button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.RetireProcess_button.BackColor = Color.DimGray;
            this.RetireProcess_button.Enabled = false;
            this.RetireProcess_button.FlatAppearance.BorderColor = Color.DimGray;
            this.RetireProcess_button.FlatStyle = FlatStyle.Flat;
            this.RetireProcess_button.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.RetireProcess_button.ForeColor = Color.White;
            this.RetireProcess_button.Location = new Point(71, 346);
            this.RetireProcess_button.Margin = new Padding(3, 0, 3, 0);
            this.RetireProcess_button.MinimumSize = new Size(100, 30);
            this.RetireProcess_button.Name = "RetireProcess_button";
            this.RetireProcess_button.Padding = new Padding(3);
            this.RetireProcess_button.Size = new Size(130, 34);
            this.RetireProcess_button.TabIndex = 5;
            this.RetireProcess_button.Text = "Retire Process";
            this.RetireProcess_button.UseVisualStyleBackColor = false;
            this.RetireProcess_button.Click += RetireProcess_button_Click;
            // 
            // DefineProperty_Button
            // 
            this.DefineProperty_Button.Anchor = AnchorStyles.None;
            this.DefineProperty_Button.AutoSize = true;
            this.DefineProperty_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.DefineProperty_Button.BackColor = Color.DimGray;
            this.DefineProperty_Button.Enabled = false;
            this.DefineProperty_Button.FlatAppearance.BorderColor = Color.DimGray;
            this.DefineProperty_Button.FlatStyle = FlatStyle.Flat;
            this.DefineProperty_Button.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.DefineProperty_Button.ForeColor = Color.White;
            this.DefineProperty_Button.Location = new Point(333, 346);
            this.DefineProperty_Button.Margin = new Padding(3, 0, 3, 0);
            this.DefineProperty_Button.MinimumSize = new Size(100, 30);
            this.DefineProperty_Button.Name = "DefineProperty_Button";
            this.DefineProperty_Button.Padding = new Padding(3);
            this.DefineProperty_Button.Size = new Size(150, 34);
            this.DefineProperty_Button.TabIndex = 4;
            this.DefineProperty_Button.Text = "Define Properties";
            this.DefineProperty_Button.UseVisualStyleBackColor = false;
            this.DefineProperty_Button.Click += DefineProperty_button_Click;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.BackColor = Color.Transparent;
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.AddProcessButton, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.SelectProcessCombo, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.EditProcess_button, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.AddSequenceButton, 3, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.Size = new Size(538, 34);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // AddProcessButton
            // 
            this.AddProcessButton.Anchor = AnchorStyles.None;
            this.AddProcessButton.AutoSize = true;
            this.AddProcessButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.AddProcessButton.BackColor = Color.DimGray;
            this.AddProcessButton.FlatAppearance.BorderColor = Color.DimGray;
            this.AddProcessButton.FlatStyle = FlatStyle.Flat;
            this.AddProcessButton.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.AddProcessButton.ForeColor = Color.White;
            this.AddProcessButton.Location = new Point(192, 0);
            this.AddProcessButton.Margin = new Padding(3, 0, 3, 0);
            this.AddProcessButton.MinimumSize = new Size(100, 30);
            this.AddProcessButton.Name = "AddProcessButton";
            this.AddProcessButton.Padding = new Padding(3);
            this.AddProcessButton.Size = new Size(100, 34);
            this.AddProcessButton.TabIndex = 4;
            this.AddProcessButton.Text = "Add";
            this.AddProcessButton.UseVisualStyleBackColor = false;
            this.AddProcessButton.Click += AddProcessButton_Click;
            // 
            // SelectProcessCombo
            // 
            this.SelectProcessCombo.Cue = "Process";
            this.SelectProcessCombo.Dock = DockStyle.Fill;
            this.SelectProcessCombo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.SelectProcessCombo.FormattingEnabled = true;
            this.SelectProcessCombo.Location = new Point(3, 3);
            this.SelectProcessCombo.Name = "SelectProcessCombo";
            this.SelectProcessCombo.Size = new Size(183, 24);
            this.SelectProcessCombo.TabIndex = 0;
            this.SelectProcessCombo.SelectedIndexChanged += SelectProcess_combo_SelectedIndexChanged;
            // 
            // EditProcess_button
            // 
            this.EditProcess_button.Anchor = AnchorStyles.None;
            this.EditProcess_button.AutoSize = true;
            this.EditProcess_button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.EditProcess_button.BackColor = Color.DimGray;
            this.EditProcess_button.FlatAppearance.BorderColor = Color.DimGray;
            this.EditProcess_button.FlatStyle = FlatStyle.Flat;
            this.EditProcess_button.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.EditProcess_button.ForeColor = Color.White;
            this.EditProcess_button.Location = new Point(298, 0);
            this.EditProcess_button.Margin = new Padding(3, 0, 3, 0);
            this.EditProcess_button.MinimumSize = new Size(100, 30);
            this.EditProcess_button.Name = "EditProcess_button";
            this.EditProcess_button.Padding = new Padding(3);
            this.EditProcess_button.Size = new Size(100, 34);
            this.EditProcess_button.TabIndex = 1;
            this.EditProcess_button.Text = "Edit";
            this.EditProcess_button.UseVisualStyleBackColor = false;
            this.EditProcess_button.Click += EditProcess_button_Click;
            // 
            // AddSequenceButton
            // 
            this.AddSequenceButton.Anchor = AnchorStyles.Right;
            this.AddSequenceButton.AutoSize = true;
            this.AddSequenceButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.AddSequenceButton.BackColor = Color.DimGray;
            this.AddSequenceButton.Enabled = false;
            this.AddSequenceButton.FlatAppearance.BorderColor = Color.DimGray;
            this.AddSequenceButton.FlatStyle = FlatStyle.Flat;
            this.AddSequenceButton.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.AddSequenceButton.ForeColor = Color.White;
            this.AddSequenceButton.Location = new Point(404, 0);
            this.AddSequenceButton.Margin = new Padding(3, 0, 3, 0);
            this.AddSequenceButton.MinimumSize = new Size(100, 30);
            this.AddSequenceButton.Name = "AddSequenceButton";
            this.AddSequenceButton.Padding = new Padding(3);
            this.AddSequenceButton.Size = new Size(131, 34);
            this.AddSequenceButton.TabIndex = 3;
            this.AddSequenceButton.Text = "New Sequence";
            this.AddSequenceButton.UseVisualStyleBackColor = false;
            this.AddSequenceButton.Click += AddSequenceButton_Click;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel1, 2);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new Point(3, 43);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(538, 300);
            this.flowLayoutPanel1.TabIndex = 6;
            // 
            // EditProcessView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "EditProcessView";
            this.Size = new Size(544, 380);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
