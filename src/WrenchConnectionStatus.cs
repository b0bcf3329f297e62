/*
 * Wrench connection states numbered 0 to 6; Disconnected is the default.
 */
namespace BatchCapture
{
    public enum WrenchConnectionStatus
    {
        Disconnected = 0,
        WrenchDisconnect = 1,
        Connecting = 2,
        ReceivingMessages = 3,
        ConnectionEstablished = 4,
        Connected = 5,
        ClearToSend = 6
   }
}
