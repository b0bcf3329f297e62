/*
 * Runs the wheel-torque screen through whole jobs on the seeded truck, acting as a user would by
 * setting controls and invoking the screen's handlers. It then checks status colours, grids,
 * countdowns, database rows, the saved CSV and printed pages. LoadAt opens the selection grid,
 * RunTest picks a wheel cell and starts its test, and Readings feeds torques from transmitter BT1;
 * the tests call them in that order. Print checks build page arguments over a bitmap with Page and
 * call the page handlers directly, sometimes after setting private report fields, without calling
 * Print.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BatchCapture.DAL;
using Xunit;

namespace BatchCapture.Tests
{
    /// <summary>
    /// The wheel-torque screen's run jobs on VIN123 (steer + 2 double axles, 6 wheels of 10 studs,
    /// 450/475/500 lbf.ft), each test on a database of its own.
    /// </summary>
    public class WheelRunTests : WheelFormTests
    {
        /// <summary>
        /// The model values follow, in order, the columns named in the import header used by
        /// WheelSetupTests. Layout 3 2 2 without inner wheels gives six wheels, two per axle, with
        /// 10 studs each.
        /// </summary>
        public WheelRunTests() : base("INSERT INTO Models VALUES('TRUCK-A', '3 2 2', 0, '10 10 10', 450, 475, 500, 'lbf.ft', 0, 0);" +
            "INSERT INTO Vehicles VALUES('VIN123', 'ABC1', 'TRUCK-A');")
        {
        }

        private DataGridView Grid(string name) => form.Field<DataGridView>(name);

        /// <summary>Loads VIN123 at a mileage as HOME's Load vehicle does.</summary>
        private void LoadAt(string mileage)
        {
            form.Field<ComboBox>("vehicleIdDrop").SelectedItem = "VIN123";
            form.Field<ComboBox>("mileageBox").Text = mileage;
            // Accept_Click reads the chosen VIN and the mileage box, so both must be set before it
            // runs.
            form.Call("Accept_Click", form, EventArgs.Empty);
        }

        /// <summary>Run Test on the wheel in a cell of the selection grid.</summary>
        private void RunTest(int row, int column)
        {
            // The grid indexer takes column first, then row. TestWheel_Click tests whichever wheel
            // the current cell holds.
            Grid("selectWheelDGV").CurrentCell = Grid("selectWheelDGV")[column, row];
            form.Call("TestWheel_Click", form, EventArgs.Empty);
        }

        private void Readings(params double[] torques)
        {
            // Each value is one stud reading with a second argument of 0. BT1 is the transmitter
            // id that the results header later shows.
            foreach (double torque in torques)
                form.AddWheelReading(torque, 0, "BT1");
        }

        /// <summary>
        /// A wheel's status is the background colour of its cell in the selection grid.
        /// </summary>
        private Color Status(int row, int column) => Grid("selectWheelDGV")[column, row].Style.BackColor;

        /// <summary>
        /// A page of a bitmap. Mono's PageSettings gives no PaperSize without an installed printer,
        /// so where none is installed one is entered in Mono's printer table for the page.
        /// </summary>
        private static PrintPageEventArgs Page(Bitmap bitmap, int height)
        {
            PageSettings settings = new PageSettings { PaperSize = new PaperSize("Test", 850, height), Landscape = false };
            // IsValid is false when no printer is known for these settings, so only then is one
            // registered.
            if (!settings.PrinterSettings.IsValid)
            {
                // Marks CUPS as installed, adds a printer named WheelRunTests to the private
                // static printer table, and names it on these settings so that PaperSize resolves.
                Type unix = typeof(PrinterSettings).Assembly.GetType("System.Drawing.Printing.PrintingServicesUnix");
                unix.GetField("cups_installed", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, true);
                ((System.Collections.Hashtable)unix.GetField("installed_printers", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null))["WheelRunTests"] = "WheelRunTests";
                typeof(PrinterSettings).GetField("printer_name", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(settings.PrinterSettings, "WheelRunTests");
            }
            // Margin bounds inset the page by 40 on every side. With width 850 and height 1100
            // this gives a 770 by 1020 area starting at (40, 40).
            return new PrintPageEventArgs(Graphics.FromImage(bitmap), new Rectangle(40, 40, 770, height - 80), new Rectangle(0, 0, 850, height), settings);
        }

        [Fact]
        public void SelectionShowsEachWheelsStatus()
        {
            LoadAt("10000");
            Assert.True(form.Field<Panel>("selectWheelPan").Visible);
            // Gainsboro marks a wheel that has not yet been tested.
            Assert.Equal(Color.Gainsboro, Status(0, 0));
            // Column 1 of the steer row holds no wheel (ConvertToWheelRes gives -1 for it in
            // WheelSetupTests), so Run Test turns off.
            Grid("selectWheelDGV").CurrentCell = Grid("selectWheelDGV")[1, 0];
            Assert.False(form.Field<Button>("testWheel").Enabled);
            RunTest(0, 0);
            // Ten readings inside 450 to 500 fill all ten studs of wheel 1.
            Readings(Enumerable.Repeat(475.0, 10).ToArray());
            form.Call("WheelSelBTN_Click", form, EventArgs.Empty);
            RunTest(0, 3);
            // The row 0, column 3 wheel gets three readings, one of them above the 500 limit, and
            // ends Orange. The row 1, column 0 wheel then gets all ten readings with the last
            // above the limit, and ends Red.
            Readings(475, 600, 475);
            form.Call("WheelSelBTN_Click", form, EventArgs.Empty);
            RunTest(1, 0);
            Readings(Enumerable.Repeat(475.0, 9).Concat(new[] { 600.0 }).ToArray());
            form.Call("Button1_Click", form, EventArgs.Empty);
            Assert.Equal(Color.Chartreuse, Status(0, 0));
            Assert.Equal(Color.Orange, Status(0, 3));
            Assert.Equal(Color.Red, Status(1, 0));
            Assert.Equal(Color.Gainsboro, Status(1, 3));
            Assert.Equal(Color.Blue, Grid("selectWheelDGV").DefaultCellStyle.SelectionBackColor);
        }

        [Fact]
        public void WheelTestMarksStudsInPatternOrderWithCountdownAndRestart()
        {
            LoadAt("10000");
            RunTest(0, 0);
            Assert.True(form.Field<Panel>("measurement_pan").Visible);
            // Before any reading, the transmit label shows the nominal torque 475.
            Assert.Equal("475", form.Field<Label>("transmit_text").Text);
            form.Field<ComboBox>("studLayout_drop").SelectedItem = WheelPattern.RingCounterClockwise;
            // After the pattern changes, ResendTest_Click starts the countdown at 60.
            form.Call("ResendTest_Click", form, EventArgs.Empty);
            Assert.Equal("60", form.Field<Label>("wheelTimeOut_lbl").Text);
            // Each tick takes one second off the countdown.
            form.Call("WheelTimeOutTimer_Tick", form, EventArgs.Empty);
            Assert.Equal("59", form.Field<Label>("wheelTimeOut_lbl").Text);
            // Each reading restarts the countdown at 60. Counter-clockwise fills studs 0, 9, 8 in
            // that order, so 470, 480 and 490 land in columns 0, 9 and 8, and the other columns
            // show '-'.
            Readings(470, 480, 490);
            Assert.Equal("60", form.Field<Label>("wheelTimeOut_lbl").Text);
            DataGridViewRow row = Grid("wheelResults").Rows[0];
            Assert.Equal(new object[] { 470.0, "-", "-", "-", "-", "-", "-", "-", 490.0, 480.0 }, row.Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            // Sixty ticks from 60 run the countdown out. The wheel then shows No result but still
            // counts as started.
            for (int i = 0; i < 60; i++)
                form.Call("WheelTimeOutTimer_Tick", form, EventArgs.Empty);
            Assert.Equal("No result", form.Field<Label>("transmit_text").Text);
            Assert.True(form.Field<bool>("wheelStarted"));
            // RestartWheel leaves no rows in WheelTorque or Result, sets the next stud back to 0
            // and empties the wheel's grid row.
            form.Call("RestartWheel");
            Assert.Equal(0L, Execute("SELECT COUNT(*) FROM WheelTorque"));
            Assert.Equal(0L, Execute("SELECT COUNT(*) FROM Result"));
            Assert.Equal(0, form.Field<int>("nextStud"));
            Assert.Null(Grid("wheelResults")[0, 0].Value);
            // After nine readings the countdown is at 60, and one tick brings it to 59 just before
            // the tenth stud.
            Readings(Enumerable.Repeat(475.0, 9).ToArray());
            form.Call("WheelTimeOutTimer_Tick", form, EventArgs.Empty);
            Readings(475);
            // The last stud ends the wheel; its countdown is not restarted.
            Assert.Equal("59", form.Field<Label>("wheelTimeOut_lbl").Text);
        }

        [Fact]
        public void ResultsShowTheHeaderAndLeaveUntestedWheelsEmpty()
        {
            LoadAt("10000");
            RunTest(0, 0);
            Readings(Enumerable.Repeat(475.0, 10).ToArray());
            // Fills the results panel header from the loaded vehicle, the mileage, the model's
            // units and the transmitter id of the readings.
            form.Call("ViewResultsBtn_Click", form, EventArgs.Empty);
            Assert.True(form.Field<Panel>("showResults").Visible);
            Assert.Equal("VIN123", form.Field<Label>("vinLbl").Text);
            Assert.Equal("ABC1", form.Field<Label>("registrationLbl").Text);
            Assert.Equal("10000", form.Field<Label>("mileageLbl").Text);
            Assert.Equal("BT1", form.Field<Label>("transIDlbl").Text);
            Assert.Equal("lbf.ft", form.Field<Label>("unitsLbl").Text);
            // The results grid has one row per wheel, so all six appear even though only wheel 1
            // was tested.
            Assert.Equal(6, Grid("wheelResults").RowCount);
            // Column 9 is the tenth stud.
            Assert.Equal(475.0, Grid("wheelResults")[9, 0].Value);
            // The second wheel was never started, so its cells stay null.
            Assert.Null(Grid("wheelResults")[0, 1].Value);
        }

        [Fact]
        public void CsvHasSepLineHeaderAndOneLinePerWheel()
        {
            LoadAt("10000");
            RunTest(0, 0);
            Readings(Enumerable.Repeat(475.0, 10).ToArray());
            form.Call("ViewResultsBtn_Click", form, EventArgs.Empty);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            // The expected lines are built from the same separator that the file is written with.
            string sep = MainForm.listSperator;
            try
            {
                form.Call("SaveResults", file);
                string[] lines = File.ReadAllLines(file);
                // The first line is a sep= line naming the separator for spreadsheet programs.
                Assert.Equal("sep=" + sep, lines[0]);
                Assert.Contains("Mileage" + sep + "10000", lines);
                // The heading is 'Wheel position' followed by stud numbers 1 to 10. Every line
                // after it is one wheel, six in all.
                int heading = Array.IndexOf(lines, "Wheel position" + sep + string.Join(sep, Enumerable.Range(1, 10)));
                Assert.Equal(6, lines.Length - heading - 1);
                // Wheel 1's line is its number followed by its ten torques, written as 475 with no
                // decimals.
                Assert.Equal("1" + sep + string.Join(sep, Enumerable.Repeat("475", 10)), lines[heading + 1]);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void InstallationReportPrintsTheTestedWheels()
        {
            LoadAt("10000");
            RunTest(0, 0);
            Readings(Enumerable.Repeat(475.0, 10).ToArray());
            form.Call("ViewResultsBtn_Click", form, EventArgs.Empty);
            // The report type is set on the private field instead of through a control.
            typeof(wheelTorque).GetField("reportType", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, 2);
            using (PrintDocument document = (PrintDocument)form.Call("WheelReport"))
            using (Bitmap bitmap = new Bitmap(850, 1100))
            {
                // OnBeginPrint is protected, so it is invoked by reflection to run the begin-print
                // step that PrintDocument.Print runs before the first page.
                document.GetType().GetMethod("OnBeginPrint", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(document, new object[] { new PrintEventArgs() });
                PrintPageEventArgs page = Page(bitmap, 1100);
                form.Call("WheelPrintPage", document, page);
                // One tested wheel fits on a single 1100-high page, so no further page is
                // requested and the page counter stands at 1.
                Assert.False(page.HasMorePages);
                Assert.Equal(1, form.Field<int>("printPage"));
            }
        }

        /// <summary>Wheel 1 installed at 10000, retorqued at 10050 and 10100; wheel 2 only installed.</summary>
        private void InstallAndRetorqueTwice()
        {
            LoadAt("10000");
            RunTest(0, 0);
            Readings(Enumerable.Repeat(475.0, 10).ToArray());
            form.Call("WheelSelBTN_Click", form, EventArgs.Empty);
            RunTest(0, 3);
            Readings(Enumerable.Repeat(475.0, 10).ToArray());
            // Each later mileage returns Home and reloads. The installed wheel 1 then shows Violet
            // and is torqued again at 480.
            foreach (string mileage in new[] { "10050", "10100" })
            {
                form.Call("Home_Click", form, EventArgs.Empty);
                LoadAt(mileage);
                Assert.Equal(Color.Violet, Status(0, 0));
                RunTest(0, 0);
                Readings(Enumerable.Repeat(480.0, 10).ToArray());
            }
        }

        [Fact]
        public void RetorqueRefersToTheInstallationMileageAndPrintsOneTablePerMileage()
        {
            InstallAndRetorqueTwice();
            // Two retorques of ten studs each give 20 ReTorque rows, and every one refers back to
            // the installation mileage 10000, not to 10050 or 10100.
            Assert.Equal(20L, Execute("SELECT COUNT(*) FROM ReTorque WHERE RefMilleage = 10000"));
            Assert.Equal(20L, Execute("SELECT COUNT(*) FROM ReTorque"));
            Assert.Equal(10000, form.Call("InstallationMileage"));
            // Printing starts from mileage 10000 with report type 3.
            typeof(wheelTorque).GetField("curMileage", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, "10000");
            typeof(wheelTorque).GetField("reportType", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, 3);
            using (Bitmap bitmap = new Bitmap(850, 1100))
            {
                // True means the report is finished. Both retorque mileages fit on one page, so
                // the mileage count ends at 2 and the row index is back at 0.
                Assert.True((bool)form.Call("PrintRetorqueResults", Page(bitmap, 1100)));
                Assert.Equal(2, form.Field<int>("currentMileageCnt"));
                Assert.Equal(0, form.Field<int>("currentRow"));
            }
        }

        [Fact]
        public void RetorqueTableResumesAfterAPageBreakWithoutRepeatingRows()
        {
            // With inner wheels the 3 2 2 layout has ten wheels, as the numbering theory in
            // WheelSetupTests shows (10 instead of 6).
            Execute("UPDATE Models SET InnerWheels = 1");
            // Index 1 is skipped, so each mileage tests nine wheels.
            int[] wheels = { 0, 2, 3, 4, 5, 6, 7, 8, 9 };
            // The first mileage is the installation; the second is a retorque that refers back to
            // it.
            foreach (string mileage in new[] { "10000", "10050" })
            {
                form.Call("Home_Click", form, EventArgs.Empty);
                LoadAt(mileage);
                foreach (int wheel in wheels)
                {
                    // ConvertToWheelRes(index) gives the wheel's row and column in the selection
                    // grid.
                    int[] cell = form.Field<Vehicle>("currentVehicle").ConvertToWheelRes(wheel);
                    RunTest(cell[0], cell[1]);
                    Readings(Enumerable.Repeat(480.0, 10).ToArray());
                }
            }
            typeof(wheelTorque).GetField("curMileage", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, "10000");
            typeof(wheelTorque).GetField("reportType", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, 3);
            // yPos is where drawing begins. It is set to the top margin of 40 before each call, as
            // a new page would set it.
            FieldInfo yPos = typeof(wheelTorque).GetField("yPos", BindingFlags.Instance | BindingFlags.NonPublic);
            // A 760-high page has bounds from 40 to 720, which is too short for all nine rows.
            using (Bitmap bitmap = new Bitmap(850, 760))
            {
                // Wheel 2 (index 1) has no retorque row; the page holds wheels 0 and 2 to 7.
                yPos.SetValue(form, 40);
                // False means more remains. The next call resumes at row 8, so no row is printed
                // twice.
                Assert.False((bool)form.Call("PrintRetorqueResults", Page(bitmap, 760)));
                Assert.Equal(8, form.Field<int>("currentRow"));
                yPos.SetValue(form, 40);
                // The second page finishes the table: it returns true, counts one mileage and
                // resets the row index.
                Assert.True((bool)form.Call("PrintRetorqueResults", Page(bitmap, 760)));
                Assert.Equal(1, form.Field<int>("currentMileageCnt"));
                Assert.Equal(0, form.Field<int>("currentRow"));
            }
        }

        [Fact]
        public void ScannedHandleTagShowsTheTick()
        {
            Execute("INSERT INTO SavedParameters VALUES(500, 450, 475, 0, 0, 0, 'Nm', 'WHEEL', 'H475')");
            LoadAt("10000");
            Image picture = Properties.Resources.wrench;
            // The handle-check dialog keeps its Yes button disabled until a matching tag is
            // scanned.
            using (MessageUser check = new MessageUser(MessageBoxButtons.OKCancel, "Handle check", "Fit the handle", "Scan it.", Color.RoyalBlue, ref picture, 475))
            {
                check.Show();
                Assert.False(check.Field<Button>("Yes_btn").Enabled);
                // The preset takes its units from the Units column.
                Assert.Equal(TorqueUnits.NM, ((Preset)check.Call("TagCheck", "H475")).Units);
                // With the dialog placed in handleCheck, the ScanTag message below, whose tag
                // arrives wrapped in quotes, goes to it.
                typeof(wheelTorque).GetField("handleCheck", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, check);
                form.Call("Wrench_NewResult", form, new NewBluetoothResultEventArgs(0, 0, BTControlMessage.ScanTag) { Text = "\"H475\"" });
                Label heading = check.Field<Label>("Heading_lbl");
                // The dialog changes only as queued events run, so DoEvents is pumped for up to
                // 100 × 20 ms = 2 seconds until the heading label is disposed.
                for (int i = 0; i < 100 && !heading.IsDisposed; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Assert.True(heading.IsDisposed);
                Assert.True(check.Field<Button>("Yes_btn").Enabled);
            }
        }

        [Fact]
        public void ClosingAsksOnlyMidWheel()
        {
            LoadAt("10000");
            RunTest(0, 0);
            // Choosing a wheel does not mark it started.
            Assert.False(form.Field<bool>("wheelStarted"));
            form.Call("ResendTest_Click", form, EventArgs.Empty);
            Readings(475, 475, 475, 475);
            // Four of ten readings leave the wheel part-done, so it counts as started.
            Assert.True(form.Field<bool>("wheelStarted"));
            Readings(Enumerable.Repeat(475.0, 6).ToArray());
            // The tenth reading completes the wheel and clears the started flag.
            Assert.False(form.Field<bool>("wheelStarted"));
            FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            // With no wheel in progress, closing is not cancelled.
            form.Call("WheelTorque_FormClosing", form, closing);
            Assert.False(closing.Cancel);
        }

        /// <summary>
        /// Every pattern starts at stud 0. For 10 studs, OppositeTMC alternates +5 and −3 modulo
        /// 10: 0, 5, 2, 7, 4, 9, 6, 1, 8, 3.
        /// </summary>
        [Theory]
        [InlineData(10, WheelPattern.RingClockwise, new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 })]
        [InlineData(10, WheelPattern.RingCounterClockwise, new[] { 0, 9, 8, 7, 6, 5, 4, 3, 2, 1 })]
        [InlineData(10, WheelPattern.OppositeTMC, new[] { 0, 5, 2, 7, 4, 9, 6, 1, 8, 3 })]
        [InlineData(8, WheelPattern.OppositeTMC, new[] { 0, 4, 2, 6, 1, 5, 3, 7 })]
        [InlineData(6, WheelPattern.OppositeCross, new[] { 0, 3, 1, 4, 2, 5 })]
        public void StudsFollowThePattern(int studs, WheelPattern pattern, int[] order)
        {
            Assert.Equal(order, wheelTorque.StudOrder(studs, pattern));
        }

        [Theory]
        [InlineData(450, "G")]
        [InlineData(500, "G")]
        [InlineData(449.9, "B")]
        [InlineData(500.1, "B")]
        public void LimitsAreInclusive(double torque, string tag)
        {
            LoadAt("10000");
            RunTest(0, 0);
            Readings(torque);
            // Every pattern starts at stud 0, so the single reading's tag is on column 0.
            Assert.Equal(tag, Grid("wheelResults")[0, 0].Tag);
        }
    }
}
