/*
 * Main window of a torque wrench capture tool. It gathers readings from Bluetooth connections,
 * kept in a shared static list, and from a USB wrench, and adds each one to the results grid
 * through AddResultRow. Each result also marks the first untested entry of a preset queue, if
 * there is one. That queue's status string resSatus must hold one character per '_'-separated
 * entry of the queue text so that ColorWheelQueue can paint it. The list's ListChanged handler
 * hooks each new connection's events and keeps SelectedConnection on a live entry, and control
 * messages go to that selected connection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using InTheHand.Net.Bluetooth;
using Microsoft.Win32;
using static BatchCapture.Global;
using Common;

namespace BatchCapture
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The list separator of the current culture: "," for English, ";" for German. Saved files
        /// say which one they use in a first line "sep=".
        /// </summary>
        public static string listSperator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;

        /// <summary>
        /// One status character per queue entry: N not tested, G good, B bad.
        /// </summary>
        private string resSatus = "";

        /// <summary>
        /// Static, so the list and its connections outlive any one form; hoverButton8 hands it to
        /// the process view, and Dispose must unhook from it.
        /// </summary>
        internal static BindingList<BlueToothConnection> BtConnections => _btConnections;

        /// <summary>
        /// The connection the user last connected or chose, or -1 when there is none.
        /// </summary>
        internal static int SelectedConnection { get; set; } = -1;

        public MainForm()
        {
            InitializeComponent();
            // Hooked before any connection can be added, so every added connection gets its
            // handlers and becomes the selected one.
            BtConnections.ListChanged += BtConnections_ListChanged;
            usbDevice.NewCableResultEvent += UsbDevice_NewCableResultEvent;
            // Tries to reach a USB wrench at startup; its readings arrive through the handler
            // subscribed on the line above.
            usbDevice.ConnectWrench();
        }

        #region Batch capture

        private void ToggleLauncher()
        {
            // Flips between the launcher panel and the results view; the results view always ends
            // up the opposite of the launcher.
            launcher_pan.Visible = !launcher_pan.Visible;
            results_ui.Visible = !launcher_pan.Visible;
        }

        private void InitBatchCaptureUi(bool show)
        {
            // Columns are created once, one per ResultsColumns name in enum order, with that name
            // as header; later calls only switch panels.
            if (Results_DGV.ColumnCount == 0)
                foreach (string name in Enum.GetNames(typeof(ResultsColumns)))
                    Results_DGV.Columns.Add(name, name);
            results_ui.Visible = show;
            launcher_pan.Visible = !show;
        }

        /// <summary>
        /// Adds one captured result to the grid. Columns without a value stay empty.
        /// </summary>
        private void AddResultRow(System.Collections.Generic.IDictionary<ResultsColumns, object> values)
        {
            // A result can arrive before the results view was ever opened, so the columns are
            // built here without showing the view.
            if (Results_DGV.ColumnCount == 0)
                InitBatchCaptureUi(false);
            object[] cells = new object[Results_DGV.ColumnCount];
            // Column i holds the i-th ResultsColumns name, so casting a key to int finds its cell
            // as long as the enum values run 0, 1, 2 in that order; keys not given leave null
            // cells.
            foreach (var value in values)
                cells[(int)value.Key] = value.Value;
            Results_DGV.Rows.Add(cells);
            // The first untested queue entry takes this result: G when successful, else B.
            int next = resSatus.IndexOf('N');
            // Entries are filled in queue order, so the first N is the next handle; with no N
            // left, the row is still added but no status changes.
            if (next >= 0)
            {
                object ok;
                // A missing Successful key leaves ok null, and only a boxed true counts as good,
                // so a reading without that key marks its entry B. Example: "GNN" and a failed
                // reading give "GBN".
                values.TryGetValue(ResultsColumns.Successful, out ok);
                resSatus = resSatus.Remove(next, 1).Insert(next, true.Equals(ok) ? "G" : "B");
                // Repaints the whole queue so the changed entry shows its new color.
                ColorWheelQueue(presetQue.Text);
            }
        }

        private void Clear()
        {
            // Only the status string is reset; callers clear the queue text themselves, as
            // ClearSequence_btn_Click does, so both stay the same length.
            resSatus = "";
        }

        private void ControlWrench(BTControlMessage message)
        {
            // The enum name follows the command prefix, e.g. Lock gives "$PTCMD,Lock".
            // SelectedConnection must be a valid index, so callers check it first.
            BtConnections[SelectedConnection].SendMessage("$PTCMD," + message, true);
        }

        private void ResultsSave()
        {
            // Only a confirmed dialog writes a file; cancelling does nothing.
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "CSV (*.csv)|*.csv|Text (*.txt)|*.txt" })
                if (dialog.ShowDialog() == DialogResult.OK)
                    ResultsSave(dialog.FileName);
        }

        /// <summary>
        /// Writes the headers and rows, each field quoted and joined by listSperator, as
        /// WrenchHandleIO writes handles: a .csv file starts with "sep=".
        /// </summary>
        private void ResultsSave(string path)
        {
            // FileMode.Create replaces an existing file, and ASCII encoding writes any character
            // outside ASCII as '?'.
            using (StreamWriter writer = new StreamWriter(new FileStream(path, FileMode.Create), Encoding.ASCII))
            {
                // The separator line goes only into .csv files, so readers of those learn the
                // separator; .txt files start straight with the headers.
                if (Path.GetExtension(path).Equals(".csv", StringComparison.OrdinalIgnoreCase))
                    writer.WriteLine("sep=" + listSperator);
                // One array is reused for the header and for every row; each row overwrites all of
                // its fields because every row has a cell in each column.
                string[] fields = new string[Results_DGV.ColumnCount];
                foreach (DataGridViewColumn column in Results_DGV.Columns)
                    fields[column.Index] = "\"" + column.HeaderText + "\"";
                writer.WriteLine(string.Join(listSperator, fields));
                foreach (DataGridViewRow row in Results_DGV.Rows)
                {
                    // The grid's placeholder row for new entries holds no result and is left out.
                    if (row.IsNewRow)
                        continue;
                    // Values are formatted with the current culture, matching the culture's list
                    // separator, e.g. a decimal comma alongside ';'.
                    foreach (DataGridViewCell cell in row.Cells)
                        fields[cell.ColumnIndex] = "\"" + Convert.ToString(cell.Value, CultureInfo.CurrentCulture) + "\"";
                    writer.WriteLine(string.Join(listSperator, fields));
                }
            }
        }

        #endregion Batch capture

        #region Comport Buttons

        private void ConnectionComport_btn_Click(object sender, EventArgs e)
        {
            // usbDevice is null once the wrench has gone. A wrench that was not found before is
            // looked for again, so one plugged back is reached.
            if (usbDevice == null)
            {
                usbDevice = new WiredCommunication();
                usbDevice.NewCableResultEvent += UsbDevice_NewCableResultEvent;
            }
            // Until the handshake has brought the wrench's modes, the dialog would show the defaults
            // and OK would store them over the wrench's own.
            if ((usbDevice.HasDevice || usbDevice.ConnectWrench()) && !usbDevice.IsFullyConnected)
            {
                MessageBox.Show("The USB wrench is still connecting. Try again in a moment.", "USB wrench modes");
                return;
            }
            // Also reached when no wrench is found at all: the dialog then starts from
            // usbDevice.ConfigValue, and OK keeps the new value there.
            using (ModeSelect ms = new ModeSelect(usbDevice.ConfigValue))
                if (ms.ShowDialog() == DialogResult.OK)
                {
                    usbDevice.ConfigValue = ms.ConfigurationInt;
                    // Sends the modes to a connected wrench; without one it returns false.
                    usbDevice.StoreToWrench();
                }
        }

        /// <summary>
        /// Adds a row for each reading of the USB wrench. Successful is set only when the reading
        /// carries limits.
        /// </summary>
        private void UsbDevice_NewCableResultEvent(object sender, NewBluetoothResultEventArgs e)
        {
            // The event carries only an index into the sender's HidResults, so the reading is read
            // back from the sending WiredCommunication.
            HidResult res = ((WiredCommunication)sender).HidResults[e.ResNo];
            var values = new System.Collections.Generic.Dictionary<ResultsColumns, object>
            {
                { ResultsColumns.Torque, res.Torque },
                { ResultsColumns.Angle, res.Angle },
                { ResultsColumns.Date, res.WrenchTime },
                { ResultsColumns.Units, TorqueUnitHelper.GetString(res.Units) },
                { ResultsColumns.WrenchId, res.WrenchID },
                { ResultsColumns.Mode, res.Mode },
                { ResultsColumns.TestNumber, res.TestId },
                { ResultsColumns.TransudcerID, res.TransducerID },
                { ResultsColumns.TorqueMin, res.TorqueMin },
                { ResultsColumns.TorqueNom, res.TorqueNom },
                { ResultsColumns.TorqueMax, res.TorqueMax },
                { ResultsColumns.Preset, res.PresetIndex }
            };
            // A TorqueMax of 0 or less is taken as no limits; Successful then stays out and
            // AddResultRow marks the queue entry B.
            if (res.TorqueMax > 0)
                values.Add(ResultsColumns.Successful, new TorqueInfo(new[] { res.Torque }, res.TorqueMax, res.TorqueMin, res.TorqueNom).IsSuccess);
            AddResultRow(values);
        }

        #endregion Comport Buttons

        #region ListBoxes

        private void CustomMessages_drop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking an entry sends a fixed command to the selected connection; nothing is sent
            // while no connection is selected.
            if (customMessages_drop.SelectedItem != null)
                if (SelectedConnection >= 0)
                {
                    if (customMessages_drop.SelectedIndex == 0)
                    {
                        ControlWrench(BTControlMessage.Information);
                    }
                    else if (customMessages_drop.SelectedIndex == 1)
                    {
                        ControlWrench(BTControlMessage.ClearEprom);
                    }
                    else if (customMessages_drop.SelectedIndex == 2)
                    {
                        ControlWrench(BTControlMessage.Lock);
                    }
                    else if (customMessages_drop.SelectedIndex == 3)
                    {
                        ControlWrench(BTControlMessage.Unlock);
                    }
                    else if (customMessages_drop.SelectedIndex == 4)
                    {
                        //$PTCFG,2019-09-05T09:21:18,10000,2019-09-05
                        string classID = "$PTCFG,";
                        // Index 4 sends a configuration line built from the current time, the
                        // fixed ",10000," and today's date, in the shape shown above.
                        string timestamp = (DateTime.Now).ToString("yyyy-MM-ddTHH:mm:ss");
                        string configuration = ",10000,";
                        DateTime date = DateTime.Now;
                        date = date.AddYears(0);
                        string expiry = classID + timestamp + configuration + date.ToString("yyyy-MM-dd");
                        BtConnections[SelectedConnection].SendMessage(expiry, true);
                    }
                }
        }

        private void BtconnectionListbox_DoubleClick(object sender, EventArgs e)
        {
            int index = btconnectionListbox.SelectedIndex;
            if (index >= 0 && index < btconnectionListbox.Items.Count)
            {
                // Copies the chosen message line to the clipboard.
                Clipboard.SetText((string)btconnectionListbox.SelectedItem);
            }
        }

        private void CustomMessages_drop_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the focused drop-down sends its typed text as it is, without the "$PTCMD,"
            // prefix that ControlWrench adds, and echoes it to the message list.
            if (e.KeyChar == Convert.ToChar(Keys.Return) && customMessages_drop.Focused)
            {
                if (SelectedConnection > -1)
                {
                    string text = customMessages_drop.Text;
                    BtConnections[SelectedConnection].SendMessage(text, false);
                    btconnectionListbox.Items.Add(text);
                }
                // Marked handled even when nothing was sent, so the key is not processed further
                // by the control.
                e.Handled = true;
            }
        }

        #endregion ListBoxes

        #region Toolstrip

        private void saveToFileToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ResultsSave();
        }

        private void ClearResultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Check here for data
            if (Results_DGV.RowCount > 0)
            {
                // Asks only when the grid has rows; the queue and its colors are left as they are.
                if (MessageBox.Show("Are you sure you want to clear all results?", "Warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Results_DGV.Rows.Clear();
                }
            }
        }

        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reads the file version of the running assembly's file, not its assembly version.
            string versionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
            MessageBox.Show("Current Software Version: " + versionInfo.ToString(), "Device information", MessageBoxButtons.OK);
        }

        #endregion Toolstrip

        #region Cue UI BUTTON

        private void ClearSequence_btn_Click(object sender, EventArgs e)
        {
            // Both parts of the queue are cleared together so the status string and the text stay
            // in step.
            Clear();
            presetQue.Clear();
        }

        #endregion Cue UI Button

        #region Buttons

        private void hoverButton7_Click(object sender, EventArgs e)
        {
            // Leaving the results view drops its rows and bindings before the launcher shows
            // again.
            Results_DGV.Rows.Clear();
            Results_DGV.DataBindings.Clear();
            ToggleLauncher();
        }

        private void buttonModified2_Click(object sender, EventArgs e)
        {
            // Layout is suspended so that creating the columns and switching panels are laid out
            // in one pass.
            results_ui.SuspendLayout();
            InitBatchCaptureUi(true);
            results_ui.ResumeLayout();
        }

        private void wheelTorque_btn_Click(object sender, EventArgs e)
        {
            wheelTorque wheelView = new wheelTorque();
            // The window is not modal; when it closes, the main form comes back to the front.
            wheelView.FormClosed += (s, args) => Activate();
            wheelView.Show();
        }

        private void hoverButton8_Click(object sender, EventArgs e)
        {
            // The process view works on the shared connection list and needs a selected
            // connection.
            if (SelectedConnection < 0)
            {
                MessageBox.Show("Please select inital device to connect with before continuing.");
                return;
            }

            Development.ProcessTorqueShellView processView = new Development.ProcessTorqueShellView(BtConnections);

            processView.Show();
        }

        #endregion Buttons

        #region Cue Changer

        private void HoverButton5_Click(object sender, EventArgs e)
        {
            PresetHandles presetform = new PresetHandles();
            presetform.ShowDialog();
            // The queue is replaced only when the preset dialog ends with OK.
            if (presetform.DialogResult == DialogResult.OK)
            {
                LoadQueue(presetform.HandlesCollection);
            }
        }

        /// <summary>
        /// Shows one "breakpoint units" entry per handle, '_'-separated, each starting untested (N).
        /// </summary>
        private void LoadQueue(DataTable handles)
        {
            // Each row needs a BreakPoint column and a Units column holding a TorqueUnits value;
            // two handles give text such as "a_b" and status "NN".
            string[] entries = new string[handles.Rows.Count];
            for (int i = 0; i < entries.Length; i++)
                entries[i] = handles.Rows[i]["BreakPoint"] + " " + TorqueUnitHelper.GetString((TorqueUnits)handles.Rows[i]["Units"]);
            presetQue.Text = string.Join("_", entries);
            // Every entry starts as untested, one status character per handle.
            resSatus = new string('N', entries.Length);
            // Skipped for an empty table, since splitting the empty text still yields one entry
            // while the status string has none.
            if (entries.Length > 0)
                ColorWheelQueue(presetQue.Text);
        }

        #endregion Cue Changer

        #region BluetoothCon

        private void ManageCon_btn_Click(object sender, EventArgs e)
        {
            // if no bluetooth radio is available, the connect bluetooth button will try to connect it.
            if (NoRadioFound && !AttemptBTStart())
                return;

            // A form that is already disposed when constructed is not shown.
            using (bluetoothConnectionForm f = new bluetoothConnectionForm (false, null))
                if (!f.IsDisposed)
                    f.ShowDialog();
        }

        /// <summary>
        /// A new connection is selected and shows its messages and results here; a removed one
        /// renumbers the rest and moves the selection.
        /// </summary>
        private void BtConnections_ListChanged(object sender, ListChangedEventArgs e)
        {
            // For a new connection, its message, result and link events are hooked and it becomes
            // the selected one; e.g. adding a third connection selects index 2.
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                BlueToothConnection connection = BtConnections[e.NewIndex];
                connection.NewMessage += BtConnection_NewMessage;
                connection.NewResult += BtConnection_NewResult;
                connection.ConnectionChanged += BtConnection_ConnectionChanged;
                SelectedConnection = e.NewIndex;
            }
            else if (e.ListChangedType == ListChangedType.ItemDeleted)
            {
                // For ItemDeleted, NewIndex is the removed position; the remaining connections are
                // renumbered to match their new list positions.
                for (int i = 0; i < BtConnections.Count; i++)
                    BtConnections[i].ConnNo = i;
                // Example with three connections and index 2 selected: removing index 0 moves the
                // selection to 1, and removing index 2 selects the new last one, 1. Removing the
                // only connection leaves -1.
                if (SelectedConnection == e.NewIndex)
                    SelectedConnection = BtConnections.Count - 1;
                else if (SelectedConnection > e.NewIndex)
                    SelectedConnection--;
            }
        }

        private void BtConnection_NewMessage(object sender, NewBtMessageArgs e)
        {
            btconnectionListbox.Items.Add(e.Text);
        }

        private void BtConnection_NewResult(object sender, NewBluetoothResultEventArgs e)
        {
            // Only smart preset readings become rows; other result types are ignored.
            if (e.Type != BTControlMessage.smartPreset)
                return;
            SmartPreset reading = ((BlueToothConnection)sender).Results[e.ResNo];
            // ReadNumber is the grid's row count plus one, taken before the row is added, e.g. 4
            // when three rows are shown.
            AddResultRow(new System.Collections.Generic.Dictionary<ResultsColumns, object>
            {
                { ResultsColumns.Torque, reading.Result.Torque },
                { ResultsColumns.Angle, reading.Result.Angle },
                { ResultsColumns.ReadNumber, Results_DGV.RowCount + 1 },
                { ResultsColumns.Successful, reading.IsSuccess },
                { ResultsColumns.Date, reading.Result.RecieveTime },
                { ResultsColumns.Units, reading.Result.Units.GetString() },
                { ResultsColumns.WrenchId, reading.Result.WrenchID },
                { ResultsColumns.Mode, reading.Result.Mode.GetString() },
                { ResultsColumns.TestNumber, reading.Result.TestId },
                { ResultsColumns.Preset, reading.Result.PresetNumber }
            });
        }

        /// <summary>
        /// The link dropped (the connection has closed itself): it leaves the list.
        /// </summary>
        private void BtConnection_ConnectionChanged(object sender, ConChangedArgs e)
        {
            // Removing it raises ItemDeleted, which renumbers the remaining connections and moves
            // the selection.
            BtConnections.Remove((BlueToothConnection)sender);
        }
        #endregion BluetoothCon

        private void ColorWheelQueue(string queue)
        {
            // x is where the current entry starts; each step moves it past the entry and its '_'.
            // Example: "25 Nm_40 Nm" paints characters 0 to 4, then starts the second entry at 6.
            int x = 0;
            string[] strings = queue.Split('_');
            for (int i = 0; i < strings.Length; i++)
            {
                // Colors by status character: N yellow, G chartreuse, B red, anything else gray.
                // resSatus needs one character for each entry.
                if (resSatus[i] == 'N') //                NOT_TESTED
                {
                    presetQue.SelectionStart = x;
                    presetQue.SelectionLength = (strings[i]).Length;
                    presetQue.SelectionColor = Color.Black; //Font Color
                    presetQue.SelectionBackColor = Color.Yellow;
                    x += (strings[i]).Length + 1;
                }
                else if (resSatus[i] == 'G')
                {
                    presetQue.SelectionStart = x;
                    presetQue.SelectionLength = (strings[i]).Length;
                    presetQue.SelectionColor = Color.Black; //Font Color
                    presetQue.SelectionBackColor = Color.Chartreuse;
                    x += (strings[i]).Length + 1;
                }
                else if (resSatus[i] == 'B')
                {
                    presetQue.SelectionStart = x;
                    presetQue.SelectionLength = (strings[i]).Length;
                    presetQue.SelectionColor = Color.Black; //Font Color
                    presetQue.SelectionBackColor = Color.Red;
                    x += (strings[i]).Length + 1;
                }
                else
                {
                    presetQue.SelectionStart = x;
                    presetQue.SelectionLength = (strings[i]).Length;
                    presetQue.SelectionColor = Color.Black; //Font Color
                    presetQue.SelectionBackColor = Color.Gainsboro;
                    x += (strings[i]).Length + 1;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The connection list is static and outlives this form, so its handler is removed
            // first to stop the list calling into a disposed form.
            BtConnections.ListChanged -= BtConnections_ListChanged;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
