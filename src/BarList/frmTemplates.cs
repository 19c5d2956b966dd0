/*
 * Shows the rows of t_templates in a read-only grid, sorted by project number, and relabels its
 * captions from LanguageKeys. Generate reads T_TEMPLATE_LOOKUP_VALUE into
 * frmTemplateXLS.templateLookupDic, translating each value where rptLanguageKeys has it. It then
 * copies the selected id, user, language, both key dictionaries and the settings key into
 * frmTemplateXLS's static fields and shows that form without waiting. The caller must set this
 * class's static fields before building it, because the constructor reads lang and Load and
 * Generate read the dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace BarList
{
    // The projects of t_templates; the chosen one's daily reports go to Excel through frmTemplateXLS.
    public partial class frmTemplates : Form
    {
        /// <summary>
        /// The single connection object is opened and closed around each query, so it is never left
        /// open between handlers.
        /// </summary>
        connection conn = new connection();

        /// <summary>
        /// These are set by the caller before the form is constructed and are handed on to
        /// frmTemplateXLS in Generate.
        /// </summary>
        public static int userId = 0;
        public static string user = "";
        public static string lang = "";
        public static Dictionary<string, string> LanguageKeys = null;
        public static Dictionary<string, string> rptLanguageKeys = null;

        public frmTemplates()
        {
            // An empty lang leaves the thread's UI culture unchanged. Any other value must be a
            // culture name known to GetCultureInfo, or the constructor throws.
            if (lang.Length > 0)
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(lang);
            }
            InitializeComponent();
        }

        private void frmTemplates_Load(object sender, EventArgs e)
        {
            // A missing key throws at its line, so that caption and every later one keep the
            // designer text. The empty catch lets the grid load anyway.
            try
            {
                this.Text = LanguageKeys["frmTemplates"];
                colProjectName.HeaderText = LanguageKeys["lblNewProjectName"];
                colContractor.HeaderText = LanguageKeys["lblContractor"];
                colStartDate.HeaderText = LanguageKeys["lblProjectDate"];
                btnOpen.Text = LanguageKeys["btnGenerateTemplateXLS"];
                btnExit.Text = LanguageKeys["btnExit"];
            }
            catch
            {
            }
            try
            {
                conn.thisConnection.Open();
                // SQLite's || joins the two columns, so project number 12 named Tower shows as "12
                // - Tower" under the alias project, which colProjectName binds to.
                SQLiteDataAdapter da = new SQLiteDataAdapter("select id, projectNo || ' - ' || projectName project, contractor, startDate from t_templates order by projectNo", conn.thisConnection);
                DataSet ds = new DataSet();
                da.Fill(ds, "projects");
                conn.thisConnection.Close();
                dgvProjects.DataSource = ds.Tables["projects"];
            }
            catch (Exception ex)
            {
                // Closing here lets the next Open in either handler start from a closed
                // connection.
                if (conn.thisConnection.State == ConnectionState.Open) conn.thisConnection.Close();
                MessageBox.Show(ex.Message, LanguageKeys["BarList"], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // With no current row or an empty id cell, projectID becomes "" rather than null.
            // colId is hidden but still holds the id.
            frmTemplateXLS.projectID = dgvProjects.CurrentRow?.Cells[colId.Index].Value?.ToString() ?? "";
            // A new dictionary on each click, so values from an earlier click do not carry over.
            frmTemplateXLS.templateLookupDic = new Dictionary<string, string>();
            try
            {
                conn.thisConnection.Open();
                SQLiteDataAdapter da = new SQLiteDataAdapter("select id, value from T_TEMPLATE_LOOKUP_VALUE", conn.thisConnection);
                DataSet ds = new DataSet();
                da.Fill(ds, "lookup");
                conn.thisConnection.Close();
                foreach (DataRow row in ds.Tables["lookup"].Rows)
                {
                    // A value with a translation is stored translated and any other value is kept
                    // as read. A duplicate id makes Add throw into the catch, which leaves the
                    // rows added so far.
                    frmTemplateXLS.templateLookupDic.Add(row["id"].ToString(), rptLanguageKeys.ContainsKey(row["value"].ToString()) ? rptLanguageKeys[row["value"].ToString()] : row["value"].ToString());
                }
            }
            catch (Exception ex)
            {
                if (conn.thisConnection.State == ConnectionState.Open) conn.thisConnection.Close();
                MessageBox.Show(ex.Message, LanguageKeys["BarList"], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // These copies and the Show run even after the lookup read fails.
            frmTemplateXLS.user = user;
            frmTemplateXLS.lang = lang;
            frmTemplateXLS.LanguageKeys = LanguageKeys;
            frmTemplateXLS.rptLanguageKeys = rptLanguageKeys;
            frmTemplateXLS.macAddress = Properties.Settings.Default.key;
            //frmTemplateXLS hides itself on Exit
            new frmTemplateXLS().Show();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
