using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BatchCapture.DAL;


namespace BatchCapture
{
    public partial class wheelTorque : Form
    {
        #region Properties 

        /// <summary>The vehicle loaded for the wheel test.</summary>
        private Vehicle currentVehicle;

        /// <summary>The mileage of this run, as invariant digits.</summary>
        private string curMileage = string.Empty;

        /// <summary>With angle, the results grid has a torque column then an angle column per stud.</summary>
        private bool angle_Enabled;

        /// <summary>Print state: the pen's Y, the report (2 installation, 3 retorque), the rows of the
        /// current table already printed and the next retorque mileage.</summary>
        private int yPos;
        private int reportType;
        private int currentRow;
        private int currentMileageCnt;

        #endregion Properties 

        public wheelTorque()
        {
            InitializeComponent();
        }

        #region API methods 

        /// <summary>True when value lies within low and high, both included.</summary>
        private bool T_check(double low, double high, double value)
        {
            // TorqueInfo takes the maximum before the minimum, so high is passed first.
            return new TorqueInfo(new[] { value }, high, low, 0).IsSuccess;
        }

        #endregion API methods 

        #region Setup

        /// <summary>
        /// Indexed by axle type 1 to 3; index 0 is empty so a type indexes it directly.
        /// </summary>
        private static readonly string[] AxleNames = { "", "Single", "Double", "Steer" };

        /// <summary>The layout being edited: axle types top to bottom (3 steer, 1 single, 2 double).</summary>
        private List<int> layoutAxles = new List<int>();

        /// <summary>The steps of the model being edited that are saved (their ticks).</summary>
        private bool layoutSaved, studsSaved, paramsSaved;

        /// <summary>One studs combo per axle on the stud screen, in a table centred on it.</summary>
        private readonly List<ComboBox> studCombos = new List<ComboBox>();
        /// <summary>
        /// Column 0 holds the axle label and column 1 its combo, one row per axle.
        /// </summary>
        private readonly TableLayoutPanel studsTable = new TableLayoutPanel { AutoSize = true, ColumnCount = 2 };

        /// <summary>The notes printed on the first page of a report, kept in Settings.</summary>
        private string PrintNotes
        {
            get
            {
                List<object[]> rows = Query("SELECT Value FROM Settings WHERE Name = @Name", new SQLiteParameter("@Name", "PrintNotes"));
                // With no PrintNotes row the notes are empty, so the first page prints none.
                return rows.Count > 0 ? (string)rows[0][0] : string.Empty;
            }
            set
            {
                Execute("INSERT OR REPLACE INTO Settings(Name, Value) VALUES(@Name, @Value)", new SQLiteParameter("@Name", "PrintNotes"), new SQLiteParameter("@Value", value));
            }
        }

        /// <summary>The rows a query returns.</summary>
        private static List<object[]> Query(string sql, params SQLiteParameter[] parameters)
        {
            List<object[]> rows = new List<object[]>();
            // Each call opens and disposes its own connection. Rows are copied into arrays so they
            // outlive the reader.
            using (SQLiteConnection con = Database.Open())
            using (SQLiteCommand com = new SQLiteCommand(sql, con))
            {
                com.Parameters.AddRange(parameters);
                using (SQLiteDataReader read = com.ExecuteReader())
                {
                    while (read.Read())
                    {
                        object[] row = new object[read.FieldCount];
                        // Values come in select-column order, with DBNull for NULL.
                        read.GetValues(row);
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }

        private static void Execute(string sql, params SQLiteParameter[] parameters)
        {
            using (SQLiteConnection con = Database.Open())
            using (SQLiteCommand com = new SQLiteCommand(sql, con))
            {
                com.Parameters.AddRange(parameters);
                com.ExecuteNonQuery();
            }
        }

        /// <summary>A list of numbers kept as text, such as the layout "3 2 2".</summary>
        private static List<int> Numbers(string list)
        {
            // Repeated spaces are ignored. "3 2 2" gives [3, 2, 2], an empty string gives an empty
            // list, and anything not a number throws FormatException.
            return list.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(n => int.Parse(n, CultureInfo.InvariantCulture)).ToList();
        }

        private static Bitmap DrawPicture(int width, int height, Action<Graphics> draw)
        {
            // The caller owns the returned bitmap. The Graphics is disposed before it is returned.
            Bitmap picture = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(picture))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                draw(g);
            }
            return picture;
        }

        /// <summary>An axle seen from above: its wheels at both ends, inner wheels grey unless selectable.</summary>
        private static Bitmap AxleImage(int type, bool inner)
        {
            return DrawPicture(200, 60, g =>
            {
                g.DrawLine(new Pen(Color.DimGray, 6), 20, 30, 180, 30);
                // With 18-wide wheels in a 200-wide image, the outer wheels are at 2 and 180
                // (ending at 198) and the inner ones at 24 and 158.
                foreach (int x in type == 2 ? new[] { 2, 24, 158, 180 } : new[] { 2, 180 })
                {
                    bool innerWheel = x == 24 || x == 158;
                    // Grey for a non-selectable inner wheel takes precedence over blue for a steer
                    // axle.
                    g.FillRectangle(innerWheel && !inner ? Brushes.Silver : type == 3 ? Brushes.RoyalBlue : Brushes.Black, x, 5, 18, 50);
                }
                g.DrawString(AxleNames[type], SystemFonts.DefaultFont, Brushes.Black, 80, 8);
            });
        }

        private static Bitmap SignImage(bool plus)
        {
            return DrawPicture(80, 80, g =>
            {
                g.FillEllipse(Brushes.RoyalBlue, 5, 5, 70, 70);
                Pen pen = new Pen(Color.White, 8);
                g.DrawLine(pen, 20, 40, 60, 40);
                if (plus)
                {
                    g.DrawLine(pen, 40, 20, 40, 60);
                }
            });
        }

        /// <summary>Shows one screen and hides the others; Home is shown away from HOME.</summary>
        private void ShowPanel(Panel panel)
        {
            // A screen missing from this list would stay visible when another is shown.
            foreach (Panel screen in new[] { homeScreen_pan, addVehicle_pan, axleCount, wheelSize, parameters_pan, selectWheelPan, measurement_pan, showResults })
            {
                screen.Visible = screen == panel;
            }
            homeBtn.Visible = panel != homeScreen_pan;
        }

        private void RefreshVehicles()
        {
            object[] vins = Query("SELECT Vin FROM Vehicles ORDER BY Vin").Select(row => row[0]).ToArray();
            vehicleIdDrop.Items.Clear();
            vehicleIdDrop.Items.AddRange(vins);
            vinCreation_drop.Items.Clear();
            vinCreation_drop.Items.AddRange(vins);
            vehicleIdDrop.Text = string.Empty;
            // The handler is called directly so the mileage list and vehicle buttons match the
            // emptied selection.
            VehicleID_SelectedIndexChanged(this, EventArgs.Empty);
        }

        private void RefreshModels()
        {
            model_drop.Items.Clear();
            model_drop.Items.AddRange(Query("SELECT Model FROM Models ORDER BY Model").Select(row => row[0]).ToArray());
        }

        /// <summary>Shows the ticks of the saved steps and enables each step after a saved one.</summary>
        private void ShowSteps()
        {
            wheelLayoutTick.Visible = layoutSaved;
            indicatorStudTick.Visible = studsSaved;
            param_ImageTick.Visible = paramsSaved;
            // Each step opens only once the one before it is saved: studs after the layout,
            // parameters after the studs.
            selectStudsIcon.Enabled = layoutSaved;
            paramIcon.Enabled = studsSaved;
        }

        private void DrawLayout()
        {
            layoutDGV.Rows.Clear();
            foreach (int axle in layoutAxles)
            {
                // The inner-wheels check decides whether a double axle's inner wheels are drawn
                // grey.
                layoutDGV.Rows.Add(AxleImage(axle, enableInnerCheck.Checked));
            }
        }

        /// <summary>One label and studs combo per axle, set to the counts given where there are any.</summary>
        private void BuildStudCombos(List<int> studs)
        {
            while (studsTable.Controls.Count > 0)
            {
                // Disposing a control removes it from the table, so the loop ends; clearing alone
                // would leave the controls undisposed.
                studsTable.Controls[0].Dispose();
            }
            studCombos.Clear();
            for (int axle = 0; axle < layoutAxles.Count; axle++)
            {
                ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 66 };
                // The items are copied from the default combo, the ints 4 to 10. A count not among
                // them, such as 0, leaves the combo unselected.
                combo.Items.AddRange(defaultStudscombo.Items.Cast<object>().ToArray());
                if (studs != null && axle < studs.Count)
                {
                    combo.SelectedItem = studs[axle];
                }
                studsTable.Controls.Add(new Label { Text = "Axle " + (axle + 1) + " (" + AxleNames[layoutAxles[axle]] + "):", AutoSize = true, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft }, 0, axle);
                studsTable.Controls.Add(combo, 1, axle);
                studCombos.Add(combo);
            }
            // The table's size changed, so it is re-centred.
            WheelSize_SizeChanged(this, EventArgs.Empty);
        }

        /// <summary>Empties the model part of the add vehicle screen.</summary>
        private void ClearModel()
        {
            layoutAxles = new List<int>();
            enableInnerCheck.Checked = false;
            DrawLayout();
            BuildStudCombos(null);
            defaultStudscombo.SelectedIndex = -1;
            saveMin_num.Value = saveNom_num.Value = saveMax_num.Value = saveAngMin.Value = saveAngMax.Value = 0;
            saveUnits.SelectedIndex = -1;
            // A cleared model has no saved steps, so only the layout step stays open.
            layoutSaved = studsSaved = paramsSaved = false;
            ShowSteps();
        }

        /// <summary>
        /// Builds currentVehicle from the database for the mileage given; false when the mileage is
        /// not a whole number.
        /// </summary>
        private bool LoadVehicle(string vin, string mileageText)
        {
            int mileage;
            // NumberStyles.None allows digits only: " 12500 " passes after trimming, while
            // "12,500" and "-5" fail.
            if (!int.TryParse(mileageText.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out mileage))
            {
                return false;
            }
            // The VIN must be in Vehicles with its model in Models; with no joined row the [0]
            // index throws.
            object[] row = Query("SELECT Registration, Vehicles.Model, Layout, InnerWheels, Studs, TorqueLow, TorqueNom, TorqueHigh, Units, AngleMin, AngleMax FROM Vehicles INNER JOIN Models ON Models.Model = Vehicles.Model WHERE Vin = @Vin", new SQLiteParameter("@Vin", vin))[0];
            currentVehicle = new Vehicle(vin, (string)row[0], (string)row[1], Numbers((string)row[2]), (int)row[3] != 0, Numbers((string)row[4]),
                (double)row[5], (double)row[6], (double)row[7], ((string)row[8]).GetTorqueUnits(), (double)row[9], (double)row[10]);
            // The stored text is normalised, so "007" becomes "7".
            curMileage = mileage.ToString(CultureInfo.InvariantCulture);
            return true;
        }

        private void DeleteVehicle(string vin)
        {
            // Only the vehicle row is deleted; its WheelTorque results remain.
            Execute("DELETE FROM Vehicles WHERE Vin = @Vin", new SQLiteParameter("@Vin", vin));
            RefreshVehicles();
        }

        /// <summary>Saves the vehicle on the add vehicle screen; the reason when it cannot.</summary>
        private string SaveVehicle()
        {
            string vin = vinCreation_drop.Text.Trim();
            if (vin.Length == 0)
            {
                return "Enter the VIN.";
            }
            // Only a model already in the list can be given; typing a new name is refused.
            if (!model_drop.Items.Contains(model_drop.Text))
            {
                return "Choose a saved model.";
            }
            Execute("INSERT OR REPLACE INTO Vehicles(Vin, Registration, Model) VALUES(@Vin, @Registration, @Model)",
                new SQLiteParameter("@Vin", vin), new SQLiteParameter("@Registration", regNum.Text.Trim()), new SQLiteParameter("@Model", model_drop.Text));
            RefreshVehicles();
            // Selecting the VIN raises its handler, which loads its mileages.
            vehicleIdDrop.SelectedItem = vin;
            return null;
        }

        /// <summary>The reason the torque parameters cannot be saved, or null.</summary>
        private string CheckParameters()
        {
            // For example, minimum 40, nominal 45 and maximum 50 pass; a minimum of 0 fails.
            if (saveMin_num.Value <= 0 || saveMin_num.Value > saveNom_num.Value || saveNom_num.Value > saveMax_num.Value)
            {
                return "The torque must be above 0, with minimum <= nominal <= maximum.";
            }
            if (saveUnits.SelectedIndex < 0)
            {
                return "Choose the units.";
            }
            // Equal angles, including 0 and 0, are allowed.
            if (saveAngMin.Value > saveAngMax.Value)
            {
                return "The angle minimum must not be above the angle maximum.";
            }
            return null;
        }

        /// <summary>Saves the model on the add vehicle screen; the reason when it cannot.</summary>
        private string SaveModel()
        {
            string model = model_drop.Text.Trim();
            if (model.Length == 0)
            {
                return "Enter a model name.";
            }
            // Changing the axles clears the layout and studs steps, so a changed layout cannot be
            // saved with old stud counts.
            if (!(layoutSaved && studsSaved && paramsSaved))
            {
                return "Save the layout, the studs and the torque parameters first.";
            }
            string error = CheckParameters();
            if (error != null)
            {
                return error;
            }
            // Layout and studs are stored as space-separated numbers in axle order, such as "3 2
            // 2" and "10 10 10", which Numbers reads back.
            SaveModel(model, string.Join(" ", layoutAxles), enableInnerCheck.Checked, string.Join(" ", studCombos.Select(combo => combo.SelectedItem)),
                (double)saveMin_num.Value, (double)saveNom_num.Value, (double)saveMax_num.Value, (string)saveUnits.SelectedItem, (double)saveAngMin.Value, (double)saveAngMax.Value);
            RefreshModels();
            model_drop.SelectedItem = model;
            return null;
        }

        private static void SaveModel(string model, string layout, bool innerWheels, string studs, double low, double nom, double high, string units, double angleMin, double angleMax)
        {
            Execute("INSERT OR REPLACE INTO Models(Model, Layout, InnerWheels, Studs, TorqueLow, TorqueNom, TorqueHigh, Units, AngleMin, AngleMax) " +
                "VALUES(@Model, @Layout, @InnerWheels, @Studs, @TorqueLow, @TorqueNom, @TorqueHigh, @Units, @AngleMin, @AngleMax)",
                new SQLiteParameter("@Model", model), new SQLiteParameter("@Layout", layout), new SQLiteParameter("@InnerWheels", innerWheels ? 1 : 0),
                new SQLiteParameter("@Studs", studs), new SQLiteParameter("@TorqueLow", low), new SQLiteParameter("@TorqueNom", nom),
                new SQLiteParameter("@TorqueHigh", high), new SQLiteParameter("@Units", units), new SQLiteParameter("@AngleMin", angleMin),
                new SQLiteParameter("@AngleMax", angleMax));
        }

        /// <summary>Deletes a model; false while a vehicle uses it.</summary>
        private bool DeleteModel(string model)
        {
            // Any vehicle that names the model blocks the delete.
            if (Query("SELECT Vin FROM Vehicles WHERE Model = @Model", new SQLiteParameter("@Model", model)).Count > 0)
            {
                return false;
            }
            Execute("DELETE FROM Models WHERE Model = @Model", new SQLiteParameter("@Model", model));
            RefreshModels();
            model_drop.Text = string.Empty;
            ClearModel();
            return true;
        }

        /// <summary>
        /// Reads models from a file written like the handles file: an optional "sep=" line, then one
        /// line per model with Model, Layout, InnerWheels (0 or 1), Studs, TorqueLow, TorqueNom,
        /// TorqueHigh, Units, AngleMin, AngleMax; the layout and studs are numbers separated by
        /// spaces, one per axle. A line that does not fit is dropped. Returns the models read.
        /// </summary>
        private int ImportModels(string fileName)
        {
            int count = 0;
            foreach (string[] fields in WrenchHandleIO.ReadFields(fileName))
            {
                try
                {
                    // A line without a name, or whose layout and studs differ in length such as "3
                    // 2" with "10", is skipped.
                    if (fields[0].Trim().Length == 0 || Numbers(fields[1]).Count != Numbers(fields[3]).Count)
                    {
                        continue;
                    }
                    // Units text is passed through GetTorqueUnits and GetString, so it is stored
                    // in the same form that the saveUnits list offers.
                    SaveModel(fields[0].Trim(), fields[1], fields[2].Trim() == "1", fields[3], double.Parse(fields[4]), double.Parse(fields[5]),
                        double.Parse(fields[6]), fields[7].GetTorqueUnits().GetString(), double.Parse(fields[8]), double.Parse(fields[9]));
                    count++;
                }
                catch (Exception ex) when (ex is FormatException || ex is IndexOutOfRangeException)
                {
                    continue;
                }
            }
            // The model list is refreshed once, after all lines.
            RefreshModels();
            return count;
        }

        private void WheelTorque_Load(object sender, EventArgs e)
        {
            // One bitmap is shared by the three buttons of each sign.
            addSteer.Image = addSingle.Image = addDouble.Image = SignImage(true);
            subtractSteer.Image = subtractSingle.Image = subtractDouble.Image = SignImage(false);
            steerSample.Image = AxleImage(3, false);
            singleSample.Image = AxleImage(1, false);
            // The double sample is drawn with its inner wheels selectable, so all four show black.
            doubleSample.Image = AxleImage(2, true);
            layoutDGV.Columns.Add(new DataGridViewImageColumn { AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, ImageLayout = DataGridViewImageCellLayout.Zoom });
            // Model units are stored as these texts, and loading a model selects them by text, so
            // saved units must match these exactly.
            saveUnits.Items.AddRange(new object[] { TorqueUnits.LBFT.GetString(), TorqueUnits.NM.GetString() });
            for (int studs = 4; studs <= 10; studs++)
            {
                defaultStudscombo.Items.Add(studs);
            }
            foreach (WheelPattern pattern in Enum.GetValues(typeof(WheelPattern)))
            {
                studLayout_drop.Items.Add(pattern);
            }
            studsTable.Font = label5.Font;
            wheelSize.Controls.Add(studsTable);
            addVehiclePan.Visible = true;
            RefreshVehicles();
            RefreshModels();
        }

        private void WheelTorque_SizeChanged(object sender, EventArgs e)
        {
            // Invalidate(true) also repaints child controls, including the step arrows.
            Invalidate(true);
        }

        private void Home_Click(object sender, EventArgs e)
        {
            ShowPanel(homeScreen_pan);
        }

        private void VehicleID_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool chosen = vehicleIdDrop.SelectedIndex >= 0;
            mileageBox.Items.Clear();
            mileageBox.Text = string.Empty;
            if (chosen)
            {
                mileageBox.Items.AddRange(Query("SELECT DISTINCT Mileage FROM WheelTorque WHERE Vin = @Vin ORDER BY Mileage", new SQLiteParameter("@Vin", vehicleIdDrop.SelectedItem)).Select(row => row[0]).ToArray());
            }
            // The delete button is both enabled and shown only while a vehicle is chosen.
            loadVehicleBtn.Enabled = reportingBtn.Enabled = delVehicle.Enabled = delVehicle.Visible = chosen;
        }

        private void VehicleID_KeyDown(object sender, KeyEventArgs e)
        {
            string vin = vehicleIdDrop.Text.Trim();
            if (e.KeyCode != Keys.Enter || vin.Length == 0)
            {
                return;
            }
            // FindStringExact ignores case, so a typed VIN matches a stored one written
            // differently.
            int index = vehicleIdDrop.FindStringExact(vin);
            if (index >= 0)
            {
                vehicleIdDrop.SelectedIndex = index;
            }
            else if (MessageBox.Show("Vehicle " + vin + " is not in the database. Add vehicle?", "Add vehicle", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The add screen is opened first because its click handler clears the VIN box.
                AddVehicleBtn_Click(sender, e);
                vinCreation_drop.Text = vin;
            }
        }

        private void MileageBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty selection gives an empty string; a stored mileage gives its invariant
            // digits.
            curMileage = Convert.ToString(mileageBox.SelectedItem, CultureInfo.InvariantCulture);
        }

        private void Accept_Click(object sender, EventArgs e)
        {
            // The typed mileage text is used, so a mileage not yet in the list starts a new run.
            if (!LoadVehicle((string)vehicleIdDrop.SelectedItem, mileageBox.Text))
            {
                MessageBox.Show("The mileage must be a whole number.", "Load vehicle");
                return;
            }
            ShowPanel(selectWheelPan);
            ShowWheelSelection();
        }

        private void DelVehicle_Click(object sender, EventArgs e)
        {
            string vin = (string)vehicleIdDrop.SelectedItem;
            if (MessageBox.Show("Delete vehicle " + vin + "? Its results stay in the database.", "Delete vehicle", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                DeleteVehicle(vin);
            }
        }

        private void AddVehicleBtn_Click(object sender, EventArgs e)
        {
            // The VIN box is unselected before its text is cleared, so no stored VIN stays
            // selected.
            vinCreation_drop.SelectedIndex = -1;
            vinCreation_drop.Text = regNum.Text = string.Empty;
            model_drop.SelectedIndex = -1;
            model_drop.Text = string.Empty;
            ClearModel();
            ShowPanel(addVehicle_pan);
        }

        private void VinCreation_drop_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (vinCreation_drop.SelectedIndex < 0)
            {
                return;
            }
            // The VIN in the list came from Vehicles, so a row is expected.
            object[] row = Query("SELECT Registration, Model FROM Vehicles WHERE Vin = @Vin", new SQLiteParameter("@Vin", vinCreation_drop.SelectedItem))[0];
            regNum.Text = (string)row[0];
            // Selecting the model raises its handler, which loads the model's steps.
            model_drop.SelectedItem = row[1];
        }

        private void Save_Click(object sender, EventArgs e)
        {
            string error = SaveVehicle();
            if (error != null)
            {
                MessageBox.Show(error, "Save Vehicle");
                return;
            }
            ShowPanel(homeScreen_pan);
        }

        /// <summary>Arrows from each step icon to the next.</summary>
        private void AddVehicle_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(Color.DimGray, 4))
            {
                Control[] steps = { wheelLayoutIcon, selectStudsIcon, paramIcon };
                for (int i = 1; i < steps.Length; i++)
                {
                    // Each arrow runs from 15 past the previous icon to 15 before the next one.
                    // The line stops 10 short, and a 14-wide head ends at that point.
                    int y = steps[i].Top + steps[i].Height / 2, end = steps[i].Left - 15;
                    e.Graphics.DrawLine(pen, steps[i - 1].Right + 15, y, end - 10, y);
                    e.Graphics.FillPolygon(Brushes.DimGray, new[] { new Point(end - 14, y - 10), new Point(end, y), new Point(end - 14, y + 10) });
                }
            }
        }

        private void Model_drop_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (model_drop.SelectedIndex < 0)
            {
                return;
            }
            object[] row = Query("SELECT Layout, InnerWheels, Studs, TorqueLow, TorqueNom, TorqueHigh, Units, AngleMin, AngleMax FROM Models WHERE Model = @Model", new SQLiteParameter("@Model", model_drop.SelectedItem))[0];
            layoutAxles = Numbers((string)row[0]);
            enableInnerCheck.Checked = (int)row[1] != 0;
            DrawLayout();
            BuildStudCombos(Numbers((string)row[2]));
            saveMin_num.Value = Convert.ToDecimal(row[3]);
            saveNom_num.Value = Convert.ToDecimal(row[4]);
            saveMax_num.Value = Convert.ToDecimal(row[5]);
            saveUnits.SelectedItem = row[6];
            saveAngMin.Value = Convert.ToDecimal(row[7]);
            saveAngMax.Value = Convert.ToDecimal(row[8]);
            // A model loaded from the database counts as saved for all three steps.
            layoutSaved = studsSaved = paramsSaved = true;
            ShowSteps();
        }

        private void SaveModel_btn_Click(object sender, EventArgs e)
        {
            string error = SaveModel();
            if (error != null)
            {
                MessageBox.Show(error, "Save Model");
            }
        }

        private void DeleteModel_btn_Click(object sender, EventArgs e)
        {
            if (!DeleteModel(model_drop.Text))
            {
                MessageBox.Show("Model " + model_drop.Text + " is used by a vehicle.", "Delete model");
            }
        }

        private void ImportModels_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "CSV (*.csv)|*.csv|Text (*.txt)|*.txt" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    MessageBox.Show(ImportModels(dialog.FileName) + " models imported.", "Import models");
                }
            }
        }

        private void WheelLayoutIcon_Click(object sender, EventArgs e)
        {
            ShowPanel(axleCount);
        }

        /// <summary>Adds an axle of the type in the picture's Tag: a steer axle on top, others below.</summary>
        private void Add_Click(object sender, EventArgs e)
        {
            int type = Convert.ToInt32(((Control)sender).Tag, CultureInfo.InvariantCulture);
            // A steer axle goes on top and others at the bottom. Starting from [3, 2], adding a
            // single gives [3, 2, 1] and then adding a steer gives [3, 3, 2, 1].
            layoutAxles.Insert(type == 3 ? 0 : layoutAxles.Count, type);
            // Changing the axle count invalidates the studs too; the torque parameters stay saved.
            layoutSaved = studsSaved = false;
            ShowSteps();
            DrawLayout();
        }

        /// <summary>Removes the last axle of the type in the picture's Tag.</summary>
        private void Subtract_Click(object sender, EventArgs e)
        {
            // LastIndexOf removes the lowest axle of that type.
            int index = layoutAxles.LastIndexOf(Convert.ToInt32(((Control)sender).Tag, CultureInfo.InvariantCulture));
            if (index >= 0)
            {
                layoutAxles.RemoveAt(index);
                layoutSaved = studsSaved = false;
                ShowSteps();
                DrawLayout();
            }
        }

        private void EnableInnerCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Inner wheels change only the drawing and wheel positions, not the axles, so the
            // studs stay saved.
            layoutSaved = false;
            ShowSteps();
            DrawLayout();
        }

        private void LayoutDGV_SelectionChanged(object sender, EventArgs e)
        {
            // Clearing the selection keeps the layout grid looking like a picture.
            layoutDGV.ClearSelection();
        }

        private void VehicleLayoutBtn_Click(object sender, EventArgs e)
        {
            if (layoutAxles.Count == 0)
            {
                MessageBox.Show("Add at least one axle group.", "Save Layout");
                return;
            }
            // Choices are kept by position, unselected ones passed as 0 so they stay empty. After
            // a steer is added on top, the earlier choices shift down one axle.
            BuildStudCombos(studCombos.Select(combo => combo.SelectedIndex < 0 ? 0 : (int)combo.SelectedItem).ToList());
            layoutSaved = true;
            ShowSteps();
            ShowPanel(addVehicle_pan);
        }

        private void IndicatorStudten_Click(object sender, EventArgs e)
        {
            ShowPanel(wheelSize);
        }

        /// <summary>The default number of studs is set on every axle.</summary>
        private void ComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (ComboBox combo in studCombos)
            {
                // An empty default selection clears every axle's choice.
                combo.SelectedItem = defaultStudscombo.SelectedItem;
            }
        }

        private void WheelSize_SizeChanged(object sender, EventArgs e)
        {
            // Centred horizontally at a fixed height of 90; x goes negative when the table is
            // wider than the screen.
            studsTable.Location = new Point((wheelSize.ClientSize.Width - studsTable.Width) / 2, 90);
        }

        private void SaveStuds_Click(object sender, EventArgs e)
        {
            // Every axle needs a count before the studs step counts as saved.
            if (studCombos.Any(combo => combo.SelectedIndex < 0))
            {
                MessageBox.Show("Choose the number of studs on every axle.", "Save Stud Configuration");
                return;
            }
            studsSaved = true;
            ShowSteps();
            ShowPanel(addVehicle_pan);
        }

        private void Param_image_Click(object sender, EventArgs e)
        {
            ShowPanel(parameters_pan);
        }

        private void NumericUpDown_Enter(object sender, EventArgs e)
        {
            NumericUpDown box = (NumericUpDown)sender;
            // The whole value is selected so typing replaces it.
            box.Select(0, box.Text.Length);
        }

        /// <summary>Save Parameters.</summary>
        private void SaveParamsBtn_Click(object sender, EventArgs e)
        {
            string error = CheckParameters();
            if (error != null)
            {
                MessageBox.Show(error, "Torque parameters");
                return;
            }
            paramsSaved = true;
            ShowSteps();
            ShowPanel(addVehicle_pan);
        }

        private void CheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            // angle_Enabled also decides whether the results grid has angle columns.
            angle_Enabled = checkBox2.Checked;
            foreach (Control control in new Control[] { saveAngMin, saveAngMax, label59, label37, label65, label66, minimumAngleLbl, maximumAngleLbl, label57, label58, low_ang_lbl, high_ang_lbl })
            {
                control.Visible = angle_Enabled;
            }
        }

        /// <summary>Export data: one button per earlier session (mileage) of the chosen vehicle.</summary>
        private void ReportingBtn_Click(object sender, EventArgs e)
        {
            while (SessionListFlow.Controls.Count > 0)
            {
                // Disposing each old button removes it from the flow panel.
                SessionListFlow.Controls[0].Dispose();
            }
            // One row per mileage: its first result time and its retorque count. The LEFT JOIN
            // keeps sessions with no retorque rows, counted as 0.
            foreach (object[] row in Query("SELECT WheelTorque.Mileage, MIN(Result.TimeDate), COUNT(ReTorque.ResultID) FROM WheelTorque INNER JOIN Result ON Result.ResultID = WheelTorque.ResultID " +
                "LEFT JOIN ReTorque ON ReTorque.ResultID = WheelTorque.ResultID WHERE WheelTorque.Vin = @Vin GROUP BY WheelTorque.Mileage ORDER BY WheelTorque.Mileage", new SQLiteParameter("@Vin", vehicleIdDrop.SelectedItem)))
            {
                // TimeDate is parsed as invariant text and shown as the local short date.
                string date = Convert.ToDateTime((string)row[1], CultureInfo.InvariantCulture).ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
                // The Tag keeps the session's mileage for the click handler.
                SessionListFlow.Controls.Add(new HoverButton
                {
                    Text = row[0] + " - " + date + " - " + ((long)row[2] > 0 ? "Retorque" : "Installation"),
                    Tag = row[0],
                    Height = 40,
                    BackColor = Color.RoyalBlue,
                    ForeColor = Color.White,
                    FlatStyle = FlatStyle.Flat
                });
            }
            addVehiclePan.Visible = false;
            reportListPanel.Visible = fleetPolicy_btn.Visible = true;
        }

        /// <summary>A session button fills the list's width and shows that session's results.</summary>
        private void SessionListFlow_ControlAdded(object sender, ControlEventArgs e)
        {
            // Each button is stretched to end at the hide button's right edge.
            e.Control.Width = hideReporting.Right - SessionListFlow.Left - e.Control.Margin.Horizontal;
            e.Control.Click += (s, args) =>
            {
                // The session's mileage from Tag becomes the loaded run before its results are
                // shown.
                LoadVehicle((string)vehicleIdDrop.SelectedItem, Convert.ToString(e.Control.Tag, CultureInfo.InvariantCulture));
                ViewResultsBtn_Click(s, args);
            };
        }

        /// <summary>Hide reporting.</summary>
        private void HideReporting_Click(object sender, EventArgs e)
        {
            reportListPanel.Visible = false;
            addVehiclePan.Visible = true;
        }

        /// <summary>Edit print notes.</summary>
        private void FleetPolicy_Click(object sender, EventArgs e)
        {
            using (Form prompt = new Form { Text = "Print notes", ClientSize = new Size(400, 200), StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
            {
                // Edits are saved only on OK; closing the window discards them.
                TextBox notes = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical, Text = PrintNotes };
                prompt.Controls.Add(notes);
                // Added after the filling text box, the button docks first and the text box fills
                // the rest.
                prompt.Controls.Add(new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom });
                if (prompt.ShowDialog(this) == DialogResult.OK)
                {
                    PrintNotes = notes.Text;
                }
            }
        }

        #endregion Setup
    }
}
