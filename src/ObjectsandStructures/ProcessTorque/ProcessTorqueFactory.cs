namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    /// <summary>
    /// Creates the process-torque objects behind their interfaces.
    /// </summary>
    internal static partial class ProcessTorqueFactory
    {
        internal static ITorqueSequenceParameter CreateSequenceParameter()
        {
            return new TorqueSequenceParameter();
        }

        internal static ITorqueProcessParameter CreateProcessParameter()
        {
            return new TorqueProcessParameter();
        }
    }
}
