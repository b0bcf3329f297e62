/*
 * Exercises the screen's setup jobs on an empty database: building a model's axles, studs and
 * torque limits, saving models and vehicles, importing models from a file, loading a vehicle at a
 * mileage, deleting, listing sessions and keeping print notes. AddTruck goes through the
 * add-vehicle steps in the order the screen takes them, and most tests start from it. Each check
 * or save there returns null when accepted and non-null when refused. The theories test the
 * parameter checks and wheel numbering on their own. The last test reads back one joined row to
 * check the .NET type each column yields.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BatchCapture.DAL;
using Xunit;

namespace BatchCapture.Tests
{
    /// <summary>
    /// The wheel-torque screen's setup jobs, each test on an empty database of its own.
    /// </summary>
    public class WheelSetupTests : WheelFormTests
    {
        public WheelSetupTests() : base(null)
        {
        }

        /// <summary>Adds TRUCK-A (steer + 2 double, 10 studs, 450/475/500 lbf.ft) and VIN123 as a user does.</summary>
        private void AddTruck()
        {
            // Three axle clicks build the layout that loads back as wheel types 3, 3, 2, 2, 2, 2.
            form.Call("AddVehicleBtn_Click", form, EventArgs.Empty);
            form.Call("Add_Click", form.Field<PictureBox>("addDouble"), EventArgs.Empty);
            form.Call("Add_Click", form.Field<PictureBox>("addSteer"), EventArgs.Empty);
            form.Call("Add_Click", form.Field<PictureBox>("addDouble"), EventArgs.Empty);
            form.Call("VehicleLayoutBtn_Click", form, EventArgs.Empty);
            // A single stud count saved here is given to every wheel, 10 on each of the six.
            form.Field<ComboBox>("defaultStudscombo").SelectedItem = 10;
            form.Call("SaveStuds_Click", form, EventArgs.Empty);
            form.Field<NumericUpDown>("saveMin_num").Value = 450;
            form.Field<NumericUpDown>("saveNom_num").Value = 475;
            form.Field<NumericUpDown>("saveMax_num").Value = 500;
            form.Field<ComboBox>("saveUnits").SelectedItem = "lbf.ft";
            // CheckParameters returns null when the limits, units and angles are accepted; the
            // parameter theory below covers refused cases.
            Assert.Null(form.Call("CheckParameters"));
            form.Call("SaveParamsBtn_Click", form, EventArgs.Empty);
            form.Field<ComboBox>("model_drop").Text = "TRUCK-A";
            Assert.Null(form.Call("SaveModel"));
            form.Field<ComboBox>("vinCreation_drop").Text = "VIN123";
            form.Field<TextBox>("regNum").Text = "ABC1";
            Assert.Null(form.Call("SaveVehicle"));
        }

        [Fact]
        public void LauncherOpensHomeWithEmptyVinListAndLoadDisabled()
        {
            using (MainForm launcher = new MainForm())
            {
                launcher.Show();
                // The launcher's button opens a second wheelTorque, which Single picks out from
                // this test's own form.
                launcher.Call("wheelTorque_btn_Click", launcher, EventArgs.Empty);
                using (wheelTorque opened = Application.OpenForms.OfType<wheelTorque>().Single(f => f != form))
                {
                    Assert.True(opened.Field<Panel>("homeScreen_pan").Visible);
                    Assert.True(opened.Field<Panel>("addVehiclePan").Visible);
                    // With nothing in the database, no VIN is listed and Load stays disabled.
                    Assert.Empty(opened.Field<ComboBox>("vehicleIdDrop").Items);
                    Assert.False(opened.Field<Button>("loadVehicleBtn").Enabled);
                }
            }
        }

        [Fact]
        public void AddedVehicleIsListedOnHomeWithItsModel()
        {
            AddTruck();
            Assert.Equal(new object[] { "VIN123" }, form.Field<ComboBox>("vehicleIdDrop").Items.Cast<object>());
            Assert.True(form.Field<Button>("loadVehicleBtn").Enabled);
            // A new screen on the same file lists the VIN and model, so both come from the
            // database and not from the first form.
            using (wheelTorque restarted = new wheelTorque())
            {
                restarted.Show();
                Assert.Equal(new object[] { "VIN123" }, restarted.Field<ComboBox>("vehicleIdDrop").Items.Cast<object>());
                Assert.Equal(new object[] { "TRUCK-A" }, restarted.Field<ComboBox>("model_drop").Items.Cast<object>());
            }
        }

        [Fact]
        public void VehicleWithoutVinIsRefused()
        {
            AddTruck();
            // A fresh Add vehicle leaves the VIN box empty, so SaveVehicle refuses even with a
            // model chosen.
            form.Call("AddVehicleBtn_Click", form, EventArgs.Empty);
            form.Field<ComboBox>("model_drop").SelectedItem = "TRUCK-A";
            Assert.NotNull(form.Call("SaveVehicle"));
        }

        [Fact]
        public void ChosenModelShowsItsStepsAndCannotBeDeletedWhileUsed()
        {
            AddTruck();
            form.Call("AddVehicleBtn_Click", form, EventArgs.Empty);
            Assert.False(form.Field<PictureBox>("wheelLayoutTick").Visible);
            // Choosing a saved model ticks all three setup steps and puts its three axles in the
            // layout grid.
            form.Field<ComboBox>("model_drop").SelectedItem = "TRUCK-A";
            Assert.True(form.Field<PictureBox>("wheelLayoutTick").Visible);
            Assert.True(form.Field<PictureBox>("indicatorStudTick").Visible);
            Assert.True(form.Field<PictureBox>("param_ImageTick").Visible);
            Assert.Equal(3, form.Field<DataGridView>("layoutDGV").RowCount);
            // A model used by a vehicle cannot be deleted; after VIN123 is deleted, it can.
            Assert.False((bool)form.Call("DeleteModel", "TRUCK-A"));
            form.Call("DeleteVehicle", "VIN123");
            Assert.True((bool)form.Call("DeleteModel", "TRUCK-A"));
            Assert.Empty(form.Field<ComboBox>("model_drop").Items);
        }

        [Fact]
        public void ModelsAreImportedFromASepFile()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            // The sep= line sets ';' as the separator. ImportModels returns 1, so only BUS-B of
            // the two data lines is imported.
            File.WriteAllText(file, "sep=;\r\nModel;Layout;InnerWheels;Studs;TorqueLow;TorqueNom;TorqueHigh;Units;AngleMin;AngleMax\r\n" +
                "BUS-B;3 1;0;10 8;400;420;440;Nm;0;0\r\nBAD;3 1;0;10;1;2;3;Nm;0;0\r\n");
            try
            {
                Assert.Equal(1, form.Call("ImportModels", file));
            }
            finally
            {
                File.Delete(file);
            }
            form.Field<ComboBox>("model_drop").SelectedItem = "BUS-B";
            // Choosing the imported model loads layout '3 1' as the axle list {3, 1} along with
            // its units.
            Assert.Equal(new[] { 3, 1 }, form.Field<List<int>>("layoutAxles"));
            Assert.Equal("Nm", form.Field<ComboBox>("saveUnits").SelectedItem);
        }

        [Fact]
        public void LoadRefusesAPartMileageAndBuildsTheVehicleAtAWholeOne()
        {
            AddTruck();
            // Text and part mileages are refused, so LoadVehicle returns false for both.
            Assert.False((bool)form.Call("LoadVehicle", "VIN123", "abc"));
            Assert.False((bool)form.Call("LoadVehicle", "VIN123", "100.5"));
            form.Field<ComboBox>("mileageBox").Text = "10000";
            form.Call("Accept_Click", form, EventArgs.Empty);
            Assert.True(form.Field<Panel>("selectWheelPan").Visible);
            Assert.Equal("10000", form.Field<string>("curMileage"));
            Vehicle vehicle = form.Field<Vehicle>("currentVehicle");
            Assert.Equal("ABC1", vehicle.Registration);
            // Without inner wheels, each axle gives two wheels that carry its layout number, so 3
            // 2 2 becomes 3, 3, 2, 2, 2, 2.
            Assert.Equal(new[] { 3, 3, 2, 2, 2, 2 }, vehicle.WheelTypes);
            Assert.Equal(Enumerable.Repeat(10, 6), vehicle.StudsCnt);
            // Every wheel carries the model's low limit of 450.
            Assert.Equal(Enumerable.Repeat(450.0, 6), vehicle.TLow);
            Assert.Equal(TorqueUnits.LBFT, vehicle.Units);
        }

        [Fact]
        public void AnotherVehicleStartsWithAnEmptyMileage()
        {
            AddTruck();
            form.Field<ComboBox>("vinCreation_drop").Text = "VIN456";
            Assert.Null(form.Call("SaveVehicle"));
            form.Field<ComboBox>("vehicleIdDrop").SelectedItem = "VIN123";
            form.Field<ComboBox>("mileageBox").Text = "500";
            // Choosing another VIN clears the mileage typed for the first one.
            form.Field<ComboBox>("vehicleIdDrop").SelectedItem = "VIN456";
            Assert.Equal(string.Empty, form.Field<ComboBox>("mileageBox").Text);
        }

        [Fact]
        public void DeletedVehicleLeavesTheListAndKeepsItsResults()
        {
            AddTruck();
            // The result row is written straight to the database, and deleting the vehicle leaves
            // it in place.
            Execute("INSERT INTO WheelTorque(ResultID, Mileage, Torque, Fastener, Location, Vin) VALUES(1, 10000, 475, 0, 'W0P0', 'VIN123')");
            form.Call("DeleteVehicle", "VIN123");
            Assert.Empty(form.Field<ComboBox>("vehicleIdDrop").Items);
            Assert.False(form.Field<Button>("loadVehicleBtn").Enabled);
            Assert.Equal(1L, Execute("SELECT COUNT(*) FROM WheelTorque"));
        }

        [Fact]
        public void ExportDataListsTheSessionsAndHideGoesBack()
        {
            AddTruck();
            // The two results for VIN123 are at mileages 10000 and 10050. The ReTorque row links
            // result 2 back to 10000, so the second session is a retorque.
            Execute("INSERT INTO Result(TimeDate, WrenchID, Operator) VALUES('2026-12-01T10:00:00', 'W1', 'op'), ('2026-12-05T10:00:00', 'W1', 'op');" +
                "INSERT INTO WheelTorque(ResultID, Mileage, Torque, Fastener, Location, Vin) VALUES(1, 10000, 475, 0, 'W0P0', 'VIN123'), (2, 10050, 476, 0, 'W0P0', 'VIN123');" +
                "INSERT INTO ReTorque VALUES(2, 10000)");
            form.Call("Home_Click", form, EventArgs.Empty);
            form.Field<ComboBox>("vehicleIdDrop").SelectedItem = "VIN123";
            form.Call("ReportingBtn_Click", form, EventArgs.Empty);
            // There is one entry per session, labelled with its mileage first and its kind last.
            Control[] sessions = form.Field<FlowLayoutPanel>("SessionListFlow").Controls.Cast<Control>().ToArray();
            Assert.Equal(2, sessions.Length);
            Assert.StartsWith("10000 - ", sessions[0].Text);
            Assert.EndsWith(" - Installation", sessions[0].Text);
            Assert.EndsWith(" - Retorque", sessions[1].Text);
            Assert.True(form.Field<Panel>("reportListPanel").Visible);
            Assert.True(form.Field<Button>("fleetPolicy_btn").Visible);
            // Hiding the report list returns to the add-vehicle panel.
            form.Call("HideReporting_Click", form, EventArgs.Empty);
            Assert.False(form.Field<Panel>("reportListPanel").Visible);
            Assert.True(form.Field<Panel>("addVehiclePan").Visible);
        }

        [Fact]
        public void PrintNotesAreKeptInTheDatabase()
        {
            // PrintNotes is a non-public property. A new screen reads back the stored text, so
            // setting it saves to the database.
            form.GetType().GetProperty("PrintNotes", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, "Retorque after 50 km.");
            using (wheelTorque restarted = new wheelTorque())
                Assert.Equal("Retorque after 50 km.", restarted.Field<string>("PrintNotes"));
        }

        /// <summary>
        /// Refused cases are min above max, all zeros, no units, and angle min 30 above max 10. The
        /// accepted case shows that min, nominal and max may be equal, and angle min may equal
        /// angle max.
        /// </summary>
        [Theory]
        [InlineData(500, 0, 450, "lbf.ft", 0, 0, false)]
        [InlineData(0, 0, 0, "lbf.ft", 0, 0, false)]
        [InlineData(450, 475, 500, null, 0, 0, false)]
        [InlineData(450, 475, 500, "Nm", 30, 10, false)]
        [InlineData(450, 450, 450, "Nm", 10, 10, true)]
        public void ParametersNeedMinNomMaxInOrderUnitsAndAngleMinNotAboveMax(int min, int nom, int max, string units, int angleMin, int angleMax, bool accepted)
        {
            form.Field<NumericUpDown>("saveMin_num").Value = min;
            form.Field<NumericUpDown>("saveNom_num").Value = nom;
            form.Field<NumericUpDown>("saveMax_num").Value = max;
            form.Field<ComboBox>("saveUnits").SelectedItem = units;
            form.Field<NumericUpDown>("saveAngMin").Value = angleMin;
            form.Field<NumericUpDown>("saveAngMax").Value = angleMax;
            Assert.Equal(accepted, form.Call("CheckParameters") == null);
        }

        /// <summary>
        /// With inner wheels, row 1 holds indexes 2 to 5 at positions 0 to 3, so position 3 is
        /// index 5, while position 1 is on hub 2 and position 3 on hub 3. Without inner wheels,
        /// index and hub are the same.
        /// </summary>
        [Theory]
        [InlineData(false, 1, 3, 3, 3)]
        [InlineData(false, 2, 0, 4, 4)]
        [InlineData(true, 1, 1, 3, 2)]
        [InlineData(true, 1, 3, 5, 3)]
        [InlineData(true, 2, 2, 8, 5)]
        public void WheelsAreNumberedRowByRowBothWays(bool inner, int row, int position, int index, int hub)
        {
            Vehicle vehicle = new Vehicle("V", "R", "M", new List<int> { 3, 2, 2 }, inner, new List<int> { 10, 10, 10 }, 1, 2, 3, TorqueUnits.NM, 0, 0);
            Assert.Equal(index, vehicle.ConvertToWheelRes(row, position));
            Assert.Equal(new[] { row, position }, vehicle.ConvertToWheelRes(index));
            Assert.Equal(hub, vehicle.Currentwheel_Loc(row, position));
            Assert.Equal(inner ? 10 : 6, vehicle.StudsCnt.Count);
            // Position 1 of the steer row holds no wheel, which gives -1.
            Assert.Equal(-1, vehicle.ConvertToWheelRes(0, 1));
        }

        [Fact]
        public void ColumnTypesGiveTheTypesTheExistingSqlCastsTo()
        {
            // The mileages are inserted as text, yet the declared column types must still return
            // them as int.
            Execute("INSERT INTO Result(TimeDate, WrenchID, Operator) VALUES('2026-12-01T10:00:00', 'W1', 'op');" +
                "INSERT INTO WheelTorque(ResultID, Mileage, Torque, Fastener, Location, Vin) VALUES(1, '10000', 475, 0, 'W0P0', 'VIN123');" +
                "INSERT INTO ReTorque VALUES(1, '10000');" +
                "INSERT INTO SavedParameters VALUES(500, 450, 475, 0, 90, 1, 'LBFT', 'JOB', 'TAG')");
            // The four tables are joined with no condition, and each holds one row, so exactly one
            // row is read.
            using (SQLiteConnection con = Database.Open())
            using (SQLiteCommand com = new SQLiteCommand("SELECT WheelTorque.Mileage, Torque, Fastener, Location, TimeDate, WrenchID, Operator, RefMilleage, " +
                "TorqueHigh, TorqueLow, TargetTorque, AngleMin, AngleMax FROM Result, WheelTorque, ReTorque, SavedParameters", con))
            using (SQLiteDataReader read = com.ExecuteReader())
            {
                Assert.True(read.Read());
                Type[] expected = { typeof(int), typeof(double), typeof(int), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int),
                    typeof(double), typeof(double), typeof(double), typeof(double), typeof(int) };
                Assert.Equal(expected, Enumerable.Range(0, read.FieldCount).Select(i => read[i].GetType()));
            }
        }
    }
}
