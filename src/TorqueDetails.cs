/*
 * Builds a dialog at runtime that collects a torque value and unit, plus either a handle colour or
 * a points-per-test count, according to Mode. Each constructor sets Mode and calls a loader.
 * LoadHandleUi and LoadValidatorUi let LoadTorqueUi lay out the torque and unit rows, add one row
 * of their own, and finish with LoadUi, which appends the Cancel and Accept buttons and evens out
 * row and column sizes. Accept runs ProcessFields, which finds the inputs by control Name,
 * validates them and copies them into the public properties. The dialog closes with
 * DialogResult.OK only if that succeeds. Cancel and Escape set DialogResult.Cancel without reading
 * any input.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BatchCapture.Development;

namespace BatchCapture
{
    public partial class TorqueDetails : Form
    {
        /// <summary>
        /// Shown by ProcessFields when a check fails, after which it returns false and the dialog
        /// stays open.
        /// </summary>
        const string torqueError = "Please set torque value.";
        const string unitError = "Please select a unit.";
        const string ColorError = "Please select a colour";
        const string TestsPerPointError = "Please select a value for Tests per point";

        /// <summary>
        /// Mode decides both which rows the loaders build and which branch of ProcessFields reads
        /// them back.
        /// </summary>
        TorqueDetailsMode _mode;
        double _torqueResult;
        Color _color;
        TorqueUnits _units;
        int _pointsPerTest;

        /// <summary>
        /// These properties are written only by ProcessFields on Accept. Values passed to the
        /// prefill constructors go into the controls, not here, so a cancelled dialog leaves them
        /// at their defaults or earlier values.
        /// </summary>
        public double TorqueResult { get { return _torqueResult; } set { _torqueResult = value; } }
        public Color HandleColor { get { return _color; } set { _color = value; } }
        public TorqueUnits Units { get { return _units; } set { _units = value; } }
        public int PointsPerTest { get { return _pointsPerTest; } set { _pointsPerTest = value; } }
        public TorqueDetailsMode Mode { get { return _mode; } set { _mode = value; } }

        /// <summary>
        /// Colour mode with controls prefilled from the arguments. The torque must lie within 0 to
        /// 5000, or setting the NumericUpDown value throws.
        /// </summary>
        public TorqueDetails(Color handleColor, TorqueUnits units, double torque)
        {
            InitializeComponent();
            Mode = TorqueDetailsMode.ColorSelector;
            LoadHandleUi(handleColor, units, torque);
        }

        /// <summary>
        /// Validation mode prefilled from the arguments. A pointsPerTest above 9 would throw when
        /// assigned to its NumericUpDown, whose maximum is 9.
        /// </summary>
        public TorqueDetails(int PointsPerTest, TorqueUnits units, double torque)
        {
            InitializeComponent();
            Mode = TorqueDetailsMode.Validatation;
            LoadValidatorUi(PointsPerTest, units, torque);
        }

        /// <summary>
        /// Blank form for a mode, titled by FormTitle. In colour mode Color.Transparent marks "no
        /// colour chosen", which ProcessFields rejects. An unsupported mode throws before anything
        /// is shown.
        /// </summary>
        public TorqueDetails(TorqueDetailsMode mode, string FormTitle)
        {
            InitializeComponent();
            Text = FormTitle;
            // This reset is superseded when LoadTorqueUi sets RowCount to 2.
            tableLayoutPanel1.RowCount = 0;
            Mode = mode;
            switch (mode)
            {
                case TorqueDetailsMode.ColorSelector:
                    LoadHandleUi(Color.Transparent, TorqueUnits.Unknown, 0);
                    break;
                case TorqueDetailsMode.Validatation:
                    LoadValidatorUi();
                    break;
                case TorqueDetailsMode.TorqueValue:
                    LoadTorqueUi();
                    break;
                default:
                    throw new ArgumentException("Could not display selected mode.");
            }
        }

        /// <summary>
        /// Appends the Cancel and Accept row after all other rows and then rebalances sizes, so
        /// each loader calls it last, once its own rows are in place.
        /// </summary>
        private void LoadUi()
        {
            // Set up the Form
            this.FormClosing += TorqueDetails_FormClosing;
            this.MinimizeBox = false;
            this.MaximizeBox = false;

            // Create the buttons
            HoverButton accpetbtn = new HoverButton()
            {
                Text = "Accept",
                TextAlign = ContentAlignment.MiddleCenter,
                Anchor = AnchorStyles.Left | AnchorStyles.Right,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink
            };
            accpetbtn.Click += new EventHandler(Accpetbtn_Click);
            
            // Create the other buttons
            HoverButton cancelbtn = new HoverButton()
            {
                Text = "Cancel",
                TextAlign = ContentAlignment.MiddleCenter,
                Anchor = AnchorStyles.Left | AnchorStyles.Right,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink
            };
            cancelbtn.Text = "Cancel";
            cancelbtn.Click += new EventHandler(CancelBtn_Click);
            
            // Add the new row to the table
            tableLayoutPanel1.RowCount++;

            // Add butons to the ui
            tableLayoutPanel1.Controls.Add(cancelbtn, 0, (tableLayoutPanel1.RowCount - 1));
            // Cancel sits in column 0 and Accept in column 1 of the new last row.
            tableLayoutPanel1.Controls.Add(accpetbtn, 1, (tableLayoutPanel1.RowCount - 1));

            // Update the layout styles
            for (int i = tableLayoutPanel1.RowStyles.Count; i < tableLayoutPanel1.RowCount; i++)
            {
                // Adds styles only for rows beyond the existing ones. The percentage here is
                // replaced by the next loop, which sets the final sizes.
                tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, (100F / tableLayoutPanel1.RowCount)));
            }

            // Gives every row an equal share. Example: in validation mode LoadTorqueUi leaves 2
            // rows, the points row makes 3 and the button row 4. The two designer row styles gain
            // two more and all four become 25%, while the two column styles become 50% each.
            for (int i = 0; i < tableLayoutPanel1.RowStyles.Count; i++)
            {
                tableLayoutPanel1.RowStyles[i] = new RowStyle(SizeType.Percent, (100F / tableLayoutPanel1.RowStyles.Count));
            }

            for (int i = 0; i < tableLayoutPanel1.ColumnStyles.Count; i++)
            {
                tableLayoutPanel1.ColumnStyles[i] = new ColumnStyle(SizeType.Percent, (100F / tableLayoutPanel1.ColumnStyles.Count));
            } 
        }

        /// <summary>
        /// A torque of 0 and Unknown units leave both inputs empty.
        /// </summary>
        private void LoadTorqueUi()
        {
            LoadTorqueUi(0, TorqueUnits.Unknown);
        }

        /// <summary>
        /// Adds the torque row (row 0) and the units row (row 1), with labels in column 0 and
        /// inputs in column 1. It suspends layout and adds the buttons itself only in TorqueValue
        /// mode, because the other loaders do both around this call.
        /// </summary>
        private void LoadTorqueUi(double torque, TorqueUnits units)
        {
            // Do not view the temp layout
            if (this.Mode == TorqueDetailsMode.TorqueValue)
            {
                this.SuspendLayout();
            }

            // Fixes the grid at two rows and two columns. Callers add their rows by incrementing
            // RowCount from here.
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.ColumnCount = 2;
            Font txtFont = new Font(FontFamily.GenericSansSerif.Name, 15, FontStyle.Regular);

            // Add text labels to the ui

            // Torque Label
            Label torqueLbl = new Label()
            {
                Text = "Torque",
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = txtFont
            };
            tableLayoutPanel1.Controls.Add(torqueLbl, 0, 0);

            // unit label
            Label unitLbl = new Label()
            {
                Text = "Units",
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = txtFont
            };
            tableLayoutPanel1.Controls.Add(unitLbl, 0, 1);

            // Add iputs to the ui
            NumericUpDown nTorque = new NumericUpDown()
            {
                Name = "TorqueRes",
                Font = txtFont,
                Dock = DockStyle.Fill,
                Anchor = AnchorStyles.None,
                Minimum = new decimal(0),
                Maximum = new decimal(5000),
                DecimalPlaces = 2
            };
            // Only a positive torque is shown, so 0 leaves the control at its minimum; a value
            // above 5000 throws. ProcessFields finds this control by its Name, TorqueRes.
            if (torque > 0)
            {
                nTorque.Value = (decimal)torque;
            }
            tableLayoutPanel1.Controls.Add(nTorque, 1, 0);

            // ProcessFields finds this box by its name, units_drop, and reads its selected text.
            CueComboBox unitsComboBox = new CueComboBox()
            {
                Name = "units_drop",
                Dock = DockStyle.Fill,
                Anchor = AnchorStyles.Left | AnchorStyles.Right,
                Font = txtFont,
                Cue = "Torque Units",                
            };
            // Item order matters: index 0 is the LBFT string and index 1 the NM string, and the
            // SelectedIndex choices below rely on that. Any other unit, such as CNM, leaves
            // nothing selected.
            unitsComboBox.Items.Add(TorqueUnitHelper.GetString(TorqueUnits.LBFT));
            unitsComboBox.Items.Add(TorqueUnitHelper.GetString(TorqueUnits.NM));
            if (!units.Equals(TorqueUnits.Unknown))
            {
                if (units.Equals(TorqueUnits.NM))
                {
                    unitsComboBox.SelectedIndex = 1;
                }
                else if (units.Equals(TorqueUnits.LBFT))
                {
                    unitsComboBox.SelectedIndex = 0;
                }
            }
            tableLayoutPanel1.Controls.Add(unitsComboBox, 1, 1);
            // In the other modes the caller adds its own row before calling LoadUi.
            if (this.Mode == TorqueDetailsMode.TorqueValue)
            {
                LoadUi();
                // To view the temp ui
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Builds rows 0 and 1 through LoadTorqueUi, adds a points-per-test row as row 2 and then
        /// the button row. Layout stays suspended so it is computed once at the end.
        /// </summary>
        private void LoadValidatorUi(int pointsPerTest = 0, TorqueUnits units = TorqueUnits.Unknown, double torque = 0)
        {
            // Temp layout
            this.SuspendLayout();

            Font txtFont = new Font(FontFamily.GenericSansSerif.Name, 15, FontStyle.Regular);
           
            // Must run before the row increment below, because it resets RowCount to 2.
            LoadTorqueUi(torque, units);
           
            // Add the new row to the table
            tableLayoutPanel1.RowCount++;

                     
            // Add input    
            NumericUpDown nPointsPerTest = new NumericUpDown()
            {
                Name = "numericPoints",
                Font = txtFont,
                Dock = DockStyle.Fill,
                Anchor = AnchorStyles.None,
                Maximum = new decimal(9),
                DecimalPlaces = 0
            };
            // Zero or less leaves the control at 0, which ProcessFields later rejects; the
            // control's range is 0 to 9.
            if (pointsPerTest > 0)
            {
                nPointsPerTest.Value = pointsPerTest;
            }
            // Row 2 is hard-coded and equals RowCount - 1 at this point, because LoadTorqueUi set
            // 2 rows and one was just added.
            tableLayoutPanel1.Controls.Add(nPointsPerTest, 1, 2);
            
            Label lblPointsPerTest = new Label()
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = txtFont,
                Text = "Points Per Test"
            };
            tableLayoutPanel1.Controls.Add(lblPointsPerTest, 0, (tableLayoutPanel1.RowCount - 1));

            // and load the rest
            LoadUi();
            // To view the temp ui
            this.ResumeLayout();
        }

        /// <summary>
        /// Same shape as the validation loader, with a colour button in row 2 instead of a points
        /// input.
        /// </summary>
        private void LoadHandleUi(Color handleColor, TorqueUnits units, double torque)
        {
            // Temp layout
            this.SuspendLayout();

            Font txtFont = new Font(FontFamily.GenericSansSerif.Name, 15, FontStyle.Regular);
            LoadTorqueUi(torque, units);

            // Add the new row to the table
            tableLayoutPanel1.RowCount++;
            
            //add input
            Color txtColor = Color.FromArgb(255, (handleColor.G + 128) % 255, (handleColor.B + 128) % 255, (handleColor.G + 128) % 255);
            // ProcessFields reads this button by the name ColorButton and takes its BackColor as
            // the chosen colour. Its text starts as the colour's name, e.g. "Transparent" for a
            // blank form.
            Button colorBtn = new Button()
            {
                Name = "ColorButton",
                BackColor = handleColor,
                Text = handleColor.Name,
                ForeColor = txtColor,
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Anchor = AnchorStyles.Left | AnchorStyles.Right,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink
            };
            // Clicking lets the user pick a colour, which replaces BackColor and the text.
            colorBtn.Click += new EventHandler(ColorBtn_Click);
            tableLayoutPanel1.Controls.Add(colorBtn, 1, 2);
            // Add Hanlde Color Label
            Label HandleColorLbl = new Label()
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = txtFont,
                Text = "Handle Colour"
            };
            tableLayoutPanel1.Controls.Add(HandleColorLbl, 0, (tableLayoutPanel1.RowCount - 1));

            // and load the rest
            LoadUi();
            // To view the temp ui
            this.ResumeLayout();
        }

        /// <summary>
        /// Proceeds only when the sender's exact type is Button.
        /// </summary>
        private void ColorBtn_Click(object sender, EventArgs e)
        {
            if (!sender.GetType().Equals(typeof(Button)))
            {
                return;
            }

            ColorDialog MyDialog = new ColorDialog();
            // Keeps the user from selecting a custom color.
            MyDialog.AllowFullOpen = false;
            // Only the basic colors are offered.
            MyDialog.AnyColor = false;
            MyDialog.SolidColorOnly = true;

            // Update the button color if the user clicks OK 
            if (MyDialog.ShowDialog() == DialogResult.OK)
            {
                ((Button)sender).BackColor = MyDialog.Color;
                string name;
                // ToKnownColor returns 0 for a colour that is not a named system or web colour,
                // and an enum value with no member prints as "0". Such colours fall back to
                // Color.Name instead.
                if (MyDialog.Color.ToKnownColor().ToString() == "0")
                {
                    name = MyDialog.Color.Name.ToString();
                }
                else name = MyDialog.Color.ToKnownColor().ToString();
                ((Button)sender).Text = name;
            }
            // Released whether or not the user pressed OK.
            MyDialog.Dispose();
        }

        /// <summary>
        /// Acts only when the sender is exactly a Button named CloseButton. For any other sender
        /// the close goes ahead with DialogResult unchanged.
        /// </summary>
        private void TorqueDetails_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!sender.GetType().Equals(typeof(Button)))
            {
                return;
            }

            if ((sender as Button).Name.Equals("CloseButton"))
            {
               this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Cancel returns without validating or touching the result properties.
        /// </summary>
        private void CancelBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Closes only when every field validates. Otherwise ProcessFields has already shown its
        /// message and the dialog stays open for correction.
        /// </summary>
        private void Accpetbtn_Click(object sender, EventArgs e)
        {
            // Get all the info from all th controls
            if (this.ProcessFields())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Escape cancels the same way as the Cancel button.
        /// </summary>
        private void TorqueDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// When the user clicks save, process all the fields
        /// </summary>
        private bool ProcessFields()
        {
            if (this.Mode == TorqueDetailsMode.ColorSelector)
            {
                foreach (Control item in tableLayoutPanel1.Controls)
                {
                    // Skip all the labels
                    if (item.GetType().Equals(typeof(Label)))
                        continue;

                    // Get the values from the controls and assign
                    // the appropriate values to th values
                    if (item.Name == "TorqueRes")
                    {
                        // Zero counts as no torque entered, since the control's minimum is 0 and
                        // the blank form starts there.
                        if ((item as NumericUpDown).Value > 0)
                        {
                            this.TorqueResult = (double)(item as NumericUpDown).Value;
                        }
                        else
                        {
                            MessageBox.Show(torqueError);
                            return false;
                        }
                    }

                    if (item.Name == "units_drop")
                    {
                        // An index of -1 means nothing is chosen. The shown text goes back through
                        // GetTorqueUnits, so "lbf.ft" yields LBFT and "Nm" yields NM.
                        if ((item as CueComboBox).SelectedIndex >= 0)
                        {
                            this.Units = TorqueUnitHelper.GetTorqueUnits((item as CueComboBox).SelectedItem.ToString());
                        }
                        else
                        {
                            MessageBox.Show(unitError);
                            return false;
                        }
                    }

                    if (item.Name == "ColorButton")
                    {
                        
                        // Transparent is the blank-form marker for no colour chosen.
                        if ((item as Button).BackColor != Color.Transparent)
                        {
                            this.HandleColor = (item as Button).BackColor;
                        }
                        else
                        {
                            MessageBox.Show(ColorError);
                            return false;
                        }
                    }
                }

            }
            else if (this.Mode == TorqueDetailsMode.Validatation)
            {
                // Runs the same torque and unit checks as colour mode, plus the points count.
                foreach (Control item in tableLayoutPanel1.Controls)
                {
                    // Skip all the labels
                    if (item.GetType().Equals(typeof(Label)))
                        continue;

                    // Get the values from the controls and assign
                    // the appropriate values to th values
                    if (item.Name == "TorqueRes")
                    {
                        if ((item as NumericUpDown).Value > 0)
                        {
                            this.TorqueResult = (double)(item as NumericUpDown).Value;
                        }
                        else
                        {
                            MessageBox.Show(torqueError);
                            return false;
                        }
                    }

                    if (item.Name == "units_drop")
                    {
                        if ((item as CueComboBox).SelectedIndex >= 0)
                        {
                            this.Units = TorqueUnitHelper.GetTorqueUnits((item as CueComboBox).SelectedItem.ToString());
                        }
                        else
                        {
                            MessageBox.Show(unitError);
                            return false;
                        }
                    }

                    if (item.Name.Equals("numericPoints"))
                    {
                        if ((item as NumericUpDown).Value > 0)
                        {
                            // The control has no decimal places, so the cast to int loses nothing.
                            this.PointsPerTest = (int)(item as NumericUpDown).Value;
                        }
                        else
                        {
                            MessageBox.Show(TestsPerPointError);
                            return false;
                        }
                    }
                }
            }
            else if (this.Mode == TorqueDetailsMode.TorqueValue)
            {
                // Only the two shared inputs exist in this mode.
                foreach (Control item in tableLayoutPanel1.Controls)
                {
                    // Skip all the labels
                    if (item.GetType().Equals(typeof(Label)))
                        continue;

                    // Get the values from the controls and assign
                    // the appropriate values to th values
                    if (item.Name == "TorqueRes")
                    {
                        if ((item as NumericUpDown).Value > 0)
                        {
                            this.TorqueResult = (double)(item as NumericUpDown).Value;
                        }
                        else
                        {
                            MessageBox.Show(torqueError);
                            return false;
                        }
                    }

                    if (item.Name == "units_drop")
                    {
                        if ((item as CueComboBox).SelectedIndex >= 0)
                        {
                            this.Units = TorqueUnitHelper.GetTorqueUnits((item as CueComboBox).SelectedItem.ToString());
                        }
                        else
                        {
                            MessageBox.Show(unitError);
                            return false;
                        }
                    }
                }
            }
            else
            {
                // Reached only if Mode holds a value none of the three branches handles, for
                // example after a change through the public setter.
                throw new ArgumentException("Could not display selected mode.");
            }

            // True only after every named input in the table has passed its check.
            return true;
        }
    }
}
