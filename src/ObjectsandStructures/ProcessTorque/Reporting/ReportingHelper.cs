/*
 * Builds the ordered lists of printable sections that make up torque reports and prepares their
 * images. PrintProcess turns a whole process result into a general-information heading, then an
 * image section and a landscape results table for each sequence that has results.
 * SequenceToImageSection turns one sequence into an image section, a results table and a preset
 * table. Both build objects through ProcessTorqueFactory and fill cells through the column enum
 * extensions in ReportingValueConverters. DrawPointsOnImage draws stud markers over a sequence
 * image using an off-screen panel, and ScaleImage fits an image inside a bounding box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BatchCapture.ObjectsandStructures.BluetoothMessages;
using BatchCapture.ObjectsandStructures.ProcessTorque.Helpers;


namespace BatchCapture.ObjectsandStructures.ProcessTorque.Reporting
{
    public static class ReportingHelper
    {
        /// <summary>
        /// Resizes the image by a single factor so that it fits inside maxWidth by maxHeight and
        /// keeps its aspect ratio. Example: 800x400 fitted into 200x200 gives ratios 0.25 and 0.5;
        /// the smaller one, 0.25, yields a 200x100 bitmap. The input image is only read, and the
        /// caller owns the returned bitmap. A zero bound gives a zero dimension, which the Bitmap
        /// constructor rejects.
        /// </summary>
        public static Image ScaleImage(Image image, int maxWidth, int maxHeight)
        {
            //http://stackoverflow.com/questions/1922040/resize-an-image-c-sharp
            var ratioX = (double)maxWidth / image.Width;
            var ratioY = (double)maxHeight / image.Height;
            // Using the smaller ratio makes the limiting side fill its bound exactly while the
            // other side stays inside its own bound.
            var ratio = Math.Min(ratioX, ratioY);

            // Casting to int truncates, so a side can come out one pixel short: 333 * 0.3 = 99.9
            // becomes 99.
            var newWidth = (int)(image.Width * ratio);
            var newHeight = (int)(image.Height * ratio);

            var newImage = new Bitmap(newWidth, newHeight);
            using (Graphics graphics = Graphics.FromImage(newImage))
            {
                // SourceCopy overwrites destination pixels instead of blending them, and the other
                // settings choose quality over speed for the resample.
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                graphics.DrawImage(image, 0, 0, newWidth, newHeight);
            }
            return newImage;
        }

        /// <summary>
        /// Passes the width and height of the size on as the two bounds.
        /// </summary>
        public static Image ScaleImage(Image image, Size size)
        {
            return ScaleImage(image, size.Width, size.Height);
        }

        /// <summary>
        /// Builds the full report for a process: the heading section first, then an image section
        /// and a results section for each sequence that has job details and at least one result.
        /// Sequences without JobDetails, or with no result rows, add nothing. branding is handed to
        /// the heading section as it is and may be null.
        /// </summary>
        internal static List<IPrintingSection> PrintProcess(this ITorqueProcessResult process, Image branding = null)
        {
            var Report = new List<IPrintingSection>();

            //add the heading
            var heading = ProcessTorqueFactory.CreateReportingProcessHeading();
            heading.SectionType = ReportSectionsEnum.GeneralInformation;
            heading.Branding = branding;
            // The order of this list is the order of the heading lines. Each entry becomes a name
            // and value pair, resolved against the process with the current culture.
            var headingNames = new List<ReportingProcessHeadingsEnum>
            {
                ReportingProcessHeadingsEnum.PrimaryWorkOrderID,

                ReportingProcessHeadingsEnum.DateRangeOfSequences,
                ReportingProcessHeadingsEnum.Operators,
                ReportingProcessHeadingsEnum.ProcessName,
                ReportingProcessHeadingsEnum.ProcessVersion,
                ReportingProcessHeadingsEnum.DateOfProcessVersionCreation,
                ReportingProcessHeadingsEnum.ProcessCreator
            };
            foreach (var headingName in headingNames)
            {
                var heads = ProcessTorqueFactory.CreatePrintHeading();
                heads.HeadingName = ProcessSectionConverter.GetProcessHeadingName(headingName, process);
                heads.HeadingValue = ProcessSectionConverter.GetProcessHeadingValue(headingName, process, System.Globalization.CultureInfo.CurrentCulture);
                heading.Headings.Add(heads);
            }
            // The heading section is always the first entry, even when no sequence adds any pages.
            Report.Add(heading);

            //For each one add a few more sections
            var columnsToPrint = new List<ReportingResultColumnEnum>()
            {
                ReportingResultColumnEnum.ReciveTime,
                ReportingResultColumnEnum.HumanStepIndex,
                ReportingResultColumnEnum.TorqueValue,
                ReportingResultColumnEnum.AngleValue,
                ReportingResultColumnEnum.JustMove,
                ReportingResultColumnEnum.Mode,
                ReportingResultColumnEnum.UserInvalidated,
                ReportingResultColumnEnum.Operator,
                ReportingResultColumnEnum.Mode,
                ReportingResultColumnEnum.PresetName,
                ReportingResultColumnEnum.TorqueMin,
                ReportingResultColumnEnum.TorqueNom,
                ReportingResultColumnEnum.TorqueMax,
                ReportingResultColumnEnum.AngleHigh,
                ReportingResultColumnEnum.AngleLow,
                ReportingResultColumnEnum.Units
            };

            // add a new page for each sequence
            foreach (var seq in process.Sequences)
            {
                // Both sections are created for every sequence, but they reach the report only if
                // the loops below produce rows. The order of columnsToPrint sets the order of the
                // columns and of the cells in each row.
                var image = ProcessTorqueFactory.CreateImageSection();
                var resultsSection = ProcessTorqueFactory.CreatePrintingResultSection();
                resultsSection.LandScape = true;
                image.LandScape = true;
                resultsSection.SectionType = ReportSectionsEnum.Results;

                // add all the columns for the result
                if (seq.JobDetails != null)
                {
                    // Column headers are added only when the sequence has job details. Their text
                    // comes from GetReportingColumnName.
                    foreach (var ValueToPrint in columnsToPrint)
                    {
                        var col = ProcessTorqueFactory.CreatePrintingResultColumn();
                        col.Name = ValueToPrint.GetReportingColumnName();
                        col.Type = ValueToPrint;
                        resultsSection.Columns.Add(col);
                    }
                    // Each result of each data point becomes one row, so a point with three
                    // results gives three rows.
                    foreach (var point in seq.DataPoints)
                    {
                        foreach (var result in point.Results)
                        {
                            var row = ProcessTorqueFactory.CreateReportingRow();

                            foreach (var columnName in columnsToPrint)
                            {
                                var cell = ProcessTorqueFactory.CreateReportingResult();
                                // The point's preset is copied onto the result before any value is
                                // read, because the preset columns (PresetName, TorqueMin and the
                                // like) read result.Preset. The assignment changes the result
                                // object itself, so it remains after the report is built.
                                result.Preset = point.Point.Preset;
                                cell.Value = columnName.GetReportValue(result);
                                cell.Type = columnName;
                                row.Result.Add(cell);
                            }
                            // Row success comes from the result's IsSuccess extension and does not
                            // depend on the cell values.
                            row.Successful = result.IsSuccess();

                            resultsSection.Rows.Add(row);
                        }
                    }

                    //if there are no results in this sequence, dont't bother with it
                    if (resultsSection.Rows.Count > 0)
                    {

                        resultsSection.SectionType = ReportSectionsEnum.Results;
                        image.SectionType = ReportSectionsEnum.Image;
                        // Image headings begin with the sequence name, followed by one name and
                        // value pair for each work order in the sequence's job details, in that
                        // order.
                        image.Headings.Add(ProcessTorqueFactory.CreatePrintHeading("Sequence Name", seq.Name));
                        foreach (var workOrder in seq.JobDetails.WorkOrders)
                        {
                            image.Headings.Add(ProcessTorqueFactory.CreatePrintHeading(workOrder.Parameter.Name, workOrder.Value));

                        }
                        // ImageSize keeps the size of the original image, while Image is replaced
                        // by a new bitmap that carries the stud markers.
                        image.ImageSize = seq.DisplayImage.Size;
                        //Draw points on image
                        image.Image = ReportingHelper.DrawPointsOnImage(seq.DisplayImage, seq.DataPoints);
                        image.LandScape = true;
                        image.SectionType = ReportSectionsEnum.Image;

                        // The image goes in before its results so that the picture prints ahead of
                        // its table.
                        Report.Add(image);
                        Report.Add(resultsSection);
                    }
                }
            }


            return Report;
        }

        /// <summary>
        /// Returns a copy of the image with each data point drawn as a PlacedStudControl. The
        /// controls are laid out on a white off-screen panel of the image's size, which shows the
        /// image in Zoom layout, and the panel is then rendered into the copy. The input image is
        /// not drawn on, and the caller owns the returned bitmap.
        /// </summary>
        internal static Bitmap DrawPointsOnImage(Image image, IEnumerable<ITorqueDataPointResult> results)
        {
            var bmp = new Bitmap(image);

            using (var panel = new System.Windows.Forms.Panel
            {
                Size = image.Size,
                BackColor = Color.White,
                BackgroundImage = image,
                BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom
            })
            {
                var family = new FontFamily("Arial");
                var font = new Font(family, 16, FontStyle.Regular, GraphicsUnit.Pixel);
                // Computed by ImageHelper from the image size and the panel's client size, then
                // passed to each point's ScaleToRectangle.
                var newImageSize = ImageHelper.GetImageZoomLayoutSize(panel.BackgroundImage.Size, panel.ClientSize);
                foreach (var result in results)
                {
                    // Each result's StatusColor is set to white before its control is built, and
                    // the result keeps that colour afterwards.
                    result.StatusColor = Color.White;
                    var view = new Controls.Views.PlacedStudControl(result, font);

                    // Binds the control's Size and Location to the point's IconSize and
                    // DisplayLocation, so the control is placed and sized from the point's own
                    // values instead of being set here directly.
                    view.DataBindings.Add("Size", result.Point, "IconSize",
                        false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
                    view.DataBindings.Add("Location", result.Point, "DisplayLocation",
                        false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

                    result.Point.ScaleToRectangle(newImageSize);
                    panel.Controls.Add(view);
                }

                // Renders the panel, including its background and stud controls, over the whole
                // copy. The font and family are disposed afterwards, and disposing the panel at
                // the end of the using block also disposes the controls added to it.
                panel.DrawToBitmap(bmp, new Rectangle(new Point(0, 0), bmp.Size));
                font.Dispose();
                family.Dispose();
            }
            return bmp;

        }

        /// <summary>
        /// Builds the three-section report for one sequence: an image section headed by the
        /// sequence name, the print date and both sets of work orders; a results table with one row
        /// per result; and a preset table with one row per preset of the sequence. Unlike
        /// PrintProcess, it adds the sections even when there are no results, uses the sequence
        /// image without markers, and leaves LandScape false. seq.JobDetails must not be null.
        /// </summary>
        public static List<IPrintingSection> SequenceToImageSection(this ITorqueSequenceResult seq, List<IWorkOrderResult> workorders)
        {
            var report = new List<IPrintingSection>();
            var image = ProcessTorqueFactory.CreateImageSection();
            var resultsSection = ProcessTorqueFactory.CreatePrintingResultSection();

            resultsSection.SectionType = ReportSectionsEnum.Results;

            //add all the columns for the result
            var requiredColumns = new List<ReportingResultColumnEnum>()
            {
                ReportingResultColumnEnum.ReciveTime,
                ReportingResultColumnEnum.HumanStepIndex,
                ReportingResultColumnEnum.TorqueValue,
                ReportingResultColumnEnum.Operator,
                ReportingResultColumnEnum.SendTime,
                ReportingResultColumnEnum.Duration,
                ReportingResultColumnEnum.PresetId
            };

            foreach (var ValueToPrint in requiredColumns)
            {
                var col = ProcessTorqueFactory.CreatePrintingResultColumn();
                col.Name = ValueToPrint.GetReportingColumnName();
                col.Type = ValueToPrint;
                resultsSection.Columns.Add(col);
            }

            // add the data points and their results
            foreach (var point in seq.DataPoints)
            {
                foreach (var result in point.Results)
                {
                    var row = ProcessTorqueFactory.CreateReportingRow();

                    foreach (var columnName in requiredColumns)
                    {
                        var cell = ProcessTorqueFactory.CreateReportingResult();
                        // None of these seven columns reads result.Preset, so the point's preset
                        // is not copied onto the result here.
                        cell.Value = columnName.GetReportValue(result);
                        cell.Type = columnName;
                        row.Result.Add(cell);
                    }
                    row.Successful = result.IsSuccess();

                    resultsSection.Rows.Add(row);
                }
            }


            //add the image
            image.SectionType = ReportSectionsEnum.Image;
            image.Headings.Add(ProcessTorqueFactory.CreatePrintHeading("Sequence Name", seq.Name));
            // The date is taken when the sections are built and shows a two-digit month, day and
            // year. The slashes become the current culture's date separator.
            image.Headings.Add(ProcessTorqueFactory.CreatePrintHeading("Printed On", DateTime.Now.ToString("MM/dd/yy")));
            // Headings from the passed work orders come before those from the sequence's job
            // details, and duplicates between the two are kept.
            foreach (var workOrder in workorders)
            {
                image.Headings.Add(ProcessTorqueFactory.CreatePrintHeading(workOrder.Parameter.Name, workOrder.Value));

            }
            foreach (var workOrder in seq.JobDetails.WorkOrders)
            {
                image.Headings.Add(ProcessTorqueFactory.CreatePrintHeading(workOrder.Parameter.Name, workOrder.Value));

            }

            var presetSection = ProcessTorqueFactory.CreateReportingSectionPresets();
            presetSection.SectionType = ReportSectionsEnum.Presets;

            var requiredPresetColumns = new List<ReportingPresetColumnEnum>()
            {
                ReportingPresetColumnEnum.PresetId,
                ReportingPresetColumnEnum.Name,
                ReportingPresetColumnEnum.TorqueMin,
                ReportingPresetColumnEnum.TorqueNom,
                ReportingPresetColumnEnum.TorqueMax,
                ReportingPresetColumnEnum.Units
            };


            foreach (var ValueToPrint in requiredPresetColumns)
            {
                var col = ProcessTorqueFactory.CreatePrintingPresetColumn();
                col.Name = ValueToPrint.GetReportingColumnName();
                col.Type = ValueToPrint;
                presetSection.Columns.Add(col);
            }

            foreach (var preset in seq.Presets)
            {
                var row = ProcessTorqueFactory.CreateReportingRow();
                foreach (var columnName in requiredPresetColumns)
                {
                    // PresetId is read directly from the preset because GetPresetsValue has no
                    // PresetId case and would throw ArgumentException for it.
                    if (columnName == ReportingPresetColumnEnum.PresetId)
                    {
                        var cell = ProcessTorqueFactory.CreateReportingPreset();
                        cell.Value = preset.PresetId.ToString();
                        cell.Type = ReportingPresetColumnEnum.PresetId;
                        row.Result.Add(cell);
                    }
                    else
                    {
                        var cell = ProcessTorqueFactory.CreateReportingPreset();
                        cell.Value = columnName.GetPresetsValue(preset);
                        cell.Type = columnName;
                        row.Result.Add(cell);
                    }

                }

                presetSection.Rows.Add(row);
            }

            //get the actual size
            image.ImageSize = seq.DisplayImage.Size;
            image.Image = seq.DisplayImage;

            // The sections are added in the order image, results, presets.
            report.Add(image);
            report.Add(resultsSection);
            report.Add(presetSection);
            return report;

        }
    }
}
