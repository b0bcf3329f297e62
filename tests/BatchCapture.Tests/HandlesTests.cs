/*
 * Covers wrench handles from the UI down to the file format. A handle added through TorqueDetails
 * and saved by PresetHandles must come back on reopening. MainForm's preset queue must mark
 * results against its handles, and WrenchHandleIO must round-trip lists while skipping bad lines.
 * Each test writes to a unique temporary path and deletes it; the first test redirects the
 * application data folder through XDG_DATA_HOME and restores it in finally. TorqueHandle's
 * constructor range checks are tested last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BatchCapture.Development;
using Xunit;

namespace BatchCapture.Tests
{
    public class HandlesTests
    {
        /// <summary>
        /// A Guid name gives each test its own file.
        /// </summary>
        private static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
        }

        [Fact]
        public void AddedHandleIsWrittenOnOkAndBackOnReopening()
        {
            // The handles file lives in the LocalApplicationData folder, here a temporary one.
            string data = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // Kept so the finally block can restore the variable for other tests in the process.
            string saved = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            // On Unix, .NET resolves LocalApplicationData from XDG_DATA_HOME, so PresetHandles
            // reads and writes its file under data.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            try
            {
                using (PresetHandles handles = new PresetHandles())
                using (TorqueDetails details = new TorqueDetails(TorqueDetailsMode.ColorSelector, "Add handle"))
                {
                    handles.Show();
                    // The dialog's inputs sit in its table layout and are found by control name.
                    TableLayoutPanel table = details.Field<TableLayoutPanel>("tableLayoutPanel1");
                    ((NumericUpDown)table.Controls["TorqueRes"]).Value = 50;
                    ((ComboBox)table.Controls["units_drop"]).SelectedIndex = 0;
                    // Red becomes the handle colour, which is later written to the file as its
                    // ARGB integer.
                    table.Controls["ColorButton"].BackColor = Color.Red;
                    // Accepting sets DialogResult to OK; the HandleColor, TorqueResult and Units
                    // properties read below then carry the entered values.
                    details.Call("Accpetbtn_Click", details, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, details.DialogResult);
                    // What Add does once TorqueDetails returns OK.
                    TorqueHandle handle = new TorqueHandle(details.HandleColor, details.TorqueResult, details.Units);
                    handles.HandlesCollection.Rows.Add(handle.Colour, handle.BreakPoint, handle.Units);
                    // Ok writes the whole collection to the handles file.
                    handles.Call("Ok_btn_Click", handles, EventArgs.Empty);
                }
                string file = Path.Combine(data, "BatchCapture", "Handles.csv");
                // The file holds a sep line naming MainForm.listSperator, then one row of the
                // quoted ARGB colour, break point and unit text.
                Assert.Equal(new[] { "sep=" + MainForm.listSperator, string.Join(MainForm.listSperator, "\"-65536\"", "\"50\"", "\"lbf.ft\"") },
                    File.ReadAllLines(file));

                using (PresetHandles handles = new PresetHandles())
                {
                    handles.Show();
                    // A new form loads the file by itself, giving a single row with typed values.
                    DataRow row = handles.HandlesCollection.Rows.Cast<DataRow>().Single();
                    Assert.Equal(-65536, ((Color)row["Colour"]).ToArgb());
                    Assert.Equal(50.0, row["BreakPoint"]);
                    Assert.Equal(TorqueUnits.LBFT, (TorqueUnits)row["Units"]);
                    // What Edit opens: the colour's name in a visible text colour.
                    using (TorqueDetails edit = new TorqueDetails((Color)row["Colour"], (TorqueUnits)row["Units"], (double)row["BreakPoint"]))
                    {
                        Control button = edit.Field<TableLayoutPanel>("tableLayoutPanel1").Controls["ColorButton"];
                        // The colour read back from the file is not a known named colour, so its
                        // name is the lowercase hex text of its ARGB value.
                        Assert.Equal("ffff0000", button.Text);
                        // Full alpha keeps the button text visible over the button's colour.
                        Assert.Equal(255, button.ForeColor.A);
                    }
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", saved);
                // Deletes the redirected folder only if saving created it.
                if (Directory.Exists(data))
                    Directory.Delete(data, true);
            }
        }

        [Fact]
        public void QueueShowsTheHandlesResultsMarkThemInOrderAndClearEmptiesIt()
        {
            // ResultsColumns is private to MainForm, so the enum type is looked up by reflection.
            Type column = typeof(MainForm).GetNestedType("ResultsColumns", BindingFlags.NonPublic);
            using (MainForm form = new MainForm())
            using (PresetHandles handles = new PresetHandles())
            {
                form.Show();
                handles.HandlesCollection.Rows.Add(Color.Red, 50.0, TorqueUnits.LBFT);
                handles.HandlesCollection.Rows.Add(Color.Blue, 30.0, TorqueUnits.NM);
                handles.HandlesCollection.Rows.Add(Color.Green, 20.0, TorqueUnits.NM);
                // LoadQueue lists each handle as its value and unit, joined by underscores, and
                // starts resSatus with one N per handle.
                form.Call("LoadQueue", handles.HandlesCollection);
                RichTextBox queue = form.Field<RichTextBox>("presetQue");
                Assert.Equal("50 lbf.ft_30 Nm_20 Nm", queue.Text);
                Assert.Equal("NNN", form.Field<string>("resSatus"));

                // The results are true, false, missing and true. The first marks G and the second
                // B; the third also marks B, because no Successful value counts as a failure. The
                // fourth finds no handle left, so resSatus ends as GBB.
                foreach (object success in new object[] { true, false, null, true })
                {
                    // Builds a Dictionary keyed by the private enum, which this code cannot name
                    // at compile time.
                    IDictionary values = (IDictionary)Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(column, typeof(object)));
                    values[Enum.Parse(column, "Torque")] = 50.0;
                    if (success != null)
                        values[Enum.Parse(column, "Successful")] = success;
                    form.Call("AddResultRow", values);
                }
                Assert.Equal("GBB", form.Field<string>("resSatus"));

                // Clearing the sequence empties both the queue text and the status string.
                form.Call("ClearSequence_btn_Click", form, EventArgs.Empty);
                Assert.Equal("", queue.Text);
                Assert.Equal("", form.Field<string>("resSatus"));
            }
        }

        [Theory]
        [InlineData(".csv", true)]
        [InlineData(".txt", false)]
        public void HandlesRoundTripWithASepLineForCsvOnly(string extension, bool sepLine)
        {
            string file = TempFile(extension);
            // The break point 10000 is accepted here, while the range test below rejects 10000.01.
            WrenchHandleIO.WriteToHandlesFile(new List<TorqueHandle>
            {
                new TorqueHandle(Color.Red, 50, TorqueUnits.LBFT),
                new TorqueHandle(Color.FromArgb(10, 20, 30), 10000, TorqueUnits.NM),
                // A colour edited after construction is the one written.
                new TorqueHandle(Color.Red, 20, TorqueUnits.NM) { Colour = Color.Green }
            }, file);
            // Read before ReadHandlesFile so the raw first line can be checked for the sep line.
            string first = File.ReadLines(file).First();
            List<TorqueHandle> read = WrenchHandleIO.ReadHandlesFile(file);
            File.Delete(file);
            // Only the .csv file gets the sep line; the .txt file is still read back correctly
            // without one.
            Assert.Equal(sepLine, first.StartsWith("sep="));
            Assert.Equal(new[] { Color.Red.ToArgb(), Color.FromArgb(10, 20, 30).ToArgb(), Color.Green.ToArgb() }, read.Select(h => h.ColourID));
            Assert.Equal(new[] { 50.0, 10000.0, 20.0 }, read.Select(h => h.BreakPoint));
            Assert.Equal(new[] { "LBFT", "NM", "NM" }, read.Select(h => h.Units.ToString()));
        }

        [Fact]
        public void ReadingTakesTheSepCharacterColoursByNameAndDropsBadLines()
        {
            string file = TempFile(".csv");
            // The sep line switches the separator to a semicolon. Of the four rows, a known colour
            // name and an ARGB integer are read, while an unknown colour name or an unknown unit
            // drops its line.
            File.WriteAllLines(file, new[] { "sep=;", "\"Red\";\"12\";\"Nm\"", "\"NoColour\";\"5\";\"Nm\"", "\"-16776961\";\"30\";\"lbf.ft\"", "\"-65536\";\"20\";\"furlongs\"" });
            List<TorqueHandle> read = WrenchHandleIO.ReadHandlesFile(file);
            File.Delete(file);
            Assert.Equal(new[] { Color.Red.ToArgb(), Color.Blue.ToArgb() }, read.Select(h => h.Colour.ToArgb()));
            Assert.Equal(new[] { 12.0, 30.0 }, read.Select(h => h.BreakPoint));
        }

        [Fact]
        public void AnInvalidHandleIsAnEmptyLineThatReadingSkips()
        {
            string file = TempFile(".csv");
            // Setting BreakPoint after construction skips the constructor's range check, giving a
            // handle that Verify rejects.
            TorqueHandle invalid = new TorqueHandle(Color.Red, 50, TorqueUnits.NM) { BreakPoint = 20000 };
            Assert.False(invalid.Verify());
            WrenchHandleIO.WriteToHandlesFile(new List<TorqueHandle> { invalid, new TorqueHandle(Color.Blue, 40, TorqueUnits.NM) }, file);
            string[] lines = File.ReadAllLines(file);
            List<TorqueHandle> read = WrenchHandleIO.ReadHandlesFile(file);
            File.Delete(file);
            // The first line is the sep line. The invalid handle is written as an empty line in
            // its place, and reading skips that line, leaving only the 40 Nm handle.
            Assert.Equal("", lines[1]);
            Assert.Equal(40.0, read.Single().BreakPoint);
        }

        [Theory]
        [InlineData(-65536, -0.01, TorqueUnits.NM)]
        [InlineData(-65536, 10000.01, TorqueUnits.NM)]
        [InlineData(-65536, 50, TorqueUnits.Unknown)]
        [InlineData(0, 50, TorqueUnits.NM)]
        public void TorqueHandleRefusesValuesOutOfRange(int argb, double breakPoint, TorqueUnits units)
        {
            // Each case throws ArgumentException: a break point just below 0 or just above 10000,
            // Unknown units, or an ARGB value of 0.
            Assert.Throws<ArgumentException>(() => new TorqueHandle(argb, breakPoint, units));
        }
    }
}
