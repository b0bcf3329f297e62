/*
 * Job kinds; both carry Display Order 0, so that order does not separate them.
 */
using System.ComponentModel.DataAnnotations;

namespace BatchCapture
{
    public enum JobType
    {
        [Display(Name = "Sequence", Order = 0)]
        Sequence,

        [Display(Name = "Process", Order = 0)]
        Process
    }
}
