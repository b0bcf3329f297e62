using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BatchCapture
{
    /// <summary>
    /// Edits the torque handles kept in the handles file. MainForm builds the preset queue from
    /// HandlesCollection after OK.
    /// </summary>
    public partial class PresetHandles : Form
    {
        /// <summary>
        /// One row per handle: TorqueHandle's visible properties Colour, BreakPoint and Units.
        /// </summary>
        public DataTable HandlesCollection { get; } = new DataTable();

        /// <summary>
        /// The handles file path is looked up under the Handles setting, with "Handles.csv" passed
        /// alongside the name.
        /// </summary>
        private readonly string handlesFile = BatchCapture.DAL.Database.Setting("Handles", "Handles.csv");

        public PresetHandles()
        {
            InitializeComponent();
            // Rows.Add and ItemArray below pass values by position, so the column order Colour,
            // BreakPoint, Units must stay as added here.
            HandlesCollection.Columns.Add("Colour", typeof(Color));
            HandlesCollection.Columns.Add("BreakPoint", typeof(double));
            HandlesCollection.Columns.Add("Units", typeof(TorqueUnits));
            handles_DGV.DataSource = HandlesCollection;
        }

        private void PresetHandles_Load(object sender, EventArgs e)
        {
            // With no handles file the grid starts empty; pressing OK then creates the file.
            if (File.Exists(handlesFile))
                foreach (TorqueHandle handle in WrenchHandleIO.ReadHandlesFile(handlesFile))
                    HandlesCollection.Rows.Add(handle.Colour, handle.BreakPoint, handle.Units);
        }

        private void Add_btn_Click(object sender, EventArgs e)
        {
            TorqueDetails details = new TorqueDetails(Development.TorqueDetailsMode.ColorSelector, "Add handle");
            if (details.ShowDialog() == DialogResult.OK)
            {
                // The row takes its values from the built handle rather than straight from the
                // dialog.
                TorqueHandle handle = new TorqueHandle(details.HandleColor, details.TorqueResult, details.Units);
                HandlesCollection.Rows.Add(handle.Colour, handle.BreakPoint, handle.Units);
            }
        }

        private void Edit_btn_Click(object sender, EventArgs e)
        {
            if (handles_DGV.CurrentRow == null)
                return;
            // The grid row index is used as the table row index, which holds while the grid shows
            // the table's rows in their own order.
            DataRow row = HandlesCollection.Rows[handles_DGV.CurrentRow.Index];
            TorqueDetails details = new TorqueDetails((Color)row["Colour"], (TorqueUnits)row["Units"], (double)row["BreakPoint"]);
            if (details.ShowDialog() == DialogResult.OK)
            {
                TorqueHandle handle = new TorqueHandle(details.HandleColor, details.TorqueResult, details.Units);
                // Replacing ItemArray sets all three columns at once, in column order.
                row.ItemArray = new object[] { handle.Colour, handle.BreakPoint, handle.Units };
            }
        }

        private void Remove_btn_Click(object sender, EventArgs e)
        {
            if (handles_DGV.CurrentRow != null)
                HandlesCollection.Rows.RemoveAt(handles_DGV.CurrentRow.Index);
        }

        private void Ok_btn_Click(object sender, EventArgs e)
        {
            List<TorqueHandle> handles = new List<TorqueHandle>();
            // Only OK writes the file, and it writes every row, so the file then holds exactly the
            // grid's handles.
            foreach (DataRow row in HandlesCollection.Rows)
                handles.Add(new TorqueHandle((Color)row["Colour"], (double)row["BreakPoint"], (TorqueUnits)row["Units"]));
            WrenchHandleIO.WriteToHandlesFile(handles, handlesFile);
            // An OK result is what tells MainForm to rebuild its preset queue from
            // HandlesCollection.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
