/*
 * Shared sequence contract: display image, file location, id, index and human index, name,
 * presets, and ChildSequences and ParentIds, which link it to other sequences. It adds change
 * notification, data-contract extension data, disposal, a Validate method and a selection flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    public interface ITorqueSequence : INotifyPropertyChanged, IExtensibleDataObject, IDisposable
    {
        Image DisplayImage { get; set; }
        string FileLocation { get; set; }
        int HumanIndex { get; set; }

        long Id { get; set; }

        int Index { get; set; }
        string Name { get; set; }

        BindingList<IMtorquePreset> Presets { get; set; }
        IList<ITorqueSequence> ChildSequences { get; set; }

        bool Validate();

        List<long> ParentIds { get; set; }

        bool IsSelected{ get; set; }
    }
}
