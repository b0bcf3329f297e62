using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BatchCapture.Controls;
using BatchCapture.Controls.Events;
using BatchCapture.DAL;
using BatchCapture.ObjectsandStructures.ProcessTorque;
using BatchCapture.User;
using Common;

namespace BatchCapture.Development
{
    /// <summary>
    /// The process-torque window: it shows one view at a time and switches to the view each one
    /// names when it completes. It asks who is working before the first view is shown.
    /// </summary>
    public partial class ProcessTorqueShellView : Form
    {
        private readonly BindingList<BlueToothConnection> _connections;
        private Control _current;

        /// <summary>
        /// The process being edited. It stays for the trip to its properties and back, and a new
        /// one starts with each visit from Home.
        /// </summary>
        private EditProcessView _editView;

        public ProcessTorqueShellView(BindingList<BlueToothConnection> connections)
        {
            InitializeComponent();
            _connections = connections;
        }

        private void ProcessTorqueShellView_Load(object sender, EventArgs e)
        {
            if (!SignIn())
            {
                Close();
                return;
            }
            ShowView(GeneralTorqueViewsEnum.HomeView);
        }

        /// <summary>Asks for a user name until a known user is given; false if the user cancels.</summary>
        private bool SignIn()
        {
            while (true)
            {
                string name = Prompt.ShowDialog("Please enter your user name:", "Log in", "");
                if (name == string.Empty)
                    return false;
                if (SignIn(name))
                    return true;
                MessageBox.Show("User not found");
            }
        }

        /// <summary>
        /// Makes the named user the current one. While no user is stored, the name given is stored
        /// as a Super-Admin.
        /// </summary>
        internal bool SignIn(string name)
        {
            var users = ProcessStore.LoadUsers();
            if (users.Count == 0)
            {
                users.Add(new UserInfo { UserName = name, Permissions = Permissions.SuperAdmin, RegistrationDate = DateTime.Now, UserId = 1 });
                ProcessStore.SaveUsers(users);
            }
            var user = users.FirstOrDefault(u => string.Equals(u.UserName, name.Trim(), StringComparison.OrdinalIgnoreCase));
            if (user == null)
                return false;
            MainForm.CurrentUser.UserDetails = user;
            User_lbl.Text = user.UserName + " (" + UserPermissionsHelper.GetString(user.Permissions) + ")";
            (_current as IProcessTorqueViewSignalEvent)?.UserChanged();
            return true;
        }

        internal void ShowView(GeneralTorqueViewsEnum view)
        {
            if (view != GeneralTorqueViewsEnum.ProcessMangament && view != GeneralTorqueViewsEnum.WorkOrderParameter && _editView != null)
            {
                _editView.Dispose();
                _editView = null;
            }

            Control next;
            switch (view)
            {
                case GeneralTorqueViewsEnum.ProcessMangament:
                    if (_editView == null)
                    {
                        _editView = new EditProcessView(ProcessTorqueFactory.CreateProcessParameter());
                        _editView.ViewComplete += View_ViewComplete;
                    }
                    next = _editView;
                    break;
                case GeneralTorqueViewsEnum.WorkOrderParameter:
                    next = Subscribe(new WorkOrderParameterView(_editView._process));
                    break;
                case GeneralTorqueViewsEnum.UserControl:
                    next = Subscribe(new UserManagementView());
                    break;
                default:
                    next = Subscribe(new HomePageView());
                    break;
            }

            if (_current != null)
            {
                content_pan.Controls.Remove(_current);
                if (_current != _editView)
                    _current.Dispose();
            }
            next.Dock = DockStyle.Fill;
            content_pan.Controls.Add(next);
            _current = next;
        }

        private Control Subscribe(Control view)
        {
            ((IProcessTorqueViewSignalEvent)view).ViewComplete += View_ViewComplete;
            return view;
        }

        private void View_ViewComplete(object sender, ProcessTorqueViewEventArgs e)
        {
            ShowView(e.NewView);
        }

        private void Home_btn_Click(object sender, EventArgs e)
        {
            ShowView(GeneralTorqueViewsEnum.HomeView);
        }

        private void LogIn_btn_Click(object sender, EventArgs e)
        {
            SignIn();
        }
    }
}
