using System;

namespace BatchCapture
{
    /// <summary>
    /// All properties are settable. A new instance has null Text and FromWrench false.
    /// </summary>
    public class NewBtMessageArgs : EventArgs 
    {
        public string Text { get; set; }
        // Specifies which way the message communicates...
        // Wrench -> BCC or BCC -> Wrench
        public bool FromWrench { get; set; }

        public NewBtMessageArgs()
        {
         
        }
    }
}
