/*
 * A data point paired with its wrench results, a status colour and an image; IsSuccess returns a
 * nullable bool, so null is a third state beside true and false.
 */
using BatchCapture.ObjectsandStructures.BluetoothMessages.MTorque;
using System;
using System.ComponentModel;
using System.Drawing;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    public interface ITorqueDataPointResult : INotifyPropertyChanged, IDisposable
    {
        BindingList<IProccesTorqueDataResult> Results { get; }

        ITorqueDataPoint Point { get; set; }

        Color StatusColor { get; set; }

        Image Image { get; set; }

        Boolean? IsSuccess();
        
    }
}
