using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace BatchCapture.User
{
    public interface IUserInfo
    {
        #region Properties

        /// <summary>
        /// Gets or sets ther user's name
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "User Name", AutoGenerateField = true, Order = 0)]
        string UserName { get; set; }

        /// <summary>
        /// FirstName, LastName and RegistrationDate are hidden from property grids and excluded
        /// from generated fields.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "First Name", AutoGenerateField = false)]
        [System.ComponentModel.Browsable(false)]
        string FirstName { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Last Name", AutoGenerateField = false)]
        [System.ComponentModel.Browsable(false)]
        string LastName { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "User Level", AutoGenerateField = true, Order = 1)]
        Permissions Permissions { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Registration Date", AutoGenerateField = false, Order = 2)]
        [System.ComponentModel.Browsable(false)]
        DateTime RegistrationDate { get; set; }

        /// <summary>
        /// UserId is hidden with Browsable(false) only and has no Display attribute.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        long UserId { get; set; }

        #endregion Properties
    }
}
