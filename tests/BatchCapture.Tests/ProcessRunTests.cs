/*
 * Runs a torque process from job start to printed report. FlangeA builds a one-sequence process,
 * ProcessStore saves it under a temporary folder, and the shell views or Tightening start a job
 * whose studs are then tightened through TighteningView. The constructor runs before every test:
 * it points the store at the folder, saves an operator and a supervisor, and signs in the operator
 * on the static MainForm.CurrentUser, so a sign-in changed by one test does not reach the next.
 * Stud order, failure handling and invalidation follow the TorquePermissions built into the
 * process. Reports are rendered through a PreviewPrintController, which counts pages instead of
 * printing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using BatchCapture.Controls.Events;
using BatchCapture.DAL;
using BatchCapture.Development;
using BatchCapture.ObjectsandStructures;
using BatchCapture.ObjectsandStructures.BluetoothMessages.MTorque;
using BatchCapture.ObjectsandStructures.ProcessTorque;
using BatchCapture.ObjectsandStructures.ProcessTorque.Reporting;
using BatchCapture.User;
using Common;
using Xunit;

namespace BatchCapture.Tests
{
    public class ProcessRunTests
    {
        /// <summary>
        /// Static, so every test in this class shares one folder for the whole run.
        /// </summary>
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "procrun-" + Guid.NewGuid());

        public ProcessRunTests()
        {
            ProcessStore.Folder = Folder;
            // op1 and sup1 are the names used by the supervisor sign-in check below; only sup1 has
            // Supervisor level.
            ProcessStore.SaveUsers(new List<IUserInfo>
            {
                new UserInfo { UserName = "op1", Permissions = Permissions.Operator },
                new UserInfo { UserName = "sup1", Permissions = Permissions.Supervisor }
            });
            SignIn(Permissions.Operator);
        }

        private static void SignIn(Permissions level)
        {
            // Replaces the signed-in user; the name follows the level so that it matches a saved
            // user.
            MainForm.CurrentUser.UserDetails = new UserInfo { UserName = level == Permissions.Operator ? "op1" : "sup1", Permissions = level };
        }

        /// <summary>"Flange A": a required Serial No and one sequence of four studs at 45/50/55 Nm.</summary>
        private static TorqueProcessParameter FlangeA(ActionOnFailTypes onFail = ActionOnFailTypes.AllowContinue, bool outOfOrder = false,
            SequenceCriticalEnum critical = SequenceCriticalEnum.allowContinue)
        {
            // Version, creator and creation date feed the report headings checked later.
            var process = new TorqueProcessParameter { Name = "Flange A", Version = 2, Creator = "admin", DateCreated = new DateTime(2026, 3, 4) };
            process.Parameters.Add(new WorkOrderProcessParameter { Name = "Batch", IsRequired = false, JobType = PropertyTypes.Title });
            // Parameters[1], the required unique identifier: Tightening fills it in, and StartJob
            // reports its name when it is blank.
            process.Parameters.Add(new WorkOrderProcessParameter { Name = "Serial No", IsRequired = true, JobType = PropertyTypes.UniqueIdentifier });
            // One identical permissions entry per user level, so behaviour does not depend on who
            // is signed in.
            foreach (Permissions level in Enum.GetValues(typeof(Permissions)))
                process.Permissions.Add(new TorquePermissions { UserLevel = level, ActionOnFail = onFail, AllowOutOfOrderStuds = outOfOrder, SequenceCritical = critical });
            // A real image file is written because the sequence holds both the file location and
            // the loaded image.
            string picture = Path.Combine(Path.GetTempPath(), "procrun-" + Guid.NewGuid() + ".png");
            using (var bitmap = new Bitmap(300, 200))
                bitmap.Save(picture);
            var sequence = new TorqueSequenceParameter(0) { Name = "Flange", FileLocation = picture, DisplayImage = Image.FromFile(picture) };
            // 45, 50 and 55 Nm act as the minimum, nominal and maximum limits, so readings from 45
            // to 55 pass. P1 is the name the wrench command carries.
            var preset = new MtorquePreset(new Preset(45, 50, 55, 0, 0, TorqueUnits.NM, 1, "P1"), MeasurementMode.Preset, 1) { PresetId = 1 };
            sequence.Presets.Add(preset);
            for (int i = 0; i < 4; i++)
                sequence.DataPoints.Add(new TorqueDataPoint { Index = i, Preset = preset, UnscaledPoint = new Point(50 + 60 * i, 100), OrginalImageSize = new Size(300, 200), UnscaledIconSize = new Size(20, 20) });
            process.Sequences.Add(sequence);
            return process;
        }

        private static TighteningView Tightening(TorqueProcessParameter process, out ITorqueProcessResult job)
        {
            // Job 7, with the serial number already entered, so no JobSelectionView is needed.
            var start = new TorqueJob { Id = 7, OperatorName = "op1" };
            start.WorkOrders.Add(new WorkOrderResult { Parameter = process.Parameters[1], Value = "SN-123" });
            job = ProcessTorqueFactory.CreateProcessResult(process, start);
            return new TighteningView(job);
        }

        private static ITorqueDataPointResult Stud(TighteningView view, int number)
        {
            // Stud numbers count from 1, but DataPoints is indexed from 0.
            return view.Sequence.DataPoints[number - 1];
        }

        private static void Tighten(TighteningView view, int number, double torque)
        {
            // Fails the test if the view refuses the stud, so a refused selection cannot pass
            // silently.
            Assert.True(view.SelectStud(Stud(view, number)));
            view.RecordResult(new ProccesTorqueDataResult(torque, 0, 0) { Units = TorqueUnits.NM });
        }

        [Fact]
        public void StartJobRefusesAnEmptyRequiredParameterThenShowsSequenceOneWithStudOneNext()
        {
            var process = FlangeA();
            ProcessStore.SaveProcess(process);
            using (var shell = new ProcessTorqueShellView(new BindingList<BlueToothConnection>()))
            {
                shell.ShowView(GeneralTorqueViewsEnum.HomeView);
                // The home view's start button switches the shell to job selection.
                shell.Field<object>("_current").Call("StartTightening_button_Click", null, EventArgs.Empty);
                var jobs = shell.Field<JobSelectionView>("_current");

                // A whitespace-only value counts as empty: StartJob returns the name of the
                // missing required parameter and stays on job selection.
                Assert.Equal("Serial No", jobs.StartJob(process, new[] { "B1", " " }));
                Assert.Same(jobs, shell.Field<object>("_current"));

                // null means the job started, and the shell now shows the tightening view.
                Assert.Null(jobs.StartJob(process, new[] { "B1", "SN-123" }));
                var view = shell.Field<TighteningView>("_current");
                Assert.Equal(new[] { "B1", "SN-123" }, jobs.SelectedJob.WorkOrders.Select(w => w.Value));
                Assert.Equal(1, view.Sequence.HumanIndex);
                Assert.Equal(1, view.NextStud.Point.HumanIndex);
                // The next stud to tighten is shown in yellow.
                Assert.Equal(Color.Yellow, view.NextStud.StatusColor);
            }
        }

        [Fact]
        public void TighteningSendsEachStudsPresetToTheWrenchColoursItsReadingAndFinishGoesHome()
        {
            var process = FlangeA();
            ProcessStore.SaveProcess(process);
            var toApp = new AnonymousPipeServerStream(PipeDirection.Out);
            var fromApp = new AnonymousPipeServerStream(PipeDirection.In);
            var wrench = new StreamReader(fromApp, Encoding.ASCII);
            // The same pipe pair as in the Bluetooth tests: the test writes wrench lines into
            // toApp and reads commands from fromApp.
            var connection = new BlueToothConnection("wrench", 0, new AnonymousPipeClientStream(PipeDirection.In, toApp.ClientSafePipeHandle),
                new AnonymousPipeClientStream(PipeDirection.Out, fromApp.ClientSafePipeHandle));
            using (var shell = new ProcessTorqueShellView(new BindingList<BlueToothConnection> { connection }))
            {
                shell.ShowView(GeneralTorqueViewsEnum.JobSelection);
                // A blank Batch is accepted because that parameter is not required.
                shell.Field<JobSelectionView>("_current").StartJob(process, new[] { "", "SN-123" });
                var view = shell.Field<TighteningView>("_current");
                foreach (var torque in new[] { 50, 58 })
                {
                    var stud = view.NextStud;
                    // Selecting a stud sends its preset to the wrench: preset number 1 and the
                    // quoted name P1.
                    Assert.True(view.SelectStud(stud));
                    var command = wrench.ReadLineAsync();
                    Assert.True(command.Wait(5000));
                    Assert.StartsWith("$PTRQP,1,\"P1\",", command.Result);
                    // The first round replies 50, within limits; the second replies 58, above the
                    // 55 maximum.
                    byte[] reading = Encoding.ASCII.GetBytes("$PTRQT,1,1," + torque + ",0,0,Nm,1\r\n");
                    toApp.Write(reading, 0, reading.Length);
                    toApp.Flush();
                    // Pumps the UI for up to about five seconds until the reading lands on the
                    // stud.
                    for (int i = 0; i < 500 && stud.Results.Count == 0; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                }
                // A pass shows LimeGreen and a fail shows Red. With AllowContinue, the failed stud
                // 2 is left behind and stud 3 comes next.
                Assert.Equal(Color.LimeGreen, Stud(view, 1).StatusColor);
                Assert.Equal(Color.Red, Stud(view, 2).StatusColor);
                Assert.Equal(58, Stud(view, 2).Results[0].TorqueRes[0]);
                Assert.Same(Stud(view, 3), view.NextStud);

                // Finish returns the shell to the home view.
                view.Call("Finish_btn_Click", null, EventArgs.Empty);
                Assert.IsType<HomePageView>(shell.Field<object>("_current"));
            }
            // Closed after the shell is disposed, followed by the pipe ends.
            connection.Close();
            toApp.Dispose();
            fromApp.Dispose();
        }

        [Theory]
        [InlineData(false, false)]
        [InlineData(true, true)]
        public void AStudOutOfOrderNeedsThePermission(bool allowed, bool accepted)
        {
            var view = Tightening(FlangeA(outOfOrder: allowed), out _);
            // Stud 1 is next, so picking stud 3 is accepted only with AllowOutOfOrderStuds; a
            // refused pick leaves TestStud null.
            Assert.Equal(accepted, view.SelectStud(Stud(view, 3)));
            Assert.Equal(accepted ? Stud(view, 3) : null, view.TestStud);
        }

        [Theory]
        [InlineData(SequenceCriticalEnum.allowContinue, false)]
        [InlineData(SequenceCriticalEnum.invalidateSubsequentStuds, true)]
        public void GoingBackInvalidatesLaterResultsOnlyWhenTheLevelSaysSo(SequenceCriticalEnum critical, bool invalidated)
        {
            var view = Tightening(FlangeA(outOfOrder: true, critical: critical), out _);
            Tighten(view, 1, 50);
            Tighten(view, 2, 50);
            Tighten(view, 3, 50);
            // Returns to stud 2 after stud 3 was tightened. With invalidateSubsequentStuds, stud
            // 3's result is marked invalidated and greyed out, while stud 2 keeps its own result.
            Assert.True(view.SelectStud(Stud(view, 2)));
            Assert.Equal(invalidated, Stud(view, 3).Results[0].UserInvalidated);
            Assert.False(Stud(view, 2).Results[0].UserInvalidated);
            Assert.Equal(invalidated ? Color.LightGray : Color.LimeGreen, Stud(view, 3).StatusColor);
        }

        [Theory]
        [InlineData(ActionOnFailTypes.AllowContinue, 2)]
        [InlineData(ActionOnFailTypes.ForceRetry, 1)]
        [InlineData(ActionOnFailTypes.SuperVisorLogIn, 1)]
        public void AFailureDoesWhatTheLevelSays(ActionOnFailTypes onFail, int nextStud)
        {
            var view = Tightening(FlangeA(onFail), out _);
            // 58 Nm fails against the 55 maximum.
            Tighten(view, 1, 58);
            // AllowContinue moves on to stud 2; ForceRetry and SuperVisorLogIn keep stud 1 as the
            // next stud.
            Assert.Equal(nextStud, view.NextStud.Point.HumanIndex);
            if (onFail != ActionOnFailTypes.SuperVisorLogIn)
                return;
            // Until a supervisor signs in, even the failed stud cannot be selected.
            Assert.False(view.SelectStud(Stud(view, 1)));
            // The operator's name is refused; the supervisor's name is accepted, and the job moves
            // on to stud 2.
            Assert.False(view.SupervisorSignIn("op1"));
            Assert.True(view.SupervisorSignIn("sup1"));
            Assert.Equal(2, view.NextStud.Point.HumanIndex);
        }

        [Theory]
        [InlineData(45, true)]
        [InlineData(55, true)]
        [InlineData(44.9, false)]
        [InlineData(58, false)]
        public void AReadingPassesWithinItsPresetsLimits(double torque, bool success)
        {
            var reading = new ProccesTorqueDataResult(torque, 0, 0);
            // Without a preset there are no limits, so the reading does not pass.
            Assert.False(reading.IsSuccess());
            reading.Preset = (IMtorquePreset)FlangeA().Sequences[0].Presets[0];
            // The limits are inclusive: 45 and 55 pass, while 44.9 and 58 fail.
            Assert.Equal(success, reading.IsSuccess());
        }

        [Fact]
        public void ProcessHeadingsNameThePrimaryWorkOrderOperatorsAndVersion()
        {
            var view = Tightening(FlangeA(), out var job);
            Tighten(view, 1, 50);
            // A different user tightens stud 2, so the operators heading names both users.
            SignIn(Permissions.Supervisor);
            Tighten(view, 2, 50);
            var culture = System.Globalization.CultureInfo.InvariantCulture;
            // Maps each heading's display name to its value, formatted with the invariant culture.
            var headings = Enum.GetValues(typeof(ReportingProcessHeadingsEnum)).Cast<ReportingProcessHeadingsEnum>()
                .ToDictionary(h => ProcessSectionConverter.GetProcessHeadingName(h, job), h => ProcessSectionConverter.GetProcessHeadingValue(h, job, culture));
            // The required unique identifier supplies both the heading name and its value.
            Assert.Equal("SN-123", headings["Serial No"]);
            // Operators appear in the order they tightened studs, joined by a comma and a space.
            Assert.Equal("op1, sup1", headings["Operators"]);
            Assert.Equal("Flange A", headings["Process Name"]);
            Assert.Equal("2", headings["Version"]);
            // The invariant culture writes the creation date month first.
            Assert.Equal("03/04/2026", headings["Version Created"]);
            Assert.Equal("admin", headings["Created By"]);
            Assert.Contains(" - ", headings["Dates"]);
        }

        [Fact]
        public void ReportsPrintTheHeadingsAndOneMarkedRowPerResultAgainOnASecondRendering()
        {
            var view = Tightening(FlangeA(), out var job);
            Tighten(view, 1, 50);
            Tighten(view, 2, 58);

            // PrintProcess builds the sections: index 0 holds the headings, and index 2 lists one
            // row per result.
            var report = job.PrintProcess();
            Assert.Contains(((IReportingProcessHeadingSection)report[0]).Headings, h => h.HeadingValue == "SN-123");
            var rows = ((IReportingSectionList)report[2]).Rows;
            // The 50 Nm row is marked successful and the 58 Nm row is not.
            Assert.Equal(new[] { true, false }, rows.Select(r => r.Successful));
            int pages = Render(report);
            Assert.True(pages >= 2);
            // Rendering the same sections again gives the same page count, so printing state does
            // not carry over from one rendering to the next.
            Assert.Equal(pages, Render(report));

            // The sequence's own image report, taking the work orders for its headings; its list
            // holds the two results and fits on one page.
            var sequence = view.Sequence.SequenceToImageSection(job.JobDetails.WorkOrders.ToList());
            Assert.Equal(2, ((IReportingSectionList)sequence[1]).Rows.Count);
            Assert.Equal(1, Render(sequence));
        }

        [Fact]
        public void AReportEndingOnASquarePictureStillPrintsItsLastResults()
        {
            var process = FlangeA();
            string picture = Path.Combine(Path.GetTempPath(), "procrun-" + Guid.NewGuid() + ".png");
            using (var bitmap = new Bitmap(500, 500))
                bitmap.Save(picture);
            // A second, square sequence at index 1, sharing FlangeA's preset, with three studs
            // across the middle of a 500 by 500 picture.
            var square = new TorqueSequenceParameter(1) { Name = "Cover", FileLocation = picture, DisplayImage = Image.FromFile(picture) };
            square.Presets.Add(process.Sequences[0].Presets[0]);
            for (int i = 0; i < 3; i++)
                square.DataPoints.Add(new TorqueDataPoint { Index = i, Preset = square.Presets[0], UnscaledPoint = new Point(100 + 100 * i, 250), OrginalImageSize = new Size(500, 500), UnscaledIconSize = new Size(20, 20) });
            process.Sequences.Add(square);
            var view = Tightening(process, out var job);
            // Switches to the second sequence, so the three studs tightened below belong to it.
            view.ShowSequence(1);
            for (int stud = 1; stud <= 3; stud++)
                Tighten(view, stud, 50);

            var report = job.PrintProcess();
            Render(report);
            // The last section, this sequence's result list, still prints all three rows after the
            // square picture.
            Assert.Equal(3, ((IReportingSectionList)report.Last()).RowsPrinted);
            Assert.All(report, section => Assert.True(section.IsComplete));
        }

        [Fact]
        public void AReportMadeWithItsSectionsPrintsThem()
        {
            var view = Tightening(FlangeA(), out var job);
            Tighten(view, 1, 50);
            var sections = job.PrintProcess();
            // Takes an empty list of section kinds together with the prebuilt sections; Print runs
            // the document with Pd_PrintPage attached, and every section must report complete
            // afterwards.
            var report = new PrintReport(new List<ReportSectionsEnum>(), sections);
            var document = new PrintDocument { PrintController = new PreviewPrintController() };
            document.PrintPage += report.Pd_PrintPage;
            report.Print(document);
            Assert.All(sections, section => Assert.True(section.IsComplete));
        }

        [Fact]
        public void ABrandedReportOnALandscapePageEnds()
        {
            var view = Tightening(FlangeA(), out var job);
            Tighten(view, 1, 50);
            // PrintProcess here also takes a 400 by 400 bitmap.
            var sections = job.PrintProcess(new Bitmap(400, 400));
            var document = TighteningView.CreateDocument(sections);
            document.DefaultPageSettings.Landscape = true;
            document.PrintController = new PreviewPrintController();
            int pages = 0;
            // Added after CreateDocument, so it runs after any handler the document already has.
            // It clears HasMorePages on the tenth page: there ++pages gives 10, and 10 < 10 is
            // false. A report that never ends therefore stops at 10 pages and fails the IsComplete
            // check.
            document.PrintPage += (s, e) => e.HasMorePages &= ++pages < 10;
            document.Print();
            Assert.All(sections, section => Assert.True(section.IsComplete));
        }

        [Fact]
        public void ASequencePrintedWithManyWorkOrderValuesEnds()
        {
            var view = Tightening(FlangeA(), out var job);
            Tighten(view, 1, 50);
            // Sixty extra work orders, far more values than the earlier reports carry.
            for (int i = 0; i < 60; i++)
                job.JobDetails.WorkOrders.Add(new WorkOrderResult { Parameter = new WorkOrderProcessParameter { Name = "Field " + i }, Value = "V" + i });
            var sequence = view.Sequence.SequenceToImageSection(job.JobDetails.WorkOrders.ToList());
            // Renders on a task with a 20 second limit, so a layout that never finishes fails the
            // test instead of hanging it.
            Assert.True(System.Threading.Tasks.Task.Run(() => Render(sequence)).Wait(20000));
        }

        private static int Render(List<IPrintingSection> sections)
        {
            // The preview controller keeps the rendered pages in memory, and their count is
            // returned.
            var document = TighteningView.CreateDocument(sections);
            var preview = new PreviewPrintController();
            document.PrintController = preview;
            document.Print();
            return preview.GetPreviewPageInfo().Length;
        }
    }
}
