/*
 * Wraps one SQLite connection and one reusable command for the database file given to the
 * constructor. ExecuteSQL and ExecuteScalar open and close the connection around each statement.
 * When AutoConnect is false, the caller must have called Connect. The load methods build SELECT
 * statements and fill DataTables, optionally with a leading placeholder row. UpdateDatabase reads
 * the stored DBVersion parameter and runs every embedded update newer than it on one open
 * connection. Statement failures are logged through Central.SchreibeLog and reported as false, -1
 * or null.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.SQLite;
using System.Reflection;

namespace eBlendr
{
    class Database
    {
        private string _dbFile;

        private SQLiteConnection connection;
        /// <summary>
        /// One command object is reused, and each call overwrites its CommandText, so calls must
        /// not overlap.
        /// </summary>
        private SQLiteCommand command;

        /// <summary>
        /// Set only by a successful Connect; DisConnect closes the connection only when this flag
        /// is set.
        /// </summary>
        private bool _connected;
        public bool connected { get { return _connected; } }

        public Database(string dbFile)
        {
            _dbFile = dbFile;
            connection = new SQLiteConnection("Data Source = " + dbFile);
            command = new SQLiteCommand(connection);
        }

        public bool Connect()
        {
            try
            {
                connection.Open();
                _connected = true;
            }
            catch(Exception e)
            {
                Central.SchreibeLog("Database Connect: " + e.Message);
                _connected = false;
            }

            return _connected;
        }

        public void DisConnect()
        {
            if (_connected)
            {
                connection.Close();
                _connected = false;
            }
        }

        /// <summary>
        /// With AutoConnect true, each call opens and closes the connection itself. With false, the
        /// connection state is left to the caller, which lets UpdateDatabase run many statements on
        /// one connection.
        /// </summary>
        public bool ExecuteSQL(string Select, bool AutoConnect = true)
        {
            //Verbindung herstellen
            if (AutoConnect && !Connect()) return false;

            try
            {
                command.CommandText = Select;
                command.ExecuteNonQuery();
            }
            catch(Exception e)
            {
                Central.SchreibeLog("Database ExecuteSQL: " + e.Message);

                //Verbindung trennen
                if(AutoConnect)
                    DisConnect();
                
                return false;
            }

            //Verbindung trennen
            if(AutoConnect)
                DisConnect();

            return true;
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query yields no row. On a
        /// connect or query failure it returns the boxed value false instead.
        /// </summary>
        public Object ExecuteScalar(string Select, bool AutoConnect = true)
        {
            //Verbindung herstellen
            if (AutoConnect && !Connect())
                return false;

            Object t;

            try
            {
                command.CommandText = Select;
                t = command.ExecuteScalar();
            }
            catch (Exception e)
            {
                Central.SchreibeLog("Database ExecuteScalar: " + e.Message);
                DisConnect();
                return false;
            }

            //Verbindung trennen
            if (AutoConnect)
                DisConnect();

            return t;
        }

        /// <summary>
        /// Count("aromas", "vol &gt; 0") runs "SELECT Count(*) FROM aromas WHERE vol &gt; 0;". The
        /// dynamic conversion accepts the long that SQLite returns. The boxed false from a failed
        /// query does not convert, so the catch returns -1.
        /// </summary>
        public long Count(string Table, string Filter = "")
        {
            long iReturn = -1;
            string select = "SELECT Count(*) FROM " + Table;

            if (Filter.Length > 0)
            {
                select += " WHERE " + Filter;
            }

            select += ";";

            try
            {
                iReturn = (dynamic)ExecuteScalar(select);
            }
            catch
            {
                return -1;
            }

            return iReturn;
        }

        /// <summary>
        /// Fill runs on the shared connection. On failure the error is logged and null is returned;
        /// DisConnect is called in both cases.
        /// </summary>
        public DataTable LoadSelectDataTable(string Select)
        {
            DataTable dt = new DataTable();

            SQLiteDataAdapter da = new SQLiteDataAdapter(
                Select,
                connection
                );

            try
            {
                da.Fill(dt);
            }
            catch (Exception e)
            {
                Central.SchreibeLog("Database LoadSelectDataTable: " + e.Message);
                DisConnect();
                return null;
            }

            DisConnect();

            return dt;
        }

        /// <summary>
        /// ("bases", "", "name") gives "SELECT * FROM bases ORDER BY name;". Filter and Order are
        /// appended only when they are non-empty.
        /// </summary>
        public DataTable LoadTableDataTable(string TableName, string Filter, string Order)
        {

            string cmd = "SELECT * FROM " + TableName;
            if (Filter.Length > 0)
                cmd += " WHERE " + Filter;
            if (Order.Length > 0)
                cmd += " ORDER BY " + Order;
            cmd += ";";

            return LoadSelectDataTable(cmd);
        }

        /// <summary>
        /// With inclNull, a placeholder row with id 0, a "select" prompt as name and zero
        /// proportions is inserted at index 0, ahead of the rows sorted by name.
        /// </summary>
        public DataTable LoadBasesDataTable(string Filter = "", bool inclNull = false)
        {
            DataTable dt;
            DataRow rw;

            dt = this.LoadTableDataTable("bases", Filter, "name");

            //wenn inclNull, dann Null-Zeile anfügen (nicht, wenn die Abfrage gescheitert ist)
            if (inclNull && dt != null)
            {
                rw = dt.NewRow();
                rw["id"] = 0;
                rw["name"] = " - auswählen - ";
                rw["pg"] = 0;
                rw["vg"] = 0;
                rw["h2o"] = 0;
                rw["nico"] = 0;

                dt.Rows.InsertAt(rw, 0);
            }

            return dt;
        }

        /// <summary>
        /// Same as the bases loader, but the placeholder sets an empty description and a zero
        /// default percentage.
        /// </summary>
        public DataTable LoadAromasDataTable(string Filter = "", bool inclNull = false)
        {
            DataTable dt;
            DataRow rw;

            dt = this.LoadTableDataTable("aromas", Filter, "name");

            //wenn inclNull, dann Null-Zeile anfügen (nicht, wenn die Abfrage gescheitert ist)
            if (inclNull && dt != null)
            {
                rw = dt.NewRow();
                rw["id"] = 0;
                rw["name"] = " - auswählen - ";
                rw["descr"] = string.Empty;
                rw["def_perc"] = 0;

                dt.Rows.InsertAt(rw, 0);
            }

            return dt;
        }

        /// <summary>
        /// Same pattern; the recipe placeholder sets only id and name.
        /// </summary>
        public DataTable LoadRecipesDataTable(string Filter = "", bool inclNull = false)
        {
            DataTable dt;
            DataRow rw;

            dt = this.LoadTableDataTable("recipes", Filter, "name");

            //wenn inclNull, dann Null-Zeile anfügen (nicht, wenn die Abfrage gescheitert ist)
            if (inclNull && dt != null)
            {
                rw = dt.NewRow();
                rw["id"] = 0;
                rw["name"] = " - auswählen - ";

                dt.Rows.InsertAt(rw, 0);
            }

            return dt;
        }

        public string GetParameter(string Name)
        {
            // The name is quoted with each apostrophe doubled, so it's becomes 'it''s', and a null
            // name becomes empty. A missing row gives null, which turns into an empty string. A
            // failed query gives false, which turns into "False".
            return (ExecuteScalar("SELECT value FROM parameter WHERE name = '" + (Name ?? string.Empty).Replace("'", "''") + "';") ?? string.Empty).ToString();
        }

        /// <summary>
        /// Runs every embedded patch whose version is above the stored DBVersion. It returns false
        /// if the version can't be read or any patch fails.
        /// </summary>
        public bool UpdateDatabase()
        {
            bool back = true;

            string[] pars;
            Assembly myAssembly = Assembly.GetExecutingAssembly();

            int iTargetVersion = Properties.Settings.Default.DBVersion;

            string strDBVers = GetParameter("DBVersion");

            // An empty value becomes "0". It and any unparsable text, such as "False" from a
            // failed query, leave iDBVers at 0 and end the method below.
            strDBVers = strDBVers == string.Empty ? "0" : strDBVers;

            int iDBVers;
            int.TryParse(strDBVers, out iDBVers);

            if (iDBVers == 0)
            {
                Central.SchreibeLog("Datenbankupdate gescheitert - Versionsnummer nicht konvertierbar: " + strDBVers);
                return false;
            }

            // Patches run only when the stored version is below the target version held in the
            // settings.
            if (iDBVers < iTargetVersion)
            {
                //wenn möglich, Verbindung zur Datenbank aufnehmen
                if (!Connect()) return false;

                //UpdateSQL aus Assembly in Array holen
                string content;
                using (StreamReader sr = new StreamReader(myAssembly.GetManifestResourceStream("eBlendr.Resources.UpdateDB.txt")))
                    content = sr.ReadToEnd();
                // Each non-empty line of the embedded resource is one patch of the form
                // "version:statement".
                string[] updates = content.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string s in updates)
                {
                    //Kommando in DBVersion und Statement aufspalten
                    pars = s.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);

                    try
                    {
                        //Patch ausführen?
                        if (int.Parse(pars[0]) > iDBVers)
                        {
                            // AutoConnect false keeps the connection from Connect above open
                            // across all patches. A failing patch sets the result to false, but
                            // later patches still run.
                            if (!ExecuteSQL(pars[1], false))
                                back = false;
                        }
                    }
                    catch(Exception e)
                    {
                        Central.SchreibeLog("Update Database: " + e.Message);
                        back = false;
                    }
                }
            }

            // Closes the connection opened for the patches. When no patch was needed,
            // ExecuteScalar has already closed it and this call does nothing.
            DisConnect();
            return back;
        }
    }
}
