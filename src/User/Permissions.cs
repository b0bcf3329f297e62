/*
 * User levels from Operator (1) to SuperAdmin (4), each adding rights to the level below according
 * to its Description text; XmlEnum writes them as short tokens. The values are not bit flags, and
 * 0 names no member.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace BatchCapture.User
{
    public enum Permissions
    {
        [System.ComponentModel.Description("Operators can only perform tightening operations and load approved torque sequences.")]
        [Display(Name = "Operator", Order = 0)]
        [XmlEnum(Name = "OPR")]
        Operator = 0x1,

        [System.ComponentModel.Description("Supervisors can complete operation functions as an operator, but can also load and save approved sequences. The ability to delete sequences is not generally allowed.")]
        [Display(Name = "Supervisor", Order = 1)]
        [XmlEnum(Name = "SUP")]
        Supervisor = 0x2,

        /// <summary>
        /// Administrator is 3, the same number as Operator OR Supervisor, so combining levels with
        /// bitwise operators would read as Administrator.
        /// </summary>
        [System.ComponentModel.Description("Administrators can complete operation functions and supervisor functions, but can also add new users.")]
        [Display(Name = "Admin", Order = 2)]
        [XmlEnum(Name = "ADM")]
        Administrator = 0x3,

        [System.ComponentModel.Description("SuperAdmins can perform all functions, including delete sequences.")]
        [Display(Name = "Super-Admin", Order = 3)]
        [XmlEnum(Name = "SAD")]
        SuperAdmin = 0x4
    }
}
