/*
 * Checks Database on a database built with the TestApp helpers, with or without a stored version.
 * Some tests start the main window instead. The checks cover what UpdateDatabase, the query
 * helpers and LoadBasesDataTable give on success and on failure.
 */
using System.IO;
using Xunit;
using static eBlendr.Tests.TestApp;

namespace eBlendr.Tests
{
    public class DatabaseTests
    {
        /// <summary>
        /// With no argument no DBVersion row is written.
        /// </summary>
        static Database NewDatabase(params object[] version)
        {
            NewUserDir();
            Sql("CREATE TABLE parameter (name, value)");
            if (version.Length > 0)
                Sql("INSERT INTO parameter VALUES (@p0, @p1)", "DBVersion", version[0]);
            return new Database(DbFile);
        }

        [Fact]
        public void UpdateRunsOnlyTheLinesAboveTheStoredVersion()
        {
            Database db = NewDatabase(2);
            Assert.True(db.UpdateDatabase());
            // Count gives -1 because no bases table exists: with version 2 stored, no update line
            // ran.
            Assert.Equal(-1, db.Count("bases"));
        }

        [Fact]
        public void UpdateRefusesADatabaseWithoutVersion()
        {
            Database db = NewDatabase();
            Assert.False(db.UpdateDatabase());
            Assert.Equal(-1, db.Count("bases"));
            // The refusal is also written to the log file.
            Assert.Contains("Versionsnummer nicht konvertierbar", File.ReadAllText(Central.UserDir + Central.LogFile));
        }

        [Fact]
        public void FailedUpdateLineGivesFalseWhileLaterLinesRun()
        {
            Database db = NewDatabase(1);
            // The existing table makes the update line that creates bases fail, yet the later
            // lines still run: recipes exists with 0 rows and the version becomes 2.
            Sql("CREATE TABLE bases (id INTEGER PRIMARY KEY)");
            Assert.False(db.UpdateDatabase());
            Assert.Equal(0, db.Count("recipes"));
            Assert.Equal("2", db.GetParameter("DBVersion"));
        }

        [Fact]
        public void FailedQueriesGiveTheirFailureValues()
        {
            Database db = NewDatabase(2);
            Assert.Equal(-1, db.Count("nosuchtable"));
            Assert.Equal(false, db.ExecuteScalar("SELECT x FROM nosuchtable;"));
            Assert.Null(db.LoadSelectDataTable("SELECT x FROM nosuchtable;"));
            Assert.Null(db.LoadBasesDataTable("", true));
            Assert.False(db.connected);
        }

        [Fact]
        public void InclNullPutsTheChoiceRowFirst()
        {
            // Starting the main window updates the database, so the bases table exists.
            using (frmMain main = Start())
            {
                Sql("INSERT INTO bases (name) VALUES (@p0)", "Basis");
                System.Data.DataTable bases = Central.myDB.LoadBasesDataTable("", true);
                // Ids come back as long, as SQLite gives integers; the choice row has id 0 and the
                // first stored base id 1.
                Assert.Equal(new object[] { 0L, " - auswählen - ", 1L, "Basis" }, new[] { bases.Rows[0]["id"], bases.Rows[0]["name"], bases.Rows[1]["id"], bases.Rows[1]["name"] });
            }
        }
    }
}
