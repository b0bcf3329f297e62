using System.ComponentModel.DataAnnotations;

namespace BatchCapture.ObjectsandStructures
{
    /// <summary>
    /// Display names and orders differ from member names; NotSpecified is the last member, value 2.
    /// </summary>
    public enum BluetoothProtocol
    {
        #region Tags

        [Display(Name = "MtorqueV1", Order = 0)]
        PRESTM,

        [Display(Name = "MtorqueV2", Order = 2)]
        STMV1,

        [Display(AutoGenerateField = false)]
        NotSpecified,

        #endregion Tags
    }
}
