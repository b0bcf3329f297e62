/*
 * Prints wheel torque results onto the pages of a print job as bordered GDI+ tables, with one row
 * per wheel position and one column per fastener. PrintTableheadings draws a title, an optional
 * four-line session box and a two-row header. PrintCurrentResults fills rows from the wheelResults
 * grid. PrintRetorqueResults reads retorque readings from the SQLite database and prints one
 * headed table for each later mileage. All three share the form's vertical cursor yPos and move it
 * down as they draw. When a page fills, the row printers return false and leave currentRow (and,
 * for retorques, currentMileageCnt) set so the next call on a fresh page resumes where drawing
 * stopped.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BatchCapture
{
    public partial class wheelTorque : Form
    {
		/// <summary>
        /// This sub takes the information and prints the headings to the current pa
        /// It then retuns the appropriate values so we can put the data under the headings.
        /// </summary>
        /// <param name="ev"></param>
        /// <param name="tableTitle"></param>
        /// <param name="sessionDetials"></param>
        /// <returns>true once the headings are printed</returns>
        private bool PrintTableheadings(System.Drawing.Printing.PrintPageEventArgs ev, string tableTitle, string[] sessionDetials)
		{
			Font tableHeadings = new Font("Arial", 10, FontStyle.Bold | FontStyle.Italic); Font regularText = new Font("Arial", 8, FontStyle.Regular);
			Pen gray = new Pen(Color.DarkGray);
			Pen black = new Pen(Color.Black);

			SolidBrush CurrentBrush = new SolidBrush(Color.Black);
			Font titleFont = new Font("Calibri", 20);
			Font hFont = new Font("Arial", 14, FontStyle.Underline);
			int tableRowHeight = 20;

			// One column for each fastener of the vehicle's largest wheel, plus one for the
			// wheel-position column. The 80 units taken off the paper width are the 40-unit
			// margins on each side. For example, paper 827 wide with at most 10 studs gives (827 -
			// 80) / 11 ≈ 67.9 per column.
			int maxFastners = currentVehicle.StudsCnt.Max() + 1;

			//Set the largest note width for this session print out.
			var columnWidth = ((ev.PageSettings.PaperSize.Width - 80f) / maxFastners);

			//we will need these two varibles eventually.
			var pageWidth = ev.PageSettings.PaperSize.Width;
			var pageHeight = ev.PageSettings.PaperSize.Height;


			//Declor a start point for column printing.
			var newHeight = yPos;
			// The fastener column labels are taken from this table, so column i is labelled i + 1;
			// it holds 10 entries.
			int[] tableIndex = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };

			//move right for better look
			int messageRightSpacing = 40;

			//change columnWidth to be wider if angle is enabled
			if (angle_Enabled)
			{
				columnWidth = columnWidth / 3 + (columnWidth / 3) * 2;
			}

			// The title height is measured in the same font it is drawn in, so the cursor can be
			// moved past it before the session box.
			var printHeight = Convert.ToInt32(ev.Graphics.MeasureString(tableTitle, hFont).Height);
			//Print table title.

			yPos = yPos + tableRowHeight;
			var rowCount = wheelResults.RowCount;
			//Print session details q

			ev.Graphics.DrawString(tableTitle, hFont, CurrentBrush, new System.Drawing.Point(messageRightSpacing, yPos + 10));
			// The title is drawn 10 units below the cursor after the cursor has already dropped
			// one row; the cursor then skips the title height plus 20.
			yPos = yPos + printHeight + 20;

			//get the width of this page.
			int pageWidthWithoutMarging = ev.PageSettings.PaperSize.Width - 80;

			//print session box

			if (reportType == 2 || reportType == 3)
			{
				// The box is four row heights tall, matching one 20-unit line for each of the four
				// detail strings PrintRetorqueResults passes. The loop walks yPos down through the
				// box. Only report types 2 and 3 get the box; other types go straight to the
				// column headings.
				ev.Graphics.DrawRectangle(black, messageRightSpacing, yPos, pageWidthWithoutMarging, tableRowHeight * 4);

				foreach (string str in sessionDetials)
				{
					ev.Graphics.DrawString(str, regularText, CurrentBrush, new System.Drawing.Point(messageRightSpacing, yPos));
					yPos += tableRowHeight;
				}
			}




			// The wheel-position heading cell is two rows (40 units) tall at the left margin,
			// beside the two-row fastener heading.
			ev.Graphics.DrawRectangle(black, messageRightSpacing, yPos, columnWidth, tableRowHeight * 2);
			var word1 = "Wheel";
			var word2 = "position";
			// The two words are measured without a space. If they don't fit in one column, each is
			// centred on its own line: "Wheel" a third of a row down and "position" on the second
			// row.
			if (ev.Graphics.MeasureString(word1 + word2, tableHeadings).Width > columnWidth)
			{
				int word1Width = (int)ev.Graphics.MeasureString(word1, tableHeadings).Width;
				// Centring is half the column minus half the text width; for example, a 68-wide
				// column and 40-wide text give an offset of 14.
				int word1Midpoint = Convert.ToInt32(columnWidth / 2, CultureInfo.InvariantCulture) - word1Width / 2;
				int word2Width = (int)ev.Graphics.MeasureString(word2, tableHeadings).Width;
				int word2Midpoint = Convert.ToInt32(columnWidth / 2, CultureInfo.InvariantCulture) - word2Width / 2;
				ev.Graphics.DrawString(word1, tableHeadings, CurrentBrush, new System.Drawing.Point(messageRightSpacing + word1Midpoint, yPos + tableRowHeight / 3));
				ev.Graphics.DrawString(word2, tableHeadings, CurrentBrush, new System.Drawing.Point(messageRightSpacing + word2Midpoint, yPos + tableRowHeight));
			}
			else
			{
				var word = "Wheel Position";
				int wordWidth = (int)ev.Graphics.MeasureString(word, tableHeadings).Width;
				int wordMidpoint = Convert.ToInt32(columnWidth / 2, CultureInfo.InvariantCulture) - wordWidth / 2;
				ev.Graphics.DrawString(word, tableHeadings, CurrentBrush, new System.Drawing.Point(messageRightSpacing + wordMidpoint, yPos + tableRowHeight));
			}
			// The top row spans all fastener columns (maxFastners - 1 of them) to the right of the
			// wheel-position cell.
			ev.Graphics.DrawRectangle(black, messageRightSpacing + columnWidth, yPos, columnWidth * (maxFastners - 1), tableRowHeight);

			// This label is centred on the full paper width, not on the spanning rectangle drawn
			// above.
			ev.Graphics.DrawString("Fastener number", tableHeadings, CurrentBrush, new System.Drawing.Point(ev.PageSettings.PaperSize.Width / 2 - Convert.ToInt32(ev.Graphics.MeasureString("Fastener number", tableHeadings).Width, CultureInfo.InvariantCulture) / 2, yPos + 1));


			// Each numbered cell sits in the second heading row. Column i starts at 40 +
			// columnWidth * (i + 1), which is the same x the result printers use for fastener i,
			// so values line up under their numbers.
			for (var i = 0; i < currentVehicle.StudsCnt.Max(); i++)
			{
				var str = Convert.ToString(tableIndex[i], CultureInfo.InvariantCulture);
				int wordWidth = Convert.ToInt32(ev.Graphics.MeasureString(str, tableHeadings).Width, CultureInfo.InvariantCulture);
				int wordMidpoint = Convert.ToInt32(columnWidth / 2, CultureInfo.InvariantCulture) - wordWidth / 2;
				ev.Graphics.DrawString(str, tableHeadings, CurrentBrush, new System.Drawing.Point(Convert.ToInt32(messageRightSpacing + columnWidth * i + wordMidpoint + columnWidth, CultureInfo.InvariantCulture), yPos + tableRowHeight + 1));
				ev.Graphics.DrawRectangle(black, messageRightSpacing + columnWidth * (i + 1), yPos + tableRowHeight, columnWidth, tableRowHeight);
			}

			// Moves the cursor past both heading rows so that result rows start directly beneath
			// them.
			yPos += tableRowHeight * 2;

			// There is no failing path; the result is always true.
			return true;
		}

		/// <summary>
        /// Print out the results that have happened this session
        /// if to under the loaded headings
        /// if there is no more space on the page we return false to let the calling func and progress.
        /// </summary>
        /// <param name="ev"></param>
        /// <returns>bool to state if stuff was printed</returns>
        private bool PrintCurrentResults(System.Drawing.Printing.PrintPageEventArgs ev)
		{
			Font headingFont = new Font("Arial", 10, FontStyle.Bold | FontStyle.Italic);
			Font regularText = new Font("Arial", 8, FontStyle.Regular);
			Pen gray = new Pen(Color.DarkGray);
			Pen black = new Pen(Color.Black);
			SolidBrush CurrentBrush = new SolidBrush(Color.Black);
			Font titleFont = new Font("Calibri", 20);
			Font hFont = new Font("Arial", 14, FontStyle.Underline);

			// Uses the same column count and width formula as PrintTableheadings so that these
			// cells line up with its headings.
			var tableCols = currentVehicle.StudsCnt.Max() + 1;
			int tableRowHeight = 20;

			//Set the largest note width for this session print out.
			var columnWidth = (ev.PageSettings.PaperSize.Width - 80f) / tableCols;

			//we will need these two varibles eventually.
			var pageWidth = ev.PageSettings.PaperSize.Width;
			var pageHeight = ev.PageSettings.PaperSize.Height;


			//Declor a start point for column printing.
			var newHeight = yPos;

			//move right for better look
			int messageRightSpacing = 40;


			//change columnWidth to be wider if angle is enabled
			if (angle_Enabled)
			{
				columnWidth = columnWidth / 3 + (columnWidth / 3) * 2;
			}
			// After this shift, messageRightSpacing is the left edge of fastener column 0. The
			// wheel-position cell is then drawn one column back, at the 40-unit margin.
			messageRightSpacing += Convert.ToInt32(columnWidth, CultureInfo.InvariantCulture);

			// Rows are 40 units tall, twice a heading row, so the first cell can hold the row
			// header at the top and the status label in its lower half.
			tableRowHeight *= 2;

			// res counts the non-empty grid rows met so far, both skipped and drawn. Each row is
			// placed at yPos + tableRowHeight * res.
			int res = 0;

			for (var row = 0; row < wheelResults.RowCount; row++)
			{
				// Grid rows whose first cell is empty are ignored entirely: they are not drawn,
				// not counted and take no space.
				if (Convert.ToString(wheelResults.Rows[row].Cells[0].Value, CultureInfo.InvariantCulture) != string.Empty)
				{
					// currentRow holds how many non-empty rows earlier pages already printed. Each
					// skipped row still raises res, so yPos is pulled up one row to keep the first
					// new row at the page's current cursor. For example, with currentRow 3, three
					// skips lower yPos by 120 and make res 3, so yPos + 40 * 3 is the original
					// cursor.
					if (currentRow > res)
					{
						yPos -= tableRowHeight;
						res++;
					}
					else
					{


						//Check if this items height to make is larger than the page, if so go to other page.
						int height = (tableRowHeight * res) + yPos;
						// If this row's top would fall below the page height less 80, res is saved
						// in currentRow so the next page skips every row drawn so far, and false
						// asks the caller for another page.
						if (height > ev.PageSettings.Bounds.Height - 80)
						{
							currentRow = res;
							yPos += tableRowHeight;
							return false;
						}

						// The grid row's header text goes at the top of the wheel-position cell,
						// and the status label goes below it.
						var str = Convert.ToString(wheelResults.Rows[row].HeaderCell.Value, CultureInfo.InvariantCulture);
						//Work out the widths and dimensions of each element by adding them all together.
						SizeF elemntSize = ev.Graphics.MeasureString(str, headingFont);
						int eWidth = Convert.ToInt32(elemntSize.Width, CultureInfo.InvariantCulture);
						int eMidpoint = Convert.ToInt32(columnWidth / 2, CultureInfo.InvariantCulture) - eWidth / 2;

						int index = 0;
						int printedColumns = wheelResults.ColumnCount;
						// With angle_Enabled, only the first half of the grid's columns are
						// printed.
						if (angle_Enabled)
						{
							printedColumns = wheelResults.ColumnCount / 2;
						}
						ev.Graphics.DrawRectangle(black, messageRightSpacing - columnWidth * 1, yPos + (tableRowHeight * res), columnWidth, tableRowHeight);
						ev.Graphics.DrawString(str, headingFont, new SolidBrush(Color.Black), new System.Drawing.Point(messageRightSpacing - Convert.ToInt32(columnWidth, CultureInfo.InvariantCulture) + eMidpoint, yPos + (tableRowHeight * res) + 1));
						int passed = 0;
						// index advances together with j, so grid column n is drawn in fastener
						// column n.
						for (int j = 0; j < printedColumns; j++)
						{
							//Create an element string with all the element details that we need.
							var line = Convert.ToString(wheelResults.Rows[row].Cells[index].Value, CultureInfo.InvariantCulture);
							//Update the paper width with this data.
							//Work out the widths and dimensions of each element by adding them all together.
							elemntSize = ev.Graphics.MeasureString(line, regularText);
							int eWidth2 = Convert.ToInt32(elemntSize.Width, CultureInfo.InvariantCulture);
							int eMidpoint2 = Convert.ToInt32(columnWidth / 2, CultureInfo.InvariantCulture) - eWidth2 / 2;

							//Set the height to print at.
							//Now we can actually print out the element.
							if (Convert.ToString(wheelResults.Rows[row].Cells[index].Tag, CultureInfo.InvariantCulture) == "B")
							{
								CurrentBrush = new SolidBrush(Color.Red);
								regularText = new Font("Arial", 8, FontStyle.Underline);
								if (passed != 3)
								{
									passed = 2;
								}
							}
							else if (Convert.ToString(wheelResults.Rows[row].Cells[index].Tag, CultureInfo.InvariantCulture) == "I")
							{
								regularText = new Font("Arial", 8, FontStyle.Regular);
								CurrentBrush = new SolidBrush(Color.Black);
								passed = 3;
							}
							else
							{
								regularText = new Font("Arial", 8, FontStyle.Regular);
								CurrentBrush = new SolidBrush(Color.Black);
								if (passed < 2)
								{
									passed = 1;
								}
							}
							var el = new RectangleF(((columnWidth) * (index)) + messageRightSpacing, yPos + (tableRowHeight * res), columnWidth, tableRowHeight);
							//create an outlined box with the same dimensions as the wording
							ev.Graphics.DrawRectangle(black, ((columnWidth) * (index)) + messageRightSpacing, yPos + (tableRowHeight * res), columnWidth, tableRowHeight);
							// Cell text is placed a third of the row down, plus one unit, inside
							// its box.
							ev.Graphics.DrawString(line, regularText, CurrentBrush, new System.Drawing.Point(Convert.ToInt32((columnWidth) * index, CultureInfo.InvariantCulture) + eMidpoint2 + messageRightSpacing, yPos + (tableRowHeight / 3 + (tableRowHeight * res)) + 1));
							index++;
						}
						// The status label goes in the lower half of the wheel-position cell,
						// under a gray rule across the cell's middle from a quarter to three
						// quarters of its width. passed stays 0, giving "No Results", only when no
						// columns are printed.
						switch (passed)
						{
							case 1:
								{
									elemntSize = ev.Graphics.MeasureString("Passed", regularText);
									int ewidth = Convert.ToInt32(elemntSize.Width, CultureInfo.InvariantCulture);
									ev.Graphics.DrawLine(gray, messageRightSpacing - columnWidth / 4, yPos + tableRowHeight / 2 + tableRowHeight * res, messageRightSpacing - columnWidth * 3 / 4, yPos + (tableRowHeight / 2 + tableRowHeight * res));
									ev.Graphics.DrawString("Passed", regularText, CurrentBrush, new System.Drawing.Point(messageRightSpacing - Convert.ToInt32(columnWidth * 1, CultureInfo.InvariantCulture) + Convert.ToInt32(columnWidth / 2 - ewidth / 2, CultureInfo.InvariantCulture), yPos + (tableRowHeight / 2 + tableRowHeight * res) + 1));
									//passed
									break;
								}
							case 2:
								{
									elemntSize = ev.Graphics.MeasureString("Failed", regularText);
									int ewidth = Convert.ToInt32(elemntSize.Width, CultureInfo.InvariantCulture);
									ev.Graphics.DrawLine(gray, messageRightSpacing - columnWidth / 4, yPos + tableRowHeight / 2 + tableRowHeight * res, messageRightSpacing - columnWidth * 3 / 4, yPos + (tableRowHeight / 2 + tableRowHeight * res));
									ev.Graphics.DrawString("Failed", regularText, CurrentBrush, new System.Drawing.Point(messageRightSpacing - Convert.ToInt32(columnWidth * 1, CultureInfo.InvariantCulture) + Convert.ToInt32(columnWidth / 2 - ewidth / 2, CultureInfo.InvariantCulture), yPos + (tableRowHeight / 2 + tableRowHeight * res) + 1));
									//failed
									break;
								}
							case 3:
								{
									elemntSize = ev.Graphics.MeasureString("Incomplete", regularText);
									int ewidth = Convert.ToInt32(elemntSize.Width, CultureInfo.InvariantCulture);
									ev.Graphics.DrawLine(gray, messageRightSpacing - columnWidth / 4, yPos + tableRowHeight / 2 + tableRowHeight * res, messageRightSpacing - columnWidth * 3 / 4, yPos + (tableRowHeight / 2 + tableRowHeight * res));
									ev.Graphics.DrawString("Incomplete", regularText, CurrentBrush, new System.Drawing.Point(messageRightSpacing - Convert.ToInt32(columnWidth * 1, CultureInfo.InvariantCulture) + Convert.ToInt32(columnWidth / 2 - ewidth / 2, CultureInfo.InvariantCulture), yPos + (tableRowHeight / 2 + tableRowHeight * res) + 1));
									//incomplete
									break;
								}
							default:
								{
									elemntSize = ev.Graphics.MeasureString("No Results", regularText);
									int ewidth = Convert.ToInt32(elemntSize.Width);
									ev.Graphics.DrawLine(gray, messageRightSpacing - columnWidth / 4, yPos + tableRowHeight / 2 + tableRowHeight * res, messageRightSpacing - columnWidth * 3 / 4, yPos + (tableRowHeight / 2 + tableRowHeight * res));
									ev.Graphics.DrawString("No Results", regularText, CurrentBrush, new System.Drawing.Point(messageRightSpacing - Convert.ToInt32(columnWidth * 1, CultureInfo.InvariantCulture) + Convert.ToInt32(columnWidth / 2 - ewidth / 2, CultureInfo.InvariantCulture), yPos + (tableRowHeight / 2 + tableRowHeight * res) + 1));
									break;
								}
						}
						res++;
					}
				}
			}
			// Skipped rows were already subtracted from yPos, so the net move covers only rows
			// drawn on this page. For example, with 5 rows and currentRow 3: minus 120, then plus
			// 200, gives plus 80 (two rows).
			yPos += (tableRowHeight * res);
			// True means every non-empty grid row is now on paper.
			return true;
		}
		/// <summary>
		/// Prints one table for each later mileage at which readings were saved against the
		/// reference mileage curMileage for the current VIN. Returns false when the page fills,
		/// leaving currentMileageCnt and currentRow at the table and wheel to resume from. Returns
		/// true once every table is printed, or straight away if none exist.
		/// </summary>
		private bool PrintRetorqueResults(System.Drawing.Printing.PrintPageEventArgs ev)
		{
			Font headingFont = new Font("Arial", 10, FontStyle.Bold | FontStyle.Italic);
			Font regularText = new Font("Arial", 8, FontStyle.Regular);
			Pen gray = new Pen(Color.DarkGray);
			Pen black = new Pen(Color.Black);
			SolidBrush CurrentBrush = new SolidBrush(Color.Black);
			// Rows are 40 units tall, the same as in the current-results table.
			int tableRowHeight = 40;
			Font titleFont = new Font("Arial", 14, FontStyle.Underline);
			var tableCols = currentVehicle.StudsCnt.Max() + 1;

			//Set the largest note width for this session print out.
			var columnWidth = (ev.PageSettings.PaperSize.Width - 80f) / tableCols;

			//move right for better look
			int messageRightSpacing = 40 + Convert.ToInt32(columnWidth, CultureInfo.InvariantCulture);

			int res = 0;
			int doubleWheels = 0, singleWheels = 0, steerWheels = 0;
			// The results table gets one row per wheel whose type is 1, 2 or 3, and other type
			// values add no row. doubleWheels counts type 2 and steerWheels counts type 3.
			foreach (int i in currentVehicle.WheelTypes)
			{
				if (i == 1) { singleWheels++; }
				else if (i == 2) { doubleWheels++; }
				else if (i == 3) { steerWheels++; }

			}
			string operatorID = string.Empty;
			string wrenchID = string.Empty;
			string timedate = string.Empty;
			string remarks = string.Empty;
			List<int> Mileages = new List<int>();
			// The first query gathers each distinct mileage at which a WheelTorque result is
			// linked to a ReTorque row with this reference mileage and VIN. Each mileage found
			// becomes one table.
			String selectQuery = "SELECT DISTINCT WheelTorque.[Mileage] FROM wheelTorque INNER JOIN ReTorque ON ReTorque.[ResultID] = WheelTorque.[ResultID] Where ReTorque.RefMilleage = @refMileage AND Vin = @Vin;";
			using (SQLiteConnection con = new SQLiteConnection(BatchCapture.DAL.Database.ConnectionString))
			{
				con.Open();

				using (SQLiteCommand com = new SQLiteCommand())
				{

					com.Connection = con;
					com.CommandText = selectQuery;
					com.Parameters.Add(new SQLiteParameter("@refMileage", curMileage));
					com.Parameters.Add(new SQLiteParameter("@Vin", currentVehicle.Vin));
					using (SQLiteDataReader read = com.ExecuteReader())
					{
						while (read.Read())
						{
							Mileages.Add((int)read[0]);
						}
					}
				}
			}
			// With no recorded mileages, true lets the caller treat this section as complete
			// without drawing anything.
			if (Mileages.Count < 1)
			{
				return true;
			}

			// Report type 3 narrows the list to curMileage itself when it is among the mileages
			// found; otherwise all of them are kept.
			if (reportType == 3 && Mileages.Contains(Convert.ToInt32(curMileage, CultureInfo.InvariantCulture)))
			{
				Mileages.Clear();
				Mileages.Add(Convert.ToInt32(curMileage, CultureInfo.InvariantCulture));
			}
			using (SQLiteConnection con = new SQLiteConnection(BatchCapture.DAL.Database.ConnectionString))
			{
				con.Open();

				//Pre-set a pettern of how the output table is going to be laid out.
				double[,] results;
				// Starting at currentMileageCnt means a call on a new page skips the tables
				// already finished.
				for (int mileageIndx = currentMileageCnt; mileageIndx < Mileages.Count(); mileageIndx++)
				{
					// Each mileage gets a table of its own: its readings, dates, wrenches and operators.
					results = new double[doubleWheels + singleWheels + steerWheels, currentVehicle.StudsCnt.Max() + 1];
					// The session details are reset for each table, so each one lists only its own
					// dates, wrenches and operators.
					timedate = wrenchID = operatorID = string.Empty;
					// The second query reads the readings at this mileage that lie above the
					// reference mileage. It keeps one row per fastener and location through the
					// GROUP BY, ordered by ResultID ascending.
					selectQuery = " Select WheelTorque.Torque, WheelTorque.Fastener, WheelTorque.Location, Result.TimeDate, Result.[WrenchID], WheelTorque.Mileage, Result.Operator From Result INNER JOIN WheelTorque ON Result.[ResultID] = WheelTorque.[ResultID] INNER JOIN ReTorque ON ReTorque.[ResultID] = WheelTorque.[ResultID] Where ReTorque.RefMilleage = @refMileage AND Vin = @Vin AND WheelTorque.[Mileage]=@tempMileage " + " and ReTorque.RefMilleage< WheelTorque.[Mileage] " + " group by WheelTorque.[fastener], WheelTorque.[location] ORDER BY Result.[ResultID] ASC";
					using (SQLiteCommand com = new SQLiteCommand())
					{

						com.Connection = con;
						com.CommandText = selectQuery;
						com.Parameters.Add(new SQLiteParameter("@refMileage", curMileage));
						com.Parameters.Add(new SQLiteParameter("@Vin", currentVehicle.Vin));
						com.Parameters.Add(new SQLiteParameter("@tempMileage", Mileages[mileageIndx]));
						using (SQLiteDataReader read = com.ExecuteReader())
						{
							while (read.Read())
							{
								// Dates stored as invariant-culture strings are shown as
								// current-culture short dates. Each is appended only when the list
								// does not already contain it, so a day appears once, in the order
								// first met. Wrench and operator IDs are gathered the same way.
								if (timedate == string.Empty)
								{

									timedate = Convert.ToDateTime((string)read[3], CultureInfo.InvariantCulture).ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
								}
								else
								{
									if (!timedate.Contains(Convert.ToDateTime((string)read[3], CultureInfo.InvariantCulture).ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern)))
									{
										timedate += ", " + Convert.ToDateTime((string)read[3], CultureInfo.InvariantCulture).ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
									}
								}
								if (wrenchID == string.Empty)
								{
									wrenchID = (string)read[4];
								}
								else if (!wrenchID.Contains((string)read[4]))
								{
									wrenchID += ", " + (string)read[4];
								}
								if (operatorID == string.Empty)
								{
									operatorID = (string)read[6];
								}
								else if (!operatorID.Contains((string)read[6]))
								{
									operatorID += ", " + (string)read[6];
								}

								// The first run of digits in the location is the wheel and the
								// last run is the position; for example, "2-1" gives wheel 2,
								// position 1. A location holding one number uses it for both.
								// ConvertToWheelRes maps the pair to a row of results.
								var str = (string)read[2];
								int wheel = Int32.Parse(Regex.Match(str, @"\d+").Value);
								int position = Int32.Parse(Regex.Match(str, @"\d+$").Value);
								// The column is the fastener number read back from the database,
								// with column 0 being the first printed fastener.
								results[currentVehicle.ConvertToWheelRes(wheel, position), (int)read[1]] = (double)read[0];
								// The fastener-0 reading also stores the row's mileage in the
								// extra last column (index StudsCnt.Max()). The print loop below
								// stops one column short of it.
								if ((int)read[1] == 0)
								{
									results[currentVehicle.ConvertToWheelRes(wheel, position), currentVehicle.StudsCnt.Max()] = Convert.ToDouble(read[5], CultureInfo.InvariantCulture);
								}
							}

						}
					}
					//print table\
					PrintTableheadings(ev, "Retorque results", new string[] { "Mileage: " + Convert.ToString(Mileages[mileageIndx], CultureInfo.InvariantCulture), "Date Range: " + timedate, "Transducer ID: " + wrenchID, "Operator: " + operatorID });
				//move down so we dont overLAP
				int height = tableRowHeight * 6 + yPos;
				// The headings are already drawn at this point. If six more rows will not fit,
				// false is returned without advancing currentMileageCnt, so the next page starts
				// this mileage again from its headings.
				if (height > ev.PageSettings.Bounds.Height - 80)
				{
					return false;
				}


				// Rows are drawn at yPos + tableRowHeight, so pulling the cursor up one row puts
				// the first wheel row directly under the headings.
				yPos -= tableRowHeight;
				// Starting at currentRow resumes at the wheel where a previous page stopped.
				for (int indx = currentRow; indx < results.GetLength(0); indx++)
				{
					// A wheel with no fastener-0 reading gets no row and does not move the cursor.
					if (results[indx, 0] != 0)
					{
						height = tableRowHeight + yPos;
						// This page check runs for each row. currentRow already points at this
						// wheel, so the next page begins with it.
						if (height > ev.PageSettings.Bounds.Height - 80)
						{
							return false;
						}
						// The status priority is the same as in PrintCurrentResults: Incomplete
						// (3) over Failed (2) over Passed (1). A zero reading within the wheel's
						// stud count makes the row Incomplete.
						int passed = 0;
						for (int j = 0; j < currentVehicle.StudsCnt.Max(); j++)
						{
							//create another set of containers for this particular row
							if (j < currentVehicle.StudsCnt[indx])
							{
								if (results[indx, j] == 0 && j < currentVehicle.StudsCnt[indx])
								{
									regularText = new Font("Arial", 8, FontStyle.Regular);
									CurrentBrush = new SolidBrush(Color.Black);
									passed = 3;
								}
								else if (!T_check(currentVehicle.TLow[indx], currentVehicle.THigh[indx], results[indx, j]))
								{
									CurrentBrush = new SolidBrush(Color.Red);
									regularText = new Font("Arial", 8, FontStyle.Underline);
									if (passed != 3)
									{
										passed = 2;
									}
								}
								else
								{
									regularText = new Font("Arial", 8, FontStyle.Regular);
									CurrentBrush = new SolidBrush(Color.Black);
									if (passed < 2)
									{
										passed = 1;
									}
								}
							}
							//Create an element string with all the element details that we need.
							var line = "";
							// Cell text: a zero beyond the stud count shows "N/A", a zero within
							// it shows "-", and any other value shows the torque formatted in the
							// current culture.
							if (results[indx, j] == 0)
							{
								if (currentVehicle.StudsCnt[indx] <= j)
								{
									line = "N/A";
								}
								else
								{
									line = "-";
								}
							}
							else
							{
								line = results[indx, j].ToString();
							}

							//Work out the widths and dimensions of each element by adding them all together.
							int eWidth = Convert.ToInt32(ev.Graphics.MeasureString(line, regularText).Width, CultureInfo.InvariantCulture);
							int eMidpoint = Convert.ToInt32(columnWidth / 2, CultureInfo.InvariantCulture) - eWidth / 2;
							//create an outlined box with the same dimensions as the wording
							ev.Graphics.DrawRectangle(black, messageRightSpacing + columnWidth * j, yPos + tableRowHeight, columnWidth, tableRowHeight);
							ev.Graphics.DrawString(line, regularText, CurrentBrush, new System.Drawing.Point(messageRightSpacing + Convert.ToInt32((columnWidth * j), CultureInfo.InvariantCulture) + eMidpoint, yPos + (tableRowHeight / 3 + (tableRowHeight * 1))));
							// The wheel-position cell is drawn on the last fastener column, so by
							// then passed reflects every stud in the row.
							if (j == currentVehicle.StudsCnt.Max() - 1)
							{
								ev.Graphics.DrawRectangle(black, messageRightSpacing - columnWidth, yPos + tableRowHeight, columnWidth, tableRowHeight);
								var str = "";
								// With InnerWheels, the label is Currentwheel_Loc plus one. For
								// type-2 wheels, position 0 or 3 is labelled Outer and any other
								// position Inner. Without InnerWheels, the label is simply the row
								// index plus one, so index 0 shows "1".
								if (currentVehicle.InnerWheels)
								{
									int[] tempStruct = currentVehicle.ConvertToWheelRes(indx);
									var loc = currentVehicle.Currentwheel_Loc(tempStruct[0], tempStruct[1]) + 1;
									if (currentVehicle.WheelTypes[indx] == 2)
									{
										if (tempStruct[1] == 0 || tempStruct[1] == 3)
										{
											str = loc + " (Outer)";
										}
										else
										{
											str = loc + " (Inner)";
										}
									}
									else
									{
										str = loc.ToString();
									}
								}
								else
								{
									var loc = indx + 1;
									str = loc.ToString();
								}
								int wWidth = Convert.ToInt32(ev.Graphics.MeasureString(str, headingFont).Width, CultureInfo.InvariantCulture);
								int wMidpoint = Convert.ToInt32(columnWidth / 2, CultureInfo.InvariantCulture) - wWidth / 2;
								ev.Graphics.DrawString(str, headingFont, new SolidBrush(Color.Black), new System.Drawing.Point(messageRightSpacing - Convert.ToInt32((columnWidth * 1), CultureInfo.InvariantCulture) + wMidpoint, yPos + tableRowHeight + 1));
								// The status label is drawn the same way as in
								// PrintCurrentResults: centred in the lower half of the
								// wheel-position cell under a gray rule.
								switch (passed)
								{
									case 1:
										{
											var size = Convert.ToInt32(ev.Graphics.MeasureString("Passed", regularText).Width, CultureInfo.InvariantCulture);
											ev.Graphics.DrawLine(gray, messageRightSpacing - columnWidth / 4, yPos + tableRowHeight / 2 + tableRowHeight, messageRightSpacing - columnWidth * 3 / 4, yPos + (tableRowHeight / 2 + tableRowHeight));
											ev.Graphics.DrawString("Passed", regularText, CurrentBrush, new System.Drawing.Point(messageRightSpacing - Convert.ToInt32((columnWidth * 1), CultureInfo.InvariantCulture) + (Convert.ToInt32(columnWidth / 2, CultureInfo.InvariantCulture) - size / 2), yPos + (tableRowHeight / 2 + tableRowHeight)));
											//passed
											break;
										}
									case 2:
										{
											var size = Convert.ToInt32(ev.Graphics.MeasureString("Failed", regularText).Width, CultureInfo.InvariantCulture);
											ev.Graphics.DrawLine(gray, messageRightSpacing - columnWidth / 4, yPos + tableRowHeight / 2 + tableRowHeight, messageRightSpacing - columnWidth * 3 / 4, yPos + (tableRowHeight / 2 + tableRowHeight));
											ev.Graphics.DrawString("Failed", regularText, CurrentBrush, new System.Drawing.Point(messageRightSpacing - Convert.ToInt32((columnWidth * 1), CultureInfo.InvariantCulture) + (Convert.ToInt32(columnWidth / 2, CultureInfo.InvariantCulture) - size / 2), yPos + (tableRowHeight / 2 + tableRowHeight)));
											//failed
											break;
										}
									case 3:
										{
											int ewidth = Convert.ToInt32(ev.Graphics.MeasureString("Incomplete", regularText).Width, CultureInfo.InvariantCulture);
											ev.Graphics.DrawLine(gray, messageRightSpacing - columnWidth / 4, yPos + tableRowHeight / 2 + tableRowHeight, messageRightSpacing - columnWidth * 3 / 4, yPos + (tableRowHeight / 2 + tableRowHeight));
											ev.Graphics.DrawString("Incomplete", regularText, CurrentBrush, new System.Drawing.Point(messageRightSpacing - Convert.ToInt32(columnWidth * 1) + (Convert.ToInt32(columnWidth / 2, CultureInfo.InvariantCulture) - ewidth / 2), yPos + (tableRowHeight / 2 + tableRowHeight)));
											//incomplete
											break;
										}
									default:
										{
											int ewidth = Convert.ToInt32(ev.Graphics.MeasureString("No Results", regularText).Width, CultureInfo.InvariantCulture);
											ev.Graphics.DrawLine(gray, messageRightSpacing - columnWidth / 4, yPos + tableRowHeight / 2 + tableRowHeight, messageRightSpacing - columnWidth * 3 / 4, yPos + (tableRowHeight / 2 + tableRowHeight));
											ev.Graphics.DrawString("No Results", regularText, CurrentBrush, new System.Drawing.Point(messageRightSpacing - Convert.ToInt32(columnWidth * 1) + (Convert.ToInt32(columnWidth / 2, CultureInfo.InvariantCulture) - ewidth / 2), yPos + (tableRowHeight / 2 + tableRowHeight)));
											break;
										}
								}
							}
						}
						// Each drawn row moves the cursor down one row height.
						yPos += tableRowHeight;
						// currentRow is the next wheel index, so a later page resumes after the rows drawn
						// and the rows skipped.
						currentRow = indx + 1;
					}
				}
				// Leaves a one-row gap after the table, moves on to the next mileage and resets
				// currentRow so the next table starts from the first wheel.
				yPos += tableRowHeight;
				currentMileageCnt++;
				currentRow = 0;
				}
			}

			// Reached only once every mileage's table has been printed.
			return true;
		}

    }
}
