using BatchCapture.User;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    public interface ITorquePermissions
    {
        #region Properties

        ActionOnFailTypes ActionOnFail { get; set; }

        SequenceCriticalEnum SequenceCritical { get; set; }

        /// <summary>
        /// Levels run 1 to 4 and no member is 0, so an unset field holds no defined level.
        /// </summary>
        Permissions UserLevel { get; set; } //This is teh Users Permission level, (Operator 1, Supervisor 2, Admin 3, SuperAdmin 4)

        bool RetryPreviousStuds { get; set; }
        bool AllowOutOfOrderStuds { get; set; }

        #endregion Properties
    }
}
