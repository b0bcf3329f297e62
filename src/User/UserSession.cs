namespace BatchCapture.User
{
    /// <summary>
    /// Who is working in process torque.
    /// </summary>
    public class UserSession
    {
        public IUserInfo UserDetails { get; set; }
    }
}
