using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace BatchCapture.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void BatchCaptureShowsOneColumnPerResultsColumn()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                form.Call("buttonModified2_Click", form, EventArgs.Empty);
                DataGridView grid = form.Field<DataGridView>("Results_DGV");
                Assert.Equal(20, grid.ColumnCount);
                Assert.Equal("Torque", grid.Columns[0].HeaderText);
                Assert.Equal("JobName", grid.Columns[19].HeaderText);
                Assert.True(form.Field<Panel>("results_ui").Visible);
            }
        }
    }
}
