/*
 * Collects the report heading, footer, name, location and sort choices, then hands them to frmList
 * through its static fields and closes. Callers must set the static fields (userId, lang, list,
 * reportname, LanguageKeys, rptLanguageKeys) before creating and showing the form, because the
 * constructor reads lang and Load reads the others. Load fills the sort drop-downs and translates
 * the captions. It then prefills the header and footer from the database when userId is positive,
 * with defaults from rptLanguageKeys for any box still blank. Continue writes the three texts to
 * the user row and builds an ORDER BY fragment; Cancel clears the report flag and location on
 * frmList.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace BarList
{
    public partial class frmReprotHeading : Form
    {
        /// <summary>
        /// Id of the user row updated on Continue; at 0 or below, Load skips the database prefill.
        /// </summary>
        public static int userId = 0;
        /// <summary>
        /// Culture name applied to the UI thread by the constructor; an empty string leaves the
        /// current culture unchanged.
        /// </summary>
        public static string lang = "";
        public static string list;
        public static string reportname;
        connection conn = new connection();
        public static System.Collections.Generic.Dictionary<string, string> LanguageKeys = null;
        public static System.Collections.Generic.Dictionary<string, string> rptLanguageKeys = null;
        public frmReprotHeading()
        {
            // The culture must be set before InitializeComponent, because ApplyResources there
            // picks culture-specific resources for every control.
            if (lang.Length > 0)
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(lang);
            }
            InitializeComponent();
        }

        /// <summary>
        /// Maps an ISO culture name to an input language and defers to the overload below, which
        /// rejects languages that are not installed.
        /// </summary>
        public void ChangeInputLanguage(string ISOLang)
        {
            InputLanguage im = InputLanguage.FromCulture(new CultureInfo(ISOLang));
            ChangeInputLanguage(im);
        }
        public void ChangeInputLanguage(InputLanguage InputLang)
        {
            // Throws ArgumentOutOfRangeException when the language is not among the installed
            // input languages, leaving the current one unchanged.
            if (InputLanguage.InstalledInputLanguages.IndexOf(InputLang) == -1)
                throw new ArgumentOutOfRangeException();
            InputLanguage.CurrentInputLanguage = InputLang;
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only the three text columns of the user's row are persisted; the report name,
            // location and sort choices go only to frmList.
            string updateCommand = "update user " +
                                "set generalheader = @generalheader" +
                                ",footer= @footer" +
                                ",orderheader = @orderheader" +
                                " where id = @id";
            SQLiteTransaction transaction = null;
            try
            {
                SQLiteCommand myCommand = null;
                conn.thisConnection.Open();
                transaction = conn.thisConnection.BeginTransaction();
                myCommand = new SQLiteCommand(updateCommand, conn.thisConnection);
                myCommand.Parameters.AddWithValue("@generalheader", txtGeneralHeader.Text.Trim());
                myCommand.Parameters.AddWithValue("@footer", txtFooter.Text.Trim());
                myCommand.Parameters.AddWithValue("@orderheader", txtOrderHeader.Text.Trim());
                myCommand.Parameters.AddWithValue("@id", userId);
                myCommand.Transaction = transaction;
                myCommand.ExecuteNonQuery();
                transaction.Commit();
                // Closed right after the commit; the finally block checks State again, so the
                // connection is not closed twice.
                if (conn.thisConnection.State == ConnectionState.Open)
                {
                    conn.thisConnection.Close();
                }
                // A reportname containing "general" in any letter case, such as "General", takes
                // the general header; any other name takes the order header.
                frmList.header = reportname.ToLower().Contains("general")? txtGeneralHeader.Text.Trim():txtOrderHeader.Text.Trim();
                frmList.footer = txtFooter.Text.Trim();
                frmList.isReportToShow = true;
                frmList.reportNameGlb = txtReprotName.Text.Trim();
                frmList.location = txtLocation.Text.Trim();
                frmList.cbColEmptyShow = false;
                if (cbShapeColEmpty.Checked)
                    frmList.cbColEmptyShow = true;
                // Starts as a single space so that a Length above 1 later shows a first sort key
                // was added; with no key chosen, frmList receives " ".
                string orderByC = " ";
                if (cmbSortBy.SelectedIndex > -1)
                {
                    // SelectedValue is the dictionary key, a column expression, so choosing the
                    // diameter entry with Ascending gives " order by diameter ASC".
                    orderByC = " order by " + cmbSortBy.SelectedValue?.ToString() + (rbSBAsc.Checked ? " ASC" : " Desc");
                }
                // With both keys set this appends the second, e.g. " order by diameter ASC,
                // quantity Desc"; with only the second set it becomes the sole key, e.g. " order
                // by quantity Desc".
                if (cmbTSB.SelectedIndex > -1)
                {
                    if (orderByC.Length > 1)
                    {
                        if (cmbSortBy.SelectedIndex > -1)
                        {
                            orderByC = orderByC + ", " + cmbTSB.SelectedValue?.ToString() + (rbTSBAsc.Checked ? " ASC" : " Desc");
                        }
                    }
                    else
                    {
                        orderByC = " order by " + cmbTSB.SelectedValue?.ToString() + (rbTSBAsc.Checked ? " ASC" : " Desc");
                    }
                }
                frmList.orderByClause = orderByC;
                // The text boxes are cleared before closing; txtLocation keeps its text.
                txtGeneralHeader.Text = "";
                txtOrderHeader.Text = "";
                txtFooter.Text = "";
                txtReprotName.Text = "";
                
                this.Close();
            }
            catch (Exception ex)
            {
                // The transaction is null if Open or BeginTransaction failed, so rollback happens
                // only when one was started.
                transaction?.Rollback();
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
        private void LoadData(string query, string listId)
        {
            try
            {
                if (conn.thisConnection.State == ConnectionState.Closed)
                    conn.thisConnection.Open();
                SQLiteDataAdapter da = new SQLiteDataAdapter(query, conn.thisConnection);
                da.SelectCommand.Parameters.AddWithValue("@list", listId);
                DataSet ds = new DataSet();
                da.Fill(ds, "table");
                conn.thisConnection.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Both headers get the same text: the list value, the translated project
                    // label, a colon, then the project, e.g. "L1 Project:Tower".
                    txtGeneralHeader.Text = ds.Tables[0].Rows[0]["list"].ToString() + " " + LanguageKeys["lblProject"] + ":" + ds.Tables[0].Rows[0]["project"].ToString();
                    txtOrderHeader.Text = ds.Tables[0].Rows[0]["list"].ToString() + " " + LanguageKeys["lblProject"] + ":" + ds.Tables[0].Rows[0]["project"].ToString();
                    txtFooter.Text = ds.Tables[0].Rows[0]["footer"].ToString();
                }
            }
            catch (Exception ex)
            {
                if (conn.thisConnection.State == ConnectionState.Open)
                    conn.thisConnection.Close();
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Enter moves focus on only when the box is not blank; the Enter chain runs header,
        /// footer, report name, location, Continue.
        /// </summary>
        private void txtReprotName_KeyPress(object sender, KeyPressEventArgs e)
        {
           if(txtReprotName.Text.Trim().Length > 0 && e.KeyChar == (char)Keys.Return)
            {
                txtLocation.Focus();
            }
        }

        private void txtHeader_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtGeneralHeader.Text.Trim().Length > 0 && e.KeyChar == (char)Keys.Return)
            {
                txtFooter.Focus();
            }
        }

        private void txtFooter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtFooter.Text.Trim().Length > 0 && e.KeyChar == (char)Keys.Return)
            {
                txtReprotName.Focus();
            }
        }

        /// <summary>
        /// Keys are column expressions pasted verbatim into the ORDER BY text and values are
        /// translated captions; "General" reports get length, weight, totals, name, element and
        /// location, others get shapeid and note.
        /// </summary>
        private void populateDropDown()
        {
            System.Collections.Generic.Dictionary<string, string> sortKeys = new System.Collections.Generic.Dictionary<string, string>();
            sortKeys.Add("b.barid", LanguageKeys["lblBarID"]);
            sortKeys.Add("s.steelType", LanguageKeys["lblSteelType"]);
            sortKeys.Add("diameter", LanguageKeys["lblDiameter"]);
            sortKeys.Add("quantity", LanguageKeys["lblQuantity"]);
            sortKeys.Add("parameters", LanguageKeys["gbParameters"]);
            if (reportname.Equals("General"))
            {
                sortKeys.Add("length", LanguageKeys["UnitLength"]);
                sortKeys.Add("weight", LanguageKeys["UnitWeight"]);
                sortKeys.Add("totallength", LanguageKeys["lblTotalLength"]);
                sortKeys.Add("totalweight", LanguageKeys["lblTotalWight"]);
                sortKeys.Add("name", LanguageKeys["lblNameInDwg"]);
                sortKeys.Add("element", LanguageKeys["lblElement"]);
                sortKeys.Add("location", LanguageKeys["lblLocation"]);
            }
            else
            {
                sortKeys.Add("shapeid", LanguageKeys["lblShapeId"]);
                sortKeys.Add("note", LanguageKeys["lblNote"]);
            }
            // Each combo gets its own BindingSource over the same dictionary, so their selections
            // move independently.
            rbSBAsc.Checked = true;
            cmbSortBy.DataSource = new BindingSource(sortKeys, null);
            cmbSortBy.DisplayMember = "Value";
            cmbSortBy.ValueMember = "Key";
            cmbTSB.DataSource = new BindingSource(sortKeys, null);
            cmbTSB.DisplayMember = "Value";
            cmbTSB.ValueMember = "Key";
            rbTSBAsc.Checked = true;
            // Clearing the selection after binding means no sort key is chosen until the user
            // picks one.
            cmbSortBy.SelectedIndex = -1;
            cmbTSB.SelectedIndex = -1;
        }
       
        /// <summary>
        /// populateDropDown and the title run outside the try, so a missing key there throws out of
        /// Load; missing caption keys inside the try are swallowed and leave the designer text.
        /// </summary>
        private void frmReprotHeading_Load(object sender, EventArgs e)
        {
            populateDropDown();
            this.Text = LanguageKeys["frmReprotHeading"];
            try
            {
                lblGeneralHeader.Text = LanguageKeys["lblGeneralHeader"];
                lblOrderHeader.Text = LanguageKeys["lblOrderHeader"];
                lblFooter.Text = LanguageKeys["lblFooter"];
                lblReportName.Text = LanguageKeys["lblReportName"];
                btnContinue.Text = LanguageKeys["btnContinue"];
                lblLocation.Text = LanguageKeys["locationFilter"];
                lblLanguageNotification.Text = LanguageKeys["lblLanguageNotification"];
               
                btnCancel.Text = LanguageKeys["btnExit"];
                gbSortBy.Text = LanguageKeys["gbSortBy"];
                gbThenSortBy.Text = LanguageKeys["gbThenSortBy"];
                rbSBAsc.Text = LanguageKeys["lblAscending"];
                rbTSBAsc.Text = LanguageKeys["lblAscending"];
                rbSBDesc.Text = LanguageKeys["lblDesccending"];
                rbTSBDesc.Text = LanguageKeys["lblDesccending"];
                btnFilterSupplier.Text = LanguageKeys["btnFilterSupplier"];
                cbShapeColEmpty.Text = LanguageKeys["cbShapeColEmpty"];
                cbShapeColEmpty.Checked = false;
            }
            catch
            {

            }
            if (userId > 0)
            {
                LoadData("select list, ifnull(project,'') project, ifnull(u.footer,'') footer " + 
                    " from t_list l , user u where l.id = @list and l.usercode = u.id", list);
            }
            // Any box still blank after the database step takes the default text from
            // rptLanguageKeys.
            if(txtGeneralHeader.Text.Trim().Length < 1)
            {
                txtGeneralHeader.Text = rptLanguageKeys["generalHeaderText"];
            }
            if (txtOrderHeader.Text.Trim().Length < 1)
            {
                txtOrderHeader.Text = rptLanguageKeys["orderHeaderText"];
            }
            if (txtFooter.Text.Trim().Length < 1)
            {
                txtFooter.Text = rptLanguageKeys["footerText"];
            }
            // Report name is reportname, list, then the day and month padded to two digits
            // followed by the four-digit year, giving ddMMyyyy.
            txtReprotName.Text = reportname + " " + list + " " + DateTime.Now.Day.ToString().PadLeft(2,'0') + DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Year.ToString();
            btnContinue.Select();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written to the database on cancel; frmList is told not to show a report
            // and its location filter is cleared.
            frmList.isReportToShow = false;
            frmList.location = "";
            this.Close();
        }
        private void txtLocation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ( e.KeyChar == (char)Keys.Return)
            {
                btnContinue.Focus();
            }
        }
       
        private void btnFilterSupplier_Click(object sender, EventArgs e)
        {
            
            // The shared dictionary and, for right-to-left layouts, the "he-IL" culture are set on
            // frmFilterSuppliers before the child is constructed.
            frmFilterSuppliers.LanguageKeys = LanguageKeys;
            if (LanguageKeys["Orientation"].Equals("R2L"))
            {
                frmFilterSuppliers.lang = "he-IL";
            }
            frmFilterSuppliers child = new frmFilterSuppliers();
            // ShowDialog blocks until the child closes; a form shown modally is not disposed on
            // close, so it is disposed here.
            child.ShowDialog();
            child.Dispose();
        }
    }
}
