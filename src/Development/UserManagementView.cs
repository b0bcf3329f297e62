using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BatchCapture.Controls.Events;
using BatchCapture.DAL;
using BatchCapture.User;

namespace BatchCapture.Development
{
    /// <summary>
    /// The users and their levels, edited in a grid and saved together.
    /// </summary>
    public partial class UserManagementView : UserControl, IProcessTorqueViewSignalEvent
    {
        internal readonly BindingList<IUserInfo> _users;

        public event EventHandler<ProcessTorqueViewEventArgs> ViewComplete;

        public UserManagementView()
        {
            InitializeComponent();
            Permissions_col.ValueType = typeof(Permissions);
            Permissions_col.DataSource = Enum.GetValues(typeof(Permissions));
            _users = new BindingList<IUserInfo>(ProcessStore.LoadUsers());
            _users.AddingNew += Users_AddingNew;
            Users_dgv.DataSource = _users;
        }

        /// <summary>Below Administrator a user may not manage users, so the view goes Home.</summary>
        public void UserChanged()
        {
            if (MainForm.CurrentUser.UserDetails.Permissions < Permissions.Administrator)
            {
                ViewComplete?.Invoke(this, new ProcessTorqueViewEventArgs(GeneralTorqueViewsEnum.HomeView, false));
            }
        }

        private void Users_AddingNew(object sender, AddingNewEventArgs e)
        {
            e.NewObject = new UserInfo
            {
                Permissions = Permissions.Operator,
                RegistrationDate = DateTime.Now,
                UserId = _users.Count == 0 ? 1 : _users.Max(u => u.UserId) + 1
            };
        }

        /// <summary>Stores the users that have a name.</summary>
        internal void SaveUsers()
        {
            ProcessStore.SaveUsers(_users.Where(u => !string.IsNullOrWhiteSpace(u.UserName)));
        }

        private void Save_btn_Click(object sender, EventArgs e)
        {
            Users_dgv.EndEdit();
            SaveUsers();
            MessageBox.Show("Users saved.");
        }

        private void Back_btn_Click(object sender, EventArgs e)
        {
            ViewComplete?.Invoke(this, new ProcessTorqueViewEventArgs(GeneralTorqueViewsEnum.HomeView, true));
        }
    }
}
