namespace Common
{
    /// <summary>
    /// A Bluetooth wrench link. [Bluetooth] fills it in.
    /// </summary>
    public class BlueToothConnection
    {
        public void SendMessage(string message, bool report)
        {
            throw new System.NotImplementedException();
        }
    }
}
