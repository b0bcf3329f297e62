using System;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace BatchCapture
{
    public partial class wheelTorque : Form
    {
        #region Printing

        /// <summary>The pages of the report printed so far.</summary>
        private int printPage;

        /// <summary>
        /// The vehicle's installation mileage at or before curMileage: the latest one whose rows are
        /// not retorque rows, or null.
        /// </summary>
        private int? InstallationMileage()
        {
            object mileage = Query("SELECT MAX(Mileage) FROM WheelTorque WHERE Vin = @Vin AND Mileage <= @Mileage AND ResultID NOT IN (SELECT ResultID FROM ReTorque)",
                new SQLiteParameter("@Vin", currentVehicle.Vin), new SQLiteParameter("@Mileage", int.Parse(curMileage, CultureInfo.InvariantCulture)))[0][0];
            return mileage is DBNull ? (int?)null : Convert.ToInt32(mileage, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Shows a report in the print preview, whose Print button prints it: 2 the installation
        /// report of curMileage, 3 the retorque report of its installation mileage.
        /// </summary>
        private void PrintWheelReport(int type)
        {
            string mileage = curMileage;
            if (type == 3)
            {
                int? installation = InstallationMileage();
                if (installation == null || (long)Query("SELECT COUNT(*) FROM ReTorque INNER JOIN WheelTorque ON WheelTorque.ResultID = ReTorque.ResultID WHERE Vin = @Vin AND RefMilleage = @Mileage",
                    new SQLiteParameter("@Vin", currentVehicle.Vin), new SQLiteParameter("@Mileage", installation.Value))[0][0] == 0)
                {
                    MessageBox.Show("No retorque results", "Retorque report");
                    return;
                }
                curMileage = installation.Value.ToString(CultureInfo.InvariantCulture);
            }
            reportType = type;
            try
            {
                using (PrintDocument pd = WheelReport())
                    PrintPreview.Show(this, pd);
            }
            finally
            {
                curMileage = mileage;
            }
        }

        /// <summary>The report as a document; each rendering (preview, print) starts from the first row.</summary>
        private PrintDocument WheelReport()
        {
            PrintDocument pd = new PrintDocument { DocumentName = "Wheel torque " + currentVehicle.Vin };
            pd.BeginPrint += (s, e) => { currentRow = 0; currentMileageCnt = 0; printPage = 0; };
            pd.PrintPage += WheelPrintPage;
            return pd;
        }

        /// <summary>One page: on the first the vehicle and the print notes, then the results tables.</summary>
        private void WheelPrintPage(object sender, PrintPageEventArgs ev)
        {
            yPos = 40;
            if (printPage++ == 0)
            {
                using (Font title = new Font("Calibri", 20))
                using (Font text = new Font("Arial", 10))
                {
                    ev.Graphics.DrawString(reportType == 2 ? "Installation report" : "Retorque report", title, Brushes.Black, 40, yPos);
                    yPos += 40;
                    ev.Graphics.DrawString("VIN: " + currentVehicle.Vin + "    Registration: " + currentVehicle.Registration + "    Model: " + currentVehicle.Model, text, Brushes.Black, 40, yPos);
                    yPos += 20;
                    string notes = PrintNotes;
                    if (notes.Length > 0)
                    {
                        RectangleF area = new RectangleF(40, yPos, ev.PageSettings.PaperSize.Width - 80, ev.Graphics.MeasureString(notes, text, ev.PageSettings.PaperSize.Width - 80).Height);
                        ev.Graphics.DrawString(notes, text, Brushes.Black, area);
                        yPos += (int)area.Height + 10;
                    }
                }
            }
            if (reportType == 2)
            {
                string[] session = Session();
                PrintTableheadings(ev, "Installation results", new[] { "Mileage: " + curMileage, "Date: " + session[0], "Transducer ID: " + session[1], "Operator: " + session[2] });
                ev.HasMorePages = !PrintCurrentResults(ev);
            }
            else
            {
                ev.HasMorePages = !PrintRetorqueResults(ev);
            }
        }

        #endregion Printing
    }
}
