using System;

namespace BatchCapture
{
    /// <summary>
    /// ConnNo, ResNo and Type are fixed at construction. Text can be set afterwards and is null
    /// until it is.
    /// </summary>
    public class NewBluetoothResultEventArgs : EventArgs
    {
        /// <summary>
        /// The connection number the message if from (or to if Promtp type and true)
        /// </summary>
        public int ConnNo { get; private set; }
        /// <summary>
        /// The result number of the result if this an incoming response
        /// </summary>
        public int ResNo { get; private set; }
        /// <summary>
        /// If the message was incoming or outgoing
        /// </summary>
        public BTControlMessage Type { get; private set; }
        /// <summary>
        /// Extra optinal infomation that can be passed with event
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Used for reporting back both incoming responses
        /// from a wrench, and to prompt off an 
        /// outgoing message
        /// </summary>
        public NewBluetoothResultEventArgs(int conNumber, int resNo, BTControlMessage type)
        {
            ConnNo = conNumber;
            ResNo = resNo;
            Type = type;
        }
    }
}
