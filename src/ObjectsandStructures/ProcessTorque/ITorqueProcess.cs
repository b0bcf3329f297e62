/*
 * Common process header: id, name, creator, creation date, version and extension data. The
 * attributes drive property grids and generated fields: Name, Creator and DateCreated show with
 * Order 0, 1 and 2, while Id, Version and ExtensionData are hidden with Browsable(false).
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    public interface ITorqueProcess : IDisposable
    {
        [Browsable(false)]
        long Id { get; set; }

        [DisplayName("Process Name")]
        [Display(AutoGenerateField = true, Order = 0)]
        [Browsable(true)]
        string Name { get; set; }

        [DisplayName("Created On")]
        [Display(AutoGenerateField = true, Prompt = "The date the process was created", Description ="The date the process was created", Order = 2)]
        DateTime DateCreated { get; set; }

        [DisplayName("Created By")]
        [Display(AutoGenerateField = true, Order = 1)]
        [Browsable(true)]
        string Creator { get; set; }

        /// <summary>
        /// Version number for a process, this should increment for every upgrade
        /// </summary>
        [DisplayName("Version Number")]
        [Display(AutoGenerateField = false, Order = 2)]
        [Browsable(false)]
        int Version { get; set; }

        /// <summary>
        /// ExtensionDataObject is the data-contract store for members the current type does not
        /// recognise, kept so they survive a round trip.
        /// </summary>
        [Browsable(false)]
        ExtensionDataObject ExtensionData { get; set; }

        string ToString();
    }
}
