/*
 * Copies a bar list into a new list, or exports it, working on a SQLite database through the
 * shared conn field. The duplicate button copies the t_list row, then every t_bars row of that
 * list (optionally narrowed by a location substring) and each bar's t_bar_parameters rows, all in
 * one transaction. The two export handlers read the same data, one into an Excel workbook of three
 * sheets and one into a single joined CSV file, both saved in a per-user folder under pdfDir. The
 * static fields user, list, lang and LanguageKeys are read by the constructor, Load and the
 * handlers, so the caller sets them before creating and showing the form. Each handler opens and
 * closes the connection itself, and getMaxOid does the same, so it must run before the duplicate
 * handler opens the connection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BarList
{
    public partial class frmDuplicateSaveAs : Form
    {
        /// <summary>
        /// Login id of the acting user; every query matches it upper-cased against upper(userid),
        /// so the lookup ignores case. An empty value blocks each action with the "No user !"
        /// warning.
        /// </summary>
        public static string user;
        /// <summary>
        /// Id of the source list, kept as text and parsed with int.Parse at the start of each
        /// action.
        /// </summary>
        public static string list;
        /// <summary>
        /// Culture name applied to the UI thread in the constructor; left empty, the thread's
        /// current UI culture is kept.
        /// </summary>
        public static string lang = "";
        /// <summary>
        /// Localized texts looked up by key in Load and the mouse-move handlers; a missing key is
        /// swallowed there, and the designer text or tooltip stays.
        /// </summary>
        public static Dictionary<string, string> LanguageKeys = null;
        /// <summary>
        /// Shared connection wrapper whose thisConnection is opened and closed inside each handler
        /// and inside getMaxOid.
        /// </summary>
        connection conn = new connection();
        /// <summary>
        /// Base folder for exports; each user gets a subfolder named after user, created on demand.
        /// </summary>
        string pdfDir = "C:\\BarList\\";

        public frmDuplicateSaveAs()
        {
            // The culture must be set before InitializeComponent, because the resource manager
            // picks localized designer resources from the current UI culture. The change affects
            // the whole UI thread, not only this form.
            if (lang.Length > 0)
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(lang);
            }
            InitializeComponent();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only an empty string is caught here; the same check opens both export handlers.
            if (user == string.Empty)
            {
                MessageBox.Show("No user !", "BarList", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                txtListName.Focus();
                return;
            }

            int id = int.Parse(list);
            string sql = "";
            // With a new name the copy takes it through @listname; otherwise the old name is
            // copied unchanged. The owner becomes the acting user and postdate becomes today's
            // date in both forms.
            if (txtListName.Text.Trim().Length > 0)
                sql = "insert into t_list (list, project, `owner`, info, postdate,  usercode, unit) select @listname as list, project, `owner`, info, date('now'), (select id from user where upper(userid) = @user) user, unit from t_list where id = @id";
            else
                sql = "insert into t_list (list, project, `owner`, info, postdate,  usercode, unit) select list, project, `owner`, info, date('now'), (select id from user where upper(userid) = @user) user,unit from t_list where id = @id";

            System.Data.SQLite.SQLiteTransaction trans = null;

            try
            {
                // getMaxOid writes the current highest t_bars oid into txtOid and closes the
                // connection again, so it has to run before the Open below. The value it reads
                // becomes the base for the new bar oids.
                getMaxOid();
                string locationfilter = "";
                if (txtLocationFilter.Text.Trim().Length > 0)
                {
                    // The user's text is passed as a parameter and wrapped in % on both sides, so
                    // it matches anywhere inside location; % or _ typed by the user still act as
                    // LIKE wildcards.
                    locationfilter = " and location like '%' || @location || '%'";
                }
                System.Data.SQLite.SQLiteCommand c = null;
                conn.thisConnection.Open();

                trans = conn.thisConnection.BeginTransaction();

                // With a max oid of 120, the copied bars get oids 121, 122, 123 and so on.
                long oidBase = long.Parse(txtOid.Text);

                c = new System.Data.SQLite.SQLiteCommand(sql, conn.thisConnection);
                if (txtListName.Text.Trim().Length > 0)
                    c.Parameters.AddWithValue("@listname", txtListName.Text.Trim());
                c.Parameters.AddWithValue("@user", user.ToUpper());
                c.Parameters.AddWithValue("@id", id);
                // Inserts the new t_list row. Its rowid is read further down, after the select,
                // which inserts nothing.
                c.ExecuteNonQuery();

                // The bars are ordered by barid so that the renumbering in the loop keeps their
                // order; old barids 2, 5 and 9 become 1, 2 and 3.
                System.Data.SQLite.SQLiteDataAdapter adap = new System.Data.SQLite.SQLiteDataAdapter("select oid, barid, shapeid from t_bars where list = @id" + locationfilter + " order by barid", conn.thisConnection);
                adap.SelectCommand.Parameters.AddWithValue("@id", id);
                if (txtLocationFilter.Text.Trim().Length > 0)
                    adap.SelectCommand.Parameters.AddWithValue("@location", txtLocationFilter.Text.Trim());
                System.Data.DataSet ds = new System.Data.DataSet();
                System.Data.DataSet ds_params = new System.Data.DataSet();
                adap.Fill(ds, "oid");

                sql = "";
                // Taken as the id of the new list and written into the list column of every copied
                // bar.
                long newListId = conn.thisConnection.LastInsertRowId;
                if (ds.Tables["oid"].Rows.Count > 0)
                {
                    for (int i = 0; i < ds.Tables["oid"].Rows.Count; i++)
                    {
                        // Copies one bar with its new oid, its renumbered barid, today's date, the
                        // acting user and the new list id; all other columns are copied as they
                        // stand.
                        sql = "insert into t_bars (`oid`, `barid`, `shapeid`, `name`, `nickname` ,`steeltype`,`diameter`,`diameter2`,`quantity` ,`totalweight`, `totallength`,  `function`,  `project`,  `element` , `location`, `remark`,`date`, `user`,`picture`,`note`,`list`,`bendings`, bareimage) "
                            + " select @newoid rownum, @barid `barid`, `shapeid`, `name`, `nickname` ,  `steeltype`,`diameter`,`diameter2`,`quantity` ,`totalweight`, `totallength`,`function`,  `project`,  `element` , `location`, `remark`,date('now') date, (select id from user where upper(userid) = @user) user,`picture`,`note`, @newlist list," +
                            "`bendings`, bareimage FROM t_bars b where oid=@oid and  list = @id;";

                        c = new System.Data.SQLite.SQLiteCommand(sql, conn.thisConnection);
                        c.Parameters.AddWithValue("@newoid", oidBase + i + 1);
                        c.Parameters.AddWithValue("@barid", i + 1);
                        c.Parameters.AddWithValue("@user", user.ToUpper());
                        c.Parameters.AddWithValue("@newlist", newListId);
                        c.Parameters.AddWithValue("@oid", ds.Tables["oid"].Rows[i]["oid"]);
                        c.Parameters.AddWithValue("@id", id);
                        c.ExecuteNonQuery();

                        // Parameters belong to a bar through the pair barid = bar oid and matching
                        // shapeid, so they are copied under the new oid with the same shapeid. The
                        // exports join on that same pair.
                        sql = "insert into t_bar_parameters (barid, shapeid, parameter, `value`, type, x, y) "
                                    + "SELECT @newoid barid, a.shapeid, a.parameter, a.`value`, a.type, a.x, a.y "
                                    + "from t_bar_parameters a where a.barid = @oid and a.shapeid = @shapeid order by id;";

                        c = new System.Data.SQLite.SQLiteCommand(sql, conn.thisConnection);
                        c.Parameters.AddWithValue("@newoid", oidBase + i + 1);
                        c.Parameters.AddWithValue("@oid", ds.Tables["oid"].Rows[i]["oid"]);
                        c.Parameters.AddWithValue("@shapeid", ds.Tables["oid"].Rows[i]["shapeid"]);
                        c.ExecuteNonQuery();
                    }
                }

                ds.Dispose();
                adap.Dispose();

                // Commit happens only after every insert; any exception before it rolls the whole
                // copy back, including the new t_list row.
                trans.Commit();
                txtListName.Text = "";
                this.Close();
            }
            catch (Exception err)
            {
                // trans is still null when getMaxOid, Open or BeginTransaction fail, so then there
                // is nothing to roll back.
                if (trans != null)
                    trans.Rollback();
                MessageBox.Show(err.Message, "Error");
            }
            finally
            {
                // Closes the connection on success and on failure alike.
                if (conn.thisConnection.State == System.Data.ConnectionState.Open)
                {
                    conn.thisConnection.Close();
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // user is static, so after Cancel any new instance of this form shows the "No user !"
            // warning until the caller sets it again.
            user = string.Empty;
            this.Close();
        }

        private void frmLocation_Load(object sender, EventArgs e)
        {
            btnCancel.Text = frmDuplicateSaveAs.LanguageKeys["btnExit"];
        }

        /// <summary>
        /// Writes the highest t_bars oid into txtOid; IFNULL turns an empty table into 0, so the
        /// first copied bar then gets oid 1.
        /// </summary>
        private void getMaxOid()
        {
            try
            {
                conn.thisConnection.Open();

                System.Data.SQLite.SQLiteDataAdapter adap = new System.Data.SQLite.SQLiteDataAdapter("select IFNULL(max(oid),0) oid from t_bars", conn.thisConnection);
                System.Data.DataSet ds = new System.Data.DataSet();
                adap.Fill(ds, "oid");
                if (ds.Tables["oid"].Rows.Count > 0)
                {
                    txtOid.Text = ds.Tables["oid"].Rows[0]["oid"].ToString();
                }
                ds.Dispose();
                adap.Dispose();

                conn.thisConnection.Close();
            }
            catch (Exception)
            {
                // Closes the connection before rethrowing, so the caller's catch can report the
                // error and its finally finds the connection closed.
                if (conn.thisConnection.State == System.Data.ConnectionState.Open)
                    conn.thisConnection.Close();
                throw;
            }
        }

        private void txtLocation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
                if (txtListName.Text.Trim().Length > 0)
                    btnDuplicate.Focus();
        }

        /// <summary>
        /// Assignments run in order inside one try; a missing key or a null LanguageKeys stops at
        /// that point, and later controls keep their designer texts. The XLS button is hidden
        /// whatever happens before it.
        /// </summary>
        private void frmDuplicateSaveAs_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = frmDuplicateSaveAs.LanguageKeys["frmDuplicateSaveAs"];
                btnDuplicate.Text = frmDuplicateSaveAs.LanguageKeys["btnDuplicate"];
                btnCancel.Text = frmDuplicateSaveAs.LanguageKeys["btnExit"];
                lblListNameNew.Text = frmDuplicateSaveAs.LanguageKeys["lblListNameNew"];
                this.lblLocationFilter.Text = frmDuplicateSaveAs.LanguageKeys["locationFilter"];
                this.btnExportAsXLS.Visible = false;
                this.btnBarlist2Barlist.Text = frmDuplicateSaveAs.LanguageKeys["btnBarlist2Barlist"];
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enter moves focus from the list name to the location filter and from there to the
        /// duplicate button.
        /// </summary>
        private void txtListName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                txtLocationFilter.Focus();
            }
        }

        private void txtLocationFilter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                btnDuplicate.Focus();
            }
        }

        /// <summary>
        /// Closes all ghost (hanging) excel processes.
        /// </summary>
        private void closeAllGhost()
        {
            try
            {
                // Get the instance of the excel process.
                System.Diagnostics.Process[] proceses = System.Diagnostics.Process.GetProcessesByName("excel");

                // Kill all of them;)
                foreach (System.Diagnostics.Process proces in proceses)
                {
                    proces.Kill();
                }
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
            }
        }

        /// <summary>
        /// Releases a com object.
        /// </summary>
        /// <param name="obj">Com object.</param>
        private void releaseObject(object obj)
        {
            try
            {
                // Lowers the runtime-callable wrapper's reference count so the Excel COM object
                // can be freed.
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
                // Forces collection and waits for finalizers, so wrappers that are no longer
                // referenced are released too and the Excel process can exit after Quit.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }
        /// <summary>
        /// Builds an Excel workbook with three added sheets: the list header as it would be copied,
        /// the list's bars, and their parameter rows. All three honour the location filter where it
        /// applies.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {

            if (user == string.Empty)
            {
                MessageBox.Show("No user !", "BarList", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                txtListName.Focus();
                return;
            }
            int id = int.Parse(list);
            string sql1 = "";
            string pdfDirectory = System.IO.Path.Combine(pdfDir, user);

            if (!System.IO.Directory.Exists(pdfDirectory))
            {
                System.IO.Directory.CreateDirectory(pdfDirectory);
            }

            // Same header as in the duplicate query, but only selected for export; no row is
            // inserted.
            if (txtListName.Text.Trim().Length > 0)
                sql1 = "select  @listname as list, project, `owner`, info, date('now') postdate, (select id from user where upper(userid) = @user) user, unit from t_list where id = @id";
            else
                sql1 = "select list, project, `owner`, info, date('now') date, (select id from user where upper(userid) = @user) user,unit from t_list where id = @id";
            string fileNameWithPath = "";
            try
            {
                string locationfilter = "";
                if (txtLocationFilter.Text.Trim().Length > 0)
                {
                    locationfilter = " and location like '%' || @location || '%'";
                }

                System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();

                cmd.Connection = conn.thisConnection;
                // A timeout of 0 lets the queries run without a time limit.
                cmd.CommandTimeout = 0;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sql1;
                if (txtListName.Text.Trim().Length > 0)
                    cmd.Parameters.AddWithValue("@listname", txtListName.Text.Trim());
                cmd.Parameters.AddWithValue("@user", user.ToUpper());
                cmd.Parameters.AddWithValue("@id", id);
                // Added before the first query, which does not use it, so the second and third
                // queries, which do use the filter, already find @location on the reused command.
                if (txtLocationFilter.Text.Trim().Length > 0)
                    cmd.Parameters.AddWithValue("@location", txtLocationFilter.Text.Trim());
                conn.thisConnection.Open();

                //Start excel

                //Create COM Objects. Create a COM object for everything that is referenced ... not only the first;

                System.Globalization.CultureInfo CurrentCI = System.Threading.Thread.CurrentThread.CurrentCulture;

                // The current culture is saved just above and restored after saving on success,
                // and first thing in the inner catch on failure.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                // Start excel and create a new worksheet
                Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();


                object missing = System.Reflection.Missing.Value;
                Microsoft.Office.Interop.Excel.Workbook excelWorkbook = excel.Workbooks.Add(missing);

                Microsoft.Office.Interop.Excel.Worksheet excelWorksheet = null;

                string fileName = null;
                try
                {
                    using (System.Data.SQLite.SQLiteDataReader rdr = cmd.ExecuteReader())
                    {
                        excelWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)excelWorkbook.Worksheets.Add (System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);

                        excelWorksheet.Rows.AutoFit();
                        excelWorksheet.Columns.AutoFit();


                        for (int i = 1; i <= rdr.FieldCount; i++)
                        {
                            // Row 1 holds the column names; Excel cells are 1-based, so reader
                            // field 0 goes to column 1.
                            excelWorksheet.Cells[1, i] = rdr.GetName(i - 1);
                        }
                        int row1 = 0;
                        while (rdr.Read())
                        {
                            for (int i = 0; i < rdr.FieldCount; i++)
                            {
                                // Data starts in row 2: the first record (row1 = 0) lands in row
                                // 2, the third (row1 = 2) in row 4.
                                excelWorksheet.Cells[row1 + 2, i + 1] = rdr[i].ToString();
                            }
                            row1++;
                        }
                        excelWorksheet.Rows.AutoFit();
                        excelWorksheet.Columns.AutoFit();
                    }
                    // The command is reused with a new text; its parameters stay bound.
                    cmd.CommandText = "select oid, `barid`,  `shapeid`,  `name`,  `nickname`,  `steeltype`,  `diameter`,  `quantity`,  `totalweight`,   `totallength` ,  `function`,  `project`,  `element`,  `location`,  `remark` ,  `date`,   `user` ,   `note`,  `list` ,  `bendings`,  `diameter2` from t_bars where list = @id" + locationfilter 
                        + " order by barid";



                    using (System.Data.SQLite.SQLiteDataReader rdr = cmd.ExecuteReader())
                    {
                        excelWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)excelWorkbook.Worksheets.Add(System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);

                        excelWorksheet.Rows.AutoFit();
                        excelWorksheet.Columns.AutoFit();

                        for (int i = 1; i <= rdr.FieldCount; i++)
                        {
                            excelWorksheet.Cells[1, i] = rdr.GetName(i - 1);
                        }
                        int row1 = 0;
                        while (rdr.Read())
                        {
                            for (int i = 0; i < rdr.FieldCount; i++)
                            {
                                excelWorksheet.Cells[row1 + 2, i + 1] = rdr[i].ToString();
                            }
                            row1++;
                        }
                        excelWorksheet.Rows.AutoFit();
                        excelWorksheet.Columns.AutoFit();
                    }

                    // Inner join, so bars without any parameter row contribute nothing to this
                    // sheet.
                    cmd.CommandText = "select  bp.* from t_bars  b, t_bar_parameters bp where list = @id" + locationfilter + " and b.oid = bp.barid and b.shapeid= bp.shapeid order by b.barid";

                    using (System.Data.SQLite.SQLiteDataReader rdr = cmd.ExecuteReader())
                    {
                        excelWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)excelWorkbook.Worksheets.Add(System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);

                        excelWorksheet.Rows.AutoFit();
                        excelWorksheet.Columns.AutoFit();

                        for (int i = 1; i <= rdr.FieldCount; i++)
                        {
                            excelWorksheet.Cells[1, i] = rdr.GetName(i - 1);
                        }
                        int row1 = 0;
                        while (rdr.Read())
                        {
                            for (int i = 0; i < rdr.FieldCount; i++)
                            {
                                excelWorksheet.Cells[row1 + 2, i + 1] = rdr[i].ToString();
                            }
                            row1++;
                        }
                        excelWorksheet.Rows.AutoFit();
                        excelWorksheet.Columns.AutoFit();
                    }
                    // The name is the list id plus the day and month padded to two digits and the
                    // four-digit year; list 7 on day 5 of month 3 gives "List 7 0503" followed by
                    // the year and ".xls". A second export of the same list on the same day reuses
                    // the name.
                    fileName = "List " + id.ToString() + " " + System.DateTime.Now.Day.ToString().PadLeft(2, '0') + System.DateTime.Now.Month.ToString().PadLeft(2, '0') + System.DateTime.Now.Year.ToString() + ".xls";
                    fileNameWithPath = System.IO.Path.Combine(pdfDirectory, fileName);

                    // xlWorkbookNormal writes the classic binary workbook format that matches the
                    // .xls extension.
                    excelWorkbook.SaveAs(fileNameWithPath, Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal,
                        missing, missing, missing, missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, missing, missing, missing, missing, missing);

                    excelWorkbook.Close(true, missing, missing);
                    excel.Quit();

                    System.Threading.Thread.CurrentThread.CurrentCulture = CurrentCI;


                    releaseObject(excelWorksheet);
                    releaseObject(excelWorkbook);
                    releaseObject(excel);
                    excel = null;
                    conn.thisConnection.Close();
                    // If the file is not there, the handler returns and the form stays open.
                    if (!System.IO.File.Exists(fileNameWithPath))
                    {
                        return;
                    }
                    string args = "/select, " + fileNameWithPath;
                    // Opens Explorer with the new file selected, then closes this form.
                    System.Diagnostics.Process.Start("explorer.exe", args);
                    this.Close();
                }
                catch (Exception err2)
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = CurrentCI;
                    if (excel != null)
                    {
                        // Discards the workbook without saving before quitting Excel and releasing
                        // both objects.
                        excelWorkbook.Close(false, missing, missing);
                        excel.Quit();
                        releaseObject(excelWorkbook);
                        releaseObject(excel);
                    }
                    if (conn.thisConnection.State == System.Data.ConnectionState.Open)
                    {
                        conn.thisConnection.Close();
                    }
                    MessageBox.Show(err2.Message);
                }
            }
            catch (Exception err1)
            {
                // Reached by failures before the inner try, such as opening the connection or
                // starting Excel.
                MessageBox.Show(err1.Message);
            }
            finally
            {
                if (conn.thisConnection.State == System.Data.ConnectionState.Open)
                {
                    conn.thisConnection.Close();
                }
            }
        }

        private void lblLocationFilter_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // The tooltip is set again on every mouse move; a missing key is ignored and the
                // designer tooltip stays.
                toolTip.SetToolTip(lblLocationFilter, LanguageKeys["LocationHoverMsg"]);
            }
            catch
            {
            }
        }

        private void btnExport_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                toolTip.SetToolTip(btnExportAsXLS, LanguageKeys["ExportHoverMsg"]);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs from the btnBarlist2Barlist button. Writes one CSV file in which every row joins
        /// the list header, a bar and one of that bar's parameter rows.
        /// </summary>
        private void btnExportAsCSV_Click(object sender, EventArgs e)
        {
            if (user == string.Empty)
            {
                MessageBox.Show("No user !", "BarList", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                txtListName.Focus();
                return;
            }
            int id = int.Parse(list);
            string sql = "";
            string listNameColumn = "";
            string pdfDirectory = System.IO.Path.Combine(pdfDir, user);

            if (!System.IO.Directory.Exists(pdfDirectory))
            {
                System.IO.Directory.CreateDirectory(pdfDirectory);
            }
            // Chooses between the typed name and the stored list name as the first column; the
            // alias listname is the same either way.
            if (txtListName.Text.Trim().Length > 0)
                listNameColumn = "@listname as listname";
            else
                listNameColumn = "l.list as listname";

            string locationfilter = "";
            if (txtLocationFilter.Text.Trim().Length > 0)
            {
                locationfilter = " and b.location like '%' || @location || '%'";
            }

            // List and bar columns that share a name get aliases such as listproject, boid and
            // listid. Bars without a parameter row drop out of the inner join, and the rows are
            // ordered by list and then by barid.
            sql = "select  " + listNameColumn + ", l.project listproject, `owner`, info, date('now') postdate, (select id from user where upper(userid) = @user) listuser, unit,b.oid boid, b.`barid` bbarid,  b.`shapeid` bshapeid,  `name`,  `nickname`,  `steeltype`,  `diameter`,  `quantity`,  `totalweight`,   `totallength` ,  `function`,  b.`project`,  `element`,  `location`,  `remark` ,  `date`,   `user` ,   `note`,  b.`list` listid ,  `bendings`,  `diameter2`,bp.* from t_list l, t_bars b, t_bar_parameters bp where l.id = @id"
                + locationfilter + " and b.list = l.id and b.oid = bp.barid and b.shapeid= bp.shapeid " +
                " order by b.list, b.barid";
            string fileNameWithPath = "";
            try 
            {
                System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();

                cmd.Connection = conn.thisConnection;
                cmd.CommandTimeout = 0;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = sql;
                if (txtListName.Text.Trim().Length > 0)
                    cmd.Parameters.AddWithValue("@listname", txtListName.Text.Trim());
                cmd.Parameters.AddWithValue("@user", user.ToUpper());
                cmd.Parameters.AddWithValue("@id", id);
                if (txtLocationFilter.Text.Trim().Length > 0)
                    cmd.Parameters.AddWithValue("@location", txtLocationFilter.Text.Trim());
                conn.thisConnection.Open();

                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                string fileName = null;
                try
                {
                    using (System.Data.SQLite.SQLiteDataReader rdr = cmd.ExecuteReader())
                    {
                        for (int i = 1; i <= rdr.FieldCount; i++)
                        {
                            // A comma goes before every field except the first, so no line ends
                            // with a trailing comma.
                            if (i > 1) sb.Append(",");
                            sb.Append("\"" + rdr.GetName(i - 1) + "\"");
                        }
                        sb.Append(Environment.NewLine);
                        while (rdr.Read())
                        {
                            for (int i = 0; i < rdr.FieldCount; i++)
                            {
                                if (i > 0) sb.Append(",");
                                // Every value is quoted and inner quotes are doubled; a value a"b
                                // is written as "a""b".
                                sb.Append("\"" + rdr[i].ToString().Replace("\"", "\"\"") + "\"");
                            }
                            sb.Append(Environment.NewLine);
                        }
                    }
                    // All rows are already in the StringBuilder, so the connection is closed
                    // before the file is written.
                    conn.thisConnection.Close();
                    // Built the same way as the Excel name, with a .csv extension.
                    fileName = "List " + id.ToString() + " " + System.DateTime.Now.Day.ToString().PadLeft(2, '0') + System.DateTime.Now.Month.ToString().PadLeft(2, '0') + System.DateTime.Now.Year.ToString() + ".csv";
                    fileNameWithPath = System.IO.Path.Combine(pdfDirectory, fileName);

                    // Encoding.Unicode writes UTF-16 with a byte order mark, and false overwrites
                    // any file of the same name.
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(fileNameWithPath, false, System.Text.Encoding.Unicode))
                    {
                        sw.Write(sb.ToString());
                        sw.Flush();
                        sw.Close();
                    }

                    if (!System.IO.File.Exists(fileNameWithPath))
                    {
                        return;
                    }
                    string args = "/select, " + fileNameWithPath;
                    System.Diagnostics.Process.Start("explorer.exe", args);
                    this.Close();
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    //the file is written; only explorer could not be started to show it
                }
                catch (Exception err2)
                {
                    // Covers failures of the query or of the file write; the form stays open after
                    // the message.
                    if (conn.thisConnection.State == System.Data.ConnectionState.Open)
                    {
                        conn.thisConnection.Close();
                    }
                    MessageBox.Show(err2.Message);
                }
            }
            catch (Exception err1)
            {
                MessageBox.Show(err1.Message);
            }
        }

        private void btnExportAsCSV_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Uses the same ExportHoverMsg key as the Excel export button.
                toolTip.SetToolTip(btnBarlist2Barlist, LanguageKeys["ExportHoverMsg"]);
            }
            catch
            {
            }
        }
    }
}
