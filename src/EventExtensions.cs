/*
 * Calls every handler of a delegate in invocation order. A handler whose target is an
 * ISynchronizeInvoke reporting InvokeRequired, such as a Windows Forms control, runs on that
 * target's thread instead of the caller's. A null delegate returns null. Otherwise the return
 * value of the last handler is returned and earlier results are discarded.
 */
using System.ComponentModel;
using System;

namespace BatchCapture
{
    public static class EventExtensions
    {
        /// <summary>
        /// Raises the event.
        /// </summary>
        /// <param name="multicastDelegate">The multicast delegate.</param>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        public static object Raise(this MulticastDelegate multicastDelegate, object sender, EventArgs e)
        {

            object result = null;
            var threadSafeMulticastDelegate = multicastDelegate;
            if (threadSafeMulticastDelegate != null)
                foreach (var handler in threadSafeMulticastDelegate.GetInvocationList())
                {
                    var synchronizeInvoke = handler.Target as ISynchronizeInvoke;

                    if (synchronizeInvoke != null && synchronizeInvoke.InvokeRequired)
                    {
                        // BeginInvoke queues the call on the owning thread and EndInvoke blocks
                        // until it finishes, so handlers still run one after another and an
                        // exception from one stops the rest.
                        result = synchronizeInvoke.EndInvoke(synchronizeInvoke.BeginInvoke(handler, new[] { sender, e }));
                    }
                    else
                    {
                        result = handler.DynamicInvoke(sender, e);
                    }
                }

            return result;
        }
    }
}
