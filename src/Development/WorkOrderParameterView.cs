using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BatchCapture.Controls.Events;
using BatchCapture.Controls.Views;
using BatchCapture.DAL;
using BatchCapture.ObjectsandStructures.ProcessTorque;
using BatchCapture.ObjectsandStructures.ProcessTorque.Helpers;
using BatchCapture.User;

namespace BatchCapture.Development
{
    /// <summary>
    /// A process's properties: the work-order parameters asked for when a job starts and the
    /// permissions of each user level. Save Process checks the process and stores it.
    /// </summary>
    public partial class WorkOrderParameterView : UserControl, IProcessTorqueViewSignalEvent
    {
        private readonly ITorqueProcessParameter _process;

        public event EventHandler<ProcessTorqueViewEventArgs> ViewComplete;

        internal WorkOrderParameterView(ITorqueProcessParameter process)
        {
            InitializeComponent();
            _process = process;
            Title_lbl.Text = process.Name + " - Work Order Parameters";
            JobType_col.ValueType = typeof(PropertyTypes);
            JobType_col.DataSource = Enum.GetValues(typeof(PropertyTypes));
            process.Parameters.AddingNew += Parameters_AddingNew;
            Parameters_dgv.DataSource = process.Parameters;

            if (process.Permissions.Count == 0)
            {
                foreach (Permissions level in Enum.GetValues(typeof(Permissions)))
                {
                    process.Permissions.Add(new TorquePermissions { UserLevel = level });
                }
            }
            foreach (var permissions in process.Permissions)
            {
                Permissions_flow.Controls.Add(new TorqueUserPermissions(permissions));
            }
        }

        public void UserChanged()
        {
        }

        private void Parameters_AddingNew(object sender, AddingNewEventArgs e)
        {
            e.NewObject = new WorkOrderProcessParameter { IsRequired = true };
        }

        /// <summary>
        /// Drops the parameter rows left without a name, checks the process and, when it is
        /// complete, stores it as a new version created now by the current user.
        /// </summary>
        internal ProcessValidationError SaveProcess(out int index)
        {
            foreach (var parameter in _process.Parameters.Where(p => !p.IsValid()).ToList())
            {
                _process.Parameters.Remove(parameter);
            }
            var error = _process.Validate(out index);
            if (error != ProcessValidationError.NoError)
                return error;
            _process.Version++;
            _process.DateCreated = DateTime.Now;
            _process.Creator = MainForm.CurrentUser.UserDetails.UserName;
            ProcessStore.SaveProcess(_process);
            return error;
        }

        /// <summary>
        /// The grid lets go of the list while rows are dropped from it, as Mono's grid loses count
        /// of its rows otherwise.
        /// </summary>
        private void SaveProcess_btn_Click(object sender, EventArgs e)
        {
            Parameters_dgv.EndEdit();
            Parameters_dgv.DataSource = null;
            var error = SaveProcess(out int index);
            Parameters_dgv.DataSource = _process.Parameters;
            if (error != ProcessValidationError.NoError)
            {
                MessageBox.Show(ProcessValidation.GetMessage(error, index), "Process not saved");
                return;
            }
            MessageBox.Show(_process.Name + " saved (version " + _process.Version + ").", "Process saved");
            ViewComplete?.Invoke(this, new ProcessTorqueViewEventArgs(GeneralTorqueViewsEnum.HomeView, true));
        }

        /// <summary>The process outlives this view, so the grid and the view let go of its list.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Parameters_dgv.DataSource = null;
                _process.Parameters.AddingNew -= Parameters_AddingNew;
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Back_btn_Click(object sender, EventArgs e)
        {
            ViewComplete?.Invoke(this, new ProcessTorqueViewEventArgs(GeneralTorqueViewsEnum.ProcessMangament, false));
        }
    }
}
