/*
 * Event data carrying a connection number, fixed at construction through a private setter.
 */
using System;

namespace BatchCapture
{
    public class ConChangedArgs : EventArgs 
    {
        public int ConnNo { get; private set; }

        public ConChangedArgs(int conNumber)
        {
            ConnNo = conNumber;
        }
    }
}
