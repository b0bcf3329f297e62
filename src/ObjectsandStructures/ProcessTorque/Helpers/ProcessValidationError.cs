namespace BatchCapture.ObjectsandStructures.ProcessTorque.Helpers
{
    /// <summary>
    /// class Error for any errors that arise in the validation of a torque process
    /// </summary>
    public enum ProcessValidationError
    {

        /// <summary>
        /// Zero means no error, so a default-initialized value reports success. Values are explicit
        /// 0 to 8; keep them stable wherever they are stored or compared.
        /// </summary>
        NoError = 0,

        ///<summary> Process name has &lt; 3 characters </summary>
        Name = 1,

        ///<summary> Process has no sequences </summary>
        SequencesCount = 2,

        ///<summary> Process has no users named assigned to it </summary>
        User = 3,

        ///<summary> Sequence with x created at Index Y </summary>
        SequenceAt = 4,

        ///<summary> Process work order parameter  with x created at Index Y </summary>
        ParmeterCount = 5,

        ///<summary> unique identifier found </summary>
        UIDFound = 6,

        ///<summary> Unique identifer not named</summary>
        UIDNotNamed = 7,

        ///<summary> critical error with one or more studs</summary>
        UIDCriticalError = 8

    }
}
