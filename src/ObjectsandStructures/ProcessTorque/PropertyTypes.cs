namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    /// <summary>
    /// This enum is used the determine if a peoperty should be changed by changing sequences
    /// </summary>
    public enum PropertyTypes
    {
        /// <summary>
        /// Property should not be changing
        /// </summary>
        Unknown,

        /// <summary>
        /// Number that needs to be unique, required must not change it
        /// </summary>
        UniqueIdentifier,

        /// <summary>
        /// Required Title of section
        /// </summary>
        Title,

        /// <summary>
        /// Optional Title of Section
        /// </summary>
        TitleOptional,

        /// <summary>
        /// Ensure that the mtorque device being used is the correct device for this process
        /// </summary>
        RequireWrenchCheck
    }
}
