using System;
using System.Runtime.Serialization;

namespace BatchCapture.User
{
    /// <summary>
    /// A process-torque user and the level of what they may do.
    /// </summary>
    [DataContract]
    public class UserInfo : IUserInfo, IExtensibleDataObject
    {
        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public Permissions Permissions { get; set; }

        [DataMember]
        public DateTime RegistrationDate { get; set; }

        [DataMember]
        public long UserId { get; set; }

        /// <summary>
        /// Holds data members this contract does not know, so they are carried through a read and
        /// write instead of being dropped.
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }
    }
}
