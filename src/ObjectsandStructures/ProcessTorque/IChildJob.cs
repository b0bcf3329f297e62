/*
 * A job created under a parent job, recording the parent id, its index there and a saved flag.
 */
namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    public interface IChildJob : IJob
    {
        #region Properties

        long ParentJobId { get; set; }

        int IndexFromParent { get; set; }

        bool IsSaved { get; set; }

        #endregion Properties
    }
}
