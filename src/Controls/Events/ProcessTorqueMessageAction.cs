namespace BatchCapture.Controls.Events
{
    /// <summary>
    /// Actions for an event to send or receive messages from a mtorque client
    /// </summary>
    public enum ProcessTorqueMessageAction
    {
        /// <summary>
        /// Send a command to be test to mtorque device
        /// </summary>
        SendTest,

        /// <summary>
        /// Send request to Create an Invoice report
        /// </summary>
        CreateReport,

        /// <summary>
        /// Send Load A New Sequence
        /// </summary>
        SequenceLoad,

        /// <summary>
        /// Values are implicit, so SaveProcess is 3; inserting a member shifts every later value.
        /// </summary>
        SaveProcess,

        LoadProcess,

        CreateProcess,

        /// <summary>
        /// need to get the work orders to start the job and start the job
        /// </summary>
        StartJob,

        /// <summary>
        /// Save the presets to the device
        /// </summary>
        SavePresets,

        DeleteProcess,

        /// <summary>
        /// Last member, value 9; appending after it keeps existing values.
        /// </summary>
        ConfirmDevice


    }
}
