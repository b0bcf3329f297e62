using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using BatchCapture.Controls;
using BatchCapture.Controls.Events;
using BatchCapture.Controls.Views;
using BatchCapture.DAL;
using BatchCapture.ObjectsandStructures.BluetoothMessages.MTorque;
using BatchCapture.ObjectsandStructures.ProcessTorque;
using BatchCapture.ObjectsandStructures.ProcessTorque.Reporting;

namespace BatchCapture.Development
{
    /// <summary>
    /// Tightens a job one sequence at a time. A click on a stud raises NewAction(SendTest) for it;
    /// the reading that comes back goes to RecordResult. The permissions of the user's level
    /// decide the order of the studs and what a failure leads to.
    /// </summary>
    public partial class TighteningView : UserControl, IProcessTorqueViewSignalEvent, IProcessTorqueMessageEvent
    {
        private readonly ITorqueProcessResult _process;
        private int _sequenceIndex;
        private bool _supervisorNeeded;

        public event EventHandler<ProcessTorqueViewEventArgs> ViewComplete;

        public event EventHandler<ProcessTorqueMessageEventArgs> NewAction;

        internal TighteningView(ITorqueProcessResult process)
        {
            InitializeComponent();
            _process = process;
            ShowSequence(0);
        }

        internal ITorqueSequenceResult Sequence
        {
            get { return _process.Sequences[_sequenceIndex]; }
        }

        /// <summary>The stud to tighten next, yellow; null once the sequence is done.</summary>
        internal ITorqueDataPointResult NextStud { get; private set; }

        /// <summary>The stud a test was sent for, whose reading is awaited.</summary>
        internal ITorqueDataPointResult TestStud { get; private set; }

        /// <summary>The permissions of the current user's level in this process.</summary>
        private ITorquePermissions Permissions
        {
            get
            {
                return _process.Permissions.FirstOrDefault(p => p.UserLevel == MainForm.CurrentUser.UserDetails.Permissions)
                    ?? new TorquePermissions { UserLevel = MainForm.CurrentUser.UserDetails.Permissions };
            }
        }

        public void UserChanged()
        {
        }

        internal void ShowSequence(int index)
        {
            _sequenceIndex = index;
            TestStud = null;
            foreach (var control in Image_pan.Controls.OfType<PlacedStudControl>().ToList())
            {
                control.Dispose();
            }
            Sequence_lbl.Text = _process.Name + " - Sequence " + Sequence.HumanIndex + ": " + Sequence.Name;
            Image_pan.BackgroundImage = Sequence.DisplayImage;
            foreach (var stud in Sequence.DataPoints)
            {
                var control = new PlacedStudControl(stud, new Font("Arial", 12F, FontStyle.Bold));
                control.Click += Stud_Click;
                Image_pan.Controls.Add(control);
            }
            PlaceStuds();
            NextStud = FirstUntested(null);
            ShowStatus(NextStud == null ? "Sequence complete" : "Stud " + NextStud.Point.HumanIndex + " next");
            Prev_btn.Enabled = index > 0;
            Next_btn.Enabled = index < _process.Sequences.Count - 1;
        }

        /// <summary>
        /// Sends a test for the stud, if the user's permissions let it be tightened now. Another
        /// stud than the next one needs out-of-order permission, and with invalidateSubsequentStuds
        /// the results of the studs after it no longer count.
        /// </summary>
        internal bool SelectStud(ITorqueDataPointResult stud)
        {
            if (_supervisorNeeded)
            {
                ShowStatus("A supervisor must log in after the failure");
                return false;
            }
            if (stud != NextStud)
            {
                if (!Permissions.AllowOutOfOrderStuds)
                {
                    ShowStatus("Studs must be tightened in order: stud " + (NextStud?.Point.HumanIndex.ToString() ?? "-") + " next");
                    return false;
                }
                if (Permissions.SequenceCritical == SequenceCriticalEnum.invalidateSubsequentStuds)
                {
                    foreach (var later in Sequence.DataPoints.Where(p => p.Point.Index > stud.Point.Index))
                    {
                        foreach (var result in later.Results)
                        {
                            result.UserInvalidated = true;
                        }
                    }
                }
            }
            TestStud = stud;
            NextStud = stud;
            ShowStatus("Tighten stud " + stud.Point.HumanIndex);
            NewAction?.Invoke(this, new ProcessTorqueMessageEventArgs(ProcessTorqueMessageAction.SendTest));
            return true;
        }

        /// <summary>
        /// Takes the reading for the stud under test. A pass moves on to the next stud; a failure
        /// does what the user's level says: continue, retry the stud, or wait for a supervisor.
        /// </summary>
        internal void RecordResult(IProccesTorqueDataResult result)
        {
            var stud = TestStud;
            if (stud == null)
                return;
            result.Preset = stud.Point.Preset;
            result.PresetId = stud.Point.Preset.PresetId;
            result.StepIndex = stud.Point.Index;
            result.SequenceIndex = Sequence.Index;
            result.JobId = Sequence.JobDetails.Id;
            result.UserName = MainForm.CurrentUser.UserDetails.UserName;
            result.ResultId = Sequence.DataPoints.Sum(p => p.Results.Count) + 1;
            stud.Results.Add(result);
            TestStud = null;

            string outcome = "Stud " + stud.Point.HumanIndex + (result.IsSuccess() ? " passed" : " failed") + " (" + result.TorqueRes[0] + " " + result.Units.GetString() + ")";
            if (result.IsSuccess() || Permissions.ActionOnFail == ActionOnFailTypes.AllowContinue)
            {
                Advance(stud, outcome);
            }
            else if (Permissions.ActionOnFail == ActionOnFailTypes.ForceRetry)
            {
                ShowStatus(outcome + ": retry it");
            }
            else
            {
                _supervisorNeeded = true;
                ShowStatus(outcome + ": a supervisor must log in");
            }
        }

        /// <summary>A Supervisor or above lets the job go on after a failure.</summary>
        internal bool SupervisorSignIn(string name)
        {
            var user = ProcessStore.LoadUsers().FirstOrDefault(u => string.Equals(u.UserName, name.Trim(), StringComparison.OrdinalIgnoreCase));
            if (user == null || user.Permissions < BatchCapture.User.Permissions.Supervisor)
                return false;
            _supervisorNeeded = false;
            Advance(NextStud, "Approved by " + user.UserName);
            return true;
        }

        /// <summary>The next stud is the first untested one after the given stud, else before it.</summary>
        private void Advance(ITorqueDataPointResult stud, string outcome)
        {
            NextStud = FirstUntested(stud);
            if (NextStud == null && _sequenceIndex < _process.Sequences.Count - 1)
            {
                ShowSequence(_sequenceIndex + 1);
                ShowStatus(outcome + "; sequence " + Sequence.HumanIndex + ", stud " + NextStud?.Point.HumanIndex + " next");
                return;
            }
            ShowStatus(outcome + (NextStud == null ? "; all studs done" : "; stud " + NextStud.Point.HumanIndex + " next"));
        }

        private ITorqueDataPointResult FirstUntested(ITorqueDataPointResult after)
        {
            var untested = Sequence.DataPoints.Where(p => p.IsSuccess() == null).ToList();
            return untested.FirstOrDefault(p => after == null || p.Point.Index > after.Point.Index) ?? untested.FirstOrDefault();
        }

        private void ShowStatus(string text)
        {
            Status_lbl.Text = text;
            foreach (var stud in Sequence.DataPoints)
            {
                var success = stud.IsSuccess();
                stud.StatusColor = success == false ? Color.Red : stud == NextStud ? Color.Yellow : success == null ? Color.LightGray : Color.LimeGreen;
            }
        }

        /// <summary>Puts each stud on the picture where it is shown zoomed.</summary>
        private void PlaceStuds()
        {
            if (Image_pan.BackgroundImage == null)
                return;
            var imageArea = ImageHelper.GetImageZoomLayoutSize(Image_pan.BackgroundImage.Size, Image_pan.ClientSize);
            foreach (var control in Image_pan.Controls.OfType<PlacedStudControl>())
            {
                control.Result.Point.ScaleToRectangle(imageArea);
                control.Bounds = new Rectangle(control.Result.Point.DisplayLocation, control.Result.Point.IconSize);
            }
        }

        /// <summary>
        /// The document that prints the sections: each rendering starts them afresh, so the
        /// preview's Print is not blank.
        /// </summary>
        internal static PrintDocument CreateDocument(List<IPrintingSection> sections)
        {
            var report = new PrintReport { PrintingSections = sections };
            var document = new PrintDocument();
            document.PrintPage += report.Pd_PrintPage;
            document.BeginPrint += (s, e) =>
            {
                report.LineSpacing = 0;
                foreach (var section in sections)
                {
                    section.IsComplete = false;
                    section.RowsPrinted = 0;
                    section.FirstHeadingPrinted = false;
                }
            };
            return document;
        }

        private void Print(List<IPrintingSection> sections)
        {
            using (PrintDocument document = CreateDocument(sections))
                PrintPreview.Show(this, document);
            // Printing whitens the studs and scales them to the printed picture.
            PlaceStuds();
            ShowStatus(Status_lbl.Text);
        }

        private void Stud_Click(object sender, EventArgs e)
        {
            if (_supervisorNeeded)
            {
                string name = Prompt.ShowDialog("Supervisor user name:", "Supervisor log in", "");
                if (name == string.Empty)
                    return;
                if (!SupervisorSignIn(name))
                {
                    MessageBox.Show("A Supervisor or above must log in.", "Supervisor log in");
                    return;
                }
                if (((PlacedStudControl)sender).Result != NextStud)
                    return;
            }
            SelectStud(((PlacedStudControl)sender).Result);
        }

        private void Image_pan_Resize(object sender, EventArgs e)
        {
            PlaceStuds();
        }

        private void Prev_btn_Click(object sender, EventArgs e)
        {
            ShowSequence(_sequenceIndex - 1);
        }

        private void Next_btn_Click(object sender, EventArgs e)
        {
            ShowSequence(_sequenceIndex + 1);
        }

        private void PrintReport_btn_Click(object sender, EventArgs e)
        {
            Print(_process.PrintProcess());
        }

        private void PrintSequence_btn_Click(object sender, EventArgs e)
        {
            Print(Sequence.SequenceToImageSection(_process.JobDetails.WorkOrders.ToList()));
        }

        private void Finish_btn_Click(object sender, EventArgs e)
        {
            ViewComplete?.Invoke(this, new ProcessTorqueViewEventArgs(GeneralTorqueViewsEnum.HomeView, true));
        }
    }
}
