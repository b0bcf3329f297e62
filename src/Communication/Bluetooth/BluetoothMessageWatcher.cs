/*
 * Declares a class whose only member is a constructor that does nothing.
 */
namespace BatchCapture.Communication.Bluetooth
{
    class BluetoothMessageWatcher
    {
        public BluetoothMessageWatcher()
        {

        }
    }
}
