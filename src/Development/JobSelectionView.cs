using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BatchCapture.Controls;
using BatchCapture.Controls.Events;
using BatchCapture.DAL;
using BatchCapture.ObjectsandStructures.ProcessTorque;

namespace BatchCapture.Development
{
    /// <summary>
    /// The saved processes a job can be started for. Start asks for each work-order parameter of
    /// the chosen process.
    /// </summary>
    public partial class JobSelectionView : UserControl, IStartJobView
    {
        public event EventHandler<ProcessTorqueViewEventArgs> ViewComplete;

        public event EventHandler<ProcessTorqueMessageEventArgs> NewAction;

        public IJob SelectedJob { get; set; }

        public JobSelectionView()
        {
            InitializeComponent();
            Processes_dgv.DataSource = ProcessStore.LoadProcesses();
        }

        public void UserChanged()
        {
        }

        /// <summary>
        /// Starts a job of the process with the values given for its parameters, in their order.
        /// Returns the name of a required parameter left empty, and then starts nothing.
        /// </summary>
        internal string StartJob(ITorqueProcessParameter process, IList<string> values)
        {
            var job = new TorqueJob
            {
                Id = DateTime.Now.Ticks,
                DateStarted = DateTime.Now,
                IsProcess = true,
                OperatorName = MainForm.CurrentUser.UserDetails.UserName,
                ReferenceId = process.Id
            };
            for (int i = 0; i < process.Parameters.Count; i++)
            {
                string value = i < values.Count ? values[i].Trim() : string.Empty;
                if (process.Parameters[i].IsRequired && value.Length == 0)
                    return process.Parameters[i].Name;
                job.WorkOrders.Add(new WorkOrderResult { Parameter = process.Parameters[i], Value = value, DateStarted = job.DateStarted, JobId = job.Id });
            }
            SelectedJob = job;
            NewAction?.Invoke(this, new ProcessTorqueMessageEventArgs(ProcessTorqueMessageAction.StartJob));
            return null;
        }

        private void Start_btn_Click(object sender, EventArgs e)
        {
            if (!(Processes_dgv.CurrentRow?.DataBoundItem is ITorqueProcessParameter process))
                return;
            var values = new List<string>();
            foreach (var parameter in process.Parameters)
            {
                string value = Prompt.ShowDialog(parameter.Name + (parameter.IsRequired ? " (required):" : ":"), process.Name, "");
                values.Add(value);
                if (parameter.IsRequired && value.Trim().Length == 0)
                    break;
            }
            string missing = StartJob(process, values);
            if (missing != null)
                MessageBox.Show(missing + " is required.", "Job not started");
        }

        private void Back_btn_Click(object sender, EventArgs e)
        {
            ViewComplete?.Invoke(this, new ProcessTorqueViewEventArgs(GeneralTorqueViewsEnum.HomeView, false));
        }
    }
}
