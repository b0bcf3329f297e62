/*
 * Circuit board version names, numbered implicitly from 0 starting at UNCONF.
 */
namespace BatchCapture
{
    public enum PCBVersion
    {
        UNCONF,
        TORQ,
        SMTR,
        GYRO,
        RFMASTER,
        STM32
    }
}
