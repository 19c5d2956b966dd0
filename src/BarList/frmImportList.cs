/*
 * Imports a bar list from a chosen file into the SQLite tables t_list, t_bars and
 * t_bar_parameters, then opens frmBars on the new list. btnSelect_Click puts the chosen path in
 * lblImport, and btnSave_Click branches on the radio buttons. With shapes, a BackgroundWorker runs
 * behind a modal wait dialog: it reads a CSV file or a three-sheet workbook, and
 * insertImportListIntoDB writes each bar with its shape images and parameters. Without shapes,
 * loadExcel reads straight bars and btnSave_Click writes them against shape 1. The listid and
 * allParameters fields tell btnSave_Click whether the background import already stored the list,
 * and static fields carry the session values that are written into the rows and handed to frmBars.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace BarList
{
    public partial class frmImportList : Form
    {
        // class fields
        public static int userType = 0;
        /// <summary>
        /// userId and unit are written as integers into every inserted t_list and t_bars row, and
        /// btnSave_Click refuses to import when userId is below 1.
        /// </summary>
        public static int userId = 0;
        public static string user = "";
        /// <summary>
        /// A culture name: when it is not empty the constructor applies it as the UI culture, and
        /// show_please_wait hands it to frmPleaseWait.
        /// </summary>
        public static string lang = "";
        public static int unit = 0;
        /// <summary>
        /// parseUnit multiplies the part of a value before an apostrophe by small2mid; both values
        /// are also copied to frmBars.
        /// </summary>
        public static int small2mid = 0;
        public static int mid2large = 0;
        public static string userName = "";
        public static string langCode = "";
        public static string list;
        /// <summary>
        /// listName, projectName, owner and info are trimmed and become the t_list row;
        /// btnSave_Click stops when the trimmed listName is empty.
        /// </summary>
        public static string listName = "";
        public static string projectName = "";
        public static string owner = "";
        public static string info = "";
        public static string header = "";
        public static string orderByClause = "";
        public static string location = "";
        public static string footer = "";
        public static string reportNameGlb = "";
        public static bool isReportToShow = false;
        public static bool isSpecialUser = false;
        public static string iso = "";
        public static bool isBothUser = false;
        /// <summary>
        /// Indexer lookups throw KeyNotFoundException for a missing key: frmImportList_Load
        /// swallows that, but btnSave_Click does not.
        /// </summary>
        public static Dictionary<string, string> LanguageKeys = null;
        public static Dictionary<string, string> rptLanguageKeys = null;
        /// <summary>
        /// Filled by Load_steel with lowercase steel type names as keys and t_steel ids as values;
        /// loadExcel turns the steel type cell into an id through it.
        /// </summary>
        public static Dictionary<string, string> steelTypeDic = null;
        /// <summary>
        /// Filled by Load_diameter with bar sizes parsed to float as keys and their mass text as
        /// values, for the current unit only; btnSave_Click multiplies that mass by a bar's length
        /// to get its weight.
        /// </summary>
        public static Dictionary<float, string> diameterDic = null;
        /// <summary>
        /// One connection shared by every method here, and each method opens and closes it itself.
        /// A method must close it before calling another method that opens it, so getMaxOid is
        /// always called before a transaction opens the connection.
        /// </summary>
        connection conn = new connection();
        // frmPleaseWait 
        private frmPleaseWait msgForm;
        private BackgroundWorker bw;
        /// <summary>
        /// Holds the parameter rows read by loadCSV or loadExcelList. bw_RunWorkerCompleted resets
        /// it to null on an error or a null result, so once the wait dialog has closed, a non-null
        /// value means the list has already been written.
        /// </summary>
        private List<model> allParameters = null;
        /// <summary>
        /// Rowid of the t_list row inserted last, set by btnSave_Click or by insertImportListIntoDB
        /// and passed to frmBars.
        /// </summary>
        private long listid = 0;
        /// <summary>
        /// Base folder: btnSelect_Click opens the file dialog in a subfolder named after user and
        /// creates that subfolder first when it is missing.
        /// </summary>
        private string pdfDir = @"C:\BarList\";
        public frmImportList()
        {
            // The culture has to be set before InitializeComponent, because ApplyResources there
            // loads the resources for the current UI culture; an empty lang keeps the thread's
            // culture.
            if(lang.Length > 0)
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(lang);
            }
            InitializeComponent();
        }
        /// <summary>
        /// Fills steelTypeDic from a two-column query, with the first column as key and the second
        /// as value. A new dictionary replaces the old one only when the query returns rows, so an
        /// empty result keeps the previous dictionary, which is null at first. A duplicate key or a
        /// failed query throws inside the try, and the catch only closes the connection, leaving
        /// the dictionary holding the entries added so far.
        /// </summary>
        private void Load_steel(string query)
        {
            try
            {
                conn.thisConnection.Open();
                SQLiteDataAdapter dataSource = new SQLiteDataAdapter(query, conn.thisConnection);
                DataSet data = new DataSet();
                dataSource.Fill(data, "table");
                if (data.Tables[0].Rows.Count > 0)
                {
                    steelTypeDic = new Dictionary<string, string>();
                    for(int i = 0; i< data.Tables[0].Rows.Count; i++)
                    {
                        // The query in btnSave_Click lowercases steelType, so the keys are
                        // lowercase and loadExcel lowercases the cell text to match them.
                        steelTypeDic.Add(data.Tables[0].Rows[i][0].ToString(), data.Tables[0].Rows[i][1].ToString());
                    }
                }
                conn.thisConnection.Close();
            }
            catch (Exception ex)
            {
                if (conn.thisConnection.State == ConnectionState.Open) conn.thisConnection.Close();
            }
        }
        /// <summary>
        /// Same pattern as Load_steel, for diameterDic. Keys are float.Parse of the trimmed first
        /// column, parsed with the current culture, so "12" and "12.0" both become the key 12. Text
        /// that cannot be parsed, or a repeated size, throws and ends the fill with the entries
        /// added so far.
        /// </summary>
        private void Load_diameter(string query)
        {
            try
            {
                conn.thisConnection.Open();
                SQLiteDataAdapter dataSource = new SQLiteDataAdapter(query, conn.thisConnection);
                DataSet data = new DataSet();
                dataSource.Fill(data, "table");
                if (data.Tables[0].Rows.Count > 0)
                {
                    diameterDic = new Dictionary<float, string>();
                    for (int i = 0; i < data.Tables[0].Rows.Count; i++)
                    {
                        // A row ("12", "0.888") adds the key 12f with the value "0.888".
                        // btnSave_Click looks the mass up with float.Parse of the bar's diameter
                        // text, so that text must parse to the same float.
                        diameterDic.Add(float.Parse(data.Tables[0].Rows[i][0].ToString().Trim()), data.Tables[0].Rows[i][1].ToString());
                    }
                }
                conn.thisConnection.Close();
            }
            catch (Exception ex)
            {
                if (conn.thisConnection.State == ConnectionState.Open) conn.thisConnection.Close();
            }
        }
        /// <summary>
        /// Runs the file read on a BackgroundWorker and blocks on the modal frmPleaseWait until
        /// bw_RunWorkerCompleted closes it. RunWorkerAsync has to come first, because ShowDialog
        /// does not return until the dialog closes. The completed event comes back on this UI
        /// thread through the dialog's message loop. Exceptions from starting the worker or showing
        /// the dialog are only written to the debug output.
        /// </summary>
        public void show_please_wait()
        {
            bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            // Set before the dialog is constructed, so the new dialog gets this form's language.
            frmPleaseWait.lang = lang;
            msgForm = new frmPleaseWait();

            try
            {
                bw.RunWorkerAsync();
                msgForm.ShowDialog();
            }
            catch (Exception a)
            {
                System.Diagnostics.Debug.WriteLine(a.ToString());
            }
        }
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // The extension check ignores case: ".csv" goes to loadCSV and any other extension,
            // such as ".xls", goes to loadExcelList. Both readers write to the database and return
            // the bars or null, and an exception thrown here reaches bw_RunWorkerCompleted as
            // e.Error.
            if (Path.GetExtension(lblImport.Text.Trim()).ToLower().Equals(".csv"))
                e.Result = loadCSV();
            else
                e.Result = loadExcelList();
        }
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closing the dialog lets show_please_wait, and with it loadExcel, return to
            // btnSave_Click. On an error or a null result allParameters becomes null, which
            // btnSave_Click reads as nothing imported and stops; on success it keeps the list the
            // reader filled.
            msgForm.Close();
            if (e.Error != null)
                MessageBox.Show(e.Error.Message, LanguageKeys["BarList"], MessageBoxButtons.OK, MessageBoxIcon.Error);
            if (e.Error != null || e.Result == null)
                allParameters = null;
        }
        /// <summary>
        /// Checks user, listName and userId, then imports. When a file is chosen (label text longer
        /// than one character), it loads the masses and steel ids and calls loadExcel. A null
        /// result with allParameters set means the background import already stored the list, so
        /// only the move to frmBars is left; a null allParameters ends the click. Otherwise one
        /// transaction inserts a t_list row and, for each straight bar, a t_bars row and one
        /// t_bar_parameters row. With no file chosen, only a t_list row without bars is created.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (user == string.Empty)
            {
                MessageBox.Show("No user !", "BarList", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            else if (listName.Trim().Length < 1)
            {
                MessageBox.Show(LanguageKeys["ProvideListName"], LanguageKeys["BarList"], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (userId < 1)
            {
                MessageBox.Show("No user", LanguageKeys["BarList"], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // import list ::start
                List<model> models = null;
                DataSet ds = null;
                int lastCounter = 0;

                bool ifListExists = false;

                if (lblImport.Text.Trim().Length > 1)
                {
                    // The unit in this query must be the unit the rows are written with, because
                    // totalweight is computed from these masses.
                    Load_diameter("select barsize diameter, mass from t_weight where unit = " + unit.ToString());
                    Load_steel("select lower(steelType) steelType, id from t_steel");
                    models = loadExcel();
                    //the Excel objects that loadExcel or loadExcelList used are released once they have returned
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    // loadExcel returns null both after the with-shapes path and when the
                    // straight-bar read fails. allParameters, which is set only by the background
                    // readers, marks the case where the list is already stored.
                    if (models == null)
                    {
                        if (allParameters == null)
                            return;
                        else
                            ifListExists = true;
                    }
                    if (!ifListExists)
                    {
                        ds = new DataSet();
                        // The next free t_bars oid, taken before the connection is opened. Each
                        // bar uses one oid and then increments it, so with a largest existing oid
                        // of 40, three bars get 41, 42 and 43.
                        lastCounter = int.Parse(getMaxOid());
                        try
                        {
                            conn.thisConnection.Open();
                            // Reads shape 1 only: its stored picture, its bare image, and the x
                            // and y of its parameter, which mark where the length is drawn. Every
                            // straight bar reuses the first row of this result.
                            SQLiteDataAdapter dataSource = new SQLiteDataAdapter("select picture img, bareimage,b.parameter, b.x, b.y, a.nickname  from t_shapes  a, t_parameters b where a.shapeid = 1 and a.shapeid = b.shapeid", conn.thisConnection);
                            dataSource.Fill(ds, "table");
                            conn.thisConnection.Close();
                        }
                        catch (Exception er)
                        {
                            if (conn.thisConnection.State == ConnectionState.Open) conn.thisConnection.Close();
                        }
                    }
                }
                // import list ::end
                if (!ifListExists)
                {
                    
                    // postdate is built as year-month-day, with month and day padded to two
                    // digits, so March becomes "03". list, project, owner and info go in as
                    // parameters, while userId and unit are written into the text as integers.
                    string query = "Insert into t_list (list,project, owner, info,postdate,usercode, unit) values (@list, @project, @owner, @info, '" + DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString().PadLeft(2, '0') + "-" + DateTime.Now.Day.ToString().PadLeft(2, '0') + "'," + userId.ToString() + "," + unit.ToString() + ")";
                    SQLiteTransaction trns = null;
                    try
                    {
                        SQLiteCommand cmd = null;
                        conn.thisConnection.Open();
                        // The transaction covers the t_list row and all bar rows, so a failure on
                        // any bar rolls back the whole list.
                        trns = conn.thisConnection.BeginTransaction();
                        cmd = new SQLiteCommand(query, conn.thisConnection);
                        cmd.Transaction = trns;
                        cmd.Parameters.AddWithValue("@list", listName.Trim());
                        cmd.Parameters.AddWithValue("@project", projectName.Trim());
                        cmd.Parameters.AddWithValue("@owner", owner.Trim());
                        cmd.Parameters.AddWithValue("@info", info.Trim());
                        cmd.ExecuteNonQuery();
                        
                        // Read on the same connection right after the insert; it gives the new
                        // t_list id that every t_bars row below stores in its list column.
                        listid = conn.thisConnection.LastInsertRowId;
                        if (lblImport.Text.Trim().Length > 1)
                        {
                            // Shape 1's picture, stored unchanged with every bar.
                            byte[] img = (byte[])ds.Tables["table"].Rows[0]["img"];
                            foreach (model r in models)
                            {
                                Bitmap bi = null;
                                if(ds.Tables[0].Rows.Count > 0)
                                {
                                    if(ds.Tables[0].Rows[0]["bareimage"] != null)
                                    {
                                        byte[] bareimg = (byte[])ds.Tables[0].Rows[0]["bareimage"];
                                        Bitmap bbi = null;
                                        using (MemoryStream ms = new MemoryStream(bareimg))
                                        using (Bitmap source = new Bitmap(ms))
                                        {
                                            // The decoded image is copied into a new Bitmap so it
                                            // no longer depends on the MemoryStream, which the
                                            // using block disposes; the length is then drawn onto
                                            // the copy.
                                            bbi = new Bitmap(source);
                                        }
                                        using (Graphics g = Graphics.FromImage(bbi))
                                        {
                                            using (Font arialFont = new Font("Arial", 10))
                                            {
                                                // r.Bendings holds the length from column 5 of the
                                                // sheet, drawn in 10-point Arial at the parameter's
                                                // x and y.
                                                g.DrawString(r.Bendings, arialFont, Brushes.Black, new PointF(float.Parse(ds.Tables[0].Rows[0]["x"].ToString()), float.Parse(ds.Tables[0].Rows[0]["y"].ToString())));
                                            }
                                        }
                                        bi = new Bitmap(bbi);
                                        bbi.Dispose();
                                    }
                                }
                                // totallength is length times quantity divided by 100, rounded to
                                // 2 places. totalweight is the diameterDic mass for the bar's
                                // diameter times that same value, rounded to 4 places. With
                                // Bendings "250", Note "4" and mass "0.888" for diameter "12", the
                                // row gets 10 and 8.88. An unknown diameter or a quantity that
                                // int.Parse cannot read throws here and rolls back the whole list.
                                // shapeid is 1, nickname is '1 11', and steeltype gets the t_steel
                                // id from r.Nickname.
                                query = "Insert into t_bars (`oid`, `barid`,`shapeid`,`name`,`nickname`,`steeltype`,`diameter`,`quantity`,`totallength`,`totalweight`,`date`,  `user`, `list`,`picture`, bareimage ) values (" +
                                lastCounter.ToString() + ", @barid,1,'','1 11', @steeltype, @diameter, @quantity," +
                                Math.Round(float.Parse(r.Bendings) * int.Parse(r.Note) / 100f, 2).ToString() + "," + Math.Round(float.Parse(diameterDic[float.Parse(r.Name)]) * (float.Parse(r.Bendings) * int.Parse(r.Note) / 100f), 4).ToString() +
                                ",'" + DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString().PadLeft(2, '0') + "-" + DateTime.Now.Day.ToString().PadLeft(2, '0') + "'," + 
                                userId.ToString() + "," + listid.ToString()+ ", @image, @bareimage)";
                                
                                byte[] arr;
                                ImageConverter converter = new ImageConverter();
                                // ImageConverter turns the labelled bitmap into image bytes; when
                                // the shape has no bare image, the column gets null.
                                if (bi != null) arr = (byte[])converter.ConvertTo(bi, typeof(byte[]));
                                else arr = null;
                                // Each bar creates its own bitmap, so it is disposed as soon as it
                                // has been converted.
                                if (bi != null) bi.Dispose();
                                cmd = new SQLiteCommand(query, conn.thisConnection);
                                cmd.Parameters.AddWithValue("@barid", r.ItemNumber);
                                cmd.Parameters.AddWithValue("@steeltype", r.Nickname);
                                cmd.Parameters.AddWithValue("@diameter", r.Name);
                                cmd.Parameters.AddWithValue("@quantity", r.Note);
                                cmd.Parameters.Add("@image", System.Data.DbType.Binary);
                                cmd.Parameters["@image"].Value = img;
                                cmd.Parameters.Add("@bareimage", System.Data.DbType.Binary);
                                cmd.Parameters["@bareimage"].Value = arr;
                                cmd.ExecuteNonQuery();
                                
                                // One parameter row per straight bar: parameter 'a', type 1, the
                                // length as its value, placed at shape 1's x and y. barid is the
                                // same lastCounter used as the bar's oid, which links the two
                                // rows.
                                query = "insert into t_bar_parameters( `barid`,`shapeid`,  `parameter`,  `value`,  `type`, X, Y) values (" + lastCounter.ToString() + ",1,'a', @value,1," + ds.Tables[0].Rows[0]["x"].ToString() + "," + ds.Tables[0].Rows[0]["y"].ToString() + "); ";
                                
                                cmd = new SQLiteCommand(query, conn.thisConnection);
                                cmd.Parameters.AddWithValue("@value", r.Bendings);
                                cmd.ExecuteNonQuery();
                                

                                // Incremented only after both inserts, so the bar and its
                                // parameter share one oid.
                                lastCounter++;
                            }
                        }
                        trns.Commit();
                    }
                    catch (Exception ex)
                    {
                        // Rollback removes the t_list row and any bars already written; after the
                        // message, the click goes on to the frmBars step below.
                        if (trns != null)
                            trns.Rollback();
                        MessageBox.Show(ex.Message, "Error");
                    }
                    finally
                    {
                        if (conn.thisConnection.State == ConnectionState.Open)
                        {
                            conn.thisConnection.Close();
                        }
                    }
                }
                // next form
                this.Hide();
                frmBars.listid = listid;
                frmBars.listName = listName;
                frmBars.project = projectName;
                frmBars.username = userName;
                frmBars.userType = userType;
                frmBars.userId = userId;

                frmBars.owner = owner;
                frmBars.lang = lang;
                frmBars.LanguageKeys = LanguageKeys;
                frmBars.unit = unit;
                frmBars.small2mid = small2mid;
                frmBars.mid2large = mid2large;
                frmBars form = new frmBars();
                // Closing frmBars also closes this hidden form.
                form.Closed += (s, args) => this.Close();
                form.Show();
            }
        }
        /// <summary>
        /// Hides this form and opens frmList; closing frmList closes this form as well.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Hide();
            frmList form = new frmList();
            form.Closed += (s, args) => this.Close();
            form.Show();
        }
        /// <summary>
        /// Sets the cancel caption from LanguageKeys; frmImportList_Load, the handler attached to
        /// Load in InitializeComponent, sets the same caption.
        /// </summary>
        private void frmLocation_Load(object sender, EventArgs e)
        {
            btnCancel.Text = LanguageKeys["btnExit"];
        }
        /// <summary>
        /// Returns one more than the largest t_bars oid, as text, and "1" for an empty table
        /// because of IFNULL. On any failure it returns null, and the int.Parse in the callers then
        /// throws. The connection must be closed when this is called.
        /// </summary>
        private string getMaxOid()
        {
            string maxOid = null;
            try
            {
                conn.thisConnection.Open();
                SQLiteDataAdapter dataSource = new SQLiteDataAdapter("select IFNULL(max(oid),0)+1 oid from t_bars", conn.thisConnection);
                DataSet data = new DataSet();
                dataSource.Fill(data, "oid");
                if (data.Tables["oid"].Rows.Count > 0)
                {
                    maxOid = data.Tables["oid"].Rows[0]["oid"].ToString();
                }
                data.Dispose();
                dataSource.Dispose();
                conn.thisConnection.Close();
            }
            catch (Exception ex)
            {
                if (conn.thisConnection.State == ConnectionState.Open) conn.thisConnection.Close();
            }
            return maxOid;
        }
        /// <summary>
        /// Sets the captions from LanguageKeys and selects the with-shapes option. A missing key
        /// throws, and the empty catch drops the exception: the captions after it keep their
        /// resource text and no option is checked, which btnSelect_Click then reports.
        /// </summary>
        private void frmImportList_Load(object sender, EventArgs e)
        {
            try
            {
                
                btnImport.Text = LanguageKeys["btnSaveAndProceed"];
                this.Text = LanguageKeys["frmImportList"];
                btnCancel.Text = LanguageKeys["btnExit"];
                btnSelect.Text = LanguageKeys["btnSelect"];
                rbWithShapes.Text = LanguageKeys["rbWithShapes"];
                rbWithoutShapes.Text = LanguageKeys["rbWithoutShapes"];
                rbWithShapes.Checked = true;
            }
            catch
            {
            }
        }
        private void txtLocationFilter_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Moves focus to the import button when Enter is pressed in the control this handler
            // is attached to.
            if (e.KeyChar == (char)Keys.Return) { btnImport.Focus(); }
        }
        /// <summary>
        /// Kills every process named excel, including ones this form did not start. The loop sits
        /// inside the try, so the first failure stops it and is only written to the console.
        /// </summary>
        private void closeAllGhost()
        {
            try
            {
                System.Diagnostics.Process[] excelProcesses = System.Diagnostics.Process.GetProcessesByName("excel");
                foreach (System.Diagnostics.Process p in excelProcesses)
                {
                    p.Kill();
                }
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
            }
        }
        /// <summary>
        /// Releases the COM wrapper so that Excel can exit, then forces a collection in finally.
        /// Setting obj to null clears only this parameter; the caller's reference stays as it was.
        /// </summary>
        private void releaseObject(object obj)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                MessageBox.Show("Exception Occured while releasing object " + ex.ToString());
            }
            finally
            {
                GC.Collect();
            }
        }
        /// <summary>
        /// Reads the chosen file line by line into two lists, bars deduplicated by oid and one
        /// parameter per line, then hands both to insertImportListIntoDB and returns its result.
        /// Each line holds a bar's columns followed by one of its parameters, so a bar with three
        /// parameters takes three lines that repeat the bar columns. Exceptions pass through to the
        /// BackgroundWorker.
        /// </summary>
        private List<model> loadCSV()
        {
            List<model> al = new List<model>();
            // Replaced here on the worker thread; bw_RunWorkerCompleted reads it afterwards on the
            // UI thread.
            allParameters = new List<model>();
            model b = null;
            bool skipFirst = false;
            bool exist = false;
            int j = 1;
            DateTime d = new DateTime(1971, 1, 1);
            string[] fieldDateFormats = new string[] { "d/M/yyyy", "dd/M/yyyy", "dd/MM/yyyy", "d/MM/yyyy" };
            // One match per field: either a quoted field in which a doubled quote stands for one
            // quote, or any run without commas. Each match includes its leading comma, which is
            // trimmed off later; regParserTab does the same with tabs.
            Regex regParser = new Regex("(?:^|,)(\"(?:[^\"]+|\"\")*\"|[^,]*)");
            Regex regParserTab = new Regex(@"(?:^|\t)(""(?:[^""]+|"""")*""|[^\t]*)", RegexOptions.Compiled);
            string dataRow = "";
            using (StreamReader reader = new StreamReader(lblImport.Text.Trim()))
            {
                // This ReadLine drops the header. The skipFirst branch below spends the first loop
                // pass without reading, so exactly one line is skipped in all.
                reader.ReadLine();
                while (!reader.EndOfStream)
                {
                    if (skipFirst)
                    {

                        try
                        {
                            b = new model();

                            dataRow = reader.ReadLine();
                            // Doubled quotes are removed before matching, so a quoted field keeps
                            // only its outer quotes, which are stripped field by field below.
                            dataRow = dataRow.Replace("\"\"", "");

                            var fields = regParser.Matches(dataRow);

                            // A line with fewer than 6 comma fields is tried as tab-separated; if
                            // it still has fewer than 6, it is written to the console and skipped.
                            if (fields.Count < 6)
                            {
                                fields = regParserTab.Matches(dataRow);
                            }
                            // Indexes go up to 35, so at least 36 fields are needed. A line with 6
                            // to 35 fields throws ArgumentOutOfRangeException, the catch rethrows
                            // it, and the whole import ends.
                            if (fields.Count >= 6)
                            {
                                #region bars
                                string oid = "";
                                string item = "";
                                string shape_id = "";
                                string name = "";
                                string nick_name = "";
                                string steel_type = "";
                                string diameter = "";
                                string quantity = "";
                                string total_weight = "";
                                string total_length = "";
                                string function = "";
                                string project = "";
                                string element = "";
                                string location = "";
                                string remark = "";
                                string note = "";
                                string bending = "";
                                string dia2 = "";
                                b = new model();
                                // Bar columns are at indexes 7 to 21 plus 24, 26 and 27, and
                                // parameter columns at 28 to 35; the other indexes are not read.
                                // Each field loses its quotes and its leading comma, so a comma
                                // followed by B1 in quotes becomes B1.
                                oid = fields[7].ToString().Replace("\"", "").TrimStart(',').Trim();
                                exist = false;
                                // A linear scan of the bars read so far: a repeated oid skips the
                                // bar part, but the parameter part below is still added.
                                foreach (model r in al)
                                {
                                    if (r.Oid.Equals(oid))
                                        exist = true;
                                }
                                if (!exist)
                                {
                                    item = fields[8].ToString().Replace("\"", "").TrimStart(',').Trim();
                                    shape_id = fields[9].ToString().Replace("\"", "").TrimStart(',').Trim();
                                    name = fields[10].ToString().Replace("\"", "").TrimStart(',').Trim();
                                    nick_name = fields[11].ToString().Replace("\"", "").TrimStart(',').Trim();
                                    steel_type = fields[12].ToString().Replace("\"", "").TrimStart(',').Trim();
                                    diameter = fields[13].ToString().Replace("\"", "").TrimStart(',').Trim();
                                    quantity = fields[14].ToString().Replace("\"", "").TrimStart(',').Trim();
                                    total_weight = fields[15].ToString().Replace("\"", "").TrimStart(',').Trim();
                                    total_length = fields[16].ToString().Replace("\"", "").TrimStart(',').Trim();
                                    function = fields[17].ToString().Replace("\"", "").TrimStart(',').Trim();
                                    project = fields[18].ToString().Replace("\"", "").TrimStart(',').Trim();
                                    element = fields[19].ToString().Replace("\"", "").TrimStart(',').Trim();
                                    location = fields[20].ToString().Replace("\"", "").TrimStart(',').Trim();
                                    remark = fields[21].ToString().Replace("\"", "").TrimStart(',').Trim();
                                    note = fields[24].ToString().Replace("\"", "").TrimStart(',').Trim();
                                    bending = fields[26].ToString().Replace("\"", "").TrimStart(',').Trim();
                                    dia2 = fields[27].ToString().Replace("\"", "").TrimStart(',').Trim();
                                    b.Oid = oid;
                                    b.ItemNumber = item;
                                    b.Shapeid = shape_id;
                                    b.Name = name;
                                    b.Nickname = nick_name;
                                    b.Steeltype = steel_type;
                                    b.Diameter = diameter;
                                    b.Quantity = quantity;
                                    b.Totalweight = total_weight;
                                    b.Totallength = total_length;
                                    b.Function = function;
                                    b.Project = project;
                                    b.Element = element;
                                    b.Location = location;
                                    b.Remark = remark;
                                    b.Note = note;
                                    b.Bendings = bending;
                                    b.Diameter2 = dia2;
                                    al.Add(b);
                                }
                                #endregion
                                #region parameters
                                item = oid = shape_id = name = nick_name = steel_type = diameter = quantity = "";
                                b = new model();
                                // Parameters reuse model properties: ItemNumber holds the oid of
                                // the owning bar, Name the parameter name, Nickname its value,
                                // Steeltype its type code, and Diameter and Quantity its x and y.
                                // insertImportListIntoDB reads them with these meanings.
                                oid = fields[28].ToString().Replace("\"", "").TrimStart(',').Trim();
                                item = fields[29].ToString().Replace("\"", "").TrimStart(',').Trim();
                                shape_id = fields[30].ToString().Replace("\"", "").TrimStart(',').Trim();
                                name = fields[31].ToString().Replace("\"", "").TrimStart(',').Trim();
                                nick_name = fields[32].ToString().Replace("\"", "").TrimStart(',').Trim();
                                steel_type = fields[33].ToString().Replace("\"", "").TrimStart(',').Trim();
                                diameter = fields[34].ToString().Replace("\"", "").TrimStart(',').Trim();
                                quantity = fields[35].ToString().Replace("\"", "").TrimStart(',').Trim();
                                b.Oid = oid;
                                b.ItemNumber = item;
                                b.Shapeid = shape_id;
                                b.Name = name;
                                b.Nickname = nick_name;
                                b.Steeltype = steel_type;
                                b.Diameter = diameter;
                                b.Quantity = quantity;
                                allParameters.Add(b);
                                j++;
                                #endregion
                            }
                            else
                            {
                                Console.Write(fields);
                            }
                        }
                        catch
                        {
                            throw;
                        }
                    }
                    else
                    {
                        skipFirst = true;
                        
                    }
                }
            }
            // Returns null when either list is empty or the insert fails; bw_RunWorkerCompleted
            // turns that into allParameters = null.
            return insertImportListIntoDB(al, allParameters);
        }
        //with shapes, the file is read behind the please-wait dialog (loadCSV or loadExcelList) and null comes back;
        //without shapes, one sheet of straight bars: bar id, steel type, diameter, quantity, length in cm, headers in the first row
        private List<model> loadExcel()
        {
            if (rbWithShapes.Checked)
            {
                show_please_wait();
                return null;
            }
            List<model> bars = new List<model>();
            Excel.Application excel = null;
            Excel.Workbook workbook = null;
            try
            {
                // The workbook is opened through Excel interop from the label's path.
                // CurrentRegion around A1 on the first sheet bounds the rows, so reading stops at
                // the first empty row that closes that block.
                excel = new Excel.Application();
                workbook = excel.Workbooks.Open(lblImport.Text.Trim());
                Excel.Range region = ((Excel.Range)((Excel.Worksheet)workbook.Worksheets[1]).Cells[1, 1]).CurrentRegion;
                // Row 1 holds the headers, so a region of 4 rows gives 3 bars.
                for (int row = 2; row <= region.Rows.Count; row++)
                {
                    model bar = new model();
                    bar.ItemNumber = cellText(region, row, 1);
                    // The steel type cell is lowercased and replaced by its t_steel id. An unknown
                    // steel type throws KeyNotFoundException, and the catch shows the message and
                    // returns null, so nothing is stored.
                    bar.Nickname = steelTypeDic[cellText(region, row, 2).ToLower()];
                    bar.Name = cellText(region, row, 3);
                    bar.Note = cellText(region, row, 4);
                    bar.Bendings = cellText(region, row, 5);
                    bars.Add(bar);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, LanguageKeys["BarList"], MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            finally
            {
                // finally also runs after the catch returns, so the workbook is closed without
                // saving and Excel quits on both paths.
                if (workbook != null)
                    workbook.Close(false, Type.Missing, Type.Missing);
                if (excel != null)
                    excel.Quit();
            }
            return bars;
        }
        //the workbook that frmDuplicateSaveAs.btnExport_Click writes: parameters on sheet 1, bars on sheet 2, the list on sheet 3
        private List<model> loadExcelList()
        {
            List<model> al = new List<model>();
            allParameters = new List<model>();
            Excel.Application excel = new Excel.Application();
            Excel.Workbook workbook = null;
            // There is no catch here: after finally closes Excel, a failure reaches
            // bw_RunWorkerCompleted as e.Error.
            try
            {
                workbook = excel.Workbooks.Open(lblImport.Text.Trim());
                // The bars on sheet 2 are read first. Columns 16, 17 and 19 are skipped, and the
                // properties are filled as in loadCSV, so insertImportListIntoDB handles both
                // sources alike.
                Excel.Range bars = ((Excel.Range)((Excel.Worksheet)workbook.Worksheets[2]).Cells[1, 1]).CurrentRegion;
                for (int row = 2; row <= bars.Rows.Count; row++)
                {
                    model b = new model();
                    b.Oid = cellText(bars, row, 1);
                    b.ItemNumber = cellText(bars, row, 2);
                    b.Shapeid = cellText(bars, row, 3);
                    b.Name = cellText(bars, row, 4);
                    b.Nickname = cellText(bars, row, 5);
                    b.Steeltype = cellText(bars, row, 6);
                    b.Diameter = cellText(bars, row, 7);
                    b.Quantity = cellText(bars, row, 8);
                    b.Totalweight = cellText(bars, row, 9);
                    b.Totallength = cellText(bars, row, 10);
                    b.Function = cellText(bars, row, 11);
                    b.Project = cellText(bars, row, 12);
                    b.Element = cellText(bars, row, 13);
                    b.Location = cellText(bars, row, 14);
                    b.Remark = cellText(bars, row, 15);
                    b.Note = cellText(bars, row, 18);
                    b.Bendings = cellText(bars, row, 20);
                    b.Diameter2 = cellText(bars, row, 21);
                    al.Add(b);
                }
                // The parameters on sheet 1 use the same property meanings as in loadCSV: column 2
                // gives the oid of the owning bar. Sheet 3 is not read.
                Excel.Range parameters = ((Excel.Range)((Excel.Worksheet)workbook.Worksheets[1]).Cells[1, 1]).CurrentRegion;
                for (int row = 2; row <= parameters.Rows.Count; row++)
                {
                    model b = new model();
                    b.Oid = cellText(parameters, row, 1);
                    b.ItemNumber = cellText(parameters, row, 2);
                    b.Shapeid = cellText(parameters, row, 3);
                    b.Name = cellText(parameters, row, 4);
                    b.Nickname = cellText(parameters, row, 5);
                    b.Steeltype = cellText(parameters, row, 6);
                    b.Diameter = cellText(parameters, row, 7);
                    b.Quantity = cellText(parameters, row, 8);
                    allParameters.Add(b);
                }
            }
            finally
            {
                if (workbook != null)
                    workbook.Close(false, Type.Missing, Type.Missing);
                excel.Quit();
            }
            return insertImportListIntoDB(al, allParameters);
        }
        /// <summary>
        /// Reads a cell's raw Value2. Convert.ToString gives "" for an empty cell and formats
        /// numbers with the current culture, so a numeric 12 becomes "12".
        /// </summary>
        private static string cellText(Excel.Range range, int row, int column)
        {
            return Convert.ToString(((Excel.Range)range.Cells[row, column]).Value2).Trim();
        }
        /// <summary>
        /// Writes one list in a single transaction: a t_list row, then for each bar a t_bars row
        /// with a new oid and its shape's pictures, followed by that bar's parameter rows. The
        /// file's oids are used only to match parameters to their bar; the new oids start at
        /// getMaxOid and count up. Returns allBars on success, or null on empty input or on a
        /// failure after rollback.
        /// </summary>
        private List<model> insertImportListIntoDB(List<model> allBars, List<model> allParameters)
        {
            if (allBars == null || allBars.Count < 1)
            {
                return null;
            }
            if (allParameters == null || allParameters.Count < 1)
            {
                return null;
            }
            // Taken before the connection is opened, because getMaxOid opens and closes it itself.
            int counter = int.Parse(getMaxOid());

            string query = "Insert into t_list (list,project, owner, info,postdate,usercode, unit) values (@list, @project, @owner, @info, '" + DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString().PadLeft(2, '0') + "-" + DateTime.Now.Day.ToString().PadLeft(2, '0') + "'," + userId.ToString() + "," + unit.ToString() + ")";
            SQLiteTransaction trns = null;
            // Reset first and set again only once the t_list insert has run.
            listid = 0;
            try
            {
                
                SQLiteCommand cmd = null;
                conn.thisConnection.Open();
                trns = conn.thisConnection.BeginTransaction();
                cmd = new SQLiteCommand(query, conn.thisConnection);
                cmd.Transaction = trns;
                cmd.Parameters.AddWithValue("@list", listName.Trim());
                cmd.Parameters.AddWithValue("@project", projectName.Trim());
                cmd.Parameters.AddWithValue("@owner", owner.Trim());
                cmd.Parameters.AddWithValue("@info", info.Trim());
                cmd.ExecuteNonQuery();

                listid = conn.thisConnection.LastInsertRowId;
                DataSet ds = new DataSet();
                SQLiteDataAdapter dataSource = null;
                if (lblImport.Text.Trim().Length > 1)
                {
                    foreach (model bar in allBars)
                    {
                        byte[] img = null;
                        Bitmap bi = null;
                        try
                        {
                            ds = new DataSet();
                            // The images are looked up for each bar by its shape id. An unknown
                            // shape id gives no rows, so both image columns stay null for that
                            // bar.
                            dataSource = new SQLiteDataAdapter("select picture img, bareimage from t_shapes  a where a.shapeid = @shapeid", conn.thisConnection);
                            dataSource.SelectCommand.Parameters.AddWithValue("@shapeid", bar.Shapeid);
                            dataSource.Fill(ds, "table");
                            dataSource.Dispose();
                        }
                        catch(Exception e)
                        {
                            if (conn.thisConnection.State == ConnectionState.Open)
                            {
                                conn.thisConnection.Close();
                            }
                        }

                        if(ds.Tables[0].Rows.Count > 0)
                        {
                            img = (byte[])ds.Tables["table"].Rows[0]["img"];
                            if (ds.Tables[0].Rows[0]["bareimage"] != null)
                            {
                                byte[] barbyteimg = (byte[])ds.Tables[0].Rows[0]["bareimage"];
                                Bitmap barb = null;
                                using (MemoryStream ms = new MemoryStream(barbyteimg))
                                using (Bitmap source = new Bitmap(ms))
                                {
                                    // The copy keeps the image usable after the MemoryStream is
                                    // disposed, so the parameter labels can be drawn onto it.
                                    barb = new Bitmap(source);
                                }
                                using (Graphics g = Graphics.FromImage(barb))
                                {
                                    using (Font arialFont = new Font("Arial", 10))
                                    {
                                        for(int k = 0; k < allParameters.Count; k++)
                                        {
                                            // Only the parameters whose owner oid equals this
                                            // bar's file oid are drawn.
                                            if (!allParameters[k].ItemNumber.Equals(bar.Oid))
                                                continue;
                                            string symbol = string.Empty;
                                            string symbol2 = string.Empty;

                                            // The type code picks a marker: the prefixes "r=",
                                            // "D=", "R=" and "n=" go with codes 3, 4 or 6, 5 and
                                            // 8, and a degree sign follows the value for code 2.
                                            // Any other code draws the value alone, so type 5 with
                                            // value "30" draws R=30.
                                            if (allParameters[k].Steeltype.Equals("3"))
                                                symbol = "r=";
                                            else if (allParameters[k].Steeltype.Equals("2"))
                                                symbol2 = '°'.ToString();
                                            else if (allParameters[k].Steeltype.Equals("4") || allParameters[k].Steeltype.Equals("6"))
                                                symbol = "D=";
                                            else if (allParameters[k].Steeltype.Equals("5"))
                                                symbol = "R=";
                                            else if (allParameters[k].Steeltype.Equals("8"))
                                                symbol = "n=";
                                            // The value passes through parseUnit before drawing,
                                            // and the label is placed at the parameter's x and y.
                                            g.DrawString(symbol + parseUnit(allParameters[k].Nickname) + symbol2, arialFont, Brushes.Black, new PointF(float.Parse(allParameters[k].Diameter), float.Parse(allParameters[k].Quantity)));
                                        }
                                    }
                                }
                                bi = new Bitmap(barb);
                                barb.Dispose();
                            }
                        }
                        ds.Dispose();

                        // oid is the running counter, project is written empty, the date is
                        // year-month-day, and list is the new listid; the other columns come from
                        // the bar model through parameters.
                        query = "Insert into t_bars (`oid`, `barid`,`shapeid`,`name`,`nickname`,`steeltype`,`diameter`,`quantity`,`totalweight`,`totallength`,`function`,`project`,`element`,`location`,`remark`,`date`,  `user`, `note`, `bendings`, `list`,`diameter2`,`picture`, bareimage ) values (" +
                        counter.ToString() + ", @barid, @shapeid, @name, @nickname, @steeltype, @diameter, @quantity, @totalweight, @totallength, @function,'', @element, @location, @remark,'" + DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString().PadLeft(2, '0') + "-" + DateTime.Now.Day.ToString().PadLeft(2, '0') + "'," + userId.ToString() + ", @note, @bendings," + listid.ToString() + ", @diameter2, @image, @bareimage)";
                        
                        
                        byte[] arr;
                        ImageConverter converter = new ImageConverter();
                        if (bi != null)
                            arr = (byte[])converter.ConvertTo(bi, typeof(byte[]));
                        else
                            arr = null;
                        if (bi != null)
                            bi.Dispose();

                        cmd = new SQLiteCommand(query, conn.thisConnection);
                        cmd.Parameters.AddWithValue("@barid", bar.ItemNumber);
                        cmd.Parameters.AddWithValue("@shapeid", bar.Shapeid);
                        cmd.Parameters.AddWithValue("@name", bar.Name);
                        cmd.Parameters.AddWithValue("@nickname", bar.Nickname);
                        cmd.Parameters.AddWithValue("@steeltype", bar.Steeltype);
                        cmd.Parameters.AddWithValue("@diameter", bar.Diameter);
                        cmd.Parameters.AddWithValue("@quantity", bar.Quantity);
                        cmd.Parameters.AddWithValue("@totalweight", bar.Totalweight);
                        cmd.Parameters.AddWithValue("@totallength", bar.Totallength);
                        cmd.Parameters.AddWithValue("@function", bar.Function);
                        cmd.Parameters.AddWithValue("@element", bar.Element);
                        cmd.Parameters.AddWithValue("@location", bar.Location);
                        cmd.Parameters.AddWithValue("@remark", bar.Remark.Trim());
                        cmd.Parameters.AddWithValue("@note", bar.Note);
                        cmd.Parameters.AddWithValue("@bendings", bar.Bendings);
                        cmd.Parameters.AddWithValue("@diameter2", bar.Diameter2);
                        cmd.Parameters.Add("@image", System.Data.DbType.Binary);
                        cmd.Parameters["@image"].Value = img;
                        cmd.Parameters.Add("@bareimage", System.Data.DbType.Binary);
                        cmd.Parameters["@bareimage"].Value = arr;
                        cmd.ExecuteNonQuery();

                        // barid is the new oid counter, not the file's oid, so the parameter rows
                        // point at the t_bars row just inserted. The value is stored after
                        // parseUnit, which gives null for text it cannot read.
                        query = "insert into t_bar_parameters( `barid`,`shapeid`,  `parameter`,  `value`,  `type`, X, Y) values (" + counter.ToString() + ", @shapeid, @parameter, @value, @type, @x, @y)";
                        for (int k = 0; k < allParameters.Count; k++)
                        {
                            if (!allParameters[k].ItemNumber.Equals(bar.Oid))
                                continue;
                            cmd = new SQLiteCommand(query, conn.thisConnection);
                            cmd.Parameters.AddWithValue("@shapeid", allParameters[k].Shapeid);
                            cmd.Parameters.AddWithValue("@parameter", allParameters[k].Name);
                            cmd.Parameters.AddWithValue("@value", parseUnit(allParameters[k].Nickname));
                            cmd.Parameters.AddWithValue("@type", allParameters[k].Steeltype);
                            cmd.Parameters.AddWithValue("@x", allParameters[k].Diameter);
                            cmd.Parameters.AddWithValue("@y", allParameters[k].Quantity);
                            cmd.ExecuteNonQuery();
                        }

                        // The counter moves on only after the bar and all its parameters have been
                        // written.
                        counter++;
                    }
                }
                trns.Commit();
            }
            catch (Exception ex)
            {
                // Rollback removes the t_list row and every bar. listid still holds the id that
                // was rolled back, but the null return makes btnSave_Click stop before frmBars.
                if (trns != null)
                    trns.Rollback();
                MessageBox.Show(ex.Message, "Error");
                return null;
            }
            finally
            {
                if (conn.thisConnection.State == ConnectionState.Open) conn.thisConnection.Close();
            }
            return allBars;
        }
        /// <summary>
        /// With unit 1 the text is returned unchanged. Otherwise spaces are removed and dashes are
        /// handled; text that double.Parse reads is returned as it now stands. Text with an
        /// apostrophe becomes the part before it times small2mid plus the part after it, up to a
        /// double quote if there is one. With small2mid 10, "3-4" becomes "3'4" and gives 34,
        /// "3'4\"" also gives 34, and "7\"" gives 7. Text that cannot be read returns null.
        /// </summary>
        private string parseUnit(string value)
        {
            string nv = "";
            if (unit == 1)
            {
                return value;
            }
            else
            {
                nv = value.Replace(" ", "");
                // When an apostrophe is already present, dashes are dropped, so "3'-4" becomes
                // "3'4"; otherwise a dash takes the apostrophe's place.
                if (nv.Contains("-"))
                {
                    if (nv.Contains("'"))
                        nv = nv.Replace("-", "");
                    else
                        nv = nv.Replace("-", "'");
                }
                try
                {
                    double x = double.Parse(nv);
                    // The cleaned text is returned, not x, so "12.50" stays "12.50".
                    return nv;
                }
                catch
                {
                    double b = 0;
                    string s = nv.Trim();
                    
                    try
                    {
                        if (s.Contains("'") && s.Contains("\""))
                        {
                            // An empty part between the apostrophe and the double quote, as in
                            // "3'\"", counts as 0.
                            b = double.Parse(s.Substring(0, s.IndexOf('\''))) * small2mid
                                + (s.Substring(s.IndexOf('\'') + 1, s.IndexOf('"') - s.IndexOf('\'') - 1).ToString().Length < 1 ? 0 :
                                double.Parse(s.Substring(s.IndexOf('\'') + 1, s.IndexOf('"') - s.IndexOf('\'') - 1)));
                        }
                        else if (s.Contains("'"))
                        {
                            b = double.Parse(s.Substring(0, s.IndexOf('\''))) * small2mid
                                + (s.Substring(s.IndexOf('\'') + 1).Length > 0 ? double.Parse(s.Substring(s.IndexOf('\'') + 1)) : 0);
                        }
                        else if (s.Contains("\""))
                        {
                            b = double.Parse(s.Substring(0, s.IndexOf('"')));
                        }
                        else
                        {
                            b = double.Parse(s.ToString());
                        }
                        
                        // Formatted with the current culture.
                        return b.ToString();
                    }
                    catch(Exception e)
                    {
                        return null;
                    }
                }
            }
        }
        /// <summary>
        /// Requires one of the two options. For the without-shapes option it shows the lblImporMsg
        /// message with OK and Cancel, and Cancel stops. It then opens a file dialog in pdfDir plus
        /// the user's name and puts the chosen path in lblImport, which every later read uses. A
        /// missing message key is swallowed and the file dialog still opens.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if(!rbWithoutShapes.Checked && !rbWithShapes.Checked)
            {
                MessageBox.Show("Select an option !", "BarList", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            if (rbWithoutShapes.Checked)
            {
                try
                {
                    DialogResult result = MessageBox.Show(LanguageKeys["lblImporMsg"], LanguageKeys["BarList"], MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                catch { }
            }
            try
            {
                string loc = Path.Combine(pdfDir, user);
                
                if (!Directory.Exists(loc)) Directory.CreateDirectory(loc);
                OpenFileDialog fdlg = new OpenFileDialog();
                // bw_DoWork treats every path not ending in .csv as a workbook, and loadExcel
                // opens whichever file is chosen through Excel.
                fdlg.Filter = "CSV Files (*.csv)|*.csv|Excel Files (*.xls)|*.xls";
                fdlg.InitialDirectory = loc;
                if (fdlg.ShowDialog() == DialogResult.OK)
                {
                    // Cancelling the dialog keeps the earlier path. btnSave_Click treats a label
                    // text of one character or less as no file chosen.
                    lblImport.Text = fdlg.FileName;
                }
            }
            catch(Exception a)
            {
                MessageBox.Show(a.Message);
            }
        }
    }
}
