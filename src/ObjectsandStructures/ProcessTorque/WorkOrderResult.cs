using System;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    /// <summary>
    /// The value given for one work-order parameter when a job starts. [Process run] fills it in.
    /// </summary>
    public class WorkOrderResult
    {
        public delegate void DisposedEventHandler(object sender, EventArgs e);
    }
}
