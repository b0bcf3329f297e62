using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using Common;

namespace BatchCapture
{
    /// <summary>
    /// Lists the serial ports, connects and disconnects them, and keeps MainForm.BtConnections in
    /// step. With no port it tells the user and disposes itself.
    /// </summary>
    public partial class bluetoothConnectionForm : Form
    {
        public bluetoothConnectionForm(bool autoConnect, BlueToothConnection target = null)
        {
            InitializeComponent();
            string[] ports = SerialPort.GetPortNames();
            if (ports.Length == 0)
            {
                MessageBox.Show("No Bluetooth wrench port found");
                // The form is disposed inside its constructor when there are no ports, so a caller
                // must check IsDisposed before showing it.
                Dispose();
                return;
            }
            ports_list.Items.AddRange(ports);
            // The list is bound to the shared MainForm.BtConnections, so adds and removes made
            // here appear in it only if that list reports changes.
            connections_list.DataSource = MainForm.BtConnections;
            connections_list.DisplayMember = "Name";
        }

        private void Connect_btn_Click(object sender, EventArgs e)
        {
            if (ports_list.SelectedItem == null)
                return;
            try
            {
                // The new connection's number is the count before it is added, which is its
                // position in the list. Only IO and access errors are shown; others propagate.
                MainForm.BtConnections.Add(new BlueToothConnection((string)ports_list.SelectedItem, MainForm.BtConnections.Count));
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                MessageBox.Show(ex.Message, "Connect");
            }
        }

        private void Disconnect_btn_Click(object sender, EventArgs e)
        {
            BlueToothConnection connection = connections_list.SelectedItem as BlueToothConnection;
            if (connection == null)
                return;
            // The port is closed before the connection leaves the list.
            connection.Close();
            MainForm.BtConnections.Remove(connection);
        }

        /// <summary>
        /// The chosen connection is the one messages go to.
        /// </summary>
        private void Connections_list_Click(object sender, EventArgs e)
        {
            // SelectedConnection is a list position, so removing an earlier connection moves which
            // connection that number refers to.
            if (connections_list.SelectedIndex >= 0)
                MainForm.SelectedConnection = connections_list.SelectedIndex;
        }
    }
}
