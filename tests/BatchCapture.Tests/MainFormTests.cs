/*
 * Exercises MainForm's batch capture screen and two helper dialogs, with each test building and
 * disposing its own form. Screens are driven by calling their private handlers through FormAccess.
 * Results saving is checked against the written file, followed by ModeSelect's checkbox-to-value
 * conversion and the list box's clipboard copy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BatchCapture.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void BatchCaptureShowsTheGridAndBackReturnsToTheLauncher()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                // Opens batch capture: the grid gets its 20 columns in this order, and the message
                // drop gets its predefined items.
                form.Call("buttonModified2_Click", form, EventArgs.Empty);
                DataGridView grid = form.Field<DataGridView>("Results_DGV");
                Assert.Equal(new[] { "Torque", "Angle", "ReadNumber", "Successful", "Date", "Units", "WrenchId", "Mode", "Repeat", "Tref",
                    "FastNumber", "TestNumber", "TransudcerID", "TorqueMin", "TorqueNom", "TorqueMax", "Install", "Click", "Preset", "JobName" },
                    grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Assert.True(form.Field<Panel>("results_ui").Visible);
                Assert.Equal(new[] { "Information", "Clear EEPROM", "Lock", "Unlock" },
                    form.Field<ComboBox>("customMessages_drop").Items.Cast<string>().Take(4));

                // A row with one value, so the back button has something to clear.
                grid.Rows.Add(1.5);
                // Back clears the grid, hides the results panel and shows the launcher again.
                form.Call("hoverButton7_Click", form, EventArgs.Empty);
                Assert.Equal(0, grid.RowCount);
                Assert.False(form.Field<Panel>("results_ui").Visible);
                Assert.True(form.Field<FlowLayoutPanel>("launcher_pan").Visible);
            }
        }

        [Theory]
        [InlineData(".csv", true)]
        [InlineData(".txt", false)]
        public void SaveWritesQuotedHeadersAndRowsWithASepLineForCsvOnly(string extension, bool sepLine)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
            using (MainForm form = new MainForm())
            {
                // Builds the batch capture UI without showing the form, which is enough for
                // ResultsSave.
                form.Call("InitBatchCaptureUi", true);
                DataGridView grid = form.Field<DataGridView>("Results_DGV");
                // Two rows: one with two values and one with only Torque, so empty cells get
                // written too.
                grid.Rows.Add("50", "12");
                grid.Rows.Add("51");
                form.Call("ResultsSave", path);
            }
            string sep = MainForm.listSperator;
            List<string> lines = File.ReadAllLines(path).ToList();
            File.Delete(path);
            // The sep line appears only in the .csv file, and it names the same separator the rows
            // use.
            Assert.Equal(sepLine, lines[0] == "sep=" + sep);
            if (sepLine)
                lines.RemoveAt(0);
            // The header plus the two added rows, and nothing more.
            Assert.Equal(3, lines.Count);
            Assert.StartsWith("\"Torque\"" + sep + "\"Angle\"" + sep, lines[0]);
            // Every cell is quoted, and an empty cell is written as a pair of quotes.
            Assert.StartsWith("\"50\"" + sep + "\"12\"" + sep + "\"\"", lines[1]);
            // The short row still has one field per column, 20 in all.
            Assert.Equal(20, lines[2].Split(new[] { sep }, StringSplitOptions.None).Length);
        }

        [Fact]
        public void ClearResultsAsksNothingOnAnEmptyGrid()
        {
            using (MainForm form = new MainForm())
            {
                form.Call("InitBatchCaptureUi", true);
                // A confirmation here would block the test.
                form.Call("ClearResultsToolStripMenuItem_Click", form, EventArgs.Empty);
                // With no rows, the handler returns without prompting and the grid stays empty.
                Assert.Equal(0, form.Field<DataGridView>("Results_DGV").RowCount);
            }
        }

        [Fact]
        public void ModeSelectOkRebuildsTheValueFromTheBoxes()
        {
            // The dialog starts from a new WiredCommunication's ConfigValue to set its boxes.
            WiredCommunication wrench = new WiredCommunication();
            using (ModeSelect ms = new ModeSelect(wrench.ConfigValue))
            {
                foreach (CheckBox box in ms.Field<List<CheckBox>>("checkBoxes"))
                    box.Checked = false;
                // With only box 12 checked, the rebuilt value is bit 12 alone: 1 << 12 = 0x1000.
                ms.Field<List<CheckBox>>("checkBoxes")[12].Checked = true;
                ms.Call("Ok_btn_Click", ms, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, ms.DialogResult);
                // The final assert expects the private Installed flag to read true once this value
                // is set.
                wrench.ConfigValue = ms.ConfigurationInt;
            }
            Assert.Equal(0x1000, wrench.ConfigValue);
            Assert.True(wrench.Field<bool>("Installed"));
        }

        [Fact]
        public void DoubleClickCopiesTheSelectedLine()
        {
            using (MainForm form = new MainForm())
            {
                ListBox list = form.Field<ListBox>("btconnectionListbox");
                list.Items.Add("$PTINF,W1");
                list.SelectedIndex = 0;
                // Double-clicking copies the selected item's text to the clipboard.
                form.Call("BtconnectionListbox_DoubleClick", form, EventArgs.Empty);
                Assert.Equal("$PTINF,W1", Clipboard.GetText());
            }
        }
    }
}
