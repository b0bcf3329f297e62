/*
 * Each test gets its own SQLite file in the temp folder. The constructor points Database at that
 * file, runs the seed SQL, and then builds and shows the screen. Dispose reverses this: it closes
 * the screen, unsets the path, clears pooled connections and deletes the file.
 */
using System;
using System.Data.SQLite;
using System.IO;
using BatchCapture.DAL;

namespace BatchCapture.Tests
{
    /// <summary>
    /// The wheel-torque screen shown on a database of the test's own, holding the given rows
    /// before the screen opens.
    /// </summary>
    public abstract class WheelFormTests : IDisposable
    {
        private readonly string path = Path.Combine(Path.GetTempPath(), "wheel-" + Guid.NewGuid() + ".sqlite");
        protected readonly wheelTorque form;

        protected WheelFormTests(string rows)
        {
            // Set before seeding and before the screen is built, so that both use this test's
            // file.
            Database.TestPath = path;
            if (rows != null)
                Execute(rows);
            form = new wheelTorque();
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            Database.TestPath = null;
            // Pooled connections can keep the file open, so they are cleared before File.Delete
            // removes it.
            SQLiteConnection.ClearAllPools();
            File.Delete(path);
        }

        protected static object Execute(string sql)
        {
            using (SQLiteConnection con = Database.Open())
            using (SQLiteCommand com = new SQLiteCommand(sql, con))
                return com.ExecuteScalar();
        }
    }
}
