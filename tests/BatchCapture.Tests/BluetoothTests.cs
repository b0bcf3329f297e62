/*
 * Drives MainForm's Bluetooth wrench handling end to end by playing the wrench on two anonymous
 * pipes. The test writes wrench lines into toApp, which the connection reads, and reads back from
 * fromApp whatever the connection sends. The constructor opens the batch capture screen and adds
 * the connection to the static MainForm.BtConnections list, which every test here shares and
 * Dispose empties again. Tests click private handlers through FormAccess and use WaitFor to pump
 * the UI until the connection's effects show in the list box or results grid. ParseResult is also
 * checked directly against each kind of malformed result line.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Common;
using Xunit;

namespace BatchCapture.Tests
{
    /// <summary>
    /// The Bluetooth wrench jobs. The test plays the wrench over a pipe pair handed to the connection.
    /// </summary>
    public class BluetoothTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own form; the
        /// constructor shows it before any handler is called.
        /// </summary>
        private readonly MainForm form = new MainForm();
        /// <summary>
        /// Carries wrench-to-app traffic: the test writes here, and the connection reads from the
        /// matching client end.
        /// </summary>
        private readonly AnonymousPipeServerStream toApp = new AnonymousPipeServerStream(PipeDirection.Out);
        /// <summary>
        /// Receives what the app sends to the wrench: the connection writes to the client end, and
        /// the test reads this server end through the wrench reader.
        /// </summary>
        private readonly AnonymousPipeServerStream fromApp = new AnonymousPipeServerStream(PipeDirection.In);
        /// <summary>
        /// Reads the connection's outgoing commands as ASCII text, one command per line.
        /// </summary>
        private readonly StreamReader wrench;
        private readonly BlueToothConnection connection;

        public BluetoothTests()
        {
            form.Show();
            // Opens the batch capture screen, which provides the results grid, the message list
            // and the predefined message drop used below.
            form.Call("buttonModified2_Click", form, EventArgs.Empty);
            // The connection is named "wrench", and that name later appears in the WrenchId column
            // of each result row.
            connection = new BlueToothConnection("wrench", 0,
                new AnonymousPipeClientStream(PipeDirection.In, toApp.ClientSafePipeHandle),
                new AnonymousPipeClientStream(PipeDirection.Out, fromApp.ClientSafePipeHandle));
            // Added to the static list, so it sits at index 0, and ports connected in a test
            // appear from index 1 on.
            MainForm.BtConnections.Add(connection);
            wrench = new StreamReader(fromApp, Encoding.ASCII);
        }

        public void Dispose()
        {
            // Removed before closing so the static list is empty again when the next test's
            // constructor adds its connection.
            MainForm.BtConnections.Remove(connection);
            connection.Close();
            form.Dispose();
            toApp.Dispose();
            fromApp.Dispose();
        }

        private void Send(string line)
        {
            // Appends CR LF as the line end and flushes at once so the bytes reach the pipe
            // immediately.
            byte[] bytes = Encoding.ASCII.GetBytes(line + "\r\n");
            toApp.Write(bytes, 0, bytes.Length);
            toApp.Flush();
        }

        private string Received()
        {
            // Reads asynchronously so that a missing command fails after five seconds instead of
            // blocking the test.
            var line = wrench.ReadLineAsync();
            Assert.True(line.Wait(5000), "nothing sent to the wrench");
            return line.Result;
        }

        private static void WaitFor(Func<bool> done)
        {
            // Polls up to 500 times at 10 ms, about five seconds, pumping the message queue each
            // time so UI-thread work queued by the connection can run. The final assert checks the
            // condition once more after the loop ends.
            for (int i = 0; i < 500 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        [Fact]
        public void DialogConnectsChoosesAndDisconnectsAListedPort()
        {
            // The process id keeps the path unique per run; mkfifo creates a named pipe at that
            // path, which the dialog then lists among its ports.
            string port = "/dev/ttyUSB-test" + Process.GetCurrentProcess().Id;
            Process.Start("mkfifo", port).WaitForExit();
            try
            {
                using (bluetoothConnectionForm dialog = new bluetoothConnectionForm(false))
                {
                    dialog.Show();
                    ListBox ports = dialog.Field<ListBox>("ports_list");
                    ports.SelectedItem = port;
                    // Assigning SelectedItem only takes effect if the path is already an item, so
                    // this check proves the dialog listed the FIFO.
                    Assert.Equal(port, ports.SelectedItem);
                    dialog.Call("Connect_btn_Click", dialog, EventArgs.Empty);
                    // Index 0 is the constructor's pipe connection, so the new port is appended at
                    // index 1 and becomes the selected connection.
                    Assert.Equal(port, MainForm.BtConnections[1].Name);
                    Assert.Equal(1, MainForm.SelectedConnection);

                    ListBox connected = dialog.Field<ListBox>("connections_list");
                    connected.SelectedIndex = 0;
                    // Clicking a row of the connected list makes that connection the selected one,
                    // here the pipe connection at index 0.
                    dialog.Call("Connections_list_Click", dialog, EventArgs.Empty);
                    Assert.Equal(0, MainForm.SelectedConnection);

                    connected.SelectedIndex = 1;
                    // Disconnecting the port at index 1 leaves only the constructor's connection,
                    // and the selection stays on index 0.
                    dialog.Call("Disconnect_btn_Click", dialog, EventArgs.Empty);
                    Assert.Equal(new[] { connection }, MainForm.BtConnections);
                    Assert.Equal(0, MainForm.SelectedConnection);
                }
            }
            finally
            {
                // Removes the FIFO even when an assert above fails.
                File.Delete(port);
            }
        }

        [Fact]
        public void PredefinedMessagesGoToTheWrenchAndBothWaysShowInTheList()
        {
            ComboBox messages = form.Field<ComboBox>("customMessages_drop");
            // Choosing a predefined message sends it immediately; item 0 sends the information
            // command.
            messages.SelectedIndex = 0;
            Assert.Equal("$PTCMD,Information", Received());
            messages.SelectedIndex = 4;
            string expiry = Received();
            // Item 4 builds its line from the current time, so only its shape is checked; the text
            // is kept to compare against the list below.
            Assert.Matches(@"^\$PTCFG,\d{4}-\d\d-\d\dT\d\d:\d\d:\d\d,10000,\d{4}-\d\d-\d\d$", expiry);
            // An incoming reply, so the list ends up holding traffic in both directions.
            Send("$PTINF,W1,UNLOCKED,0,-");

            ListBox list = form.Field<ListBox>("btconnectionListbox");
            // Both sent lines and the reply appear in the list in the order they happened.
            WaitFor(() => list.Items.Count == 3);
            Assert.Equal(new[] { "$PTCMD,Information", expiry, "$PTINF,W1,UNLOCKED,0,-" }, list.Items.Cast<string>());
        }

        [Fact]
        public void TypedTextIsSentAsTypedAndListedOnce()
        {
            ComboBox messages = form.Field<ComboBox>("customMessages_drop");
            messages.Text = "$PTRQP,3,\"AB\",7*3";
            messages.Focus();
            // A carriage return KeyPress submits the typed text, which goes out unchanged, quotes
            // and the *3 suffix included.
            form.Call("CustomMessages_drop_KeyPress", messages, new KeyPressEventArgs('\r'));

            Assert.Equal("$PTRQP,3,\"AB\",7*3", Received());
            // The line is listed once, although it was both typed and sent.
            Assert.Equal(new[] { "$PTRQP,3,\"AB\",7*3" }, form.Field<ListBox>("btconnectionListbox").Items.Cast<string>());
        }

        [Fact]
        public void EachResultAddsARow()
        {
            // Two result lines around a tag line; all three appear in the list, but only the
            // $PTRQT lines become grid rows.
            Send("$PTRQT,3,7,50.5,12,0,lbf.ft,1");
            Send("$PTTAG,T1");
            Send("$PTRQT,3,8,40,0,0,Nm,0");

            DataGridView grid = form.Field<DataGridView>("Results_DGV");
            // Waits on the list count rather than the grid, because the tag line adds no row.
            WaitFor(() => form.Field<ListBox>("btconnectionListbox").Items.Count == 3);
            Assert.Equal(2, grid.RowCount);
            object[] row = grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray();
            // The first columns are Torque, Angle, ReadNumber and Successful. For the first line
            // these are 50.5, 12.0, read number 1, and true from the final field 1.
            Assert.Equal(new object[] { 50.5, 12.0, 1, true }, row.Take(4));
            // Column 4, the date, varies and is skipped; columns 5 to 7 hold the unit text, the
            // connection name and the mode.
            Assert.Equal(new object[] { "lbf.ft", "wrench", "Preset" }, row.Skip(5).Take(3));
            // TestNumber at column 11 is the second field, 7, stored as a long; Preset at column
            // 18 is the first field, 3.
            Assert.Equal(7L, row[11]);
            Assert.Equal(3, row[18]);
            // The second result gets read number 2 and is unsuccessful because its last field is
            // 0.
            Assert.Equal(new object[] { 40.0, 2, false, "Nm" }, new[] { 0, 2, 3, 5 }.Select(i => grid.Rows[1].Cells[i].Value));
        }

        [Fact]
        public void ADroppedLinkRemovesTheConnection()
        {
            // Disposing toApp closes the connection's only input. The connection then drops out of
            // the list, and the selection becomes -1.
            toApp.Dispose();
            WaitFor(() => MainForm.BtConnections.Count == 0);
            Assert.Equal(-1, MainForm.SelectedConnection);
        }

        [Theory]
        [InlineData("$PTRQT,3,7,50.5,12,0,lbf.ft,1", TorqueUnits.LBFT)]
        [InlineData("$PTRQT,3,7,50.5,12,0,Lb.In,1", TorqueUnits.LBIN)]
        [InlineData("$PTRQT,3,7,50.5,12,0,Nm,1", TorqueUnits.NM)]
        [InlineData("$PTRQT,3,7,fifty,12,0,lbf.ft,1", null)]
        [InlineData("$PTRQT,-3,7,50.5,12,0,lbf.ft,1", null)]
        [InlineData("$PTRQT,3,7,50.5,12,0,furlongs,1", null)]
        [InlineData("$PTRQT,3,7,50.5,12,0,lbf.ft,yes", null)]
        [InlineData("$PTRQT,3,7,50,5,12,0,lbf.ft,1", null)]
        public void ResultLineIsReadOnlyWithGoodFields(string line, TorqueUnits? units)
        {
            // Returns null when any field fails to parse: a word for torque, a negative preset, an
            // unknown unit, a non-numeric flag, or 50,5, which splits the torque into an extra
            // field.
            SmartPreset reading = BlueToothConnection.ParseResult(line, "wrench");
            // The unit text lbf.ft, Lb.In or Nm maps to LBFT, LBIN or NM; on a failed parse the
            // reading is null, and so is the expected value.
            Assert.Equal(units, reading?.Result.Units);
            // On good lines the first four fields give preset 3, test id 7, torque 50.5 and angle
            // 12, and the final field 1 marks success.
            if (reading != null)
                Assert.Equal(new object[] { 3, 7L, 50.5, 12.0, true }, new object[] { reading.Result.PresetNumber, reading.Result.TestId, reading.Result.Torque, reading.Result.Angle, reading.IsSuccess });
        }
    }
}
