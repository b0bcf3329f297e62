using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;

namespace BatchCapture
{
    public partial class wheelTorque : Form
    {
        #region Wheel run

        /// <summary>Seconds a wheel waits for its next reading.</summary>
        private const int WheelTimeOut = 60;

        /// <summary>The wheel under test (its index in currentVehicle), or -1.</summary>
        private int currentWheel = -1;

        /// <summary>The studs of the wheel under test in the order they are tightened, and the next one.</summary>
        private int[] studOrder = new int[0];
        /// <summary>
        /// Index into studOrder; it equals the array's length once the wheel is done.
        /// </summary>
        private int nextStud;

        /// <summary>True from Start Wheel until the wheel's last stud is read or the wheel is left.</summary>
        private bool wheelStarted;

        /// <summary>
        /// Seconds left on the countdown, zero when it is not running.
        /// </summary>
        private int timeLeft;
        private WheelPattern pattern = WheelPattern.RingClockwise;

        /// <summary>The valve's direction from the wheel centre, in radians (screen axes, y down).</summary>
        private double valveAngle = -Math.PI / 2;

        /// <summary>The handle check waiting for a scanned tag.</summary>
        private MessageUser handleCheck;

        /// <summary>The Bluetooth connection whose results are taken.</summary>
        private BlueToothConnection wrench;

        /// <summary>The grid cell of a wheel: "W{row}P{position}".</summary>
        private string WheelLocation(int wheel)
        {
            // With one argument ConvertToWheelRes gives the row and position; with two it gives
            // the wheel index back.
            int[] cell = currentVehicle.ConvertToWheelRes(wheel);
            return "W" + cell[0] + "P" + cell[1];
        }

        /// <summary>The wheel's label: its hub number, with Outer or Inner on a double axle with inner wheels.</summary>
        private string WheelLabel(int wheel)
        {
            int[] cell = currentVehicle.ConvertToWheelRes(wheel);
            // The hub number is shown one-based.
            string loc = (currentVehicle.Currentwheel_Loc(cell[0], cell[1]) + 1).ToString(CultureInfo.InvariantCulture);
            if (currentVehicle.InnerWheels && currentVehicle.WheelTypes[wheel] == 2)
            {
                // Positions 0 and 3 are labelled Outer, and 1 and 2 Inner.
                return loc + (cell[1] == 0 || cell[1] == 3 ? " (Outer)" : " (Inner)");
            }
            return loc;
        }

        /// <summary>
        /// The order studs are tightened in, stud 0 being the one nearest the valve. Ring clockwise
        /// goes 0, 1, 2 ...; counter-clockwise 0, n-1, n-2 ...; opposite cross takes each stud then
        /// the one across; opposite TMC (the star) takes every second stud, each followed by the one
        /// across, skipping studs already taken.
        /// </summary>
        internal static int[] StudOrder(int studs, WheelPattern order)
        {
            List<int> result = new List<int>();
            IEnumerable<int> starts;
            switch (order)
            {
                case WheelPattern.RingCounterClockwise:
                    // Stud 0 stays first, then the count goes down: 5 studs give 0, 4, 3, 2, 1.
                    // With no studs the range is empty, so the modulo never runs.
                    return Enumerable.Range(0, studs).Select(s => (studs - s) % studs).ToArray();
                case WheelPattern.OppositeCross:
                    starts = Enumerable.Range(0, studs);
                    break;
                case WheelPattern.OppositeTMC:
                    starts = Enumerable.Range(0, studs).Where(s => s % 2 == 0).Concat(Enumerable.Range(0, studs).Where(s => s % 2 == 1));
                    break;
                default:
                    return Enumerable.Range(0, studs).ToArray();
            }
            // With zero studs, starts is empty and nothing is divided by studs.
            foreach (int stud in starts)
            {
                // The stud across is half the count further on. With 6 studs, cross gives 0, 3, 1,
                // 4, 2, 5 and TMC gives 0, 3, 2, 5, 4, 1. With 5 studs, studs / 2 is 2, so cross
                // gives 0, 2, 1, 3, 4.
                foreach (int s in new[] { stud, (stud + studs / 2) % studs })
                {
                    // Skipping studs already taken keeps each stud exactly once, so the result
                    // always has studs entries.
                    if (!result.Contains(s))
                    {
                        result.Add(s);
                    }
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// The installation mileage a wheel was last read at before curMileage (one whose rows are
        /// not themselves retorque rows), or null when the wheel has none.
        /// </summary>
        private int? ReferenceMileage(string location)
        {
            // Rows listed in ReTorque are left out, so the reference is always an installation
            // reading and never an earlier retorque. Only mileages below curMileage count.
            // curMileage must parse as an integer or this throws.
            object mileage = Query("SELECT MAX(Mileage) FROM WheelTorque WHERE Vin = @Vin AND Location = @Location AND Mileage < @Mileage AND ResultID NOT IN (SELECT ResultID FROM ReTorque)",
                new SQLiteParameter("@Vin", currentVehicle.Vin), new SQLiteParameter("@Location", location), new SQLiteParameter("@Mileage", int.Parse(curMileage, CultureInfo.InvariantCulture)))[0][0];
            return mileage is DBNull ? (int?)null : Convert.ToInt32(mileage, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Fills wheelResults with the readings at curMileage: one row per wheel headed by its label,
        /// one column per stud (then one per angle with angle on). A read wheel's cells hold the
        /// latest value tagged G or B, "-" tagged I where not read yet, and "N/A" beyond its studs;
        /// an untested wheel's row stays empty.
        /// </summary>
        private void FillResults()
        {
            // Every wheel row gets as many columns as the wheel with the most studs. Wheels with
            // fewer studs fill the rest with "N/A".
            int studs = currentVehicle.StudsCnt.Max();
            wheelResults.Rows.Clear();
            wheelResults.Columns.Clear();
            for (int i = 0; i < (angle_Enabled ? 2 : 1) * studs; i++)
            {
                // Headers count from 1 to studs, then again over the angle half.
                wheelResults.Columns.Add("stud" + i, ((i % studs) + 1).ToString(CultureInfo.InvariantCulture));
                wheelResults.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                wheelResults.Columns[i].MinimumWidth = 80;
            }
            wheelResults.ColumnHeadersHeight = 40;
            for (int wheel = 0; wheel < currentVehicle.StudsCnt.Count; wheel++)
            {
                wheelResults.Rows.Add();
                wheelResults.Rows[wheel].HeaderCell.Value = WheelLabel(wheel);
            }
            // Rows come in ResultID order, so a stud read twice shows its latest reading.
            foreach (object[] row in Query("SELECT Torque, Fastener, Location, Angle FROM WheelTorque WHERE Vin = @Vin AND Mileage = @Mileage ORDER BY ResultID",
                new SQLiteParameter("@Vin", currentVehicle.Vin), new SQLiteParameter("@Mileage", int.Parse(curMileage, CultureInfo.InvariantCulture))))
            {
                // Location is "W{row}P{position}" as WheelLocation writes it: dropping the W and
                // splitting on P gives the row and position back. The two must change together.
                int[] cell = Array.ConvertAll(((string)row[2]).Substring(1).Split('P'), int.Parse);
                SetReading(currentVehicle.ConvertToWheelRes(cell[0], cell[1]), (int)row[1], (double)row[0], row[3] is DBNull ? 0 : (double)row[3]);
            }
            wheelResults.ClearSelection();
            wheelResTitle.Visible = angle_Enabled;
            // The title columns are added once and kept between refills.
            if (angle_Enabled && wheelResTitle.ColumnCount == 0)
            {
                wheelResTitle.Columns.Add("torque", "Torque");
                wheelResTitle.Columns.Add("angle", "Angle");
            }
        }

        /// <summary>Shows a reading in its wheel's row of wheelResults, tagged by T_check.</summary>
        private void SetReading(int wheel, int stud, double torque, double angle)
        {
            DataGridViewRow row = wheelResults.Rows[wheel];
            int studs = currentVehicle.StudsCnt.Max();
            // An empty first cell marks a row no reading has touched yet. The first reading fills
            // every cell of the row before its own cell is set.
            if (Convert.ToString(row.Cells[0].Value, CultureInfo.InvariantCulture) == string.Empty)
            {
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    // i % studs maps angle columns back to their stud, so the angle half gets the
                    // same "-" and "N/A" split as the torque half.
                    bool stud_ = i % studs < currentVehicle.StudsCnt[wheel];
                    row.Cells[i].Value = stud_ ? "-" : "N/A";
                    row.Cells[i].Tag = stud_ ? "I" : null;
                }
            }
            bool good = T_check(currentVehicle.TLow[wheel], currentVehicle.THigh[wheel], torque);
            row.Cells[stud].Value = torque;
            row.Cells[stud].Tag = good ? "G" : "B";
            row.Cells[stud].Style.ForeColor = good ? Color.Green : Color.Red;
            if (angle_Enabled)
            {
                good = T_check(currentVehicle.AngleMin, currentVehicle.AngleMax, angle);
                // The angle of a stud sits studs columns to the right, studs being the most on any
                // wheel and not this wheel's count.
                row.Cells[studs + stud].Value = angle;
                row.Cells[studs + stud].Tag = good ? "G" : "B";
                row.Cells[studs + stud].Style.ForeColor = good ? Color.Green : Color.Red;
            }
        }

        /// <summary>
        /// The colour of a wheel's status, incomplete before failed before passed, as the reports rank
        /// them; an untested wheel is grey, or violet when it requires retorque.
        /// </summary>
        private Color WheelStatus(int wheel)
        {
            List<string> tags = wheelResults.Rows[wheel].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Tag, CultureInfo.InvariantCulture)).ToList();
            // An empty first cell is the untested mark that SetReading leaves; any reading
            // overwrites it.
            if (Convert.ToString(wheelResults.Rows[wheel].Cells[0].Value, CultureInfo.InvariantCulture) == string.Empty)
            {
                // Violet means an earlier installation reading exists, so a reading here will be
                // stored as a retorque.
                return ReferenceMileage(WheelLocation(wheel)) != null ? Color.Violet : Color.Gainsboro;
            }
            // N/A cells have a null tag, which converts to an empty string and counts toward none
            // of the three.
            return tags.Contains("I") ? Color.Orange : tags.Contains("B") ? Color.Red : Color.Chartreuse;
        }

        /// <summary>Fills the wheel selection grid for currentVehicle at curMileage.</summary>
        private void ShowWheelSelection()
        {
            FillResults();
            selectWheelDGV.Rows.Clear();
            selectWheelDGV.Columns.Clear();
            // There are four columns, one per position on an axle; WheelLabel treats positions 0
            // and 3 as outer.
            for (int i = 0; i < 4; i++)
            {
                selectWheelDGV.Columns.Add("pos" + i, string.Empty);
            }
            selectWheelDGV.DefaultCellStyle.SelectionBackColor = Color.Blue;
            selectWheelDGV.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            selectWheelDGV.DefaultCellStyle.Font = legendPanel.Font;
            for (int axle = 0; axle < currentVehicle.Axles.Count; axle++)
            {
                selectWheelDGV.Rows.Add();
                foreach (int position in currentVehicle.Positions(axle))
                {
                    int wheel = currentVehicle.ConvertToWheelRes(axle, position);
                    selectWheelDGV.Rows[axle].Cells[position].Value = WheelLabel(wheel);
                    selectWheelDGV.Rows[axle].Cells[position].Tag = WheelStatus(wheel);
                    selectWheelDGV.Rows[axle].Cells[position].Style.BackColor = WheelStatus(wheel);
                }
            }
            selectWheelDGV.ClearSelection();
            testWheel.Enabled = false;
            SelectWheel_SizeChanged(this, EventArgs.Empty);
        }

        private void SelectWheelDGV_SelectionChanged(object sender, EventArgs e)
        {
            // Only wheel cells carry a Color tag, and empty positions keep the grid's defaults.
            // The selection colour is set equal to the back colour, so only the blue set here
            // marks the selected wheel.
            foreach (DataGridViewCell wheelCell in selectWheelDGV.Rows.Cast<DataGridViewRow>().SelectMany(row => row.Cells.Cast<DataGridViewCell>()).Where(c => c.Tag is Color))
            {
                wheelCell.Style.BackColor = wheelCell.Style.SelectionBackColor = wheelCell.Selected ? Color.Blue : (Color)wheelCell.Tag;
            }
            DataGridViewCell cell = selectWheelDGV.CurrentCell;
            // Run Test is enabled only on a selected cell that holds a wheel; empty positions map
            // to a negative index.
            testWheel.Enabled = cell != null && cell.Selected && currentVehicle.ConvertToWheelRes(cell.RowIndex, cell.ColumnIndex) >= 0;
        }

        private void SelectWheelDGV_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Handled keeps the grid from also moving the selection down a row on Enter.
                e.Handled = true;
                TestWheel_Click(sender, e);
            }
        }

        /// <summary>Run Test (and a double-click on a wheel): the handle check when asked for, then the wheel.</summary>
        private void TestWheel_Click(object sender, EventArgs e)
        {
            // Enter and double-click reach here without going through the button, so its state is
            // checked again.
            if (!testWheel.Enabled)
            {
                return;
            }
            int wheel = currentVehicle.ConvertToWheelRes(selectWheelDGV.CurrentCell.RowIndex, selectWheelDGV.CurrentCell.ColumnIndex);
            if (breakingHandle.Checked && !CheckHandle(wheel))
            {
                return;
            }
            ShowWheel(wheel);
        }

        /// <summary>Asks for the breaking handle of the wheel's nominal torque; true once its tag is checked.</summary>
        private bool CheckHandle(int wheel)
        {
            Image picture = Properties.Resources.wrench;
            string nominal = currentVehicle.TNom[wheel].ToString(CultureInfo.CurrentCulture) + " " + currentVehicle.Units.GetString();
            using (handleCheck = new MessageUser(MessageBoxButtons.OKCancel, "Handle check", "Fit the " + nominal + " breaking handle",
                "Scan the handle's tag with the wrench.", Color.RoyalBlue, ref picture, (int)currentVehicle.TNom[wheel]))
            {
                // Subscribed before the scan command goes out, so the tag's reply is not missed.
                ListenToWrench();
                if (wrench != null)
                {
                    wrench.SendMessage("$PTCMD," + BTControlMessage.ScanTag, true);
                }
                bool ok = handleCheck.ShowDialog(this) == DialogResult.OK;
                // Cleared so that tag scans after the dialog closes reach no dialog.
                handleCheck = null;
                return ok;
            }
        }

        /// <summary>The tightening screen for a wheel: its drawing, limits and the studs still to read.</summary>
        private void ShowWheel(int wheel)
        {
            currentWheel = wheel;
            wheelStarted = false;
            if (studLayout_drop.SelectedIndex < 0)
            {
                // Selecting fires StudLayout_drop_SelectedIndexChanged; studOrder is computed
                // right after in any case.
                studLayout_drop.SelectedItem = pattern;
            }
            studOrder = StudOrder(currentVehicle.StudsCnt[wheel], pattern);
            // Resumes after the leading run of studs, in this order, that already hold a pass or
            // fail. It stops at the first unread stud even when later ones are read, and a null
            // tag counts as unread.
            nextStud = studOrder.TakeWhile(stud => "GB".Contains(Convert.ToString(wheelResults.Rows[wheel].Cells[stud].Tag ?? "I", CultureInfo.InvariantCulture))).Count();
            vin_tb_res.Text = vin_lbl.Text = currentVehicle.Vin;
            reg_tb_res.Text = reg_lbl.Text = currentVehicle.Registration;
            low_lbl.Text = currentVehicle.TLow[wheel].ToString(CultureInfo.CurrentCulture);
            nom_lbl.Text = currentVehicle.TNom[wheel].ToString(CultureInfo.CurrentCulture);
            high_lbl.Text = currentVehicle.THigh[wheel].ToString(CultureInfo.CurrentCulture);
            low_ang_lbl.Text = currentVehicle.AngleMin.ToString(CultureInfo.CurrentCulture);
            high_ang_lbl.Text = currentVehicle.AngleMax.ToString(CultureInfo.CurrentCulture);
            curWheellbl.Text = "Wheel " + WheelLabel(wheel);
            ShowMiddle(currentVehicle.TNom[wheel].ToString(CultureInfo.CurrentCulture), currentVehicle.Units.GetString(), Color.Chartreuse);
            // Zero until Start Wheel; no countdown runs yet.
            timeLeft = 0;
            wheelTimeOut_lbl.Text = "00";
            valve_image.Image = DrawPicture(32, 94, g =>
            {
                g.FillRectangle(Brushes.DimGray, 11, 20, 10, 74);
                g.FillRectangle(Brushes.Black, 8, 4, 16, 18);
            });
            // Keeps whatever image the strobe already holds.
            image_strobe.Image = image_strobe.Image ?? Properties.Resources.wrench;
            image_strobe.SizeMode = PictureBoxSizeMode.Zoom;
            ListenToWrench();
            ShowPanel(measurement_pan);
            // The drawing fits the screen (it is made taller than the screen), which keeps the
            // buttons anchored below it in view.
            results_pan.Anchor = AnchorStyles.Top;
            results_pan.Height = measurement_pan.ClientSize.Height;
            // Refreshes the wheel-location snapshot for this screen.
            CheckBox1_CheckedChanged(this, EventArgs.Empty);
            btTimer.Interval = 500;
            btTimer.Start();
            // Called once now, so the device label is right before the first tick.
            Timer1_Tick(this, EventArgs.Empty);
            results_pan.Invalidate();
        }

        /// <summary>The texts in the middle of the wheel drawing.</summary>
        private void ShowMiddle(string value, string units, Color colour)
        {
            transmit_text.Text = value;
            units_lbl.Text = units;
            transmit_text.ForeColor = units_lbl.ForeColor = colour;
            Results_pan_SizeChanged(this, EventArgs.Empty);
        }

        private void SelectWheel_SizeChanged(object sender, EventArgs e)
        {
            if (selectWheelDGV.RowCount > 0)
            {
                // Each axle row takes an equal share of the grid's height, kept between 30 and 90
                // pixels. For example, 300 pixels over 4 axles gives 75, and over 2 axles gives
                // 90.
                int height = Math.Max(30, Math.Min(90, selectWheelDGV.ClientSize.Height / selectWheelDGV.RowCount));
                foreach (DataGridViewRow row in selectWheelDGV.Rows)
                {
                    row.MinimumHeight = height;
                    row.Height = height;
                }
            }
        }

        /// <summary>Wheel Select: back to the wheels, showing each one's status.</summary>
        private void WheelSelBTN_Click(object sender, EventArgs e)
        {
            LeaveWheel();
            ShowPanel(selectWheelPan);
            ShowWheelSelection();
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            WheelSelBTN_Click(sender, e);
        }

        private void LeaveWheel()
        {
            WheelTimeOutTimer.Stop();
            btTimer.Stop();
            wheelStarted = false;
            // Clearing wheelStarted lets the form close without asking.
            installPanel.Visible = false;
        }

        private void StudLayout_drop_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (studLayout_drop.SelectedItem is WheelPattern)
            {
                pattern = (WheelPattern)studLayout_drop.SelectedItem;
            }
            // The order changes only before the first stud is read. nextStud counts studs of the
            // old order, so reordering mid-wheel would skip or repeat studs. The chosen pattern
            // stays for later wheels.
            if (currentWheel >= 0 && nextStud == 0)
            {
                studOrder = StudOrder(currentVehicle.StudsCnt[currentWheel], pattern);
                results_pan.Invalidate();
            }
        }

        private void Valve_image_MouseDown(object sender, MouseEventArgs e)
        {
            valve_image.DoDragDrop(valve_image, DragDropEffects.Move);
        }

        private void Results_pan_DragEnter(object sender, DragEventArgs e)
        {
            // Only a dragged PictureBox is accepted.
            e.Effect = e.Data.GetDataPresent(typeof(PictureBox)) ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void Results_pan_DragOver_1(object sender, DragEventArgs e)
        {
            // Repeating the check on every move keeps the effect set for the whole drag.
            Results_pan_DragEnter(sender, e);
        }

        /// <summary>The valve is where it is dropped on the rim; stud 1 is the one next to it.</summary>
        private void Results_pan_DragDrop(object sender, DragEventArgs e)
        {
            Point drop = results_pan.PointToClient(new Point(e.X, e.Y));
            // Drop coordinates arrive in screen space and are turned into panel space first. Atan2
            // with y down gives the angle clockwise from the right, matching StudCentre; the
            // default -PI/2 is straight up.
            valveAngle = Math.Atan2(drop.Y - results_pan.ClientSize.Height / 2.0, drop.X - results_pan.ClientSize.Width / 2.0);
            results_pan.Invalidate();
        }

        /// <summary>The centre of stud i on the drawing: stud 0 half a pitch clockwise from the valve.</summary>
        private PointF StudCentre(int stud, int studs, float radius)
        {
            // Stud i sits (2i + 1) half-pitches from the valve. With 10 studs, stud 0 is 18
            // degrees past the valve and stud 1 is 54 degrees past it. In screen axes a growing
            // angle turns clockwise, so the studs number clockwise.
            double angle = valveAngle + Math.PI * (2 * stud + 1) / studs;
            return new PointF(results_pan.ClientSize.Width / 2f + radius * (float)Math.Cos(angle), results_pan.ClientSize.Height / 2f + radius * (float)Math.Sin(angle));
        }

        /// <summary>The rim, the valve and the numbered studs: grey, blue for the next, chartreuse passed, red failed.</summary>
        private void Results_pan_Paint(object sender, PaintEventArgs e)
        {
            if (currentWheel < 0)
            {
                return;
            }
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // The rim leaves 40 pixels to the panel edge. Studs sit one stud size inside it and
            // the valve 24 pixels inside.
            float rim = Math.Min(results_pan.ClientSize.Width, results_pan.ClientSize.Height) / 2f - 40;
            PointF centre = new PointF(results_pan.ClientSize.Width / 2f, results_pan.ClientSize.Height / 2f);
            using (Pen pen = new Pen(Color.DimGray, 8))
            {
                e.Graphics.DrawEllipse(pen, centre.X - rim, centre.Y - rim, 2 * rim, 2 * rim);
            }
            PointF valve = new PointF(centre.X + (rim - 24) * (float)Math.Cos(valveAngle), centre.Y + (rim - 24) * (float)Math.Sin(valveAngle));
            e.Graphics.FillRectangle(Brushes.Black, valve.X - 6, valve.Y - 6, 12, 12);
            int studs = currentVehicle.StudsCnt[currentWheel];
            // Stud circles are a quarter of the rim radius, kept between 20 and 60 pixels; the
            // number's font is a third of that.
            float size = Math.Max(20, Math.Min(60, rim / 4));
            using (Font font = new Font("Arial", size / 3, FontStyle.Bold))
            using (StringFormat centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                for (int stud = 0; stud < studs; stud++)
                {
                    string tag = Convert.ToString(wheelResults.Rows[currentWheel].Cells[stud].Tag, CultureInfo.InvariantCulture);
                    Brush brush = tag == "G" ? Brushes.Chartreuse : tag == "B" ? Brushes.Red
                        : nextStud < studOrder.Length && studOrder[nextStud] == stud ? Brushes.Blue : Brushes.LightGray;
                    PointF at = StudCentre(stud, studs, rim - size);
                    RectangleF circle = new RectangleF(at.X - size / 2, at.Y - size / 2, size, size);
                    e.Graphics.FillEllipse(brush, circle);
                    e.Graphics.DrawEllipse(Pens.DimGray, circle);
                    e.Graphics.DrawString((stud + 1).ToString(CultureInfo.InvariantCulture), font, brush == Brushes.Blue ? Brushes.White : Brushes.Black, circle, centred);
                }
            }
        }

        private void Results_pan_SizeChanged(object sender, EventArgs e)
        {
            int middle = results_pan.ClientSize.Width / 2;
            // Value and units are centred as one block, with the units right below the value.
            int top = (results_pan.ClientSize.Height - transmit_text.Height - units_lbl.Height) / 2;
            transmit_text.Location = new Point(middle - transmit_text.Width / 2, top);
            units_lbl.Location = new Point(middle - units_lbl.Width / 2, top + transmit_text.Height);
            results_pan.Invalidate();
        }

        /// <summary>Start Wheel: sends the wheel's command and starts the countdown.</summary>
        private void ResendTest_Click(object sender, EventArgs e)
        {
            if (currentWheel < 0)
            {
                return;
            }
            // A finished wheel takes no command; Restart Wheel clears it first.
            if (nextStud >= studOrder.Length)
            {
                MessageBox.Show("Every stud of this wheel is read. Press Restart Wheel to tighten it again.", "Start Wheel");
                return;
            }
            ShowMiddle(currentVehicle.TNom[currentWheel].ToString(CultureInfo.CurrentCulture), currentVehicle.Units.GetString(), Color.Chartreuse);
            SendWheelCommand();
            wheelStarted = true;
            // The countdown starts only here; ShowWheel leaves it at zero.
            timeLeft = WheelTimeOut;
            wheelTimeOut_lbl.Text = timeLeft.ToString("00", CultureInfo.InvariantCulture);
            WheelTimeOutTimer.Start();
        }

        /// <summary>
        /// Sends the wheel's preset command to the wrench selected in the launcher (the USB wrench
        /// only reports), and takes the results of both.
        /// </summary>
        private void SendWheelCommand()
        {
            ListenToWrench();
            if (wrench != null)
            {
                // The wheel number sent is one-based.
                wrench.SendMessage(new SmartPresetCommand(1, WheelLocation(currentWheel), currentWheel + 1).TestText, true);
            }
        }

        /// <summary>Takes the readings of the launcher's selected Bluetooth wrench and of the USB wrench.</summary>
        private void ListenToWrench()
        {
            // An out-of-range selection counts as no Bluetooth wrench.
            BlueToothConnection selected = MainForm.SelectedConnection >= 0 && MainForm.SelectedConnection < MainForm.BtConnections.Count ? MainForm.BtConnections[MainForm.SelectedConnection] : null;
            // Handlers move only when the launcher's selection has changed, so a connection is
            // never subscribed twice.
            if (selected != wrench)
            {
                if (wrench != null)
                {
                    wrench.NewResult -= Wrench_NewResult;
                }
                wrench = selected;
                if (wrench != null)
                {
                    wrench.NewResult += Wrench_NewResult;
                }
            }
            if (MainForm.usbDevice != null)
            {
                // Removing before adding keeps exactly one subscription however often this runs.
                // Removing a handler that is not attached does nothing.
                MainForm.usbDevice.HidResults.ListChanged -= HidResults_ListChanged;
                MainForm.usbDevice.HidResults.ListChanged += HidResults_ListChanged;
            }
        }

        private void Wrench_NewResult(object sender, NewBluetoothResultEventArgs e)
        {
            // Tag scans answer the handle check and are never stored as readings. With no check
            // open, they are dropped.
            if (e.Type == BTControlMessage.ScanTag)
            {
                if (handleCheck != null)
                {
                    handleCheck.HandleTagScanned(e.Text);
                }
                return;
            }
            SmartPresetResult result = MainForm.BtConnections[e.ConnNo].Results[e.ResNo].Result;
            AddWheelReading(result.Torque, result.Angle, result.WrenchID);
        }

        private void HidResults_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only added items are readings; other list changes are ignored.
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                HidResult result = ((BindingList<HidResult>)sender)[e.NewIndex];
                // The reading is taken from the list now, at its index, and added on the form's
                // thread through BeginInvoke.
                BeginInvoke((MethodInvoker)(() => AddWheelReading(result.Torque, result.Angle, result.WrenchID)));
            }
        }

        /// <summary>
        /// Takes a reading for the next stud of the running wheel: stores its Result and WheelTorque
        /// rows (and a ReTorque row when the wheel was read at an earlier installation mileage),
        /// marks the stud pass or fail, restarts the countdown while studs remain and ends the wheel after its last stud.
        /// </summary>
        internal void AddWheelReading(double torque, double angle, string wrenchId)
        {
            // Readings are dropped when no wheel is open, when the tightening screen is hidden, or
            // when every stud is read. They are taken whether or not the countdown is running.
            if (currentWheel < 0 || !measurement_pan.Visible || nextStud >= studOrder.Length)
            {
                return;
            }
            int stud = studOrder[nextStud];
            string location = WheelLocation(currentWheel);
            // Looked up before the insert. The new row is at curMileage, so it never counts as its
            // own reference.
            int? refMileage = ReferenceMileage(location);
            // With no one signed in, the Windows user name is stored as the operator.
            string user = MainForm.CurrentUser.UserDetails != null ? MainForm.CurrentUser.UserDetails.UserName : Environment.UserName;
            using (SQLiteConnection con = BatchCapture.DAL.Database.Open())
            using (SQLiteTransaction transaction = con.BeginTransaction())
            using (SQLiteCommand com = new SQLiteCommand("INSERT INTO Result(TimeDate, WrenchID, Operator) VALUES(@TimeDate, @WrenchID, @Operator);" +
                "INSERT INTO WheelTorque(ResultID, Mileage, Torque, Fastener, Location, Vin, Angle) VALUES(last_insert_rowid(), @Mileage, @Torque, @Fastener, @Location, @Vin, @Angle);" +
                (refMileage != null ? "INSERT INTO ReTorque(ResultID, RefMilleage) SELECT MAX(ResultID), @RefMileage FROM Result;" : string.Empty), con, transaction))
            {
                // Session parses this sortable "s" form back in the invariant culture.
                com.Parameters.AddWithValue("@TimeDate", DateTime.Now.ToString("s", CultureInfo.InvariantCulture));
                com.Parameters.AddWithValue("@WrenchID", wrenchId);
                com.Parameters.AddWithValue("@Operator", user);
                com.Parameters.AddWithValue("@Mileage", int.Parse(curMileage, CultureInfo.InvariantCulture));
                com.Parameters.AddWithValue("@Torque", torque);
                com.Parameters.AddWithValue("@Fastener", stud);
                com.Parameters.AddWithValue("@Location", location);
                com.Parameters.AddWithValue("@Vin", currentVehicle.Vin);
                com.Parameters.AddWithValue("@Angle", angle);
                if (refMileage != null)
                {
                    com.Parameters.AddWithValue("@RefMileage", refMileage.Value);
                }
                com.ExecuteNonQuery();
                transaction.Commit();
            }
            SetReading(currentWheel, stud, torque, angle);
            bool good = T_check(currentVehicle.TLow[currentWheel], currentVehicle.THigh[currentWheel], torque);
            ShowMiddle(torque.ToString(CultureInfo.CurrentCulture), currentVehicle.Units.GetString(), good ? Color.Chartreuse : Color.Red);
            nextStud++;
            // After the last stud every stud holds a tag, so the status is red or chartreuse. Red
            // shows FAILED; anything else shows PASSED.
            if (nextStud >= studOrder.Length)
            {
                WheelTimeOutTimer.Stop();
                wheelStarted = false;
                Color status = WheelStatus(currentWheel);
                ShowMiddle(status == Color.Red ? "FAILED" : "PASSED", "Wheel " + WheelLabel(currentWheel), status == Color.Red ? Color.Red : Color.Chartreuse);
            }
            else
            {
                // Each reading gives another WheelTimeOut seconds for the next stud.
                timeLeft = WheelTimeOut;
                wheelTimeOut_lbl.Text = timeLeft.ToString("00", CultureInfo.InvariantCulture);
            }
            results_pan.Invalidate();
        }

        /// <summary>Restart Wheel: after a confirmation, this wheel's readings at this mileage go and it starts again.</summary>
        private void Retry_Click(object sender, EventArgs e)
        {
            if (currentWheel >= 0 && MessageBox.Show("Delete the readings of wheel " + WheelLabel(currentWheel) + " at " + curMileage + " and start it again?", "Restart Wheel", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                RestartWheel();
                // The wheel is commanded again straight away, without a second Start Wheel.
                ResendTest_Click(sender, e);
            }
        }

        private void RestartWheel()
        {
            SQLiteParameter[] wheel = { new SQLiteParameter("@Vin", currentVehicle.Vin), new SQLiteParameter("@Mileage", int.Parse(curMileage, CultureInfo.InvariantCulture)), new SQLiteParameter("@Location", WheelLocation(currentWheel)) };
            const string rows = "(SELECT ResultID FROM WheelTorque WHERE Vin = @Vin AND Mileage = @Mileage AND Location = @Location)";
            // The WheelTorque rows go last because all three statements find their ResultIDs
            // through WheelTorque; deleted first, they would leave the Result and ReTorque rows
            // behind.
            Execute("DELETE FROM Result WHERE ResultID IN " + rows + "; DELETE FROM ReTorque WHERE ResultID IN " + rows + "; DELETE FROM WheelTorque WHERE ResultID IN " + rows, wheel);
            int wheelIndex = currentWheel;
            // The grid is rebuilt from the database, so the deleted readings vanish and ShowWheel
            // finds nextStud at 0.
            FillResults();
            ShowWheel(wheelIndex);
        }

        /// <summary>A reading at the nominal torque, as if from a wrench.</summary>
        private void SimulateMessage_Click(object sender, EventArgs e)
        {
            if (currentWheel >= 0)
            {
                // Goes through the same path as a wrench reading, so it is stored in the database
                // too, with angle 0.
                AddWheelReading(currentVehicle.TNom[currentWheel], 0, "SIMULATED");
            }
        }

        /// <summary>Wheel Location: a small picture of the wheel selection.</summary>
        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            wheellocationpan.Visible = checkBox1.Checked;
            // A Bitmap cannot have a zero width or height, so a grid not yet laid out gives no
            // picture. The picture is a snapshot taken now.
            if (checkBox1.Checked && selectWheelDGV.Width > 0 && selectWheelDGV.Height > 0)
            {
                Bitmap picture = new Bitmap(selectWheelDGV.Width, selectWheelDGV.Height);
                selectWheelDGV.DrawToBitmap(picture, new Rectangle(Point.Empty, picture.Size));
                wheelLoc_image.Image = picture;
            }
        }

        /// <summary>The countdown to the next reading; when it runs out the wheel waits for Start Wheel.</summary>
        private void WheelTimeOutTimer_Tick(object sender, EventArgs e)
        {
            // Never goes below zero. At zero the countdown stops and asks for Start Wheel, leaving
            // nextStud where it was.
            timeLeft = Math.Max(0, timeLeft - 1);
            wheelTimeOut_lbl.Text = timeLeft.ToString("00", CultureInfo.InvariantCulture);
            if (timeLeft == 0)
            {
                WheelTimeOutTimer.Stop();
                ShowMiddle("No result", "press Start Wheel", Color.Red);
            }
        }

        /// <summary>Shows the launcher's selected device, or blinks the prompt to select one.</summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            // A Bluetooth selection takes precedence over the USB wrench, which counts only when
            // fully connected.
            string device = MainForm.SelectedConnection >= 0 && MainForm.SelectedConnection < MainForm.BtConnections.Count ? MainForm.BtConnections[MainForm.SelectedConnection].Name
                : MainForm.usbDevice != null && MainForm.usbDevice.IsFullyConnected ? "USB wrench" : string.Empty;
            lblDevice3.Text = device;
            lblDevice.Visible = lblDevice2.Visible = device.Length == 0;
            // With no device the image toggles on each tick, which makes it blink.
            image_strobe.Visible = device.Length > 0 || !image_strobe.Visible;
        }

        private void Image_strobe_Click(object sender, EventArgs e)
        {
            foreach (MainForm launcher in Application.OpenForms.OfType<MainForm>())
            {
                launcher.Activate();
            }
        }

        /// <summary>The readings at curMileage: one value per stud, then the header; the results screen.</summary>
        private void ViewResultsBtn_Click(object sender, EventArgs e)
        {
            LeaveWheel();
            FillResults();
            string[] session = Session();
            vinLbl.Text = currentVehicle.Vin;
            registrationLbl.Text = currentVehicle.Registration;
            mileageLbl.Text = curMileage;
            datelbl.Text = session[0];
            transIDlbl.Text = session[1];
            operLbl.Text = session[2];
            // The header limits come from wheel 0 only.
            minimumLbl.Text = currentVehicle.TLow[0].ToString(CultureInfo.CurrentCulture);
            nominalLbl.Text = currentVehicle.TNom[0].ToString(CultureInfo.CurrentCulture);
            maximumLbl.Text = currentVehicle.THigh[0].ToString(CultureInfo.CurrentCulture);
            unitsLbl.Text = currentVehicle.Units.GetString();
            minimumAngleLbl.Text = currentVehicle.AngleMin.ToString(CultureInfo.CurrentCulture);
            maximumAngleLbl.Text = currentVehicle.AngleMax.ToString(CultureInfo.CurrentCulture);
            printRes.Visible = true;
            ShowPanel(showResults);
        }

        /// <summary>The dates, wrench IDs and operators of the readings at curMileage, each list joined by ", ".</summary>
        private string[] Session()
        {
            List<object[]> rows = Query("SELECT Result.TimeDate, Result.WrenchID, Result.Operator FROM Result INNER JOIN WheelTorque ON WheelTorque.ResultID = Result.ResultID WHERE Vin = @Vin AND Mileage = @Mileage ORDER BY Result.ResultID",
                new SQLiteParameter("@Vin", currentVehicle.Vin), new SQLiteParameter("@Mileage", int.Parse(curMileage, CultureInfo.InvariantCulture)));
            // Each list shows every value once, in the order first read; dates use the short date
            // form.
            return new[]
            {
                string.Join(", ", rows.Select(r => Convert.ToDateTime((string)r[0], CultureInfo.InvariantCulture).ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern)).Distinct()),
                string.Join(", ", rows.Select(r => Convert.ToString(r[1], CultureInfo.InvariantCulture)).Distinct()),
                string.Join(", ", rows.Select(r => Convert.ToString(r[2], CultureInfo.InvariantCulture)).Distinct())
            };
        }

        private void WheelResults_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                // Keeps the Torque and Angle title grid over its half of the results.
                wheelResTitle.HorizontalScrollingOffset = wheelResults.HorizontalScrollingOffset;
            }
        }

        /// <summary>Save to .csv.</summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "CSV (*.csv)|*.csv", FileName = currentVehicle.Vin + "-" + curMileage + ".csv" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SaveResults(dialog.FileName);
                }
            }
        }

        /// <summary>
        /// Writes the results: a "sep=" line, the header lines, "Wheel position" with the stud
        /// numbers, then one line per wheel, fields joined by MainForm.listSperator.
        /// </summary>
        private void SaveResults(string fileName)
        {
            // The "sep=" line names the separator for spreadsheet programs that read it. Limits
            // and cells are written in the invariant culture, with a decimal point whatever the
            // screen shows.
            string sep = MainForm.listSperator;
            string[] session = Session();
            List<string> lines = new List<string>
            {
                "sep=" + sep,
                "Vin" + sep + currentVehicle.Vin,
                "Registration" + sep + currentVehicle.Registration,
                "Mileage" + sep + curMileage,
                "Date" + sep + session[0],
                "Transducer ID" + sep + session[1],
                "Operator" + sep + session[2],
                "Minimum Torque" + sep + currentVehicle.TLow[0].ToString(CultureInfo.InvariantCulture),
                "Nominal Torque" + sep + currentVehicle.TNom[0].ToString(CultureInfo.InvariantCulture),
                "Maximum Torque" + sep + currentVehicle.THigh[0].ToString(CultureInfo.InvariantCulture),
                "Units" + sep + currentVehicle.Units.GetString(),
                "Wheel position" + sep + string.Join(sep, wheelResults.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText))
            };
            foreach (DataGridViewRow row in wheelResults.Rows)
            {
                // Each line starts with the wheel label, then every cell as shown, "-" and "N/A"
                // included.
                lines.Add(Convert.ToString(row.HeaderCell.Value, CultureInfo.InvariantCulture) + sep + string.Join(sep, row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value, CultureInfo.InvariantCulture))));
            }
            File.WriteAllLines(fileName, lines);
        }

        private void PrintRes_Click(object sender, EventArgs e)
        {
            installPanel.Visible = !installPanel.Visible;
        }

        /// <summary>Installation report.</summary>
        private void InstallReport_Click(object sender, EventArgs e)
        {
            PrintWheelReport(2);
        }

        /// <summary>Retorque report.</summary>
        private void PrintRetorqueBtn_Click(object sender, EventArgs e)
        {
            PrintWheelReport(3);
        }

        /// <summary>Closing mid-wheel asks first.</summary>
        private void WheelTorque_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a wheel that is started and not finished asks. LeaveWheel clears wheelStarted,
            // so later closes go straight through.
            if (wheelStarted && MessageBox.Show("Wheel " + WheelLabel(currentWheel) + " is not finished. Close anyway?", "Wheel torque", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }
            LeaveWheel();
        }

        private void WheelTorque_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The launcher's connections outlive this form; detaching keeps them from calling into
            // it after it closes.
            if (wrench != null)
            {
                wrench.NewResult -= Wrench_NewResult;
            }
            if (MainForm.usbDevice != null)
            {
                MainForm.usbDevice.HidResults.ListChanged -= HidResults_ListChanged;
            }
        }

        #endregion Wheel run
    }
}
