/*
 * Exports one project's daily reports to an Excel workbook. The static fields (projectID, lang,
 * user, LanguageKeys, rptLanguageKeys, templateLookupDic, macAddress) must be set before the form
 * is built and shown. On load the form fills the project name and a date range taken from the
 * earliest and latest report. It also fills checkbox groups for the weather, site-condition and
 * status values that project uses, plus one checkbox per column alias of reportColumnsQuery,
 * restoring the column choice saved in settings. The generate button runs generateExcel on a
 * BackgroundWorker behind a modal wait form, writing a header row and one row per filtered report
 * through Excel interop. Every database helper shares the one conn connection and opens and closes
 * it per call, so they must run one after another; LogWriter sends one remote log row after the
 * first successful export of each form instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Mime;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop;

namespace BarList
{
    public partial class frmTemplateXLS : Form
    {
        /// <summary>
        /// The culture is set before InitializeComponent because ApplyResources reads the resources
        /// of the current UI culture, so lang decides the layout and texts loaded there.
        /// </summary>
        public frmTemplateXLS()
        {
            if (lang.Length > 0)
            {
                Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(lang);
            }

            InitializeComponent();
        }

        /// <summary>
        /// UI texts by key; every lookup uses the indexer, so a missing key throws
        /// KeyNotFoundException.
        /// </summary>
        public static Dictionary<string, string> LanguageKeys = null;
        /// <summary>
        /// Header texts by column alias, and day names by the "day0" to "day6" values that the
        /// lblDay column yields.
        /// </summary>
        public static Dictionary<string, string> rptLanguageKeys = null;

        /// <summary>
        /// Modal wait form shown while bw runs; bw_RunWorkerCompleted closes it.
        /// </summary>
        frmPleaseWait msgForm;
        BackgroundWorker bw;
        /// <summary>
        /// An empty string means no project is chosen; Load and the generate button both check
        /// this.
        /// </summary>
        public static string projectID = "";
        public static string lang = "";
        public static string user = "";
        /// <summary>
        /// Maps the stored weather, site-condition and status values to display text in the export;
        /// values not found are written as stored.
        /// </summary>
        public static Dictionary<string, string> templateLookupDic = null;
        public static string macAddress = "";
        /// <summary>
        /// Root folder of the export; each workbook goes in a subfolder named after user.
        /// </summary>
        string pdfDir = @"C:\BarList\";
        connection conn = new connection();
        /// <summary>
        /// Stays true until the first successful export has started its log write.
        /// </summary>
        Boolean LogWriterFlag = true;
        //the report's columns, each named by its text's key in rptLanguageKeys
        string reportColumnsQuery = "select t.projectNo || ' - ' ||  t.projectName lblNewProjectName,t.contractor lblContractor,  strftime( '%d-%m-%Y' , dr.reportDate) llbReportDate, dr.status lblStatus,   IFNULL(dr.weather,'') lbWeather, IFNULL(dr.siteConditions,'') lblSiteConditions, 'day' || strftime( '%w' ,reportDate ) lblDay,no_of_emp lblNoOfEmployee, dr.temperature lblTemperatureRange, dr.remarks lblRemark, tools_remark lblToolsRemark,done_today lblDoneToday,dr.leaderComments lblProjectLeaderComments, dr.natureOfExceptions lblNatureOfExceptions, strftime( '%d-%m-%Y' ,postingDate) lblPrintDate,strftime( '%d-%m-%Y' , startDate) lblProjectDate from t_template_daily_report dr, t_templates t where  dr.projectID  = @projectID and dr.projectID = t.id";

        /// <summary>
        /// Runs the query without parameters and copies the "maxvalue" column of the first row into
        /// tb; with no row tb keeps its text, and any exception is swallowed after the connection
        /// is closed.
        /// </summary>
        private void getMaxValueAndAssign(string query, TextBox tb)
        {
            try
            {
                conn.thisConnection.Open();
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(query, conn.thisConnection);
                DataSet thisDs = new DataSet();

                adapter.Fill(thisDs, "search");
                conn.thisConnection.Close();
                if (thisDs.Tables["search"].Rows.Count > 0)
                {
                    tb.Text = thisDs.Tables["search"].Rows[0]["maxvalue"].ToString();
                }
                else
                {
                    if (conn.thisConnection.State == ConnectionState.Open)
                        conn.thisConnection.Close();
                }
            }
            catch (Exception err)
            {
                if (conn.thisConnection.State == ConnectionState.Open)
                    conn.thisConnection.Close();
            }
        }

        private void Load_group(string query, FlowLayoutPanel flowLayoutPanel, bool isLoadFromLang = true)
        {
            try
            {
                conn.thisConnection.Open();
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(query, conn.thisConnection);
                adapter.SelectCommand.Parameters.AddWithValue("@projectID", projectID);
                DataSet thisDs = new DataSet();

                adapter.Fill(thisDs, "table");
                if (thisDs.Tables[0].Rows.Count > 0)
                {
                    if (isLoadFromLang)
                    {
                        // Add select all tag
                        CheckBox chk = new CheckBox();

                        // A group with a single value gets no select-all box; the select-all box's
                        // Tag is the panel name, which checkchange uses to find its group.
                        if (thisDs.Tables[0].Rows.Count > 1)
                        {
                            chk.Text = LanguageKeys["cbSelectAll"];
                            chk.Tag = flowLayoutPanel.Name;
                            chk.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular);
                            chk.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                            chk.ForeColor = System.Drawing.Color.Green;
                            chk.AutoSize = true;
                            flowLayoutPanel.Controls.Add(chk);
                            chk.CheckedChanged += new EventHandler(checkchange);
                        }

                        //Add Items
                        for (int i = 0; i < thisDs.Tables[0].Rows.Count; i++)
                        {
                            chk = new CheckBox();
                            chk.Text = LanguageKeys[thisDs.Tables[0].Rows[i][1].ToString()].Trim();
                            chk.Tag = thisDs.Tables[0].Rows[i]["id"];
                            chk.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular);
                            chk.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                            chk.ForeColor = System.Drawing.Color.Green;
                            chk.AutoSize = true;
                            flowLayoutPanel.Controls.Add(chk);
                        }
                    }
                    thisDs.Dispose();
                }


                conn.thisConnection.Close();
            }
            catch (Exception err)
            {
                if (conn.thisConnection.State == ConnectionState.Open)
                    conn.thisConnection.Close();
            }
        }

        /// <summary>
        /// The query is only run to read its column names; no row data is used, so a project with
        /// no reports still gets one box per column. The setting reportColumns holds the
        /// comma-separated aliases checked at the last export; when it is null or empty every box
        /// starts checked.
        /// </summary>
        private void Load_column(string query, FlowLayoutPanel flowLayoutPanel)
        {
            try
            {
                string[] reportColumnsArr = null;
                if (Properties.Settings.Default.reportColumns!=null && Properties.Settings.Default.reportColumns.Length>0){
                reportColumnsArr = Properties.Settings.Default.reportColumns.Split(',');}

                SQLiteCommand command = new SQLiteCommand();
                command.Connection = conn.thisConnection;
                command.CommandTimeout = 0;
                command.CommandType = CommandType.Text;
                command.CommandText = query;
                command.Parameters.AddWithValue("@projectID", projectID);

                conn.thisConnection.Open();
                using (SQLiteDataReader sqlreader = command.ExecuteReader())
                {
                    try
                    {
                        //Add select all tag
                        CheckBox chk = new CheckBox();
                        // FieldCount is the number of aliases in reportColumnsQuery, 16, so the
                        // select-all box starts checked only when the saved list has 16 names: a
                        // saved "lblStatus,lblDay" has length 2 and leaves it unchecked.
                        if (sqlreader.FieldCount > 1)
                        {
                            chk.Text = LanguageKeys["cbSelectAll"];
                            chk.Tag = flowLayoutPanel.Name;
                            chk.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular);
                            chk.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                            chk.ForeColor = System.Drawing.Color.Green;
                            chk.AutoSize = true;
                            flowLayoutPanel.Controls.Add(chk);

                            if (reportColumnsArr != null){
                                if (reportColumnsArr.Length == sqlreader.FieldCount)
                                    chk.Checked = true;
                            }else
                                chk.Checked = true;

                            // The handler is attached after Checked is set, so the initial state
                            // does not tick or untick the item boxes.
                            chk.CheckedChanged += new EventHandler(checkchange);
                        }

                        //Add Items
                        for (int i = 1; i <= sqlreader.FieldCount; i++)
                        {
                            chk = new CheckBox();
                            chk.Text = rptLanguageKeys[sqlreader.GetName(i-1)];
                            // The alias in Tag is the key generateExcel uses both for the header
                            // text and for reading the reader's column.
                            chk.Tag = sqlreader.GetName(i-1);
                            chk.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular);
                            chk.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                            chk.ForeColor = System.Drawing.Color.Green;
                            chk.AutoSize = true;

                            if (reportColumnsArr != null)
                            {
                                // Contains here is the LINQ extension on the string array; a box
                                // is checked only if its alias was saved.
                                if (reportColumnsArr.Contains(sqlreader.GetName(i - 1)))
                                    chk.Checked = true;
                                else chk.Checked = false;
                            }
                            else chk.Checked = true;

                            flowLayoutPanel.Controls.Add(chk);
                        }

                        conn.thisConnection.Close();
                    }
                    catch (Exception err)
                    {
                        if (conn.thisConnection.State == ConnectionState.Open)
                        {
                            conn.thisConnection.Close();
                        }
                    }
                }
            }
            catch (Exception err)
            {
                if (conn.thisConnection.State == ConnectionState.Open)
                {
                    conn.thisConnection.Close();
                }
            }
        }

        //Check / uncheck all items in group
        void checkUncheck(FlowLayoutPanel flp, bool checkFlag)
        {
            foreach (Control control in flp.Controls)
            {
                CheckBox chk = control as CheckBox;
                if (!chk.Tag.Equals("all"))
                    chk.Checked = checkFlag;
            }
        }

        //Do some changing
        void checkchange(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;

            if (chk.Tag.Equals("flpStatus"))
            {
                checkUncheck(flpStatus, chk.Checked);
            }
            else if (chk.Tag.Equals("flpSiteConditions"))
            {
                checkUncheck(flpSiteConditions, chk.Checked);
            }
            else if (chk.Tag.Equals("flpWeather"))
            {
                checkUncheck(flpWeather, chk.Checked);
            }
            else if (chk.Tag.Equals("flpReportColumn"))
            {
                checkUncheck(flpReportColumn, chk.Checked);
            }
        }

        /// <summary>
        /// The query must return maxdate and mindate as "yyyy-MM-dd" text; each is split on '-'
        /// into year, month and day parts at indexes 0, 1 and 2. With no reports the aggregates are
        /// null, ToString gives an empty string and int.Parse throws, so the catch branch sets the
        /// range to today and 365 days before it.
        /// </summary>
        private void getMaxMindate(string query)
        {
            try
            {
                conn.thisConnection.Open();
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(query, conn.thisConnection);
                adapter.SelectCommand.Parameters.AddWithValue("@projectID", projectID);
                DataSet thisDs = new DataSet();

                adapter.Fill(thisDs, "search");
                conn.thisConnection.Close();
                if (thisDs.Tables["search"].Rows.Count > 0)
                {
                    dtpToDate.Value = new DateTime(int.Parse(thisDs.Tables["search"].Rows[0]["maxdate"].ToString().Split('-')[0]), int.Parse(thisDs.Tables["search"].Rows[0]["maxdate"].ToString().Split('-')[1]), int.Parse(thisDs.Tables["search"].Rows[0]["maxdate"].ToString().Split('-')[2]));
                    dtpFromDate.Value = new DateTime(int.Parse(thisDs.Tables["search"].Rows[0]["mindate"].ToString().Split('-')[0]), int.Parse(thisDs.Tables["search"].Rows[0]["mindate"].ToString().Split('-')[1]), int.Parse(thisDs.Tables["search"].Rows[0]["mindate"].ToString().Split('-')[2]));

                }
                else
                {
                    if (conn.thisConnection.State == ConnectionState.Open)
                        conn.thisConnection.Close();
                    dtpFromDate.Value = new DateTime(DateTime.Now.Year, 1, 1);

                    dtpToDate.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                }

            }
            catch (Exception err)
            {
                if (conn.thisConnection.State == ConnectionState.Open)
                    conn.thisConnection.Close();
                dtpToDate.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                dtpFromDate.Value = new DateTime(dtpToDate.Value.AddDays(-365).Year, dtpToDate.Value.AddDays(-365).Month, dtpToDate.Value.AddDays(-365).Day);
            }
        }

        /// <summary>
        /// Shows "projectNo - projectName" for the id; an unknown id leaves the box unchanged. The
        /// parameter has the same name as the static field and is used instead of it.
        /// </summary>
        private void getProjectData(string projectID)
        {
            try
            {
                conn.thisConnection.Open();
                SQLiteDataAdapter adapter = new SQLiteDataAdapter("select  id, projectNo,  projectName, contractor,  startDate from t_templates where id=@projectID", conn.thisConnection);
                adapter.SelectCommand.Parameters.AddWithValue("@projectID", projectID);
                DataSet thisDs = new DataSet();

                adapter.Fill(thisDs, "search");
                conn.thisConnection.Close();
                if (thisDs.Tables["search"].Rows.Count > 0)
                {
                    txtProjectName.Text = thisDs.Tables["search"].Rows[0]["projectNo"].ToString() + " - " + thisDs.Tables["search"].Rows[0]["projectName"].ToString();
                }
                else
                {
                    if (conn.thisConnection.State == ConnectionState.Open)
                        conn.thisConnection.Close();
                }


            }
            catch (Exception err)
            {
                if (conn.thisConnection.State == ConnectionState.Open)
                    conn.thisConnection.Close();
            }
        }

        /// <summary>
        /// Kills every process named excel, whichever program started it; the first failure is
        /// written to the console and ends the loop, leaving the remaining processes running.
        /// </summary>
        void closeAllGhost()
        {
            try
            {
                Process[] prs = Process.GetProcessesByName("excel");
                foreach (Process prog in prs)
                {
                    prog.Kill();
                }
            }
            catch (Exception err)
            {
                Console.Write(err.Message);
            }
        }

        /// <summary>
        /// Returns the Tag of every checked box as both key and value, added in panel order; a
        /// select-all box is skipped because its Tag is a panel name starting with "flp".
        /// </summary>
        private Dictionary<string, string> getSelctedKeys(FlowLayoutPanel flp)
        {
            Dictionary<string, string> rtnDic = new Dictionary<string, string>();

            foreach (Control control in flp.Controls)
            {
                CheckBox chk = control as CheckBox;
                if (chk.Checked)
                {
                    if (chk.Tag.ToString().ToLower().StartsWith("flp"))
                    {
                        //ignore check all
                    }
                    else
                    {
                        rtnDic.Add(chk.Tag.ToString(), chk.Tag.ToString());
                    }
                }
            }

            return rtnDic;
        }

        /// <summary>
        /// A missing label key stops the remaining labels silently. Without a project only the
        /// error is shown and nothing else loads; otherwise the helpers run in order, each opening
        /// and closing the shared connection.
        /// </summary>
        private void frmTemplateXLS_Load(object sender, EventArgs e)
        {
            //Load Labels
            try
            {
                lblNewProjectName.Text = LanguageKeys["lblNewProjectName"];
                lbWeather.Text = LanguageKeys["lbWeather"];
                lblSiteConditions.Text = LanguageKeys["lblSiteConditions"];
                lblStatus.Text = LanguageKeys["lblStatus"];
                lblFreeTxt.Text = LanguageKeys["lblFreeTxt"];
                lblReportColumns.Text = LanguageKeys["lblReportColumns"];
                lblFromToDate.Text = LanguageKeys["lblFromDate"];
                lblToDate.Text = LanguageKeys["lblToDate"];
                btnGenerateTemplateXLS.Text = LanguageKeys["btnGenerateTemplateXLS"];

            }
            catch
            {

            }

            if (projectID.Equals(""))
            {
                MessageBox.Show(LanguageKeys["NoProjectSelected"], LanguageKeys["frmTemplates"], MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtProjectName.Focus();
            }
            else
            {
                getProjectData(projectID);

                getMaxMindate("select  max(strftime( '%Y-%m-%d' , reportDate)) maxdate,  min(strftime( '%Y-%m-%d' , reportDate)) mindate from t_template_daily_report a WHERE projectID = @projectID");

                //Load Group items
                Load_group("select DISTINCT weather id, b.value from t_template_daily_report a, T_TEMPLATE_LOOKUP_VALUE b WHERE projectID = @projectID and a.weather = b.id", flpWeather, true);
                Load_group("select DISTINCT siteConditions id, b.value from t_template_daily_report a, T_TEMPLATE_LOOKUP_VALUE b WHERE projectID = @projectID and a.siteConditions = b.id", flpSiteConditions, true);
                Load_group("select DISTINCT a.status id, b.value from t_template_daily_report a, T_TEMPLATE_LOOKUP_VALUE b WHERE projectID = @projectID and a.status = b.id", flpStatus, true);

                // LIMIT 1 because only the column names of the query are needed.
                Load_column(reportColumnsQuery + " LIMIT 1", flpReportColumn);

                dtpFromDate.Focus();
            }
        }

        /// <summary>
        /// RunWorkerAsync starts the work before ShowDialog, which blocks this click until
        /// bw_RunWorkerCompleted closes the wait form; frmPleaseWait.lang is set before it is built
        /// so it takes the same language.
        /// </summary>
        public void show_please_wait()
        {
            bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            frmPleaseWait.lang = lang;
            msgForm = new frmPleaseWait();
            try
            {
                bw.RunWorkerAsync();
                msgForm.ShowDialog();
            }
            catch (Exception ex)
            {
            }
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            generateExcel();
            //the Excel objects that generateExcel used are released once it has returned
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        //the project's daily reports between the two dates, kept by the checked boxes and the free text,
        //written in the checked columns to an .xls under pdfDir + user
        //(it runs on the background worker: the boxes, dates and free text are read on the form's own thread)
        private void generateExcel()
        {
            Dictionary<string, string> columns = null;
            // The command text and parameters depend on control state, so they are filled inside
            // the Invoke below.
            SQLiteCommand command = new SQLiteCommand(conn.thisConnection);
            // Invoke blocks the worker until the delegate has run on the UI thread, which can
            // serve it because ShowDialog keeps pumping messages.
            Invoke((MethodInvoker)delegate
            {
                columns = getSelctedKeys(flpReportColumn);
                // The checked aliases are saved here so the next Load_column restores this choice.
                Properties.Settings.Default.reportColumns = string.Join(",", columns.Keys);
                Properties.Settings.Default.Save();

                // With weather boxes tagged 3 and 7 checked, filterBy adds " and dr.weather in
                // (3,7)"; with none checked it adds nothing and every weather value passes.
                string query = reportColumnsQuery + " and date(dr.reportDate) between @fromDate and @toDate"
                    + filterBy("dr.weather", flpWeather) + filterBy("dr.siteConditions", flpSiteConditions) + filterBy("dr.status", flpStatus);
                if (txtFreeText.Text.Trim().Length > 0)
                    query += " and (ifnull(dr.remarks,'') || ' ' || ifnull(tools_remark,'') || ' ' || ifnull(done_today,'') || ' ' || ifnull(dr.leaderComments,'') || ' ' || ifnull(dr.natureOfExceptions,'')) like '%' || @freeText || '%'";
                command.CommandText = query + " order by date(dr.reportDate)";
                command.Parameters.AddWithValue("@projectID", projectID);
                // Both bounds are formatted "yyyy-MM-dd" to compare as text with
                // date(dr.reportDate); between includes both ends.
                command.Parameters.AddWithValue("@fromDate", dtpFromDate.Value.ToString("yyyy-MM-dd"));
                command.Parameters.AddWithValue("@toDate", dtpToDate.Value.ToString("yyyy-MM-dd"));
                command.Parameters.AddWithValue("@freeText", txtFreeText.Text.Trim());
            });
            Excel.Application excel = null;
            Excel.Workbook workbook = null;
            try
            {
                string dir = Path.Combine(pdfDir, user);
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                // For project "12" the name is "Template 12 " followed by today as ddMMyyyy and
                // ".xls", so exports on the same day share one name.
                string fileName = Path.Combine(dir, "Template " + projectID + " " + DateTime.Now.ToString("ddMMyyyy") + ".xls");
                object missing = System.Reflection.Missing.Value;
                conn.thisConnection.Open();

                excel = new Excel.Application();
                workbook = excel.Workbooks.Add(missing);
                // Excel collections are 1-based, so index 1 is the first sheet of the new
                // workbook.
                Excel.Worksheet worksheet = (Excel.Worksheet)workbook.Worksheets[1];
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    // Row 1 holds the header texts in the order of columns; data starts at row 2
                    // in the same column order.
                    int column = 1;
                    foreach (string key in columns.Keys)
                        worksheet.Cells[1, column++] = rptLanguageKeys[key];
                    int row = 2;
                    while (reader.Read())
                    {
                        column = 1;
                        foreach (string key in columns.Keys)
                        {
                            // Each value is read by alias; a null field becomes an empty string.
                            string value = reader[key].ToString();
                            // Lookup columns are translated through templateLookupDic, while
                            // lblDay holds "day" plus strftime %w (0 for Sunday to 6), translated
                            // through rptLanguageKeys.
                            if (key == "lblStatus" || key == "lbWeather" || key == "lblSiteConditions")
                                value = templateLookupDic.ContainsKey(value) ? templateLookupDic[value] : value;
                            else if (key == "lblDay")
                                value = rptLanguageKeys[value];
                            worksheet.Cells[row, column++] = value;
                        }
                        row++;
                    }
                }
                // The reader is done by this point, so the connection is closed before formatting
                // and saving.
                conn.thisConnection.Close();
                worksheet.Columns.AutoFit();
                // xlWorkbookNormal is the Excel workbook format that the .xls extension names.
                workbook.SaveAs(fileName, Excel.XlFileFormat.xlWorkbookNormal, missing, missing, missing, missing, Excel.XlSaveAsAccessMode.xlExclusive, missing, missing, missing, missing, missing);
                workbook.Close(true, missing, missing);
                workbook = null;

                // The log insert runs on a separate Task so its remote call does not hold up the
                // export; the flag limits it to one per form instance.
                if (LogWriterFlag)
                {
                    new Task(() => { new LogWriter(macAddress, "Template"); }).Start();
                    LogWriterFlag = false;
                }
                try
                {
                    // Opens Explorer with the new file selected; a failure here is ignored, as the
                    // file is already saved.
                    Process.Start("explorer.exe", "/select, " + fileName);
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                // On failure the connection is closed, an unsaved workbook is closed without
                // saving and the message is shown from the worker thread.
                if (conn.thisConnection.State == ConnectionState.Open)
                    conn.thisConnection.Close();
                if (workbook != null)
                    workbook.Close(false, Type.Missing, Type.Missing);
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Excel is told to quit in every case, whether the save succeeded or not.
                if (excel != null)
                    excel.Quit();
            }
        }

        //" and column in (checked ids)", or nothing when no box of the group is checked
        private string filterBy(string column, FlowLayoutPanel flp)
        {
            Dictionary<string, string> keys = getSelctedKeys(flp);
            // The tags are joined into the SQL text as they are, without parameters.
            return keys.Count > 0 ? " and " + column + " in (" + string.Join(",", keys.Keys) + ")" : "";
        }

        /// <summary>
        /// Closing the wait form returns ShowDialog in show_please_wait and so ends the click.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            msgForm.Close();
        }

        private void btnRptTemplateXLS_Click(object sender, EventArgs e)
        {
            if (projectID.Equals(""))
            {
                MessageBox.Show(LanguageKeys["NoProjectSelected"], LanguageKeys["frmTemplates"], MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtProjectName.Focus();
            }
            else
            {
                Dictionary<string, string> dic = getSelctedKeys(flpReportColumn);
                // getSelctedKeys never returns null, so this comes down to requiring at least one
                // checked column.
                if ((dic == null) || (dic != null && dic.Count < 1))
                {
                    MessageBox.Show(LanguageKeys["errNoReportColumnsSelected"], LanguageKeys["frmTemplates"], MessageBoxButtons.OK, MessageBoxIcon.Error);
                    flpReportColumn.Focus();
                }
                else
                    show_please_wait();



            }
        }

        /// <summary>
        /// Releases the COM reference; a failure is shown in a message box, and a garbage
        /// collection runs in every case.
        /// </summary>
        private void releaseObject(object obj)
        {
            try
            {
                Marshal.ReleaseComObject(obj);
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
        /// Hide keeps the instance, so a later Show reuses it with its boxes and dates as left, and
        /// Load does not run again.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Hide();
        }
    }

    /// <summary>
    /// The constructor itself performs the write; each level swallows its exceptions, so a failed
    /// log never reaches the caller.
    /// </summary>
    public class LogWriter
    {
        string connectionstring = string.Empty;


        public LogWriter(string key, string logMessage)
        {
            try
            {
                LogWrite(key,logMessage);
            }
            catch
            {
             }
        }

        public void LogWrite(string key,string logMessage)
        {
            try
            {
                Log(key, logMessage);
            }
            catch (Exception ex)
            {
            }

        }

        public void Log(string key, string logMessage)
        {
            try
            {
                // The connection string is built from the server, user and pass settings, with
                // database logsDB and a 5-second connection timeout.
                connectionstring = "SERVER=" + Properties.Settings.Default.server + ";DATABASE=logsDB;UID=" + Properties.Settings.Default.user + ";Pwd=" + Properties.Settings.Default.pass + "; Convert Zero Datetime=True;Allow User Variables = True;CharSet=utf8;Connection Timeout=5";
                MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(connectionstring);

                // The database stamps logdate with CURRENT_TIMESTAMP; key and action are trimmed
                // and version comes from frmChoose.version.
                string query = "Insert into logs (`key`,logdate, action, version) values (@key,  CURRENT_TIMESTAMP(), @action, @version)";
                string keyValue = key.Trim();
                string actionValue = logMessage.Trim();

                MySql.Data.MySqlClient.MySqlTransaction myTransaction = null;

                try
                {

                    MySql.Data.MySqlClient.MySqlCommand myCommand = null;
                    conn.Open();

                    // The single insert runs in a transaction; on failure it is rolled back, and
                    // errors from the rollback are ignored.
                    myTransaction = conn.BeginTransaction();

                    myCommand = new MySql.Data.MySqlClient.MySqlCommand(query, conn);
                    myCommand.Transaction = myTransaction;
                    myCommand.Parameters.AddWithValue("@key", keyValue);
                    myCommand.Parameters.AddWithValue("@action", actionValue);
                    myCommand.Parameters.AddWithValue("@version", frmChoose.version);


                    myCommand.ExecuteNonQuery();

                    myTransaction.Commit();
                }
                catch (Exception ex)
                {
                    //try rollback
                    if (myTransaction != null)
                    {
                        try
                        {
                            myTransaction.Rollback();

                        }
                        catch { }
                    }
                }
                finally
                {
                    // The connection is closed whether the insert succeeded or not.
                    if (conn.State == ConnectionState.Open)
                    {
                        conn.Close();
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }
    }
}
