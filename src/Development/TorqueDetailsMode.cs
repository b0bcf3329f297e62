/*
 * Modes for a torque details display, with Unknown as the default value.
 */
namespace BatchCapture.Development
{
    public enum TorqueDetailsMode
    {
        Unknown,
        ColorSelector,
        Validatation,
        TorqueValue
    }
}
