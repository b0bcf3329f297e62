/*
 * Defines one sequence for the editor and for storage: its picture, studs, presets, work-order
 * parameters and permissions, with change notices on Index, HumanIndex and Name. The constructors
 * create the lists, but a data-contract load does not run constructors. After loading, only the
 * stored lists are set, and OnDeserialized rebuilds ChildSequences and reloads the picture from
 * FileLocation. Validate stores its answer in Valid, which is saved too, so Valid reflects the
 * last call rather than the current state.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    /// <summary>
    /// One sequence of a process: a picture with the studs placed on it and the presets they use.
    /// </summary>
    [DataContract]
    public class TorqueSequenceParameter : ITorqueSequenceParameter
    {
        private int _index;
        private string _name;

        public event PropertyChangedEventHandler PropertyChanged;

        public TorqueSequenceParameter() : this(0)
        {
        }

        /// <summary>
        /// The index is written to the field directly, so no change notice is raised during
        /// construction.
        /// </summary>
        public TorqueSequenceParameter(int index)
        {
            _index = index;
            Presets = new BindingList<IMtorquePreset>();
            Parameters = new BindingList<IWorkOrderSequenceParameter>();
            Permissions = new BindingList<ITorquePermissions>();
            DataPoints = new BindingList<ITorqueDataPoint>();
            ChildSequences = new List<ITorqueSequence>();
            ParentIds = new List<long>();
        }

        public Image DisplayImage { get; set; }

        [DataMember]
        public string FileLocation { get; set; }

        public int HumanIndex
        {
            get { return Index + 1; }
            set { Index = value - 1; }
        }

        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public int Index
        {
            get { return _index; }
            set
            {
                _index = value;
                OnPropertyChanged(nameof(Index));
                OnPropertyChanged(nameof(HumanIndex));
            }
        }

        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        [DataMember]
        public BindingList<IMtorquePreset> Presets { get; set; }

        public IList<ITorqueSequence> ChildSequences { get; set; }

        [DataMember]
        public List<long> ParentIds { get; set; }

        public bool IsSelected { get; set; }

        [DataMember]
        public BindingList<IWorkOrderSequenceParameter> Parameters { get; set; }

        [DataMember]
        public BindingList<ITorquePermissions> Permissions { get; set; }

        [DataMember]
        public BindingList<ITorqueDataPoint> DataPoints { get; set; }

        [DataMember]
        public bool Valid { get; set; }

        public ExtensionDataObject ExtensionData { get; set; }

        /// <summary>A sequence is complete with a name, a picture and studs that each have a valid preset.</summary>
        public bool Validate()
        {
            // A blank name fails before the studs are checked. A sequence with no studs is never
            // valid, and each stud needs a preset that validates.
            Valid = !string.IsNullOrWhiteSpace(Name) && DisplayImage != null && DataPoints.Count > 0 && DataPoints.All(d => d.Validate());
            return Valid;
        }

        /// <summary>
        /// Lists and the picture are taken by reference, so afterwards both sequences share them
        /// and a stud added to one appears in the other. ChildSequences, ParentIds and IsSelected
        /// keep their own values. Setting Index here raises its change notices.
        /// </summary>
        public void Update(ITorqueSequenceParameter sequence)
        {
            Id = sequence.Id;
            Index = sequence.Index;
            Name = sequence.Name;
            FileLocation = sequence.FileLocation;
            DisplayImage = sequence.DisplayImage;
            Presets = sequence.Presets;
            Parameters = sequence.Parameters;
            Permissions = sequence.Permissions;
            DataPoints = sequence.DataPoints;
            Valid = sequence.Valid;
        }

        public void Dispose()
        {
            // The loop runs over a copy, so handlers of a stud's Disposed event can change
            // DataPoints without breaking the loop.
            foreach (var point in DataPoints.ToList())
            {
                point.Dispose();
            }
        }

        /// <summary>The picture is not stored with the sequence; it is read back from FileLocation.</summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            ChildSequences = new List<ITorqueSequence>();
            // File.Exists is false for a null or missing path. In that case DisplayImage stays
            // null and Validate fails.
            if (File.Exists(FileLocation))
            {
                // The whole file is read into memory first, so the image does not hold the file
                // open. The MemoryStream is not disposed here, and GDI+ needs the stream for as
                // long as the image lives.
                DisplayImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(FileLocation)));
            }
        }

        private void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
