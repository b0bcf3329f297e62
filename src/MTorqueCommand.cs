namespace BatchCapture
{
    /// <summary>
    /// The command IMtorque.Command holds. [Process run] fills it in as far as a line needs it.
    /// </summary>
    public class MTorqueCommand
    {
    }
}
