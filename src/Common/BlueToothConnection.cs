namespace Common
{
    /// <summary>
    /// A Bluetooth wrench link. [Bluetooth] fills it in.
    /// </summary>
    public class BlueToothConnection
    {
        public event System.EventHandler<BatchCapture.NewBluetoothResultEventArgs> NewResult;

        internal System.ComponentModel.BindingList<BatchCapture.SmartPreset> Results { get; } = new System.ComponentModel.BindingList<BatchCapture.SmartPreset>();

        public void SendMessage(string message, bool report)
        {
            throw new System.NotImplementedException();
        }
    }
}
