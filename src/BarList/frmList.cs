/*
 * Main screen of bar lists, filled from t_list with the highest id first. Each button copies the
 * session values and the selected list id into another form's static fields, opens that form, and
 * reloads the grid afterwards. A report opens frmReprotHeading modally and writes a PDF only when
 * that dialog sets isReportToShow. WriteReport then reads the static location, orderByClause,
 * header, footer and reportNameGlb values as they stand, queries the list's bars, and builds an
 * iTextSharp table with one column per entry of the chosen column array plus a shape-picture
 * column. The finished file is written under pdfDir and opened.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using PdfFont = iTextSharp.text.Font;

namespace BarList
{
    // The bar-lists screen: the lists of t_list, a new list, and the way to save as, copy and report a list.
    public partial class frmList : Form
    {
        /// <summary>
        /// Opened and closed around each query, so no connection stays open between button clicks.
        /// </summary>
        connection conn = new connection();

        /// <summary>
        /// Session values; they are passed on to the forms this screen opens.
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
        //set by frmReprotHeading: true when the user asked for the report
        public static bool isReportToShow = false;
        //set by frmReprotHeading: true when the shape column of the report stays empty
        public static bool cbColEmptyShow = false;
        public static bool isSpecialUser = false;
        public static string iso = "";
        public static Dictionary<string, string> LanguageKeys = null;
        public static Dictionary<string, string> rptLanguageKeys = null;
        /// <summary>
        /// Base folder of written reports; WriteReport adds a subfolder named after user.
        /// </summary>
        string pdfDir = @"C:\BarList\";

        //report columns (as frmReprotHeading offers them to sort by) and their header keys
        static readonly string[,] generalColumns = { { "barid", "lblBarID" }, { "steelType", "lblSteelType" }, { "diameter", "lblDiameter" }, { "quantity", "lblQuantity" }, { "parameters", "gbParameters" }, { "length", "UnitLength" }, { "weight", "UnitWeight" }, { "totallength", "lblTotalLength" }, { "totalweight", "lblTotalWight" }, { "name", "lblNameInDwg" }, { "element", "lblElement" }, { "location", "lblLocation" } };
        /// <summary>
        /// Each row pairs a column of WriteReport's query with an rptLanguageKeys header key; the
        /// PDF gets one column per row plus the picture, so orderColumns gives 8 columns and
        /// generalColumns 13.
        /// </summary>
        static readonly string[,] orderColumns = { { "barid", "lblBarID" }, { "steelType", "lblSteelType" }, { "diameter", "lblDiameter" }, { "quantity", "lblQuantity" }, { "parameters", "gbParameters" }, { "shapeid", "lblShapeId" }, { "note", "lblNote" } };

        public frmList()
        {
            // An empty lang keeps the current UI culture; an unknown culture name makes
            // GetCultureInfo throw from the constructor.
            if (lang.Length > 0)
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(lang);
            }
            InitializeComponent();
        }

        private void frmList_Load(object sender, EventArgs e)
        {
            // A null LanguageKeys or missing key stops relabeling at that point and is swallowed,
            // leaving the remaining designer texts.
            try
            {
                this.Text = LanguageKeys["frmBarList"];
                gbNewList.Text = LanguageKeys["frmImportList"];
                // One key labels both the entry box caption and the matching grid column.
                lblListName.Text = colList.HeaderText = LanguageKeys["lblListName"];
                lblProjectName.Text = colProject.HeaderText = LanguageKeys["lblProject"];
                lblOwner.Text = colOwner.HeaderText = LanguageKeys["lblOwner"];
                lblInfo.Text = colInfo.HeaderText = LanguageKeys["lblInfo"];
                colId.HeaderText = LanguageKeys["lblListNo"];
                colDate.HeaderText = LanguageKeys["lblDate"];
                btnNewList.Text = LanguageKeys["btnNewList"];
                btnSaveAs.Text = LanguageKeys["frmDuplicateSaveAs"];
                btnDuplicateList.Text = LanguageKeys["btnDuplicateList"];
                btnGeneralReport.Text = LanguageKeys["btnGeneralReport"];
                btnOrderReport.Text = LanguageKeys["btnOrderReport"];
                btnExit.Text = LanguageKeys["btnExit"];
            }
            catch
            {
            }
            // Runs even when relabeling failed, so the grid is filled either way.
            LoadLists();
        }

        private void LoadLists()
        {
            try
            {
                conn.thisConnection.Open();
                // Sorting by id descending puts the highest list numbers at the top.
                SQLiteDataAdapter da = new SQLiteDataAdapter("select id, list, project, owner, info, postdate from t_list order by id desc", conn.thisConnection);
                DataSet ds = new DataSet();
                da.Fill(ds, "lists");
                conn.thisConnection.Close();
                dgvLists.DataSource = ds.Tables["lists"];
            }
            catch (Exception ex)
            {
                // Closes only if the failure happened after Open, so a failed Open does not lead
                // to a second error here.
                if (conn.thisConnection.State == ConnectionState.Open) conn.thisConnection.Close();
                MessageBox.Show(ex.Message, LanguageKeys["BarList"], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the id text of the grid's current row, or null when there is no current row or
        /// its id cell is null; callers return early on null.
        /// </summary>
        private string SelectedList()
        {
            return dgvLists.CurrentRow?.Cells[colId.Index].Value?.ToString();
        }

        /// <summary>
        /// The typed list name, project, owner and info go to frmImportList through its static
        /// fields, which must be set before the form is constructed.
        /// </summary>
        private void btnNewList_Click(object sender, EventArgs e)
        {
            frmImportList.listName = txtListName.Text;
            frmImportList.projectName = txtProjectName.Text;
            frmImportList.owner = txtOwner.Text;
            frmImportList.info = txtInfo.Text;
            frmImportList.userType = userType;
            frmImportList.userId = userId;
            frmImportList.user = user;
            frmImportList.userName = userName;
            frmImportList.lang = lang;
            frmImportList.langCode = langCode;
            frmImportList.iso = iso;
            frmImportList.unit = unit;
            frmImportList.small2mid = small2mid;
            frmImportList.mid2large = mid2large;
            frmImportList.isSpecialUser = isSpecialUser;
            frmImportList.LanguageKeys = LanguageKeys;
            frmImportList.rptLanguageKeys = rptLanguageKeys;
            //frmImportList hides itself and hands on to frmBars (or a new frmList), and closes when that one closes
            frmImportList form = new frmImportList();
            // Show is modeless, so this method returns at once; the grid is reloaded only when the
            // opened form closes.
            form.Closed += (s, args) => LoadLists();
            form.Show();
            // Clearing comes after the values were copied, so the opened form keeps them.
            txtListName.Text = txtProjectName.Text = txtOwner.Text = txtInfo.Text = "";
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            string list = SelectedList();
            // With no row selected the button does nothing.
            if (list == null) return;
            frmDuplicateSaveAs.user = user;
            frmDuplicateSaveAs.list = list;
            frmDuplicateSaveAs.lang = lang;
            frmDuplicateSaveAs.LanguageKeys = LanguageKeys;
            // Modal, so LoadLists runs after the dialog closes and a new copy appears in the grid.
            using (frmDuplicateSaveAs form = new frmDuplicateSaveAs())
            {
                form.ShowDialog();
            }
            LoadLists();
        }

        /// <summary>
        /// Needs no selected row; only user is passed on.
        /// </summary>
        private void btnDuplicateList_Click(object sender, EventArgs e)
        {
            frmDuplicateList.user = user;
            using (frmDuplicateList form = new frmDuplicateList())
            {
                form.ShowDialog();
            }
            LoadLists();
        }

        private void btnGeneralReport_Click(object sender, EventArgs e)
        {
            // The report name and column array travel together, so the dialog and the PDF describe
            // the same report type.
            ShowReport("General", generalColumns);
        }

        private void btnOrderReport_Click(object sender, EventArgs e)
        {
            ShowReport("Order", orderColumns);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ShowReport(string reportname, string[,] columns)
        {
            string list = SelectedList();
            if (list == null) return;
            frmReprotHeading.userId = userId;
            frmReprotHeading.lang = lang;
            frmReprotHeading.list = list;
            frmReprotHeading.reportname = reportname;
            frmReprotHeading.LanguageKeys = LanguageKeys;
            frmReprotHeading.rptLanguageKeys = rptLanguageKeys;
            // Reset before the dialog so that closing it without a request writes no report.
            isReportToShow = false;
            using (frmReprotHeading form = new frmReprotHeading())
            {
                form.ShowDialog();
            }
            if (isReportToShow)
            {
                WriteReport(list, columns);
            }
        }

        //writes <pdfDir>/<user>/<reportNameGlb>.pdf: the list's bars whose location holds the filter, in the chosen order
        private void WriteReport(string list, string[,] columns)
        {
            // The subquery joins the bar's parameters as name=value pairs separated by spaces,
            // e.g. A=30 B=120; length and weight are per piece, so a totallength of 10.0 over
            // quantity 3 gives 3.33. ifnull turns a null location into '', so an empty filter
            // matches every bar. orderByClause is appended as it stands.
            string query = "select b.barid, s.steelType, b.diameter, b.quantity, (select group_concat(p.parameter || '=' || p.value, ' ') from t_bar_parameters p where p.barid = b.oid and p.shapeid = b.shapeid) parameters, " +
                "round(b.totallength / b.quantity, 2) length, round(b.totalweight / b.quantity, 3) weight, b.totallength, b.totalweight, b.name, b.element, b.location, b.shapeid, b.note, b.bareimage " +
                "from t_bars b left join t_steel s on s.id = b.steeltype where b.list = @list and ifnull(b.location, '') like '%' || @location || '%'" + orderByClause;
            try
            {
                conn.thisConnection.Open();
                SQLiteDataAdapter da = new SQLiteDataAdapter(query, conn.thisConnection);
                da.SelectCommand.Parameters.AddWithValue("@list", list);
                da.SelectCommand.Parameters.AddWithValue("@location", location);
                DataSet ds = new DataSet();
                da.Fill(ds, "bars");
                conn.thisConnection.Close();

                // The font file is looked up in the current working directory; IDENTITY_H lets it
                // print non-Latin text. If the file is absent, CreateFont throws to the catch
                // below.
                BaseFont bf = BaseFont.CreateFont(Path.Combine(Directory.GetCurrentDirectory(), "ARIALUNI.TTF"), BaseFont.IDENTITY_H, false);
                PdfFont font = new PdfFont(bf, 7, PdfFont.NORMAL);
                PdfFont headFont = new PdfFont(bf, 7, PdfFont.BOLD);
                // HeaderRows = 1 repeats the header row at the top of each page.
                PdfPTable table = new PdfPTable(columns.GetLength(0) + 1) { WidthPercentage = 100, HeaderRows = 1 };
                for (int i = 0; i < columns.GetLength(0); i++)
                    table.AddCell(new PdfPCell(new Phrase(rptLanguageKeys[columns[i, 1]], headFont)));
                table.AddCell(new PdfPCell(new Phrase(rptLanguageKeys["lblBareImage"], headFont)));
                foreach (DataRow row in ds.Tables["bars"].Rows)
                {
                    for (int i = 0; i < columns.GetLength(0); i++)
                        table.AddCell(new PdfPCell(new Phrase(row[columns[i, 0]].ToString(), font)));
                    // The picture cell is left blank when the user asked for an empty shape column
                    // or the bar has no image; otherwise the stored bytes become an image scaled
                    // to fit the cell.
                    if (cbColEmptyShow || row["bareimage"] == DBNull.Value)
                        table.AddCell(new PdfPCell());
                    else
                        table.AddCell(new PdfPCell(iTextSharp.text.Image.GetInstance((byte[])row["bareimage"]), true));
                }

                string dir = Path.Combine(pdfDir, user);
                // CreateDirectory also creates a missing pdfDir.
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                string fileName = Path.Combine(dir, reportNameGlb + ".pdf");
                // FileMode.Create overwrites an earlier report with the same name.
                using (FileStream stream = new FileStream(fileName, FileMode.Create))
                {
                    // Margins are in points: the table starts 165 below the top edge and stops 110
                    // above the bottom.
                    Document document = new Document(PageSize.A4, 20, 20, 165, 110);
                    PdfWriter writer = PdfWriter.GetInstance(document, stream);
                    // The page event is attached before Open, so it applies from the first page.
                    writer.PageEvent = new PDFFooter { header = header, footer = footer, reportTextParam1 = LanguageKeys["reportTextParam1"], reportTextParam2 = LanguageKeys["reportTextParam2"] };
                    document.Open();
                    document.Add(table);
                    // Closing the document finishes the PDF before the using block closes the
                    // stream.
                    document.Close();
                }
                try
                {
                    // Opens the PDF with the program the system associates with it; a failure here
                    // is swallowed because the file is already written.
                    Process.Start(fileName);
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                if (conn.thisConnection.State == ConnectionState.Open) conn.thisConnection.Close();
                MessageBox.Show(ex.Message, "BarList", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
