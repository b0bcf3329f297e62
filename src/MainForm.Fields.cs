/*
 * Holds the form's shared static state: a flag, a bindable list of Bluetooth connections and one
 * wired communication object, plus an enum of result columns and two delegate types.
 */
using Common;
using System;
using System.ComponentModel;

namespace BatchCapture
{
    #region using

    using System.Data.SQLite;
    using System.Speech.Synthesis;
    using System.Windows.Forms;

    #endregion

    public partial class MainForm : Form
    {
        public static bool tempbool = false;
        /// <summary>
        /// Being static, every MainForm instance shares this list, and BindingList notifies bound
        /// controls when connections are added or removed.
        /// </summary>
        private static BindingList<BlueToothConnection> _btConnections = new BindingList<BlueToothConnection>();
        internal static WiredCommunication usbDevice = new WiredCommunication();
        /// <summary>
        /// Members take values from 0 in declaration order, so Torque is 0 and JobName is 19;
        /// reordering them shifts every value.
        /// </summary>
        private enum ResultsColumns
        {
            Torque,
            Angle,
            ReadNumber,
            Successful,
            Date,
            Units,
            WrenchId,
            Mode,
            Repeat,
            Tref,
            FastNumber,
            TestNumber,
            TransudcerID,
            TorqueMin,
            TorqueNom,
            TorqueMax,
            Install,
            Click,
            Preset,
            JobName
        }
        public delegate void UserLogIn(object sender, EventArgs e);
        private delegate void SetTextDelegate(string text);
    }
}
