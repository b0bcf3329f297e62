/*
 * Creates empty process and sequence definitions, and turns a stored process definition plus a
 * started job into the result tree the job fills in. CreateProcessResult copies the process's own
 * fields onto a TorqueProcessResult. It then walks the sequences in list order, giving each a
 * TorqueSequenceResult with a child TorqueJob and one TorqueDataPointResult per stud. The presets
 * and permissions lists are assigned, not copied, so the result shares those list objects with the
 * definition.
 */
using System.Linq;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    /// <summary>
    /// Creates the process-torque objects behind their interfaces.
    /// </summary>
    internal static partial class ProcessTorqueFactory
    {
        internal static ITorqueSequenceParameter CreateSequenceParameter()
        {
            return new TorqueSequenceParameter();
        }

        internal static ITorqueProcessParameter CreateProcessParameter()
        {
            return new TorqueProcessParameter();
        }

        /// <summary>
        /// A job of the process: its sequences with one result holder per stud. Each sequence gets
        /// a child job of its own, whose work orders stay empty because the report prints the job's.
        /// </summary>
        internal static ITorqueProcessResult CreateProcessResult(ITorqueProcessParameter process, IJob job)
        {
            var result = new TorqueProcessResult
            {
                Id = process.Id,
                Name = process.Name,
                DateCreated = process.DateCreated,
                Creator = process.Creator,
                Version = process.Version,
                Permissions = process.Permissions,
                JobDetails = job
            };
            foreach (var sequence in process.Sequences)
            {
                // Each child job's Id is the job's Id plus the sequence's one-based HumanIndex:
                // for job 500, Index 0 gives 501 and Index 2 gives 503. ParentJobId links the
                // child job back to the job, and ReferenceId links it to the sequence definition.
                var sequenceResult = new TorqueSequenceResult
                {
                    Id = sequence.Id,
                    Index = sequence.Index,
                    Name = sequence.Name,
                    FileLocation = sequence.FileLocation,
                    DisplayImage = sequence.DisplayImage,
                    Presets = sequence.Presets,
                    Permissions = sequence.Permissions,
                    JobDetails = new TorqueJob
                    {
                        Id = job.Id + sequence.HumanIndex,
                        ParentJobId = job.Id,
                        IndexFromParent = sequence.Index,
                        IsSequence = true,
                        DateStarted = job.DateStarted,
                        OperatorName = job.OperatorName,
                        ReferenceId = sequence.Id
                    }
                };
                // Studs are added in Index order whatever their order in the definition's list, so
                // results follow stud numbering.
                foreach (var point in sequence.DataPoints.OrderBy(p => p.Index))
                {
                    sequenceResult.DataPoints.Add(new TorqueDataPointResult(point));
                }
                result.Sequences.Add(sequenceResult);
            }
            return result;
        }
    }
}
