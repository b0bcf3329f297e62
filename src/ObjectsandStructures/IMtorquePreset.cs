/*
 * A wrench preset extending IPreset with mode, id, tag, fastener count, a change flag, and display
 * colour and icon size; Update accepts another preset, and ToMtorqueString renders it as a string.
 */
using System.ComponentModel;
using System.Drawing;

namespace BatchCapture.ObjectsandStructures
{
    public interface IMtorquePreset : IPreset, INotifyPropertyChanged
    {
        int FastenerCnt { get; set; }
        bool IsChanged { get; set; }
        MeasurementMode Mode { get; set; }
        long PresetId { get; set; }
        string TagID { get; set; }

        string ToMtorqueString();

        void Update(IMtorquePreset pre);

        bool Validate();

        BluetoothProtocol Protocol { get; set; }
        Color Color { get; set; }
        Size IconSize { get; set; }
    }
}
