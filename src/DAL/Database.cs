using System;
using System.Configuration;
using System.Data.SQLite;
using System.IO;

namespace BatchCapture.DAL
{
    /// <summary>
    /// The program's one SQLite file. Its path is the appSettings key "Database"; by default a file
    /// in the user's LocalApplicationData BatchCapture folder. The schema is created on first use.
    /// </summary>
    public static class Database
    {
        private const string Schema =
            "CREATE TABLE IF NOT EXISTS Result(ResultID INTEGER PRIMARY KEY AUTOINCREMENT, TimeDate TEXT, WrenchID TEXT, Operator TEXT);" +
            "CREATE TABLE IF NOT EXISTS WheelTorque(ResultID INT, Mileage INT, Torque REAL, Fastener INT, Location TEXT, Vin TEXT, Angle REAL);" +
            "CREATE TABLE IF NOT EXISTS ReTorque(ResultID INT, RefMilleage INT);" +
            "CREATE TABLE IF NOT EXISTS SavedParameters(TorqueHigh REAL, TorqueLow REAL, TargetTorque REAL, AngleMin REAL, AngleMax INT, Cycles INT, Units TEXT, JobName TEXT, TagID TEXT);" +
            "CREATE TABLE IF NOT EXISTS Vehicles(Vin TEXT PRIMARY KEY, Registration TEXT, Model TEXT);" +
            "CREATE TABLE IF NOT EXISTS Models(Model TEXT PRIMARY KEY, Layout TEXT, InnerWheels INT, Studs TEXT, TorqueLow REAL, TorqueNom REAL, TorqueHigh REAL, Units TEXT, AngleMin REAL, AngleMax REAL);" +
            "CREATE TABLE IF NOT EXISTS Settings(Name TEXT PRIMARY KEY, Value TEXT);";

        /// <summary>The connection string whose schema is created.</summary>
        private static string _created;

        /// <summary>Set by tests to a file of their own; null uses the setting.</summary>
        internal static string TestPath;

        /// <summary>The folder that holds the program's files.</summary>
        public static string DataFolder
        {
            get
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BatchCapture");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>The file named by the appSettings key, or the default file in DataFolder.</summary>
        public static string Setting(string key, string defaultName)
        {
            string value = ConfigurationManager.AppSettings[key];
            return string.IsNullOrEmpty(value) ? Path.Combine(DataFolder, defaultName) : value;
        }

        public static string ConnectionString
        {
            get
            {
                string path = TestPath ?? Setting("Database", "BatchCapture.sqlite");
                string cs = new SQLiteConnectionStringBuilder { DataSource = path }.ConnectionString;
                if (_created != cs)
                {
                    using (SQLiteConnection con = new SQLiteConnection(cs))
                    using (SQLiteCommand command = new SQLiteCommand(Schema, con))
                    {
                        con.Open();
                        command.ExecuteNonQuery();
                    }
                    _created = cs;
                }
                return cs;
            }
        }

        /// <summary>An open connection to the database.</summary>
        public static SQLiteConnection Open()
        {
            SQLiteConnection con = new SQLiteConnection(ConnectionString);
            con.Open();
            return con;
        }
    }
}
