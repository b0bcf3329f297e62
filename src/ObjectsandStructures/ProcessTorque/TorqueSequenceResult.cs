/*
 * Carries one sequence of a running job: fields copied from the definition, its child job, and one
 * result holder per stud. Unlike the definition, it raises no change notices and is not a data
 * contract. Validate always passes. Dispose clears each stud's results but leaves the holders in
 * DataPoints.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    /// <summary>
    /// A sequence of a job: the sequence's picture and presets with one result holder per stud.
    /// </summary>
    public class TorqueSequenceResult : ITorqueSequenceResult
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public Image DisplayImage { get; set; }

        public string FileLocation { get; set; }

        public int HumanIndex
        {
            get { return Index + 1; }
            set { Index = value - 1; }
        }

        public long Id { get; set; }

        public int Index { get; set; }

        public string Name { get; set; }

        public BindingList<IMtorquePreset> Presets { get; set; } = new BindingList<IMtorquePreset>();

        public IList<ITorqueSequence> ChildSequences { get; set; } = new List<ITorqueSequence>();

        public List<long> ParentIds { get; set; } = new List<long>();

        public bool IsSelected { get; set; }

        public ExtensionDataObject ExtensionData { get; set; }

        /// <summary>
        /// There is no setter, so stud holders are added to this list, as
        /// ProcessTorqueFactory.CreateProcessResult does.
        /// </summary>
        public BindingList<ITorqueDataPointResult> DataPoints { get; } = new BindingList<ITorqueDataPointResult>();

        public IChildJob JobDetails { get; set; }

        public List<IWorkOrderResult> WorkOrders { get; set; } = new List<IWorkOrderResult>();

        public IList<ITorquePermissions> Permissions { get; set; } = new List<ITorquePermissions>();

        public bool Validate()
        {
            return true;
        }

        public void Dispose()
        {
            foreach (var point in DataPoints)
            {
                point.Dispose();
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
