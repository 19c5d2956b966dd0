/*
 * Shows one list's bars in a read-only grid. Whoever opens the form sets its static fields first.
 * The constructor applies the UI culture before the controls are built. On Load the form relabels
 * itself from LanguageKeys, then reads the list's rows from t_bars joined to t_steel. Those rows
 * are bound to columns whose DataPropertyName values match the query's column names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace BarList
{
    // A list's bars: its name and project, and each bar with its shape picture.
    public partial class frmBars : Form
    {
        /// <summary>
        /// Opened only for the query in Load, and closed again once the DataSet is filled.
        /// </summary>
        connection conn = new connection();

        /// <summary>
        /// Static fields are the input of this form: Load reads listid, listName, project and
        /// LanguageKeys, so they must hold their values before the form is shown.
        /// </summary>
        public static long listid = 0;
        public static string listName = "";
        public static string project = "";
        public static string username = "";
        public static int userType = 0;
        public static int userId = 0;
        public static string owner = "";
        public static string lang = "";
        public static int unit = 0; //inch = 0, cm = 1;
        public static int small2mid = 0;
        public static int mid2large = 0;
        public static Dictionary<string, string> LanguageKeys = null;

        public frmBars()
        {
            // An empty lang leaves the thread's current UI culture as it is; a name the system
            // does not know makes GetCultureInfo throw out of the constructor.
            if (lang.Length > 0)
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(lang);
            }
            InitializeComponent();
        }

        private void frmBars_Load(object sender, EventArgs e)
        {
            // A null LanguageKeys or a missing key stops relabeling at that line; the remaining
            // controls keep their designer texts, and the exception is swallowed.
            try
            {
                this.Text = LanguageKeys["frmBarList"];
                colBarId.HeaderText = LanguageKeys["lblBarID"];
                colPicture.HeaderText = LanguageKeys["lblBareImage"];
                colSteelType.HeaderText = LanguageKeys["lblSteelType"];
                colDiameter.HeaderText = LanguageKeys["lblDiameter"];
                colQuantity.HeaderText = LanguageKeys["lblQuantity"];
                colTotalLength.HeaderText = LanguageKeys["lblTotalLength"];
                colTotalWeight.HeaderText = LanguageKeys["lblTotalWight"];
                colLocation.HeaderText = LanguageKeys["lblLocation"];
                colNote.HeaderText = LanguageKeys["lblNote"];
                btnExit.Text = LanguageKeys["btnExit"];
                lblListName.Text = LanguageKeys["lblListName"] + ": " + listName;
                lblProject.Text = LanguageKeys["lblProject"] + ": " + project;
            }
            catch
            {
            }
            try
            {
                conn.thisConnection.Open();
                // The left join keeps bars whose steeltype has no t_steel row, showing an empty
                // steel cell; the selected names must match each column's DataPropertyName, since
                // the grid does not generate columns.
                SQLiteDataAdapter da = new SQLiteDataAdapter("select b.barid, b.bareimage, s.steelType, b.diameter, b.quantity, b.totallength, b.totalweight, b.location, b.note from t_bars b left join t_steel s on s.id = b.steeltype where b.list = @list order by b.barid", conn.thisConnection);
                da.SelectCommand.Parameters.AddWithValue("@list", listid);
                DataSet ds = new DataSet();
                da.Fill(ds, "bars");
                // The DataSet holds the rows after the connection closes, so the grid binds to
                // data already read.
                conn.thisConnection.Close();
                dgvBars.DataSource = ds.Tables["bars"];
            }
            catch (Exception ex)
            {
                if (conn.thisConnection.State == ConnectionState.Open) conn.thisConnection.Close();
                MessageBox.Show(ex.Message, LanguageKeys["BarList"], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
