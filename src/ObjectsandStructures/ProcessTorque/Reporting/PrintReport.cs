/*
 * Lays out a list of report sections across printed pages with GDI+. Print checks that the
 * sections exist and are valid, then prints the given PrintDocument, and each PrintPage event
 * reaches Pd_PrintPage. Pd_PrintPage resets RemainingPrintBounds for the page, picks the first
 * unfinished section and passes it to PrintSection, which calls a drawing method chosen by
 * SectionType. Each drawing method moves RemainingPrintBounds.Top down as a vertical cursor and
 * records progress on the section itself (IsComplete, RowsPrinted, FirstHeadingPrinted). Because
 * that progress lives on the section objects, the next page event resumes where the previous page
 * stopped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting {
    /// <summary>
    /// Holds the section list and the page layout state shared by all drawing methods during one
    /// print run.
    /// </summary>
    public class PrintReport : IPrintReport, IDisposable {
        private readonly List<ReportSectionsEnum> _printOrder = new List<ReportSectionsEnum>();
        private readonly List<IPrintingSection> _printingSections = new List<IPrintingSection>();
        private PrintDocument _document;

        #region Data Members

        /// <summary>
        /// Replaced with the event's settings on every page; the drawing methods read margins and
        /// paper size from it.
        /// </summary>
        public PageSettings PageSettings { get; set; }
        public Font HeadingFont { get; set; } = new Font("Arial", 12, FontStyle.Bold);
        public Font SubHeadingFont { get; set; } = new Font("Arial", 10, FontStyle.Regular);
        public Font regularFont { get; set; } = new Font("Arial", 8, FontStyle.Regular);
        /// <summary>
        /// Zero or less means "not yet measured": the first drawing call sets it to 1.5 times the
        /// height of a short string in regularFont, e.g. a height of 13 gives (int)19.5 = 19.
        /// </summary>
        public int LineSpacing { get; set; }
        /// <summary>
        /// Used as a rectangle, not as margins. Left and Top are the drawing start, and Right and
        /// Bottom hold the usable width and height. Top is advanced by every drawing method as the
        /// current vertical position.
        /// </summary>
        public Margins RemainingPrintBounds { get; set; }

        private bool _disposedValue;

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves PrintingSections null, so Print throws ArgumentException until the property is
        /// assigned.
        /// </summary>
        public PrintReport() {
        }

        /// <summary>
        /// Keeps the given lists by reference, the sections as PrintingSections, and wires
        /// Pd_PrintPage to a new document.
        /// </summary>
        public PrintReport(List<ReportSectionsEnum> printOrder, List<IPrintingSection> printingSections) {
            _printOrder = printOrder;
            PrintingSections = printingSections;
            _document = new PrintDocument();
            _document.PrintPage += Pd_PrintPage;
        }


        #endregion
        #region PrintingEvent

        /// <summary>
        /// Read by Print, Pd_PrintPage and Dispose. The sections' completion flags are what carry
        /// progress from one page to the next.
        /// </summary>
        public List<IPrintingSection> PrintingSections { get; set; }

        /// <summary>
        /// Prints pd, not the document built by the constructor, so drawing happens only where
        /// Pd_PrintPage handles pd's PrintPage event.
        /// </summary>
        public void Print(PrintDocument pd) {
            if (this.PrintingSections == null)
                throw new ArgumentException("Print Sections aren't defined.");

            // Every section must pass Validate before any page is requested. The first failure
            // throws FormatException and nothing is printed.
            foreach (var section in this.PrintingSections) {
                if (!section.Validate())
                    throw new FormatException("Printing Sections not valid.");
            }

            _document = pd;
            _document.Print();
        }

        /// <summary>
        /// Runs once per page. It draws sections in list order until the page is full, a section
        /// stays unfinished, or an image section is next, and it sets HasMorePages while work
        /// remains.
        /// </summary>
        public  void Pd_PrintPage(object sender, PrintPageEventArgs e) {
            // Margins arguments are left, right, top, bottom. With an 850×1100 page, 100 margins
            // and LineSpacing 20 this gives Left 120, Right (a width) 570, Top 120 and Bottom (a
            // height) 820. On a first page with LineSpacing 0, these are computed before the
            // measurement below, so they carry no LineSpacing offsets.
            this.RemainingPrintBounds = new Margins(
                e.PageSettings.Margins.Left+LineSpacing, 
                e.PageSettings.Bounds.Width - e.PageSettings.Margins.Left -
                e.PageSettings.Margins.Right-LineSpacing*4,
                e.PageSettings.Margins.Top + LineSpacing, 
                e.PageSettings.Bounds.Height - e.PageSettings.Margins.Top -
                e.PageSettings.Margins.Bottom-LineSpacing * 4
                );
            this.PageSettings = e.PageSettings;
            IPrintingSection nextUp = null;

            if (LineSpacing <= 0) {
                LineSpacing = (int)(e.Graphics.MeasureString("te", regularFont).Height * 1.5);
            }
            int i;
            // i is kept after the loop because it indexes the current section when advancing to
            // the next one below.
            for (i = 0; i < this.PrintingSections.Count; i++) {
                if (!this.PrintingSections[i].IsComplete) {
                    nextUp = this.PrintingSections[i];
                    break;
                }
            }

            // With every section complete, nothing is drawn and HasMorePages stays at its default,
            // which ends the print job.
            if (nextUp == null) return;

            // The page is considered full once Top plus one line no longer fits inside the page
            // height less its top and bottom margins. For 1100 with 100 margins, drawing continues
            // while Top + LineSpacing < 900.
            while (e.PageSettings.Bounds.Height - this.PageSettings.Margins.Top - this.PageSettings.Margins.Bottom >
                   this.RemainingPrintBounds.Top+LineSpacing) {
                this.PrintSection(e, nextUp);

                if (nextUp.IsComplete) {
                    // The last section just finished, so the page ends here.
                    if (i + 1 >= this.PrintingSections.Count) break;

                    nextUp = this.PrintingSections[i + 1];
                    // The next section's orientation is applied to the current event settings
                    // before it is drawn.
                    e.PageSettings.Landscape = this.PrintingSections[i + 1].LandScape;
                    this.PageSettings.Landscape = e.PageSettings.Landscape;

                    // An image section is never started partway down a page. The loop stops and
                    // the image begins on the next page.
                    if (this.PrintingSections[i + 1].SectionType == ReportSectionsEnum.Image) break;
                    i++;
                } else {
                    // An unfinished section has used up what it can of this page.
                    break;
                }
            }

            // More pages are requested while any section is unfinished, the last one included.
            if (this.PrintingSections.Exists(section => !section.IsComplete)) {
                // Setting this tells PrintDocument to raise PrintPage again, and the next call
                // starts again from the first incomplete section.
                e.HasMorePages = true;
            }
        }

        /// <summary>
        /// Draws one section into the remaining space. The while body always ends in a break, so it
        /// runs at most once and only when at least one line still fits.
        /// </summary>
        private void PrintSection(PrintPageEventArgs e, IPrintingSection section) {
            if (LineSpacing <= 0) {
                LineSpacing = (int)(e.Graphics.MeasureString("te", regularFont).Height * 1.5);
            }

            e.PageSettings.Landscape = section.LandScape;
            while (this.PageSettings.Bounds.Height - this.PageSettings.Margins.Top - this.PageSettings.Margins.Bottom >
                   this.RemainingPrintBounds.Top+LineSpacing) {
                switch (section.SectionType) {
                    case ReportSectionsEnum.GeneralInformation:
                        this.PrintProcessSection(e, (IReportingProcessHeadingSection) section);
                        break;
                    case ReportSectionsEnum.Image:
                        this.PrintImage(e, (IPrintingSectionImage) section);
                        break;
                    case ReportSectionsEnum.Results:
                        PrintResults(e, (IReportingSectionList) section);
                        break;
                    case ReportSectionsEnum.Presets:
                        // Headings go on the first page of the section, and on later pages only
                        // when the section asks for repeated headings.
                        if (section.RowsPrinted == 0 || section.RepeatHeadings) //so we don't print headers on every page if they aren't going to repeat.
                            if (section.Headings.Count > 0) {
                                this.PrintHeadings(e, section);
                            }

                        this.PrintResults(e, (IReportingSectionList) section);
                        break;
                    case ReportSectionsEnum.Notes:
                        // Sections of type Notes, and any type not listed, throw here rather than
                        // being skipped.
                        throw new NotImplementedException();
                    default:
                        throw new NotImplementedException();
                }
                


                if (section.IsComplete) {
                    break;
                    
                }
                // The section ran out of room, so another page is requested.
                e.HasMorePages = true;
                break;
            }
        }

        /// <summary>
        /// Draws the section type's display name followed by a colon in HeadingFont, then moves Top
        /// down by the text height plus one line.
        /// </summary>
        private void PrintHeader(IPrintingSection section, PrintPageEventArgs e) {
            string header = ReportingValueConverters.GetName(section.SectionType) + ": ";
            e.Graphics.DrawString(header, HeadingFont, new SolidBrush(Color.Black), new PointF
                (this.RemainingPrintBounds.Left, this.RemainingPrintBounds.Top));
            this.RemainingPrintBounds.Top += (int) (e.Graphics.MeasureString(header, HeadingFont).Height + LineSpacing);
        }

        /// <summary>
        /// Draws a two-row column header, a "Preset Torque" caption over the preset columns, and
        /// then as many data rows as fit. RowsPrinted lets a later page continue the rows, and the
        /// headers are redrawn on every call.
        /// </summary>
        private void PrintResults(PrintPageEventArgs e, IReportingSectionList section) {
            int tableWidth = 0;


            // Each column's width comes from the string with the most characters, either its name
            // or a row value, measured in SubHeadingFont plus a quarter line. With name "Units"
            // and values "Nm" and "lbf.ft", "lbf.ft" sets the width. Each row's Result must have
            // at least as many entries as there are columns.
            for (int i = 0; i < section.Columns.Count; i++) {
                int columnNameLength = section.Columns[i].Name.Length;

                section.Columns[i].ColumnWidth = ((int) e.Graphics.MeasureString(section.Columns[i].Name,
                                                     this.SubHeadingFont).Width + (this.LineSpacing / 4));

                for (int j = 0; j < section.Rows.Count; j++) {
                    if (section.Rows[j].Result[i].Value.Length > columnNameLength) {
                        columnNameLength = section.Rows[j].Result[i].Value.Length;
                        section.Columns[i].ColumnWidth = (int) e.Graphics.MeasureString(
                                                             section.Rows[j].Result[i].Value,
                                                             this.SubHeadingFont).Width + (this.LineSpacing / 4);
                    }
                }

                tableWidth += section.Columns[i].ColumnWidth;
            }

            int basePresetWidth = 0;
            int leftMargin = this.RemainingPrintBounds.Left;

            //Headers for top of table.
            string durationHeader = "Duration";
            string valueHeader = "Torque";
            // First header pass: draws double-height boxes with the upper header words for result
            // columns. It stops at the first PresetName column, so leftMargin then marks where the
            // preset columns begin.
            foreach (var column in section.Columns) {
                if (column is ReportingResultColumn) {
                    ReportingResultColumn resultColumn = (ReportingResultColumn) column;

                    if (resultColumn.Type == ReportingResultColumnEnum.PresetName) {
                        break;
                    }

                    // The box is two lines tall because the second pass below writes the lower
                    // word ("result" or "(s)") into the bottom half.
                    e.Graphics.DrawRectangle(new Pen(Color.Black), new Rectangle
                        (new Point(leftMargin, this.RemainingPrintBounds.Top),
                            new Size(column.ColumnWidth, LineSpacing*2)));


                    switch (resultColumn.Type) {
                        case ReportingResultColumnEnum.TorqueValue:

                            SizeF valStringLength = e.Graphics.MeasureString(valueHeader, this.SubHeadingFont);

                            e.Graphics.DrawString(valueHeader, this.SubHeadingFont,
                                new SolidBrush(Color.Black),
                                (new Point
                                    ((int) (leftMargin + ((column.ColumnWidth/2) - (valStringLength.Width/2))),
                                        (int) (this.RemainingPrintBounds.Top + (valStringLength.Height/2)))));

                            // After the first torque column, the same variable holds the lower
                            // header word that the second pass draws under it.
                            valueHeader = "result";
                            break;
                        case ReportingResultColumnEnum.Duration:
                            SizeF durationStringLength =
                                e.Graphics.MeasureString(durationHeader, this.SubHeadingFont);

                            e.Graphics.DrawString(durationHeader, this.SubHeadingFont,
                                new SolidBrush(Color.Black),
                                (new Point
                                    ((int) (leftMargin + ((column.ColumnWidth/2) - (durationStringLength.Width/2))),
                                        (int) (this.RemainingPrintBounds.Top + (durationStringLength.Height/2)))));

                            durationHeader = "(s)";
                            break;
                        default:
                            break;
                    }
                }

                leftMargin += column.ColumnWidth;
            }

            // X position of the first PresetName column, or the end of all columns if none was
            // found. The "Preset Torque" caption box starts here.
            int startLeftHeader = leftMargin;

            // Moves to the lower header row. The caption box drawn later sits one line above this
            // new Top.
            this.RemainingPrintBounds.Top += LineSpacing;
            leftMargin = this.RemainingPrintBounds.Left;


            // Second header pass: preset-type columns get a single-line box with their name, and
            // their widths add up to the caption width. Duration and torque columns get their
            // lower header word, and columns of other types get their name raised by half its
            // height. Non-result columns are skipped without moving leftMargin.
            foreach (var column in section.Columns) {
                if (!(column is ReportingResultColumn))
                    continue;

                ReportingResultColumn resultColumn = (ReportingResultColumn) column;

                SizeF tempStringLength = e.Graphics.MeasureString(column.Name, this.SubHeadingFont);


                // Vertically centres text in a one-line band: Top + LineSpacing/2 − text height/2.
                int topOffset = (int) (this.RemainingPrintBounds.Top + ((this.LineSpacing/2) -
                                                                        (tempStringLength.Height/2)));

                switch (resultColumn.Type) {
                    case ReportingResultColumnEnum.PresetName:
                    case ReportingResultColumnEnum.TorqueMax:
                    case ReportingResultColumnEnum.TorqueMin:
                    case ReportingResultColumnEnum.TorqueNom:
                    case ReportingResultColumnEnum.Units:
                    case ReportingResultColumnEnum.AngleHigh:
                    case ReportingResultColumnEnum.AngleLow:
                        e.Graphics.DrawRectangle(new Pen(Color.Black),
                            new Rectangle(new Point(leftMargin, this.RemainingPrintBounds.Top),
                                new Size(column.ColumnWidth, LineSpacing)));
                        basePresetWidth += column.ColumnWidth;

                        e.Graphics.DrawString(column.Name, this.SubHeadingFont, new SolidBrush(Color.Black),
                            (new Point
                                ((int) (leftMargin + ((column.ColumnWidth/2) - (tempStringLength.Width/2))),
                                    topOffset)));

                        leftMargin += column.ColumnWidth;
                        break;

                    case ReportingResultColumnEnum.Duration:

                        tempStringLength = e.Graphics.MeasureString(durationHeader, this.SubHeadingFont);
                        e.Graphics.DrawString(durationHeader, this.SubHeadingFont,
                            new SolidBrush(Color.Black),
                            (new Point
                                ((int) (leftMargin + ((column.ColumnWidth/2) - (tempStringLength.Width/2))),
                                    topOffset)));

                        leftMargin += column.ColumnWidth;
                        break;
                    case ReportingResultColumnEnum.TorqueValue:
                        tempStringLength = e.Graphics.MeasureString(valueHeader, this.SubHeadingFont);
                        e.Graphics.DrawString(valueHeader, this.SubHeadingFont,
                            new SolidBrush(Color.Black),
                            (new Point
                                ((int) (leftMargin + ((column.ColumnWidth/2) - (tempStringLength.Width/2))),
                                    topOffset)));

                        leftMargin += column.ColumnWidth;
                        break;

                    default:
                        topOffset = (int) (this.RemainingPrintBounds.Top -
                                           (tempStringLength.Height/2));

                        e.Graphics.DrawString(column.Name, this.SubHeadingFont, new SolidBrush(Color.Black),
                            (new Point
                                ((int) (leftMargin + ((column.ColumnWidth/2) - (tempStringLength.Width/2))),
                                    topOffset)));

                        leftMargin += column.ColumnWidth;
                        break;
                }


                

            }
            // Draws the caption box across the summed preset widths, in the upper header row.
            e.Graphics.DrawRectangle(new Pen(Color.Black),
                new Rectangle(new Point(startLeftHeader, this.RemainingPrintBounds.Top - LineSpacing),
                    new Size(basePresetWidth, LineSpacing)));

            SizeF stringSize = e.Graphics.MeasureString("Preset Torque", this.SubHeadingFont);

            // Centred horizontally: a 300-wide span with text 80 wide places the text at
            // startLeftHeader + 110.
            e.Graphics.DrawString("Preset Torque", this.SubHeadingFont,
                new SolidBrush(Color.Black),
                (new Point
                    ((int) (startLeftHeader + ((basePresetWidth/2) - (stringSize.Width/2))),
                        this.RemainingPrintBounds.Top - LineSpacing)));

            section.FirstHeadingPrinted = true;

            this.RemainingPrintBounds.Top += LineSpacing;

            // Resumes at the first row not yet printed, so a page break continues the table
            // instead of repeating rows.
            for (int row = section.RowsPrinted; row < section.Rows.Count; row++)
            {
                IReportingRow tempRow = section.Rows[row];

                // Returns before drawing a row that would pass the usable page height, leaving
                // IsComplete false so PrintSection asks for another page.
                if (this.PageSettings.Bounds.Height - this.PageSettings.Margins.Top -
                    this.PageSettings.Margins.Bottom <
                    this.RemainingPrintBounds.Top+LineSpacing) {
                    return;
                }

                int startLeftRow = this.RemainingPrintBounds.Left;
                // The row box is offset a quarter line below Top. Every cell in the row shares
                // this offset.
                int topOffset = this.RemainingPrintBounds.Top + this.LineSpacing/4;

                for (int col = 0; col < section.Columns.Count; col++) {
                    IReportingObjectColumn tempCol = section.Columns[col];

                    e.Graphics.DrawRectangle(Pens.Black,
                        new Rectangle(new Point(startLeftRow, topOffset),
                            new Size(tempCol.ColumnWidth, this.LineSpacing)));

                    // Every cell of a row whose Successful flag is false is drawn in red.
                    Brush tempBrush = Brushes.Black;

                    if (!tempRow.Successful) {
                        tempBrush = Brushes.Red;
                    }


                    // Each value is centred in its cell: a 60-wide column and 20-wide text place
                    // the text 20 in from the cell edge.
                    SizeF stringLength = e.Graphics.MeasureString(tempRow.Result[col].Value, this.regularFont);

                    e.Graphics.DrawString(tempRow.Result[col].Value, this.regularFont, tempBrush,
                        (new Point
                            (startLeftRow + (int) ((tempCol.ColumnWidth/2) - (stringLength.Width/2)),
                                topOffset)));

                    startLeftRow += tempCol.ColumnWidth;
                }

                this.RemainingPrintBounds.Top += LineSpacing;
                section.RowsPrinted++;
            }

            // Reached only when every remaining row fit on this page.
            section.IsComplete = true;
        }


        /// <summary>
        /// Draws the section headings, then the image shrunk to fit the remaining area and framed,
        /// and marks the section complete in a single call.
        /// </summary>
        private void PrintImage(PrintPageEventArgs e, IPrintingSectionImage section) {
            this.PrintHeadings(e, section);
            Size adjustedSize = section.ImageSize;

            // Shrinks by 5% per step until the height is at most the remaining height divided by
            // 1.25 and the width fits the remaining width. An 800×600 image with Top 120, Bottom
            // 820, Left 120 and Right 570 reaches 428×321 after twelve steps.
            while (adjustedSize.Height >
                   ((this.RemainingPrintBounds.Bottom - this.RemainingPrintBounds.Top)/1.25)
                   || adjustedSize.Width > (this.RemainingPrintBounds.Right - this.RemainingPrintBounds.Left)) {
                adjustedSize.Height = (int) (adjustedSize.Height*0.95);
                adjustedSize.Width = (int) (adjustedSize.Width*0.95);
            }


            // The frame's width is Right, the usable width, and its height leaves a line above and
            // below the image.
            Rectangle rectangle = new Rectangle(this.RemainingPrintBounds.Left, this.RemainingPrintBounds.Top,
                this.RemainingPrintBounds.Right, adjustedSize.Height + LineSpacing*2);
            Image img = ReportingHelper.ScaleImage(section.Image, adjustedSize);

            e.Graphics.DrawRectangle(new Pen(Color.Black), rectangle);

            this.RemainingPrintBounds.Top += LineSpacing;
            // Centred horizontally using the page's left margin plus half the usable width, minus
            // half the image width.
            e.Graphics.DrawImage(img,
                new Point(e.PageSettings.Margins.Left + (this.RemainingPrintBounds.Right/2) - (adjustedSize.Width/2),
                    this.RemainingPrintBounds.Top));

            // Top moves past the image plus four lines in total: one before drawing, the frame
            // height (image plus two lines) and one after.
            this.RemainingPrintBounds.Top += rectangle.Height;
            this.RemainingPrintBounds.Top += LineSpacing;

            section.IsComplete = true;
        }

        /// <summary>
        /// Draws each heading as "Name: Value" in regularFont, one line per heading, with a blank
        /// line after the block.
        /// </summary>
        private void PrintHeadings(PrintPageEventArgs e, IPrintingSection section) {
            SolidBrush sb = new SolidBrush(Color.Black);
            // Indented one line from the page margin, whatever RemainingPrintBounds.Left holds.
            int leftMargin = this.PageSettings.Margins.Left + LineSpacing;

            // The whole block is skipped, not split, when its lines don't fit. Five headings need
            // 5 × LineSpacing.
            if ((section.Headings.Count * this.LineSpacing) >
                (this.RemainingPrintBounds.Bottom - this.RemainingPrintBounds.Top))
                return;

            for (int head = 0; head < section.Headings.Count; head++) {
                e.Graphics.DrawString(section.Headings[head].HeadingName + ": ", this.regularFont, sb,
                    new Point((leftMargin), this.RemainingPrintBounds.Top));

                // The value starts after the measured width of the name plus one line of spacing.
                // The measured name leaves out the ": " suffix, so the gap comes from LineSpacing.
                e.Graphics.DrawString(section.Headings[head].HeadingValue, this.regularFont, sb,
                    new Point(((leftMargin) + (int) (e.Graphics.MeasureString(section.Headings[head].HeadingName,
                                                         regularFont).Width) + LineSpacing),
                        this.RemainingPrintBounds.Top));

                this.RemainingPrintBounds.Top += LineSpacing;
            }

            this.RemainingPrintBounds.Top += LineSpacing;
        }

        /// <summary>
        /// Draws the optional branding image once, then the process headings in HeadingFont,
        /// indented three lines. The section is complete only after the headings are drawn.
        /// </summary>
        private void PrintProcessSection(PrintPageEventArgs e, IReportingProcessHeadingSection section) {
            SolidBrush sb = new SolidBrush(Color.Black);
            int leftMargin = this.PageSettings.Margins.Left + LineSpacing*3;


            if (section.Branding != null && !section.FirstHeadingPrinted) {
                // Branding is scaled to the paper width less twice the left offset, and at most
                // half the paper height. Top then moves past its scaled height. It is drawn once,
                // so headings that don't fit below it go to the next page alone.
                var img = ReportingHelper.ScaleImage(section.Branding,
                    new Size(this.PageSettings.PaperSize.Width - (leftMargin*2),
                        (this.PageSettings.PaperSize.Height/2)));

                e.Graphics.DrawImage(img, new Point(leftMargin, this.RemainingPrintBounds.Top));

                this.RemainingPrintBounds.Top += LineSpacing + img.Height;
                section.FirstHeadingPrinted = true;
            }

            // Returns without marking the section complete, so the headings are drawn on the next
            // call.
            if ((section.Headings.Count * this.LineSpacing) >
                (this.RemainingPrintBounds.Bottom - this.RemainingPrintBounds.Top))
                return;


            // Each heading advances Top by only one LineSpacing, even though HeadingFont is larger
            // than the font LineSpacing was measured from.
            for (int head = 0; head < section.Headings.Count; head++) {
                e.Graphics.DrawString(section.Headings[head].HeadingName + ": ", this.HeadingFont, sb,
                    new Point((leftMargin), this.RemainingPrintBounds.Top));

                e.Graphics.DrawString(section.Headings[head].HeadingValue, this.HeadingFont, sb,
                    new Point(((leftMargin) + (int) (e.Graphics.MeasureString(section.Headings[head].HeadingName,
                                                         HeadingFont).Width) + LineSpacing),
                        this.RemainingPrintBounds.Top));

                this.RemainingPrintBounds.Top += LineSpacing;
            }

            section.IsComplete = true;
            this.RemainingPrintBounds.Top += LineSpacing;
        }

        #endregion

        #region IDisposable Support

        /// <summary>
        /// Runs its work only once. Managed cleanup clears the section list, which is the caller's
        /// list object, and disposes all three fonts, including any fonts assigned through the
        /// properties.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (!_disposedValue) {
                if (disposing) {
                    this.PrintingSections?.Clear();
                    HeadingFont?.Dispose();
                    SubHeadingFont?.Dispose();
                    regularFont?.Dispose();
                }
                _disposedValue = true;
            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
