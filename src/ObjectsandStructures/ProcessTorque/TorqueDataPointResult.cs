using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using BatchCapture.ObjectsandStructures.BluetoothMessages.MTorque;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    /// <summary>
    /// A stud of a job with the results it was tightened to; results a user invalidated no longer count.
    /// </summary>
    public class TorqueDataPointResult : ITorqueDataPointResult
    {
        private Color _statusColor = Color.LightGray;

        public event PropertyChangedEventHandler PropertyChanged;

        public TorqueDataPointResult(ITorqueDataPoint point)
        {
            Point = point;
        }

        public BindingList<IProccesTorqueDataResult> Results { get; } = new BindingList<IProccesTorqueDataResult>();

        public ITorqueDataPoint Point { get; set; }

        public Color StatusColor
        {
            get { return _statusColor; }
            set
            {
                _statusColor = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(StatusColor)));
            }
        }

        public Image Image { get; set; }

        /// <summary>Null while the stud has no valid result, else whether its last one passed.</summary>
        public bool? IsSuccess()
        {
            var last = Results.LastOrDefault(r => !r.UserInvalidated);
            return last == null ? (bool?)null : last.IsSuccess();
        }

        public void Dispose()
        {
            Results.Clear();
        }
    }
}
