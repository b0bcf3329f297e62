using BatchCapture.User;

namespace BatchCapture
{
    public partial class MainForm
    {
        /// <summary>The user signed in to process torque.</summary>
        internal static UserSession CurrentUser = new UserSession();
    }
}
