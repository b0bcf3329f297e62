/*
 * Checks a process in a fixed order (name, then the sequence count, then each sequence) and stops
 * at the first fault. GetMessage turns the returned error into the text shown to the user, and the
 * out index carries a sequence position only for SequenceAt.
 */
namespace BatchCapture.ObjectsandStructures.ProcessTorque.Helpers
{
    /// <summary>
    /// Checks that a process is complete enough to be saved.
    /// </summary>
    internal static class ProcessValidation
    {
        /// <summary>The first fault found; index is the position of the incomplete sequence.</summary>
        internal static ProcessValidationError Validate(this ITorqueProcessParameter process, out int index)
        {
            // The index stays -1 for every result except SequenceAt.
            index = -1;
            // A null name fails before Trim is reached, and " ab " fails because it has only two
            // characters once trimmed.
            if (process.Name == null || process.Name.Trim().Length < 3)
                return ProcessValidationError.Name;
            if (process.Sequences.Count == 0)
                return ProcessValidationError.SequencesCount;
            for (int i = 0; i < process.Sequences.Count; i++)
            {
                // Sequences are checked in list order, so if sequences 0 and 2 both fail, index is
                // 0.
                if (!process.Sequences[i].Validate())
                {
                    index = i;
                    return ProcessValidationError.SequenceAt;
                }
            }
            return ProcessValidationError.NoError;
        }

        internal static string GetMessage(ProcessValidationError error, int index)
        {
            switch (error)
            {
                case ProcessValidationError.Name:
                    return "The process name must have at least 3 characters.";
                case ProcessValidationError.SequencesCount:
                    return "The process has no sequences.";
                case ProcessValidationError.SequenceAt:
                    // The index is zero-based, so the sequence at index 1 is reported as "Sequence
                    // 2".
                    return "Sequence " + (index + 1) + " needs a name, a picture and studs that each have a valid preset.";
                default:
                    // Any other value, NoError included, falls back to the enum's own name.
                    return error.ToString();
            }
        }
    }
}
