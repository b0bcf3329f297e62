using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    /// <summary>
    /// A job of a process: the process as it was when the job started, with its sequences' results.
    /// </summary>
    internal class TorqueProcessResult : ITorqueProcessResult
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public DateTime DateCreated { get; set; }

        public string Creator { get; set; }

        public int Version { get; set; }

        public ExtensionDataObject ExtensionData { get; set; }

        public BindingList<ITorqueSequenceResult> Sequences { get; set; } = new BindingList<ITorqueSequenceResult>();

        public IList<ITorquePermissions> Permissions { get; set; } = new List<ITorquePermissions>();

        public IJob JobDetails { get; set; }

        public void Clear()
        {
            foreach (var sequence in Sequences)
            {
                sequence.Dispose();
            }
            Sequences.Clear();
        }

        /// <summary>
        /// Nothing reads a job's results back, so they are kept only while the job is shown.
        /// </summary>
        public void SaveProcess()
        {
        }

        public void Dispose()
        {
            Clear();
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
