using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using BatchCapture.ObjectsandStructures;
using BatchCapture.ObjectsandStructures.ProcessTorque;
using BatchCapture.User;

namespace BatchCapture.DAL
{
    /// <summary>
    /// Process-torque files: the processes (Processes/&lt;Id&gt;.xml, retired ones under
    /// Processes/Retired), their pictures (Images) and the users (users.xml), written with
    /// DataContractSerializer under the data folder.
    /// </summary>
    public static class ProcessStore
    {
        /// <summary>The folder that holds the process-torque files.</summary>
        internal static string Folder = Path.Combine(Database.DataFolder, "ProcessTorque");

        private static readonly Type[] KnownTypes =
        {
            typeof(TorqueSequenceParameter), typeof(TorqueDataPoint), typeof(TorquePermissions),
            typeof(WorkOrderProcessParameter), typeof(MtorquePreset), typeof(UserInfo)
        };

        private static string ProcessFolder
        {
            get { return Path.Combine(Folder, "Processes"); }
        }

        private static string UsersFile
        {
            get { return Path.Combine(Folder, "users.xml"); }
        }

        public static List<IUserInfo> LoadUsers()
        {
            return File.Exists(UsersFile) ? (List<IUserInfo>)Read(UsersFile, typeof(List<IUserInfo>)) : new List<IUserInfo>();
        }

        public static void SaveUsers(IEnumerable<IUserInfo> users)
        {
            Write(UsersFile, typeof(List<IUserInfo>), users.ToList());
        }

        /// <summary>The saved processes that are not retired, oldest first.</summary>
        public static List<ITorqueProcessParameter> LoadProcesses()
        {
            if (!Directory.Exists(ProcessFolder))
                return new List<ITorqueProcessParameter>();
            return Directory.GetFiles(ProcessFolder, "*.xml").OrderBy(f => f)
                .Select(f => (ITorqueProcessParameter)Read(f, typeof(TorqueProcessParameter))).ToList();
        }

        /// <summary>Writes the process under its Id; a process saved for the first time gets one.</summary>
        public static void SaveProcess(ITorqueProcessParameter process)
        {
            if (process.Id == 0)
                process.Id = DateTime.Now.Ticks;
            Write(Path.Combine(ProcessFolder, process.Id + ".xml"), typeof(TorqueProcessParameter), process);
        }

        /// <summary>Moves the process's file to Processes/Retired, so it is no longer listed.</summary>
        public static void RetireProcess(long id)
        {
            string file = Path.Combine(ProcessFolder, id + ".xml");
            string retired = Path.Combine(ProcessFolder, "Retired");
            Directory.CreateDirectory(retired);
            File.Copy(file, Path.Combine(retired, id + ".xml"), true);
            File.Delete(file);
        }

        /// <summary>Copies a picture into the Images folder and returns the copy's path.</summary>
        public static string CopyImage(string path)
        {
            string folder = Path.Combine(Folder, "Images");
            Directory.CreateDirectory(folder);
            string copy = Path.Combine(folder, DateTime.Now.Ticks + Path.GetExtension(path));
            File.Copy(path, copy);
            return copy;
        }

        /// <summary>
        /// Object references are kept, so a stud's preset is read back as its sequence's own preset.
        /// </summary>
        private static DataContractSerializer Serializer(Type type)
        {
            return new DataContractSerializer(type, KnownTypes, int.MaxValue, false, true, null);
        }

        private static void Write(string path, Type type, object value)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var writer = XmlWriter.Create(path, new XmlWriterSettings { Indent = true }))
            {
                Serializer(type).WriteObject(writer, value);
            }
        }

        private static object Read(string path, Type type)
        {
            using (var reader = XmlReader.Create(path))
            {
                return Serializer(type).ReadObject(reader);
            }
        }
    }
}
