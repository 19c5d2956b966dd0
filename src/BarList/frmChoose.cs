/*
 * On load, the form moves the last year of lists, bars and bar parameters, plus all templates,
 * from data-old.sqlite into the working database once, and then deletes the old file. It then
 * fixes a per-machine key, translates the button captions and starts a login log entry in the
 * background. A data_loaded row written in the working database records that the move happened, so
 * later starts skip it and only delete a leftover old file. Each button copies the static session
 * fields into the static fields of the next form before opening that form as a modal dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Data;
using System.IO.Ports;
using System.Resources;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace BarList
{
    public partial class frmChoose : Form
    {
        /// <summary>
        /// Per-instance connection to the working database. After a fully successful transfer,
        /// TransferDataFromOldToNewDB disposes it and sets it to null.
        /// </summary>
        connection conn = new connection();

        /// <summary>
        /// Session values shared through static fields. The click handlers copy them into the next
        /// form's static fields when the button is clicked, so the next form gets whatever they
        /// hold at that moment.
        /// </summary>
        public static int userType = 0;
        public static int userId = 0;
        public static string user = "";
        public static string lang = "";
        public static int unit = 0; //inch = 0, cm = 1;
        public static int small2mid = 0;
        public static int mid2large = 0;
        public static string userName = "";
        public static string langCode = "";
        public static string header = "";
        public static string orderByClause = "";
        public static DateTime expiryDate;
        public static int DAYS_BEFORE_EXPIRY_4_ALERT = 0;
        public static string location = "";
        public static string footer = "";
        public static string reportNameGlb = "";
        //this variable is either true or false, based on whether the barlist report needs to show or not.
        //if it is false, the user has chosen not to show the barlist report on print and hence the report needs to refreshed
        public static bool isReportToShow = false;
        //this variable is used to check if empty column needs to be shown in barlist report. Either true or false
        public static bool cbColEmptyShow = false;
        public static bool isSpecialUser = false;
        public static string iso = "";
        public static bool isBothUser = false;
        /// <summary>
        /// Key read from Properties.Settings.Default.key, or created and saved there, during load.
        /// It is passed to the log writer and to frmFilterSuppliers.
        /// </summary>
        string macAddress = "";
        /// <summary>
        /// This is an instance field, so the once-only guard applies to each frmChoose instance,
        /// not to the whole process.
        /// </summary>
        bool LogWriterFlag = true;    // to write logs only once
        #region "List dictionaries"
        /// <summary>
        /// Text lookups by key. frmChoose_Load and the click handlers index LanguageKeys directly,
        /// so it must hold frmBarList, btnTemplate, btnFilterSupplier and Orientation before the
        /// form loads, or those lookups throw.
        /// </summary>
        public static Dictionary<string, string> LanguageKeys = null;
        public static Dictionary<string, string> rptLanguageKeys = null;
        public static Dictionary<string, string> steelTypeDic = null;
        public static Dictionary<float, string> diameterDic = null;
        #endregion

        /// <summary>
        /// Replaces the designer caption when the form loads.
        /// </summary>
        public static string version = "v 1.2.11";
        public frmChoose()
        {
            InitializeComponent();
        }
        //this function transfers the data from old DB to new DB; false when the data could not be moved and the old DB has to be kept.
        private bool TransferDataFromOldToNewDB()
        {
            // With no old file, the method returns false before either database is opened.
            if(!File.Exists(Path.Combine(Application.StartupPath, "data-old.sqlite")))
                return false;
            string oldDBconnectstring = @"Data Source=" + Path.Combine(Application.StartupPath, "data-old.sqlite") + ";Version=3;New=False;Compress=True;";
            SQLiteConnection oldDBconnection = new SQLiteConnection(oldDBconnectstring);
            DataSet data = new DataSet();
            try
            {
                // The cutoff is today minus 365 days, written as year-month-day with the month and
                // day padded to two digits; for example, month 3 and day 7 become 03 and 07.
                // postdate is compared to this as text, so only rows whose postdate sorts at or
                // after that string are read.
                SQLiteDataAdapter da = new SQLiteDataAdapter("select * from t_list where postdate >='" + DateTime.Now.AddDays(-365).Year + "-" + DateTime.Now.AddDays(-365).Month.ToString().PadLeft(2, '0') + "-" + DateTime.Now.AddDays(-365).Day.ToString().PadLeft(2, '0') + "'", oldDBconnection);
                da.Fill(data, "t_list");

                // Bars are limited to those whose list passes the same cutoff, so they match the
                // lists read above.
                da = new SQLiteDataAdapter("SELECT b.* from t_bars b, t_list l where b.list = l.id and l.postdate >='" + DateTime.Now.AddDays(-365).Year + "-" + DateTime.Now.AddDays(-365).Month.ToString().PadLeft(2, '0') + "-" + DateTime.Now.AddDays(-365).Day.ToString().PadLeft(2, '0') + "'", oldDBconnection);
                da.Fill(data, "t_bars");

                // Bar parameters follow their bar through b.oid = bp.barid, so they share the same
                // one-year cutoff.
                da = new SQLiteDataAdapter("SELECT bp.* from t_bars b, t_list l, t_bar_parameters bp where b.list = l.id and l.postdate >='" + DateTime.Now.AddDays(-365).Year + "-" + DateTime.Now.AddDays(-365).Month.ToString().PadLeft(2, '0') + "-" + DateTime.Now.AddDays(-365).Day.ToString().PadLeft(2, '0') + "' and b.oid= bp.barid;", oldDBconnection);
                da.Fill(data, "t_bar_parameters");

                // sqlite_master is checked first. When the old file has no t_templates table,
                // neither template table is read, and both stay absent from the DataSet.
                da = new SQLiteDataAdapter("SELECT name FROM sqlite_master WHERE type='table' AND name='t_templates'", oldDBconnection);
                da.Fill(data, "ss");
                if (data.Tables["ss"].Rows.Count > 0) {
                    da = new SQLiteDataAdapter("select * from t_templates", oldDBconnection);
                    da.Fill(data, "t_templates");

                    da = new SQLiteDataAdapter("select * from t_template_daily_report", oldDBconnection);
                    da.Fill(data, "t_template_daily_report");
                }
                
                oldDBconnection.Close();
                da.Dispose();
                da = null;
            }
            catch
            {
                // Any read failure closes the old connection and returns false, which leaves the
                // working database untouched and the old file in place.
                if (oldDBconnection.State == ConnectionState.Open)
                    oldDBconnection.Close();
                return false;
            }
            //transfer data to new working database
            try
            {

                // Lists, bars and parameters are replaced inside one transaction, which is
                // committed only after all three tables are written.
                SQLiteCommand cmd = null;
                conn.thisConnection.Open();
                SQLiteTransaction sqlTransaction = null;
                sqlTransaction = conn.thisConnection.BeginTransaction();
                // The delete and every list insert are joined into one multi-statement command.
                // When there are no rows, only the delete runs, and t_list is left empty.
                string str = "delete from t_list;";
                if (data.Tables["t_list"].Rows.Count > 0)
                {
                    foreach (DataRow row in data.Tables["t_list"].Rows)
                    {
                        // Columns 1 to 4 have their single quotes doubled and are trimmed. Column
                        // 5 is quoted as it stands, and columns 0, 6 and 7 are inserted unquoted.
                        str = str + "INSERT INTO `t_list` values (" + row[0]?.ToString() + ",'" + row[1].ToString().Replace("'", "''").Trim() + "', '" + row[2].ToString().Replace("'", "''").Trim() + "', '" + row[3].ToString().Replace("'", "''").Trim() + "', '" + row[4].ToString().Replace("'", "''").Trim() + "', '" + row[5]?.ToString() + "'," + row[6]?.ToString() + "," + row[7]?.ToString() + ");\n ";
                    }
                }
                cmd = new SQLiteCommand(str, conn.thisConnection);
                cmd.Transaction = sqlTransaction;
                cmd.ExecuteNonQuery();
                str = "delete from t_bars;";
                cmd = new SQLiteCommand(str, conn.thisConnection);
                cmd.Transaction = sqlTransaction;
                cmd.ExecuteNonQuery();
                if (data.Tables["t_bars"].Rows.Count > 0)
                {
                    foreach (DataRow row in data.Tables["t_bars"].Rows)
                    {
                        // Bars are inserted one row at a time with parameters, because columns 17
                        // and 22 hold binary image data.
                        str = "INSERT INTO `t_bars` values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @image, @p18, @p19, @p20, @p21, @bareimage); ";

                        cmd = new SQLiteCommand(str, conn.thisConnection);
                        // Binds columns 0 to 21 as @p0 to @p21, skipping 17, which is bound below
                        // as @image.
                        for (int i = 0; i < 22; i++)
                            if (i != 17) cmd.Parameters.AddWithValue("@p" + i, row[i]);
                        // A blank column 21 is stored as -1 in place of an empty value.
                        if (row[21].ToString().Trim().Length < 1) cmd.Parameters["@p21"].Value = -1;
                        cmd.Parameters.Add("@image", System.Data.DbType.Binary);
                        cmd.Parameters["@image"].Value = row[17];
                        cmd.Parameters.Add("@bareimage", System.Data.DbType.Binary);
                        cmd.Parameters["@bareimage"].Value = row[22];
                        cmd.Transaction = sqlTransaction;
                        cmd.ExecuteNonQuery();

                    }
                }
                // Built the same way as t_list, so the delete runs even when there are no
                // parameter rows.
                str = "delete from t_bar_parameters;";
                if (data.Tables["t_bar_parameters"].Rows.Count > 0)
                {
                    foreach (DataRow row in data.Tables["t_bar_parameters"].Rows)
                    {
                        str = str + "INSERT INTO `t_bar_parameters` VALUES(" + row[0]?.ToString() + ", " + row[1]?.ToString() + ", " + row[2]?.ToString() + ",'" + row[3].ToString().Replace("'", "''") + "'," + row[4]?.ToString() + "," + row[5]?.ToString() + ",'" + row[6]?.ToString() + "','" + row[7].ToString() + "');\n ";
                    }
                }
                cmd = new SQLiteCommand(str, conn.thisConnection);
                cmd.Transaction = sqlTransaction;
                cmd.ExecuteNonQuery();
                sqlTransaction.Commit();
                sqlTransaction = null;
                cmd = null;
                conn.thisConnection.Close();
            }
            catch
            {
                // A failure in this phase returns false without Commit. No data_loaded row exists
                // yet, so frmChoose_Load keeps the old file, and the whole move is tried again on
                // the next start.
                if (conn.thisConnection.State == ConnectionState.Open)
                    conn.thisConnection.Close();
                return false;
            }
            //transfer templates to new working database
            try
            {
                // Templates move in a second, separate transaction. A failure in this phase still
                // counts as success for the caller.
                SQLiteCommand cmd = null;
                conn.thisConnection.Open();
                SQLiteTransaction sqlTransaction = null;
                sqlTransaction = conn.thisConnection.BeginTransaction();
                string str = "delete from t_templates;";
                // The null check covers an old file that had no t_templates table, so nothing was
                // read for it.
                if (data.Tables["t_templates"] != null && data.Tables["t_templates"].Rows.Count > 0)
                {
                    foreach (DataRow row in data.Tables["t_templates"].Rows)
                    {
                        str = str + "INSERT INTO `t_templates` values (" + row[0]?.ToString() + ",'" + row[1].ToString().Replace("'", "''").Trim() + "', '" + row[2].ToString().Replace("'", "''").Trim() + "', '" + row[3].ToString().Replace("'", "''").Trim() + "', '" + row[4].ToString().Replace("'", "''").Trim() + "', '" + row[5]?.ToString() + "'," + row[6]?.ToString() + ",'" + row[7]?.ToString() + "');\n ";
                    }
                }
                cmd = new SQLiteCommand(str, conn.thisConnection);
                cmd.Transaction = sqlTransaction;
                cmd.ExecuteNonQuery();
                str = "delete from t_template_daily_report;";
                cmd = new SQLiteCommand(str, conn.thisConnection);
                cmd.Transaction = sqlTransaction;
                cmd.ExecuteNonQuery();
                if (data.Tables["t_template_daily_report"] != null && data.Tables["t_template_daily_report"].Rows.Count > 0)
                {
                    foreach (DataRow row in data.Tables["t_template_daily_report"].Rows)
                    {
                        cmd = new SQLiteCommand("INSERT INTO `t_template_daily_report` values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17);", conn.thisConnection);
                        for (int i = 0; i < 18; i++)
                            cmd.Parameters.AddWithValue("@p" + i, i >= 8 && i <= 10 ? row[i].ToString().Trim() : row[i]);
                        cmd.Transaction = sqlTransaction;
                        cmd.ExecuteNonQuery();
                    }
                }
                //mark old data as loaded and not to be loaded again.
                cmd = new SQLiteCommand("CREATE TABLE IF NOT EXISTS data_loaded ( isloaded INTEGER DEFAULT 0 ) ; insert into data_loaded(isloaded) values(1);", conn.thisConnection);
                cmd.Transaction = sqlTransaction;
                cmd.ExecuteNonQuery();
                // Committing here writes the template rows and the data_loaded marker together.
                sqlTransaction.Commit();
                conn.thisConnection.Close();
                data.Dispose();
                data = null;
                cmd = null;
                oldDBconnection.Dispose();
                oldDBconnection = null;
                str = "";
                // From here on the connection field of this form is null.
                conn.thisConnection.Dispose();
                conn.thisConnection = null;
                sqlTransaction = null;
                
            }
            catch
            {
                // When the template phase fails, its transaction is never committed. The marker is
                // still written in a transaction of its own below, so the lists already copied are
                // not moved again on the next start.
                if (conn.thisConnection.State == ConnectionState.Open)
                    conn.thisConnection.Close();
                //mark old data as loaded and not to be loaded again.
                try
                {
                    SQLiteCommand cmd = null;
                    conn.thisConnection.Open();
                    SQLiteTransaction sqlTransaction = null;
                    sqlTransaction = conn.thisConnection.BeginTransaction();
                    cmd = new SQLiteCommand("CREATE TABLE IF NOT EXISTS data_loaded ( isloaded INTEGER DEFAULT 0 ) ; insert into data_loaded(isloaded) values(1);", conn.thisConnection);
                    cmd.Transaction = sqlTransaction;
                    cmd.ExecuteNonQuery();
                    sqlTransaction.Commit();
                    conn.thisConnection.Close();
                }
                catch
                {
                    // Even if the marker cannot be written, the method still returns true, and
                    // frmChoose_Load then deletes the old file.
                    if (conn.thisConnection.State == ConnectionState.Open)
                        conn.thisConnection.Close();
                }
            }
            // Reaching this point means lists, bars and parameters were committed; template errors
            // do not change the result.
            return true;
        }

        /// <summary>
        /// Kills every process that has a loaded module whose path equals filePath, ignoring case.
        /// The break only ends the module scan of the killed process; the outer loop goes on to the
        /// remaining processes, and any process whose modules cannot be read or that cannot be
        /// killed is passed over.
        /// </summary>
        private void KillProcessLockingFile(string filePath)
        {
            // Get all processes on the system
            Process[] processes = Process.GetProcesses();

            // Iterate over all processes
            foreach (Process process in processes)
            {
                try
                {
                    // Iterate over all modules in the process
                    foreach (ProcessModule module in process.Modules)
                    {
                        // Check if the module is the same as the file we're looking for
                        if (module.FileName.Equals(filePath, StringComparison.OrdinalIgnoreCase))
                        {
                            // Kill the process
                            process.Kill();
                            Console.WriteLine("Killed process " + process.ProcessName + " locking the file.");
                            break;
                        }
                    }
                }
                catch
                {
                    // processes that can't be accessed are skipped
                }
            }
        }

        /// <summary>
        /// Tries to open the file for reading with FileShare.None. If any other handle is open, the
        /// open fails with IOException and the method reports the file as locked.
        /// </summary>
        private bool IsFileLocked(string path)
        {
            try
            {
                using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    stream.Close();
                }
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
            //file is not locked
            return false;
        }

        /// <summary>
        /// Returns true when the old data still has to be moved: either the data_loaded table does
        /// not exist, so the query throws and the catch answers true, or it has no rows. Any row in
        /// it means the move was already done.
        /// </summary>
        private bool is_data_to_be_loaded()
        {
            bool data_is_to_be_loaded = false;
            try
            {
                conn.thisConnection.Open();
                SQLiteDataAdapter da = new SQLiteDataAdapter("select * from data_loaded", conn.thisConnection);
                DataSet data = new DataSet();
                da.Fill(data, "search");
                conn.thisConnection.Close();
                if (data.Tables["search"] == null)
                    data_is_to_be_loaded = true;
                else if (data.Tables["search"] != null && data.Tables["search"].Rows.Count < 1)
                {
                    data_is_to_be_loaded = true;
                }
                else
                {
                    if (conn.thisConnection.State == ConnectionState.Open)
                        conn.thisConnection.Close();
                    try
                    {
                        if (conn.thisConnection.State == ConnectionState.Open)
                            conn.thisConnection.Close();
                    }
                    catch
                    {
                        if (conn.thisConnection.State == ConnectionState.Open)
                            conn.thisConnection.Close();
                    }
                }
            }
            catch (Exception)
            {
                if (conn.thisConnection.State == ConnectionState.Open)
                    conn.thisConnection.Close();
                data_is_to_be_loaded = true;
            }
            return data_is_to_be_loaded;
        }

        /// <summary>
        /// Deletes data-old.sqlite from the startup folder and swallows any failure. A file left
        /// behind is found again on the next start, where the existing data_loaded row sends it
        /// straight back here.
        /// </summary>
        private void deleteOldDB() { 
            try
            {
                if (File.Exists(Path.Combine(Application.StartupPath, "data-old.sqlite")))
                {
                    File.Delete(Path.Combine(Application.StartupPath, "data-old.sqlite"));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The old-database step runs first and synchronously, before the key, the captions and the
        /// logging.
        /// </summary>
        private void frmChoose_Load(object sender, EventArgs e)
        {
            //delete old database if it exists, as the data has to be transferred to new database
            if (File.Exists(Path.Combine(Application.StartupPath, "data-old.sqlite")))
            {
                // Without a marker, the transfer is attempted, and the old file is deleted only
                // when the transfer returns true. With a marker, the data was already moved, so
                // the file is simply deleted.
                if (is_data_to_be_loaded())
                {
                    bool isTransferred = TransferDataFromOldToNewDB();
                    GC.Collect();
                    if (isTransferred)
                        deleteOldDB();
                }
                else {
                    deleteOldDB();
                }
            }


            #region "Mac Address"
            try
            {
                // An empty saved key means this machine has no key yet. The physical address of
                // the first interface that is up and not loopback becomes the key and is saved, so
                // later runs reuse it.
                if (Properties.Settings.Default.key == "")
                {
                    var firstMacAddress = NetworkInterface.GetAllNetworkInterfaces().Where(nic => nic.OperationalStatus == OperationalStatus.Up && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback //Only consider Network Interfaces that are UP and are not of type Loopback
                        )
                        .Select(nic => nic.GetPhysicalAddress().ToString())  // Select Hardware Address
                        .FirstOrDefault();
                    // When no such interface exists, the key becomes nomac followed by a random
                    // number from 1 to 1000000, because Next excludes its upper bound of 1000001.
                    if (firstMacAddress == null)
                    {
                        Random random = new Random();
                        int RandomValue = random.Next(1, 1000001);
                        firstMacAddress = "nomac" + RandomValue;
                    }
                    macAddress = firstMacAddress;
                    Properties.Settings.Default.key = firstMacAddress;
                    Properties.Settings.Default.Save();
                }
                else
                {
                    macAddress = Properties.Settings.Default.key;
                }
                // Catches an interface whose physical address text is empty, which passes the null
                // check above; the same random fallback is saved in its place. Any exception in
                // this region is swallowed, leaving macAddress as far as it got.
                if (macAddress == null || macAddress == "")
                {
                    Random random = new Random();
                    int RandomValue = random.Next(1, 1000001);
                    macAddress = "nomac" + RandomValue;
                    Properties.Settings.Default.key = macAddress;
                    Properties.Settings.Default.Save();
                }
            }
            catch { }
            #endregion


            this.Text = version;

            // These three lookups throw if LanguageKeys or the key is missing. Only btngotowebsite
            // is optional; when it is absent, the button keeps its designer caption.
            btnChooseBarlist.Text = LanguageKeys["frmBarList"];
            btnTemplate.Text = LanguageKeys["btnTemplate"];
            btnSapakim.Text = LanguageKeys["btnFilterSupplier"];
            if (LanguageKeys != null && LanguageKeys.ContainsKey("btngotowebsite"))
            {
                btnGoToWebsite.Text = LanguageKeys["btngotowebsite"];
            }

            //Start Logging   
            try
            {
                // The log entry is written on a started Task, so the form does not wait for
                // LogWriter. Exceptions inside the task stay with the Task and never reach this
                // catch.
                if (LogWriterFlag)
                {
                    Task t1 = new Task(() =>
                    {
                        new LogWriter(macAddress, "Logged In");
                    });
                    t1.Start();
                    LogWriterFlag = false;
                }
            }
            catch { }
        }

        private void btnChooseBarlist_Click(object sender, EventArgs e)
        {
            frmList.userType = userType;
            frmList.userName = userName;
            frmList.userId = userId;
            frmList.user = user;
            frmList.iso = frmChoose.iso;
            frmList.langCode = langCode;
            frmList.unit = unit;
            frmList.small2mid = small2mid;
            frmList.mid2large = mid2large;
            frmList.DAYS_BEFORE_EXPIRY_4_ALERT = DAYS_BEFORE_EXPIRY_4_ALERT;
            frmList.expiryDate = expiryDate;
            // Only an R2L orientation sets lang to he-IL. Otherwise frmList.lang keeps whatever
            // value it already held.
            if (LanguageKeys["Orientation"].Equals("R2L"))
            {
                frmList.lang = "he-IL";
            }
            frmList.isSpecialUser = frmChoose.isSpecialUser;
            frmList.LanguageKeys = LanguageKeys;
            frmList.rptLanguageKeys = rptLanguageKeys;
            var getList = new frmList();
            // BeginInvoke queues the Close so that it runs after the modal loop of ShowDialog has
            // ended; closing the list form therefore also closes this menu.
            getList.Closed += (s, args) => this.BeginInvoke((Action)this.Close); // Mono ignores Close on a form that a modal dialog disables
            getList.ShowDialog();
        }

        /// <summary>
        /// Unlike the other buttons, this one keeps the menu open afterwards and disposes the
        /// dialog once it returns.
        /// </summary>
        private void btnSapakim_Click(object sender, EventArgs e)
        {
            frmFilterSuppliers.LanguageKeys = LanguageKeys;
            frmFilterSuppliers.macAddress = macAddress;
            if (LanguageKeys["Orientation"].Equals("R2L"))
            {
                frmFilterSuppliers.lang = "he-IL";
            }
            var form = new frmFilterSuppliers();
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// Passes the user, the user id and both text tables to frmTemplates. As with frmList,
        /// closing the templates form also closes this one.
        /// </summary>
        private void btnTemplate_Click(object sender, EventArgs e)
        {
            frmTemplates.userId = userId;
            if (LanguageKeys["Orientation"].Equals("R2L"))
            {
                frmTemplates.lang = "he-IL";
            }
            frmTemplates.LanguageKeys = LanguageKeys;
            frmTemplates.rptLanguageKeys = rptLanguageKeys;
            frmTemplates.user = user;
            var form = new frmTemplates();
            form.Closed += (s, args) => this.BeginInvoke((Action)this.Close); // Mono ignores Close on a form that a modal dialog disables
            form.ShowDialog();
        }

        private void btnGoToWebsite_Click(object sender, EventArgs e)
        {
            string url = "https://www.telnezo.com/sirtonim";
            // The link comes from the websitelink text key when that key is present; otherwise the
            // built-in address is used.
            if(LanguageKeys!= null && LanguageKeys.ContainsKey("websitelink")){
                 url = LanguageKeys["websitelink"];
            }

            Regex urlRx = new Regex(@"\b(?:https?://|www\.)\S+\b",RegexOptions.IgnoreCase | RegexOptions.Compiled);

            string text= url.Trim();
            MatchCollection matches = urlRx.Matches(text);
            // Only the first match is passed to Process.Start. A text with no match opens nothing.
            foreach (Match match in matches)
            {
                System.Diagnostics.Process.Start(match.Value);
                break;
            }
        }

    }
}
