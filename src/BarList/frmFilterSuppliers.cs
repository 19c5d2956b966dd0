/*
 * Searches two downloaded CSV lists: suppliers near a chosen project location, and price rows by
 * item name. The location combo is filled from the SQLite location table on Load, with each name
 * mapped to "id|x|y". On Shown, checkValidity matches each CSV's first line against a decrypted
 * token. If both files pass and the date is current, a BackgroundWorker parses them into
 * Suppliers, Prices and products while a modal wait dialog runs; otherwise files are downloaded
 * and the form closes. Supplier rows need locations already loaded, because rows without
 * coordinates take x and y from it. Grid selections drive the picture box and link_url.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using System.Media;
using System.IO;
using System.Net;
using System.Drawing;
using System.Diagnostics;
using BarList.Properties;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Net.NetworkInformation;
using System.Linq;

namespace BarList
{

    public class frmFilterSuppliers : System.Windows.Forms.Form
    {



        #region "Variables"
        /// <summary>
        /// Culture name used for the UI culture in the constructor and for the keyboard layout in
        /// Switch_keyboard; being static, it has to be set before the form is constructed.
        /// </summary>
        public static string lang = "";
        public static int unit = 0;
        /// <summary>
        /// Re-entry guard for FilterList, which rewrites the combo's DataSource and Text while it
        /// is running.
        /// </summary>
        private bool ComboBoxBusy;
        /// <summary>
        /// Multiplier applied to the straight-line coordinate distance in btnGO_Click. For example,
        /// offsets of 3 and 4 give 5, and 5 × 1.25 gives 6.25.
        /// </summary>
        private double factor = 1.25;
        /// <summary>
        /// Built once when the type is initialised from the server setting; a later change to
        /// Settings.Default.server does not alter these three URLs.
        /// </summary>
        public static string DOWNLOAD_PATH_SAPAKIM = "http://" + Settings.Default.server + "/downloads/sapakim.csv";
        public static string DOWNLOAD_PATH_PRICE = "http://" + Settings.Default.server + "/downloads/price.csv";
        public static string DOWNLOAD_PATH_IMAGE = "http://" + Settings.Default.server + "/downloads/images/";
        /// <summary>
        /// Input language that was active before Switch_keyboard changed it; FormClosing switches
        /// back to it.
        /// </summary>
        private InputLanguage original;
        /// <summary>
        /// Localised captions and messages keyed by name. The indexer throws KeyNotFoundException
        /// for a missing key, so only the lookups guarded by ContainsKey tolerate gaps.
        /// </summary>
        public static Dictionary<string, string> LanguageKeys = null;
        /// <summary>
        /// Parsed sapakim.csv rows, keyed by a 1-based counter string that counts only the rows
        /// kept.
        /// </summary>
        private Dictionary<string, model> Suppliers = null;
        private Dictionary<string, model> Prices = null;
        /// <summary>
        /// Location name mapped to "id|x|y". Load_combo builds it case-insensitively, so
        /// loadSuppliers can look names up in lower case.
        /// </summary>
        private Dictionary<string, string> locations = null;
        private Dictionary<string, string> filtered_locations = null;
        /// <summary>
        /// Distinct product terms taken from the supplier Note column; key and value are the same
        /// string. They feed the dgvSearch suggestion list.
        /// </summary>
        private Dictionary<string, string> products = null;
        /// <summary>
        /// Relative names, so StreamReader resolves them against the process's current directory,
        /// while the download code writes into Application.StartupPath.
        /// </summary>
        private string csvSapakimFileName = "sapakim.csv";
        private string csvPriceFileName = "price.csv";
        /// <summary>
        /// URL of the selected supplier row, set only when IsUrlValid accepts cell 6; pbImage_Click
        /// opens it.
        /// </summary>
        private string link_url = "";
        /// <summary>
        /// Each flag lets its LogWriter call run once per form instance: the first search sets it
        /// to false.
        /// </summary>
        private bool logWriterSapakimFlag = true;
        private bool logWriterPriceFlag = true;
        /// <summary>
        /// Priority given to rows whose priority column is empty, so they sort after numbered rows.
        /// Values from 90 to 99 are treated specially by the filters.
        /// </summary>
        public static string priorty_max_value = "99999";
        /// <summary>
        /// Maximum number of rows written to dgbProduct or dgvPrice per search.
        /// </summary>
        public static int gridView_max_no_item = 100;
        public static string macAddress = null;
        #endregion

        #region "Forms Level Objects"
        System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Wait dialog shown modally by show_please_wait and closed by bw_RunWorkerCompleted.
        /// </summary>
        frmPleaseWait msgForm;
        System.ComponentModel.BackgroundWorker bw;
        /// <summary>
        /// Set by checkValidity from the sapakim token and read by isExpired.
        /// </summary>
        DateTime expiryDate;
        Label lblDistance;
        TextBox txtDistance;
        /// <summary>
        /// Its thisConnection is opened and closed around each query instead of being held open.
        /// </summary>
        connection conn = new connection();
        ComboBox cmbLocation;
        Label lblProjectLocation;
        Button btnCancel;
        DataGridView dgbProduct;
        TextBox txtSearch;
        Label lblSearch;
        LinkLabel lnkLblInfo;
        PictureBox pbImage;
        Label lblMoreInfo;
        Button btnGO;
        DataGridView dgvSearch;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        DataGridViewTextBoxColumn weight;
        DataGridViewTextBoxColumn Diamter;
        DataGridViewTextBoxColumn Location;
        DataGridViewTextBoxColumn Phone;
        DataGridViewTextBoxColumn description;
        DataGridViewTextBoxColumn img;
        DataGridViewTextBoxColumn link;
        DataGridViewTextBoxColumn hoverText;
        DataGridView dgvPrice;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        DataGridViewButtonColumn dgvcolLink;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        DataGridViewTextBoxColumn source;
        DataGridViewTextBoxColumn image;
        Label lblMaterialOrTool;
        TextBox txtMaterial;
        Button btnSearchExcel;
        GroupBox gb1;
        LinkLabel lnkLblInfo2;
        Button btnLnk2;
        #endregion


        #region "Code for change default keyboard"

        /// <param name="lang">Language name</param>
        private void Switch_keyboard(string lang)
        {
            // Nothing changes when the requested culture is already active, so original keeps its
            // earlier value.
            if (InputLanguage.CurrentInputLanguage.Culture.Name.Equals(lang)) return;

            // Saved on every real switch, including the switch back during FormClosing.
            original = InputLanguage.CurrentInputLanguage;

            var culture = System.Globalization.CultureInfo.GetCultureInfo(lang);
            // FromCulture returns null when no layout is installed for the culture; IndexOf then
            // gives -1 and the default layout is used.
            var newLang = InputLanguage.FromCulture(culture);

            //Set new based on culture
            if (InputLanguage.InstalledInputLanguages.IndexOf(newLang) >= 0)
                InputLanguage.CurrentInputLanguage = newLang;
            else //Set newLang as default
                InputLanguage.CurrentInputLanguage = InputLanguage.DefaultInputLanguage;
        }

        #endregion

        #region "Methods for filter the list based on the user input - Combobox"

        /// <param name="show">Show / hide the drop down</param>
        private void FilterList(bool show)
        {
            //Avoid event recursively changing values
            if (!ComboBoxBusy)
            {
                // Raised before the DataSource and Text are changed below, so any TextUpdate they
                // trigger returns at once instead of filtering again.
                ComboBoxBusy = true;

                //Save current combobox text
                string currentText = cmbLocation.Text;
                //Hide dropdown
                cmbLocation.DroppedDown = false;

                // Rebuilt from the full locations list on each call, so deleting characters widens
                // the match again.
                filtered_locations.Clear();

                foreach (var item in locations)
                {
                    // Case-insensitive substring test: typing "port" keeps both "Port North" and
                    // "Airport".
                    if (item.Key.ToUpper().Contains(currentText.ToUpper()))
                        filtered_locations.Add(item.Key, item.Value);
                }
                //If no data found
                if (filtered_locations.Count < 1)
                    filtered_locations.Add("---", "---");

                //Set new datasource
                cmbLocation.BeginUpdate();
                // A BindingSource over the dictionary yields KeyValuePair items, so the name is
                // displayed and SelectedValue returns the "id|x|y" string.
                cmbLocation.DataSource = new BindingSource(filtered_locations, null);
                cmbLocation.DisplayMember = "Key";
                cmbLocation.ValueMember = "Value";
                cmbLocation.DroppedDown = show;

                //Reset text
                cmbLocation.SelectedIndex = -1;
                cmbLocation.Text = currentText;

                //Set cursor pos
                cmbLocation.Select(cmbLocation.Text.Length, 0);
                cmbLocation.EndUpdate();

                //Reset cursor
                System.Windows.Forms.Cursor.Current = Cursors.Default;

                ComboBoxBusy = false;
            }
        }

        #endregion

        #region "Methods for load data"
        /// <param name="query">the select query</param>
        private void Load_combo_Test(string query)
        {
            // Fills locations with the default case-sensitive comparer and binds no control,
            // unlike Load_combo.
            try
            {

                conn.thisConnection.Open();
                SQLiteDataAdapter dataAdap = new SQLiteDataAdapter(query, conn.thisConnection);
                DataSet ds = new DataSet();
                dataAdap.Fill(ds, "table");
                locations = new Dictionary<string, string>();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // The first row for each trimmed name wins; later rows with the same name
                        // are skipped.
                        if (!locations.ContainsKey(dr["steelType"].ToString().Trim()))
                        {
                            locations.Add(dr["steelType"].ToString().Trim(), dr["id"].ToString());
                        }
                    }
                    ds.Dispose();
                }
                conn.thisConnection.Close();
            }
            catch (Exception)
            {
                // On failure, locations keeps whatever was added before the exception, and the
                // connection is closed if still open.
                if (conn.thisConnection.State == ConnectionState.Open) conn.thisConnection.Close();
            }
        }

        /// <param name="query">the select query</param>
        private void Load_combo(string query, ComboBox cmb)
        {
            try
            {

                conn.thisConnection.Open();
                SQLiteDataAdapter dataAdap = new SQLiteDataAdapter(query, conn.thisConnection);
                DataSet ds = new DataSet();
                dataAdap.Fill(ds, "table");
                // OrdinalIgnoreCase lets loadSuppliers find "North Yard" using "north yard".
                locations = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        if (!locations.ContainsKey(dr["steelType"].ToString().Trim()))
                        {
                            locations.Add(dr["steelType"].ToString().Trim(), dr["id"].ToString());
                        }
                    }

                    cmb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    cmb.AutoCompleteSource = AutoCompleteSource.ListItems;
                    // The combo is bound to the raw DataTable here, duplicates included;
                    // FilterList later rebinds it to the dictionary.
                    cmb.DataSource = ds.Tables[0];
                    cmb.DisplayMember = "steelType";
                    cmb.ValueMember = "id";
                    ds.Dispose();
                }
                conn.thisConnection.Close();
            }
            catch (Exception)
            {
                if (conn.thisConnection.State == ConnectionState.Open) conn.thisConnection.Close();
            }
        }

        /// <summary>
        /// Reads sapakim.csv into Suppliers and products. It skips the first two lines, parses each
        /// later line into a model, fills in missing coordinates from locations, drops rows without
        /// coordinates or with a past date outside priority 90–99, and fetches each missing image
        /// once.
        /// </summary>
        private void loadSuppliers()
        {


            Suppliers = new Dictionary<string, model>();



            model mod = null;
            bool flag = false;
            string product;
            int rowNumber = 1;
            // This local shadows the field of the same name, so parsed row dates never reach
            // isExpired.
            DateTime expiryDate = new DateTime(1971, 1, 1);
            string[] formats = {
                        "d/M/yyyy",
                        "dd/M/yyyy",
                        "dd/MM/yyyy",
                        "d/MM/yyyy" };

            // Each match includes its leading comma, which is why fields are trimmed with
            // TrimStart(','). A quoted field may contain commas: a,"b,c",d gives the matches a,
            // ,"b,c" and ,d.
            Regex CSVParser = new Regex("(?:^|,)(\"(?:[^\"]+|\"\")*\"|[^,]*)");
            // Fallback for tab-separated lines, used when the comma split gives fewer than six
            // fields.
            Regex TabParser = new Regex("(?:^|\t)(\"(?:[^\"]+|\"\")*\"|[^\t]*)", RegexOptions.Compiled);
            string rline = "";
            products = new Dictionary<string, string>();
            // Image names whose download failed, so each one is tried once per load rather than
            // once per row.
            Dictionary<string, string> missingImages = new Dictionary<string, string>();
            using (StreamReader rw = new StreamReader(csvSapakimFileName))
            {

                // Skips the token line checked by checkValidity; the else branch below skips one
                // more line on the first pass.
                rw.ReadLine();
                while (!rw.EndOfStream)
                {


                    if (flag)
                    {

                        // Any exception on a line, such as double.Parse on a non-numeric priority,
                        // drops only that line.
                        try
                        {
                            mod = new model();
                            rline = rw.ReadLine();
                            // Doubled quotes are removed entirely, so escaped quotes disappear and
                            // an empty quoted field becomes empty.
                            rline = rline.Replace("\"\"", "");
                            MatchCollection fields = CSVParser.Matches(rline);

                            if (fields.Count < 6)
                            {
                                fields = TabParser.Matches(rline);
                            }
                            if (fields.Count >= 6)
                            {

                                mod.Name = fields[0].ToString().Replace("\"", "").Trim();
                                // Dots become slashes, and day-first en-GB formats are tried. On
                                // failure TryParseExact sets DateTime.MinValue, which counts as a
                                // past date below.
                                DateTime.TryParseExact(fields[5].ToString().TrimStart(',').Trim().Replace("\"", "").Replace(".", "/"), formats, new System.Globalization.CultureInfo("en-GB"), System.Globalization.DateTimeStyles.None, out expiryDate);
                                // A past or unparseable date blanks Bendings.
                                mod.Bendings = expiryDate < DateTime.Now ? "" : fields[1].ToString().TrimStart(',').Trim();
                                mod.Location = fields[2].ToString().Replace("\"", "").TrimStart(',').Trim();
                                mod.Project = fields[3].ToString().Replace("\"", "").TrimStart(',').Trim();
                                mod.Shapeid = fields[4].ToString().Replace("\"", "").TrimStart(',').Trim();
                                mod.Element = fields[5].ToString().Replace("\"", "").TrimStart(',').Trim();
                                if (fields.Count > 6) mod.Function = fields[6].ToString().Replace("\"", "").TrimStart(',').Trim();

                                if (fields.Count > 7)
                                {
                                    //Diameter needs to find based on location
                                    if (fields[7].ToString().TrimStart(',').Replace("\"", "").Trim().Length < 1)
                                    {
                                        // An empty coordinate column means x and y are taken from
                                        // the location's "id|x|y" entry: index 1 is x and index 2
                                        // is y.
                                        if (locations.ContainsKey((mod.Location.Trim().ToLower())))
                                        {
                                            mod.Diameter = locations[mod.Location.Trim().ToLower()].Split('|')[1];
                                            mod.Diameter2 = locations[mod.Location.Trim().ToLower()].Split('|')[2];
                                        }
                                    }
                                    else
                                    {
                                        mod.Diameter = fields[7].ToString().TrimStart(',').Replace("\"", "").Trim();
                                        mod.Diameter2 = fields[8].ToString().TrimStart(',').Replace("\"", "").Trim();
                                    }


                                }

                                // Rows still lacking either coordinate are skipped; continue moves
                                // to the next line without incrementing rowNumber.
                                if (mod.Diameter == null || mod.Diameter2 == null || mod.Diameter.Length < 1 || mod.Diameter2.Length < 1)
                                {
                                    continue;
                                }

                                if (fields.Count > 9)
                                {
                                    mod.Image = fields[9].ToString().TrimStart(',').Replace("\"", "").Trim();
                                }

                                if (fields.Count > 10)
                                {
                                    mod.Nickname = fields[10].ToString().TrimStart(',').Replace("\"", "").Trim();
                                }

                                if (fields.Count > 11)
                                {
                                    mod.Note = fields[11].ToString().TrimStart(',').Replace("\"", "").Trim();
                                }
                                if (fields.Count > 12)
                                {
                                    mod.ItemNumber = fields[12].ToString().TrimStart(',').Replace("\"", "").Trim();
                                }

                                if (fields.Count > 13)
                                {
                                    mod.BareImage = fields[13].ToString().TrimStart(',').Replace("\"", "").Trim();
                                }
                                // An empty priority becomes priorty_max_value, so the row sorts
                                // last in btnGO_Click.
                                mod.BareImage = mod.BareImage.Equals("") ? priorty_max_value : mod.BareImage;

                                // The Note column holds comma-separated product terms. "rebar,
                                // mesh" adds "rebar" and "mesh", each once across all rows.
                                if (!products.ContainsKey(mod.Note) && mod.Note.Length > 0)
                                {
                                    var matches = CSVParser.Matches(mod.Note);
                                    foreach (var match in matches)
                                    {
                                        product = match.ToString().TrimStart(',').Trim();
                                        if (!products.ContainsKey(product) && product.Length > 0)
                                        {
                                            products.Add(product, product);
                                        }
                                    }
                                }

                                // A non-empty date column with a past date keeps the row only if
                                // its priority is between 90 and 99 inclusive.
                                if (mod.Element.Length > 1 && expiryDate < DateTime.Now)
                                {
                                    if (!(double.Parse(mod.BareImage) >= 90 && double.Parse(mod.BareImage) <= 99))
                                    {
                                        continue;
                                    }
                                }

                                // An empty image name becomes default.png, so that image is
                                // fetched or checked like any other.
                                if (mod.Image.Trim().Length < 1) mod.Image = "default.png";
                                //checking image exists
                                if (mod.Image.Trim().Length > 0)
                                {
                                    if (!missingImages.ContainsKey(mod.Image))
                                    {
                                        // Downloads a missing image into the image folder under
                                        // StartupPath. A failure is remembered and clears the
                                        // row's image name.
                                        if (!File.Exists(Path.Combine(Application.StartupPath, "image", mod.Image)))
                                        {
                                            try
                                            {
                                                using (WebClient client = new WebClient())
                                                    client.DownloadFile(DOWNLOAD_PATH_IMAGE + mod.Image, Path.Combine(Application.StartupPath, "image", mod.Image));
                                            }
                                            catch
                                            {
                                                missingImages.Add(mod.Image, mod.Image);
                                                mod.Image = "";
                                            }
                                        }
                                    }


                                }
                                // Keys come from the counter, not the file line, so they stay
                                // consecutive even when lines are skipped.
                                Suppliers.Add(rowNumber.ToString(), mod);
                                rowNumber++;
                            }
                            else
                            {
                                Console.Write(fields);
                            }
                        }
                        catch
                        {
                        }

                    }
                    else
                    {
                        rw.ReadLine();
                        flag = true;
                    }
                }
            }
        }

        /// <summary>
        /// Reads price.csv into Prices with the same line splitting as loadSuppliers, but without
        /// the date or coordinate filtering. Column 8 (Diameter2) is used as the image file name
        /// here.
        /// </summary>
        private void loadPrices()
        {


            Prices = new Dictionary<string, model>();



            model mod = null;
            bool flag = false;
            int rowNumber = 1;
            DateTime expiryDate = new DateTime(1971, 1, 1);
            string[] formats = {
                        "d/M/yyyy",
                        "dd/M/yyyy",
                        "dd/MM/yyyy",
                        "d/MM/yyyy" };

            Regex CSVParser = new Regex("(?:^|,)(\"(?:[^\"]+|\"\")*\"|[^,]*)");
            Regex TabParser = new Regex("(?:^|\t)(\"(?:[^\"]+|\"\")*\"|[^\t]*)", RegexOptions.Compiled);
            string rline = "";
            Dictionary<string, string> missingImages = new Dictionary<string, string>();

            using (StreamReader rw = new StreamReader(csvPriceFileName))
            {

                // Skips the token line; the else branch skips one more line on the first pass.
                rw.ReadLine();
                while (!rw.EndOfStream)
                {


                    if (flag)
                    {

                        try
                        {
                            mod = new model();
                            rline = rw.ReadLine();
                            rline = rline.Replace("\"\"", "");
                            MatchCollection fields = CSVParser.Matches(rline);

                            if (fields.Count < 6)
                            {
                                fields = TabParser.Matches(rline);
                            }
                            if (fields.Count >= 6)
                            {

                                mod.Name = fields[0].ToString().Replace("\"", "").Trim();
                                // Single quotes are doubled in this column only.
                                mod.Bendings = fields[1].ToString().Replace("\"", "").TrimStart(',').Trim().Replace("'", "''");
                                mod.Location = fields[2].ToString().Replace("\"", "").TrimStart(',').Trim();
                                mod.Project = fields[3].ToString().Replace("\"", "").TrimStart(',').Trim();
                                mod.Shapeid = fields[4].ToString().Replace("\"", "").TrimStart(',').Trim();
                                mod.Element = fields[5].ToString().Replace("\"", "").TrimStart(',').Trim();
                                // Inserts a double quote between the two letters of that token in
                                // the Function column, which dgvPrice shows as the currency.
                                if (fields.Count > 6) mod.Function = fields[6].ToString().Replace("\"", "").TrimStart(',').Trim().Replace("שח", "ש\"ח");

                                if (fields.Count > 7) mod.Diameter = fields[7].ToString().Replace("\"", "").TrimStart(',').Trim();
                                if (fields.Count > 8) mod.Diameter2 = fields[8].ToString().Replace("\"", "").TrimStart(',').Trim();

                                if (fields.Count > 9)
                                {
                                    mod.Image = fields[9].ToString().TrimStart(',').Replace("\"", "").Trim();
                                }

                                if (fields.Count > 10)
                                {
                                    mod.Nickname = fields[10].ToString().TrimStart(',').Replace("\"", "").Trim();
                                }

                                if (fields.Count > 11)
                                {
                                    mod.Note = fields[11].ToString().TrimStart(',').Replace("\"", "").Trim();
                                }
                                if (fields.Count > 12)
                                {
                                    mod.ItemNumber = fields[12].ToString().TrimStart(',').Replace("\"", "").Trim();
                                }

                                if (fields.Count > 13)
                                {
                                    mod.BareImage = fields[13].ToString().TrimStart(',').Replace("\"", "").Trim();
                                }

                                // An empty image name becomes default.png; a failed download
                                // clears the name, and the failure is remembered for this load.
                                if (mod.Diameter2.Trim().Length < 1) mod.Diameter2 = "default.png";
                                //checking image exists
                                if (mod.Diameter2.Trim().Length > 0)
                                {
                                    if (!missingImages.ContainsKey(mod.Diameter2))
                                    {
                                        if (!File.Exists(Path.Combine(Application.StartupPath, "image", mod.Diameter2)))
                                        {
                                            try
                                            {
                                                using (WebClient client = new WebClient())
                                                    client.DownloadFile(DOWNLOAD_PATH_IMAGE + mod.Diameter2, Path.Combine(Application.StartupPath, "image", mod.Diameter2));
                                            }
                                            catch
                                            {
                                                missingImages.Add(mod.Diameter2, mod.Diameter2);
                                                mod.Diameter2 = "";
                                            }
                                        }
                                    }
                                }

                                // Only lines with at least six fields reach this point; other
                                // lines add nothing and do not advance rowNumber.
                                Prices.Add(rowNumber.ToString(), mod);
                                rowNumber++;
                            }
                            else
                            {
                                Console.Write(fields);
                            }
                        }
                        catch
                        {
                        }

                    }
                    else
                    {
                        rw.ReadLine();
                        flag = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when both CSV files match their tokens, or when the sapakim token's
        /// date cannot be read. Each token is the decrypted first line, and it must equal the
        /// character count of the remaining lines plus the fixed suffix, then "|" and a date. It
        /// also sets expiryDate from the sapakim token.
        /// </summary>
        private bool checkValidity()
        {
            int i = 0;
            string rline = "";
            try
            {
                //csv file for sapakim
                using (StreamReader rw = new StreamReader(csvSapakimFileName))
                {
                    try
                    {
                        while (!rw.EndOfStream)
                        {
                            // The first pass reads the token line and also the first counted line,
                            // because the ReadLine below runs on every pass.
                            if (i == 0)
                            {
                                rline = rw.ReadLine().Trim();
                            }
                            // Each line adds its length plus 1 for the line break. Lines of 10 and
                            // 20 characters after the token give 11 + 21 = 32. A file with only
                            // the token line makes this ReadLine return null, and the inner catch
                            // returns false.
                            i += rw.ReadLine().Length + 1;
                        }

                        SimpleEncryption sim = new SimpleEncryption("ENCRYPTION_KEY_PLACEHOLDER");
                        string key = i.ToString() + "TOKEN_SALT_PLACEHOLDER";
                        string tokenText = sim.Decrypt(rline);
                        // Fallback kept if the date part cannot be parsed.
                        expiryDate = DateTime.Now.AddHours(-24);
                        try
                        {
                            // The part after '|' must be yyyy-MM-dd; a missing '|' also lands in
                            // the catch below.
                            expiryDate = DateTime.ParseExact(tokenText.Split('|')[1], "yyyy-MM-dd", System.Globalization.CultureInfo.CurrentCulture);
                        }
                        catch (Exception)
                        {
                            // An unreadable date returns true without checking the count or the
                            // price file.
                            return true;
                        }
                        // The empty branch lets execution continue to the price file; a mismatch
                        // returns false.
                        if (sim.Decrypt(rline).Equals(i.ToString() + "TOKEN_SALT_PLACEHOLDER" + "|" + tokenText.Split('|')[1]))
                        {
                        }
                        else return false;
                    }
                    catch
                    {
                        return false;
                    }
                }

                //csv file for price
                i = 0;
                using (StreamReader rw = new StreamReader(csvPriceFileName))
                {
                    try
                    {
                        while (!rw.EndOfStream)
                        {
                            if (i == 0)
                            {
                                rline = rw.ReadLine().Trim();
                            }
                            i += rw.ReadLine().Length + 1;
                        }

                        SimpleEncryption sim = new SimpleEncryption("ENCRYPTION_KEY_PLACEHOLDER");
                        string key = i.ToString() + "TOKEN_SALT_PLACEHOLDER";
                        string tokenText = sim.Decrypt(rline);
                        if (sim.Decrypt(rline).Equals(i.ToString() + "TOKEN_SALT_PLACEHOLDER" + "|" + tokenText.Split('|')[1]))
                            return true;
                        else return false;
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
            catch (System.IO.FileNotFoundException)
            {
                return false;
            }
            catch (Exception ex)
            {
                // Other failures, such as opening the file, show this box and then fall through to
                // return false.
                System.Windows.Forms.MessageBox.Show("Not a valid file !", LanguageKeys["frmSuppliers"].ToString(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return false;
        }
        /// <summary>
        /// Parses both CSV files on a BackgroundWorker while the wait dialog blocks the UI.
        /// RunWorkerAsync comes before ShowDialog, and RunWorkerCompleted is posted to the UI
        /// thread, so the close runs only once the dialog's message loop is pumping. An exception
        /// in DoWork does not stop the close; it leaves Suppliers partly filled or Prices null.
        /// </summary>
        public void show_please_wait()
        {
            bw = new System.ComponentModel.BackgroundWorker();

            // what to do in the background thread
            bw.DoWork += new System.ComponentModel.DoWorkEventHandler(
            delegate (object o, System.ComponentModel.DoWorkEventArgs args)
            {
                loadSuppliers();
                loadPrices();
            });

            bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            // Copied before the dialog is constructed, so the dialog picks up the current language
            // value.
            frmPleaseWait.lang = lang;
            msgForm = new frmPleaseWait();
            try
            {

                bw.RunWorkerAsync();//Start the bw
                msgForm.ShowDialog();

            }
            catch (Exception ex)
            {

            }
        }

        private void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            msgForm.Close();//Will close the message. Bw should not be finished before this form closes.
        }

        /// <summary>
        /// A date stays usable until a full day after it has passed: expiry counts only when
        /// expiryDate is earlier than now minus one day.
        /// </summary>
        private bool isExpired()
        {
            if (expiryDate < DateTime.Now.AddDays(-1))
            {
                return true;
            }
            return false;
        }
        #endregion

        #region "Form events"



        /// <summary>
        /// The UI culture is set before InitializeComponent because ApplyResources loads resources
        /// for CurrentUICulture.
        /// </summary>
        public frmFilterSuppliers()
        {
            if (lang.Length > 0)
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(lang);
            }

            InitializeComponent();
            ComboBoxBusy = false;
            // Created here because FilterList clears it on every call.
            filtered_locations = new Dictionary<string, string>();
        }

        /// <summary>
        /// Checks that the first user row is active, then loads locations into the combo, sets
        /// localised captions and hides the suggestion and price grids. Load runs before Shown, so
        /// locations is ready when loadSuppliers needs it.
        /// </summary>
        private void frmFilterSuppliers_Load(object sender, EventArgs e)
        {
            try
            {
                //User authentication Decription
                SimpleEncryption sim = new SimpleEncryption("ENCRYPTION_KEY_PLACEHOLDER");
                conn.thisConnection.Open();
                SQLiteDataAdapter dataAdape = new SQLiteDataAdapter("select u.id, userType, userid name, isActive, expirydate " +
                 " expirydate FROM user u ", conn.thisConnection);
                DataSet ds2 = new DataSet();
                dataAdape.Fill(ds2, "table");
                conn.thisConnection.Close();

                if (ds2.Tables[0].Rows.Count > 0)
                {
                    // isActive is stored encrypted; a decrypted "0" shows a message and returns
                    // before the combo and captions are set. Any error in this block is ignored
                    // and loading continues.
                    if (sim.Decrypt(ds2.Tables[0].Rows[0]["isActive"].ToString()).Equals("0"))
                    {
                        MessageBox.Show("User inactive!", LanguageKeys["frmSuppliers"].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }
            }
            catch { }
            try
            {
                // The query aliases its columns to id and steelType, the names Load_combo reads,
                // so each value becomes "id|x|y".
                Load_combo("select id || '|' || x || '|' || y id, location steelType from location order by location", cmbLocation);
                cmbLocation.SelectedIndex = -1;

                // A missing key throws here, and the catch below skips every later caption and the
                // FilterList call.
                lblProjectLocation.Text = LanguageKeys["lblProjectLocation"];
                txtDistance.Text = LanguageKeys["minDistanceSupplier"];
                btnGO.Text = LanguageKeys["btnSupplierGO"];
                this.Text = LanguageKeys["frmSuppliers"];
                lblDistance.Text = LanguageKeys["lblDistance"];
                try
                {
                    lblSearch.Text = LanguageKeys["lblFilterProduct"];
                }
                catch { }
                dgbProduct.Columns[0].HeaderText = LanguageKeys["lblCode"];
                dgbProduct.Columns[1].HeaderText = LanguageKeys["lblSupplierName"];
                dgbProduct.Columns[2].HeaderText = LanguageKeys["lblSupplierLocation"];
                dgbProduct.Columns[3].HeaderText = LanguageKeys["lblSupplierPhone"];
                dgbProduct.Columns[4].HeaderText = LanguageKeys["lblSupplierDescription"];

                lnkLblInfo.Text = LanguageKeys["supplierInfoLink"];
                // The first web address in the text goes to the link label; the rest of the text,
                // with that address removed, becomes the button caption.
                if (LanguageKeys.ContainsKey("lnkLblInfo2"))
                {
                    Regex linkParser = new Regex(@"\b(?:https?://|www\.)\S+\b", RegexOptions.Compiled | RegexOptions.IgnoreCase);
                    string label = LanguageKeys["lnkLblInfo2"];
                    foreach (Match match in linkParser.Matches(label))
                    {
                        lnkLblInfo2.Text = match.Value;
                        btnLnk2.Text = LanguageKeys["lnkLblInfo2"].Replace(match.Value, "");
                        break;
                    }
                }

                lblMoreInfo.Text = LanguageKeys["supplierCentralMsg"];

                if (LanguageKeys.ContainsKey("lblMaterialOrTool"))
                {
                    lblMaterialOrTool.Text = LanguageKeys["lblMaterialOrTool"];
                }
                if (LanguageKeys.ContainsKey("lblItemName"))
                {
                    dgvPrice.Columns[1].HeaderText = LanguageKeys["lblItemName"];
                }
                if (LanguageKeys.ContainsKey("lblCurrecny"))
                {
                    dgvPrice.Columns[3].HeaderText = LanguageKeys["lblCurrecny"];
                }
                if (LanguageKeys.ContainsKey("lblPriceBeforeTax"))
                {
                    dgvPrice.Columns[4].HeaderText = LanguageKeys["lblPriceBeforeTax"];
                }
                if (LanguageKeys.ContainsKey("lblPriceAfterTax"))
                {
                    dgvPrice.Columns[5].HeaderText = LanguageKeys["lblPriceAfterTax"];
                }

                // Replaces the DataTable binding with the dictionary binding without opening the
                // drop-down.
                FilterList(false);
            }
            catch
            {
            }
            // Runs even when the captions block failed, so both grids start hidden.
            dgvSearch.Rows.Clear();
            dgvSearch.Visible = false;
            dgvPrice.Rows.Clear();
            dgvPrice.Visible = false;
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }




        /// <summary>
        /// Returns focus to the combo after a selection is made from the list.
        /// </summary>
        private void cmbLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox lb = (ComboBox)sender;
            lb.Focus();
        }

        /// <summary>
        /// Enter moves on when a distance is present; any other key that is not a digit or
        /// Backspace is rejected, so a decimal point cannot be typed.
        /// </summary>
        private void txtDistance_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                if (txtDistance.Text.Trim().Length > 0)
                {
                    cmbLocation.Focus();
                    dgvPrice.Visible = false;
                    dgbProduct.Visible = true;
                }
            }
            else if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Lists suppliers that match the search term and lie within the typed distance of the
        /// chosen location. Checks run in order and stop at the first one that fails: distance,
        /// location, term, loaded data, expiry. Hits are sorted by priority, then distance, and the
        /// first row's picture and link are shown.
        /// </summary>
        private void btnGO_Click(object sender, EventArgs e)
        {

            try
            {
                if (logWriterSapakimFlag)
                {
                    // Runs on a thread-pool task; an exception inside it is not seen by this
                    // catch.
                    new Task(() => { new LogWriter(macAddress, "Sapakim"); }).Start();
                    logWriterSapakimFlag = false;
                }
            }
            catch
            {
            }

            dgvSearch.Rows.Clear();
            dgvSearch.Visible = false;
            dgvPrice.Rows.Clear();
            dgvPrice.Visible = false;
            dgbProduct.Visible = true;
            pbImage.Image = null;
            txtMaterial.Text = string.Empty;
            lnkLblInfo.Text = LanguageKeys["supplierInfoLink"];
            //Input validation
            if (txtDistance.Text.Trim() == string.Empty)
            {
                MessageBox.Show(LanguageKeys["provideDistanceMsg"], LanguageKeys["frmSuppliers"], MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                txtDistance.Focus();
            }
            else if (cmbLocation.SelectedIndex < 0)
            {
                MessageBox.Show(LanguageKeys["selectLocationMsg"], LanguageKeys["frmSuppliers"], MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                cmbLocation.Focus();
            }
            else if (txtSearch.Text.Trim().Length < 1)
            {
                MessageBox.Show(LanguageKeys["provideMissingValueMsg"], LanguageKeys["frmSuppliers"], MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                txtSearch.Focus();
            }
            else if (Suppliers == null || Suppliers.Count == 0)
            {
                MessageBox.Show(LanguageKeys["invalidCsvFileMsg"], LanguageKeys["frmSuppliers"], MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                txtDistance.Focus();
            }
            else if (isExpired())
            {
                // This overload adds a Help button that uses the localised link as its help path.
                MessageBox.Show(LanguageKeys["lblSapakimLiscExpired"].ToString(), LanguageKeys["frmSuppliers"].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2, 0, LanguageKeys["supplierLatestVersionLink"], "");
            }
            else
            {
                dgvSearch.Rows.Clear();
                dgvSearch.Visible = false;
                dgvPrice.Visible = false;
                Dictionary<string, model> copyDics = null;//with one Element
                Dictionary<string, model> copyDicsTemp = null;// with all elements
                dgbProduct.Rows.Clear();
                if (cmbLocation.SelectedIndex > -1 && txtDistance.Text.Trim().Length > 0)
                {
                    string xp;
                    string yp;
                    // SelectedValue is the "id|x|y" string from FilterList's binding.
                    string[] loc = cmbLocation.SelectedValue.ToString().Split('|');
                    double distance = 0;
                    copyDics = new Dictionary<string, model>();
                    copyDicsTemp = new Dictionary<string, model>();
                    try
                    {
                        xp = loc[1];
                        yp = loc[2];
                        if (txtSearch.Text.Trim().Length > 0)
                        {
                            // Case-insensitive substring match against the whole Note column.
                            copyDicsTemp = Suppliers
                                            .Where(i => i.Value.Note.ToLower().Contains(txtSearch.Text.Trim().ToLower()))
                                            .ToDictionary(i => i.Key, i => i.Value);
                        }
                        else
                        {
                            copyDicsTemp = Suppliers;
                        }

                        foreach (KeyValuePair<string, model> obj in copyDicsTemp)
                        {
                            if (obj.Value.Diameter.Length>0 && obj.Value.Diameter2.Length>0)
                            {
                                try
                                {
                                    // Diameter and Diameter2 hold the supplier's x and y. Project
                                    // (100,200) and supplier (130,240) give sqrt(900+1600) = 50,
                                    // then 50 × 1.25 = 62.5, which passes when the typed distance
                                    // is 63 or more. Parsing uses the current culture.
                                    distance = (Math.Sqrt(
                                    Math.Pow((double.Parse(xp) - double.Parse(obj.Value.Diameter)), 2) +
                                    Math.Pow((double.Parse(yp) - double.Parse(obj.Value.Diameter2)), 2))) * factor;

                                    if (distance <= double.Parse(txtDistance.Text.Trim()))
                                    {
                                        // Totallength is written onto the shared model in
                                        // Suppliers, so it holds the distance from the latest
                                        // search.
                                        obj.Value.Totallength = distance.ToString();
                                        if (!copyDics.ContainsKey(obj.Key))
                                        {
                                            copyDics.Add(obj.Key, obj.Value);
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }

                            // Priority 90–99 rows are added at any distance; the distance is still
                            // computed for sorting. This parse is outside the inner try, so a
                            // non-numeric value here ends the whole search through the outer
                            // catch.
                            if ((double.Parse(obj.Value.BareImage) >= 90 && double.Parse(obj.Value.BareImage) <= 99))
                            {
                                distance = (Math.Sqrt(
                                        Math.Pow((double.Parse(xp) - double.Parse(obj.Value.Diameter)), 2) +
                                        Math.Pow((double.Parse(yp) - double.Parse(obj.Value.Diameter2)), 2))) * factor;
                                obj.Value.Totallength = distance.ToString();
                                if (!copyDics.ContainsKey(obj.Key))
                                {
                                    copyDics.Add(obj.Key, obj.Value);
                                }
                            }
                        }

                        int z = 0;
                        dgbProduct.Rows.Clear();
                        // With no hits, the message is shown and the method returns, leaving the
                        // grid empty.
                        if (copyDics.Count < 1)
                        {
                            try
                            {
                                MessageBox.Show(LanguageKeys["supplierDoesntExistMSG"], LanguageKeys["frmSuppliers"], MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                txtDistance.Focus();
                                return;
                            }
                            catch { }
                        }
                        // Sorts by numeric priority, then distance. Priority 1 at 40, priority 1
                        // at 10 and priority 95 at 5 come out as 10, 40, then the priority 95 row.
                        foreach (KeyValuePair<string, model> obj in copyDics.OrderBy(t => double.Parse(t.Value.BareImage)).ThenBy(a => double.Parse(a.Value.Totallength)).Take(gridView_max_no_item))
                        {
                            z = dgbProduct.Rows.Add();
                            dgbProduct.Rows[z].Cells[0].Value = obj.Value.ItemNumber.Replace("\"","");
                            dgbProduct.Rows[z].Cells[1].Value = obj.Value.Name.Replace("\"", "");
                            dgbProduct.Rows[z].Cells[2].Value = obj.Value.Location.Replace("\"", "");
                            // Padding keeps the phone column at least 14 characters wide.
                            dgbProduct.Rows[z].Cells[3].Value = obj.Value.Project.Replace("\"", "").PadRight(14, ' ');
                            dgbProduct.Rows[z].Cells[4].Value = obj.Value.Nickname.Replace("\"", "");
                            try
                            {
                                // Only an existing file path is stored, so a row without a local
                                // image leaves cell 5 empty and shows no picture.
                                if (File.Exists(Path.Combine(Application.StartupPath, "image", obj.Value.Image))) dgbProduct.Rows[z].Cells[5].Value = Path.Combine(Application.StartupPath, "image", obj.Value.Image);
                            }
                            catch { }
                            // Cell 6 repeats Nickname and is read as the row's link; cell 7
                            // supplies the tooltip in dgbProduct_CellFormatting.
                            dgbProduct.Rows[z].Cells[6].Value = obj.Value.Nickname;
                            dgbProduct.Rows[z].Cells[7].Value = obj.Value.Function;
                        }
                        if (copyDics.Count > 0)
                        {
                            dgbProduct.ClearSelection();
                            // Selects the first row and loads its link and picture directly;
                            // Image.FromFile keeps the file open until the image is disposed.
                            dgbProduct.Rows[0].Selected = true;
                            try
                            {
                                DataGridViewTextBoxCell cell1 = (DataGridViewTextBoxCell)dgbProduct.Rows[0].Cells[6];
                                link_url = null;

                                if (cell1.Value != null && IsUrlValid(cell1.Value.ToString()))
                                    link_url = cell1.Value.ToString();

                                //This is for the picture box
                                cell1 = (DataGridViewTextBoxCell)dgbProduct.Rows[0].Cells[5];
                                if (cell1.Value != null && cell1.Value.ToString().Length > 0)
                                {
                                    Image imageX = Image.FromFile(cell1.Value.ToString());
                                    pbImage.Image = imageX;
                                    pbImage.BackgroundImageLayout = ImageLayout.Stretch;
                                }

                            }
                            catch { }

                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Type-ahead for a combo. It builds the text the box would hold after this key, selects
        /// the first item whose text starts with it (FindString ignores case), and highlights the
        /// completed tail. Typing 'r' after "Ha" selects "Harbor" and highlights "bor". With
        /// blnLimitToList, a key that matches nothing is swallowed.
        /// </summary>
        public void AutoSearch(ComboBox xcb, KeyPressEventArgs e, bool blnLimitToList)
        {

            string strFindStr = "";

            if (e.KeyChar == (char)Keys.Back)
            {
                // Backspace at or before the second character clears the box.
                if (xcb.SelectionStart <= 1)
                { xcb.Text = ""; }
                else
                {
                    if (xcb.SelectionLength == 0)
                    { strFindStr = xcb.Text.Substring(0, xcb.Text.Length - 1); }
                    else
                    { strFindStr = xcb.Text.Substring(0, xcb.SelectionStart - 1); }
                }

            }
            else
            {
                // With text selected, only the part before the selection is kept before adding the
                // key.
                if (xcb.SelectionLength == 0)
                { strFindStr = xcb.Text + e.KeyChar; }
                else
                { strFindStr = xcb.Text.Substring(0, xcb.SelectionStart) + e.KeyChar; }

                int intIdx = -1;

                intIdx = xcb.FindString(strFindStr);

                if (intIdx != -1)
                {
                    // The key is marked handled because the selected item already includes the
                    // typed character.
                    xcb.SelectedText = "";
                    xcb.SelectedIndex = intIdx;
                    xcb.SelectionStart = strFindStr.Length;
                    xcb.SelectionLength = xcb.Text.Length;
                    e.Handled = true;
                }
                else
                {
                    e.Handled = blnLimitToList;
                }
            }
        }

        /// <summary>
        /// Closes the drop-down on every key; Enter with a valid selection moves focus to the
        /// product search box.
        /// </summary>
        private void cmbLocation_KeyPress(object sender, KeyPressEventArgs e)
        {
            cmbLocation.DroppedDown = false;
            if (cmbLocation.SelectedIndex > -1)
            {
                if (e.KeyChar == (char)Keys.Return)
                {
                    txtSearch.Focus();
                }
            }
        }

        /// <summary>
        /// Decides between parsing and downloading. Valid and current files are parsed. Valid but
        /// expired files are both re-downloaded and the form closes. If the check fails while both
        /// files exist, both are deleted and an error is shown. Otherwise the missing files are
        /// downloaded and the form closes. Any download leaves parsing to a later opening of the
        /// form.
        /// </summary>
        private void frmFilterSuppliers_Shown(object sender, EventArgs e)
        {
            if (checkValidity())
            {
                if (isExpired())
                {
                    try
                    {
                        WebClient client = new WebClient();
                        client.DownloadFile(DOWNLOAD_PATH_SAPAKIM, Path.Combine(Application.StartupPath, "sapakim.csv"));
                        client.Dispose();
                    }
                    catch
                    {
                        MessageBox.Show("Seems like, you didn't provide read permission to the sapakim.csv file in the web.\nPlease provide the permission and retry !", LanguageKeys["frmSuppliers"].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Close();
                        return;
                    }
                    try
                    {
                        WebClient client = new WebClient();
                        client.DownloadFile(DOWNLOAD_PATH_PRICE, Path.Combine(Application.StartupPath, "price.csv"));
                        client.Dispose();
                    }
                    catch
                    {
                        MessageBox.Show("Seems like, you didn't provide read permission to the price.csv file in the web.\nPlease provide the permission and retry !", LanguageKeys["frmSuppliers"].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Close();
                        return;
                    }
                    MessageBox.Show(LanguageKeys["sapakimUpdatedInfo"], LanguageKeys["frmSuppliers"].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Close();
                }
                else show_please_wait();
            }
            else
            {
                // Both files present but failing the check, so they are deleted and the next
                // opening downloads fresh copies.
                if (File.Exists(Path.Combine(Application.StartupPath, "price.csv")) && File.Exists(Path.Combine(Application.StartupPath, "sapakim.csv")))
                {
                    try
                    {
                        File.Delete(Path.Combine(Application.StartupPath, "price.csv"));
                        File.Delete(Path.Combine(Application.StartupPath, "sapakim.csv"));
                    }
                    catch { }
                    MessageBox.Show(LanguageKeys["invalidCsvFileMsg"].ToString(), LanguageKeys["frmSuppliers"].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    txtDistance.Focus();
                }
                else
                {
                    // Price is fetched first; if that fails the form closes without trying
                    // sapakim.
                    if (!File.Exists(Path.Combine(Application.StartupPath, "price.csv")))
                    {
                        try
                        {
                            WebClient client = new WebClient();
                            client.DownloadFile(DOWNLOAD_PATH_PRICE, Path.Combine(Application.StartupPath, "price.csv"));
                            client.Dispose();
                        }
                        catch
                        {
                            MessageBox.Show("Seems like, you didn't provide read permission to the price.csv file in the web.\nPlease provide the permission and retry !", LanguageKeys["frmSuppliers"].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.Close();
                            return;
                        }
                    }
                    if (!File.Exists(Path.Combine(Application.StartupPath, "sapakim.csv")))
                    {
                        try
                        {
                            WebClient client = new WebClient();
                            client.DownloadFile(DOWNLOAD_PATH_SAPAKIM, Path.Combine(Application.StartupPath, "sapakim.csv"));
                            client.Dispose();
                            MessageBox.Show(LanguageKeys["sapakimUpdatedInfo"], LanguageKeys["frmSuppliers"].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.Close();
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Seems like, you didn't provide read permission to the sapakim.csv file in the web.\nPlease provide the permission and retry !", LanguageKeys["frmSuppliers"].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.Close();
                        }

                    }
                    else
                    {
                        // Reached when only price.csv was missing and has now been downloaded.
                        MessageBox.Show(LanguageKeys["sapakimUpdatedInfo"], LanguageKeys["frmSuppliers"].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Empty text is rejected here. RelativeOrAbsolute also accepts relative forms, so a single
        /// word without spaces passes as well.
        /// </summary>
        public bool IsUrlValid(string webUrl)
        {
            if (webUrl.Equals("")) return false;
            return Uri.IsWellFormedUriString(webUrl, UriKind.RelativeOrAbsolute);
        }

        /// <summary>
        /// Disposes the previous picture to release its file, then reads the clicked row's link
        /// from cell 6 and image path from cell 5.
        /// </summary>
        private void dgbProduct_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (pbImage.Image != null) pbImage.Image.Dispose();
            pbImage.Image = null;
            if (dgbProduct.RowCount > 0)
            {
                if (dgbProduct.CurrentCell.RowIndex != dgbProduct.RowCount)
                {
                    try
                    {
                        DataGridViewTextBoxCell cell1 = (DataGridViewTextBoxCell)dgbProduct.Rows[dgbProduct.CurrentCell.RowIndex].Cells[6];
                        link_url = null;
                        if (cell1.Value != null && IsUrlValid(cell1.Value.ToString()))
                            link_url = cell1.Value.ToString();

                        //This is for the picture box
                        cell1 = (DataGridViewTextBoxCell)dgbProduct.Rows[dgbProduct.CurrentCell.RowIndex].Cells[5];
                        if (cell1.Value != null && cell1.Value.ToString().Length > 0)
                        {
                            Image imageX = Image.FromFile(cell1.Value.ToString());
                            pbImage.Image = imageX;
                            pbImage.BackgroundImageLayout = ImageLayout.Stretch;
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Opens link_url through the shell; failures are ignored.
        /// </summary>
        private void pbImage_Click(object sender, EventArgs e)
        {
            try
            {
                if (link_url != null)
                    Process.Start(link_url);
            }
            catch { }
        }

        /// <summary>
        /// Same refresh as the cell click, for selection changes made by keyboard or code.
        /// </summary>
        private void dgbProduct_SelectionChanged(object sender, EventArgs e)
        {
            if (pbImage.Image != null) pbImage.Image.Dispose();
            pbImage.Image = null;
            if (dgbProduct.RowCount > 0)
            {
                if (dgbProduct.CurrentCell.RowIndex != dgbProduct.RowCount)
                {
                    try
                    {
                        DataGridViewTextBoxCell cell1 = (DataGridViewTextBoxCell)dgbProduct.Rows[dgbProduct.CurrentCell.RowIndex].Cells[6];
                        link_url = null;
                        if (cell1.Value != null && IsUrlValid(cell1.Value.ToString()))
                            link_url = cell1.Value.ToString();

                        cell1 = (DataGridViewTextBoxCell)dgbProduct.Rows[dgbProduct.CurrentCell.RowIndex].Cells[5];
                        if (cell1.Value != null && cell1.Value.ToString().Length > 0)
                        {
                            Image imageX = Image.FromFile(cell1.Value.ToString());
                            pbImage.Image = imageX;
                            pbImage.BackgroundImageLayout = ImageLayout.Stretch;
                        }

                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Opens only the first http, https or www address found in the label text; text without
        /// one does nothing.
        /// </summary>
        private void lnkLblInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            lnkLblInfo.LinkVisited = true;
            Regex linkParser = new Regex(@"\b(?:https?://|www\.)\S+\b", RegexOptions.Compiled | RegexOptions.IgnoreCase);
            var label = lnkLblInfo.Text.Trim();
            foreach (Match match in linkParser.Matches(label))
            {
                Process.Start(match.Value);
                break;
            }
        }

        /// <summary>
        /// The hand cursor appears only when the current row has a link.
        /// </summary>
        private void pbImage_MouseEnter(object sender, EventArgs e)
        {
            if (pbImage != null && link_url != null && link_url.Length > 0)
            {
                pbImage.Cursor = System.Windows.Forms.Cursors.Hand;
            }
        }

        private void pbImage_MouseLeave(object sender, EventArgs e)
        {
            pbImage.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Fires on user edits, so the list narrows and drops down while typing.
        /// </summary>
        private void cmbLocation_TextUpdate(object sender, EventArgs e)
        {
            FilterList(true);
        }

        /// <summary>
        /// Showing dgbProduct here switches the view back from the price grid.
        /// </summary>
        private void cmbLocation_Enter(object sender, EventArgs e)
        {
            dgvPrice.Visible = false;
            dgbProduct.Visible = true;
            Switch_keyboard(lang);
        }

        private void cmbProduct_Enter(object sender, EventArgs e)
        {
            Switch_keyboard(lang);
        }

        /// <summary>
        /// Restores the layout that was active before the first switch; nothing happens if no
        /// switch took place.
        /// </summary>
        private void frmFilterSuppliers_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Set old keyboard
            if (original != null && original.Culture.Name.Length > 0)
            {
                Switch_keyboard(original.Culture.Name);
            }
        }

        /// <summary>
        /// Lists product terms containing the typed text, ignoring case and sorted by name; empty
        /// text lists every term. The list is hidden when nothing matches.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            if (txtSearch.Text.Trim().Length > 0)
            {
                if (products != null && products.Count > 0)
                {
                    Dictionary<string, string> matchingProducts = products.Where(i => i.Value.ToLower().Contains(txtSearch.Text.Trim().ToLower())).OrderBy(x=>x.Key).ToDictionary(i => i.Key, i => i.Value);
                    
                    if (matchingProducts.Count > 0)
                    {
                        int iNew = 0;
                        dgvSearch.Rows.Clear();
                        foreach (KeyValuePair<string, string> obj in matchingProducts.OrderBy(x=>x.Key))
                        {
                            iNew = dgvSearch.Rows.Add();
                            dgvSearch.Rows[iNew].Cells[0].Value = obj.Key;
                            dgvSearch.Rows[iNew].Cells[1].Value = obj.Value;
                        }
                        dgvSearch.Visible = true;
                        dgvSearch.ClearSelection();
                    }
                    else
                    {
                        dgvSearch.Rows.Clear();
                        dgvSearch.Visible = false;
                    }
                }
            }
            else
            {
                if (products != null && products.Count > 0)
                {
                    int iNew = 0;
                    dgvSearch.Rows.Clear();
                    foreach (KeyValuePair<string, string> obj in products.OrderBy(x => x.Key))
                    {
                        iNew = dgvSearch.Rows.Add();
                        dgvSearch.Rows[iNew].Cells[0].Value = obj.Key;
                        dgvSearch.Rows[iNew].Cells[1].Value = obj.Value;
                    }
                    dgvSearch.Visible = true;
                }
            }
        }

        /// <summary>
        /// Clearing the text raises TextChanged only if there was text; the block below lists all
        /// terms either way.
        /// </summary>
        private void txtSearch_Enter(object sender, EventArgs e)
        {
            txtSearch.Text = "";
            dgvPrice.Visible = false;
            dgbProduct.Visible = true;
            if (txtSearch.Text.Trim().Length < 1)
            {
                if (products != null && products.Count > 0)
                {
                    int iNew = 0;
                    dgvSearch.Rows.Clear();
                    foreach (KeyValuePair<string, string> obj in products.OrderBy(x => x.Key))
                    {
                        iNew = dgvSearch.Rows.Add();
                        dgvSearch.Rows[iNew].Cells[0].Value = obj.Key;
                        dgvSearch.Rows[iNew].Cells[1].Value = obj.Value;
                    }
                    dgvPrice.Visible = false;
                    dgvSearch.Visible = true;
                    dgvSearch.ClearSelection();
                }
            }
        }

        /// <summary>
        /// Enter moves focus into the suggestion list when it has rows.
        /// </summary>
        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (dgvSearch.Rows.Count > 0)
            {
                if (e.KeyChar == (char)Keys.Return)
                {
                    dgvSearch.Focus();
                }
            }
        }

        /// <summary>
        /// Setting txtSearch.Text raises TextChanged, which refills and shows the list; the clear
        /// and hide that follow undo that refill.
        /// </summary>
        private void dgvSearch_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvSearch.RowCount > 0)
            {
                if (dgvSearch.CurrentCell.RowIndex != dgvSearch.RowCount)
                {
                    try
                    {

                        DataGridViewTextBoxCell cell1 = (DataGridViewTextBoxCell)dgvSearch.Rows[dgvSearch.CurrentCell.RowIndex].Cells[1];
                        if (cell1.Value != null && cell1.Value.ToString().Length > 0)
                        {
                            txtSearch.Text = cell1.Value.ToString();
                            dgvSearch.Rows.Clear();
                            dgvSearch.Visible = false;
                            btnGO.Focus();
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// By the time KeyPress runs, the grid's own Enter handling has moved the current cell one
        /// row down, so the row above is used. Enter on the third row makes the fourth current and
        /// reads the third. On the last row nothing moves, so the current row is used.
        /// </summary>
        private void dgvSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (dgvSearch.Rows.Count > 0)
            {
                if (e.KeyChar == (char)Keys.Return)
                {
                    if (dgvSearch.RowCount > 0)
                    {
                        if (dgvSearch.CurrentCell.RowIndex != dgvSearch.RowCount)
                        {
                            try
                            {
                                DataGridViewTextBoxCell cell1 = (DataGridViewTextBoxCell)dgvSearch.Rows[Math.Max(dgvSearch.CurrentCell.RowIndex - 1, 0)].Cells[1];
                                if (dgvSearch.CurrentCell.RowIndex == dgvSearch.RowCount - 1)
                                    cell1 = (DataGridViewTextBoxCell)dgvSearch.Rows[dgvSearch.CurrentCell.RowIndex].Cells[1];
                                if (cell1.Value != null && cell1.Value.ToString().Length > 0)
                                {
                                    txtSearch.Text = cell1.Value.ToString();
                                    dgvSearch.Rows.Clear();
                                    dgvSearch.Visible = false;
                                    btnGO.Focus();
                                }
                            }
                            catch { }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Down arrow moves from the text box into the list and selects its first row.
        /// </summary>
        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                if (dgvSearch.Rows.Count > 0)
                {
                    dgvSearch.Focus();
                    dgvSearch.Rows[0].Selected = true;
                }
            }
        }

        #endregion

        /// <summary>
        /// Name, location and phone cells show the row's Function value (cell 7) as a tooltip.
        /// </summary>
        private void dgbProduct_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == dgbProduct.Columns[1].Index || e.ColumnIndex == dgbProduct.Columns[2].Index || e.ColumnIndex == dgbProduct.Columns[3].Index)
            {
                DataGridViewCell cell = dgbProduct.Rows[e.RowIndex].Cells[e.ColumnIndex];


                if (dgbProduct.Rows[e.RowIndex].Cells[7].Value != null)
                    cell.ToolTipText = dgbProduct.Rows[e.RowIndex].Cells[7].Value.ToString();
            }
        }

        /// <summary>
        /// Lists price rows whose name contains txtMaterial, sorted by currency text, then by the
        /// numeric value of column 9. It shows the source and picture of the first row. A null e
        /// means the call came from the text box; only a real click moves focus to the grid.
        /// </summary>
        private void btnSearchExcel_Click(object sender, EventArgs e)
        {
            pbImage.Image = null;
            if (txtMaterial.Text.Trim().Length < 1)
            {
                MessageBox.Show(LanguageKeys["provideMissingValueMsg"], LanguageKeys["frmSuppliers"], MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                txtMaterial.Focus();
            }
            else if (Prices == null || Prices.Count == 0)
            {
                MessageBox.Show("Price: "+LanguageKeys["invalidCsvFileMsg"], LanguageKeys["frmSuppliers"], MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                txtMaterial.Focus();
            }
            else if (isExpired())
            {
                MessageBox.Show(LanguageKeys["lblSapakimLiscExpired"].ToString(), LanguageKeys["frmSuppliers"].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2, 0, LanguageKeys["supplierLatestVersionLink"], "");
            }
            else
            {

                try
                {
                    if (logWriterPriceFlag)
                    {
                        new Task(() => { new LogWriter(macAddress, "Price"); }).Start();
                        logWriterPriceFlag = false;
                    }
                }
                catch
                {
                }

                dgvSearch.Rows.Clear();
                dgvSearch.Visible = false;
                dgbProduct.Rows.Clear();
                dgbProduct.Visible = false;
                Dictionary<string, model> copyDics = null;//with one Element
                Dictionary<string, model> copyDicsTemp = null;// with all elements
                dgvPrice.Rows.Clear();


                copyDics = new Dictionary<string, model>();
                copyDicsTemp = new Dictionary<string, model>();

                try
                {
                    if (txtMaterial.Text.Trim().Length > 0)
                    {
                        // Case-insensitive substring match on the name column.
                        copyDics = Prices.Where(i => i.Value.Name.ToLower().Contains(txtMaterial.Text.Trim().ToLower())).ToDictionary(i => i.Key, i => i.Value);
                    }
                    else
                    {
                        copyDicsTemp = Prices;
                    }

                    int z = 0;
                    dgbProduct.Rows.Clear();
                    dgbProduct.Visible = false;
                    dgvPrice.Rows.Clear();
                    dgvPrice.Visible = true;

                    // A non-numeric column-9 value throws and is caught below, leaving the grid
                    // empty. Currency A at 12.5, A at 3 and B at 1 sort as A 3, A 12.5, B 1.
                    foreach (KeyValuePair<string, model> obj in copyDics.OrderBy(t => t.Value.Function).ThenBy(a => double.Parse(a.Value.Image)).Take(gridView_max_no_item))
                    {
                        z = dgvPrice.Rows.Add();
                        // Cell order follows dgvPrice's columns: 6 is the browse button, 7 the
                        // link, 8 the source and 9 the local image path.
                        dgvPrice.Rows[z].Cells[0].Value = obj.Value.Element;
                        dgvPrice.Rows[z].Cells[1].Value = obj.Value.Name;
                        dgvPrice.Rows[z].Cells[2].Value = obj.Value.Location;
                        dgvPrice.Rows[z].Cells[3].Value = obj.Value.Function;
                        dgvPrice.Rows[z].Cells[4].Value = obj.Value.Shapeid;
                        dgvPrice.Rows[z].Cells[5].Value = obj.Value.Image;
                        if (LanguageKeys.ContainsKey("btnBrowseLink"))
                        {
                            dgvPrice.Rows[z].Cells[6].Value = LanguageKeys["btnBrowseLink"];
                        }
                        else
                        {
                            dgvPrice.Rows[z].Cells[6].Value = "Browse";
                        }
                        dgvPrice.Rows[z].Cells[7].Value = obj.Value.Note;
                        dgvPrice.Rows[z].Cells[8].Value = obj.Value.Diameter;
                        try
                        {
                            if (File.Exists(Path.Combine(Application.StartupPath, "image", obj.Value.Diameter2))) dgvPrice.Rows[z].Cells[9].Value = Path.Combine(Application.StartupPath, "image", obj.Value.Diameter2);
                        }
                        catch { }
                    }
                    if (copyDics.Count > 0)
                    {
                        dgvPrice.ClearSelection();
                        dgvPrice.Rows[0].Selected = true;
                        DataGridViewTextBoxCell cell1 = (DataGridViewTextBoxCell)dgvPrice.Rows[0].Cells[8];
                        if (LanguageKeys.ContainsKey("lblPriceSource"))
                        {
                            // Shows the first row's source after the localised prefix, or just the
                            // prefix and dash when the source is empty.
                            lnkLblInfo.Text = LanguageKeys["lblPriceSource"] + " - " + (cell1.Value == null ? "" : cell1.Value.ToString());
                        }
                        try
                        {
                            cell1 = (DataGridViewTextBoxCell)dgvPrice.Rows[0].Cells[9];
                            if (cell1.Value != null && cell1.Value.ToString().Length > 0)
                            {
                                Image imageX = Image.FromFile(cell1.Value.ToString());
                                pbImage.Image = imageX;
                                pbImage.BackgroundImageLayout = ImageLayout.Stretch;
                            }
                        }
                        catch { }
                        // A typed search passes null, so focus stays in txtMaterial while the user
                        // keeps typing.
                        if (e != null)
                        {
                            if (dgvPrice.Rows.Count > 0)
                            {
                                dgvPrice.Focus();
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Starts a price search from a blank box and releases the supplier picture and rows.
        /// </summary>
        private void txtMaterial_Enter(object sender, EventArgs e)
        {
            txtMaterial.Text = "";
            if (pbImage.Image != null)
            {
                pbImage.Image.Dispose();
                pbImage.Image = null;
                pbImage.Invalidate();
            }

            dgbProduct.Rows.Clear();
        }

        /// <summary>
        /// Enter runs the search with null arguments and then focuses the grid, which the
        /// null-argument call does not do.
        /// </summary>
        private void txtMaterial_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                if (txtMaterial.Text.Trim().Length > 0)
                {
                    btnSearchExcel_Click(btnSearchExcel, null);
                    if (dgvPrice.Rows.Count > 0)
                    {
                        dgvPrice.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Searches again on every non-empty change; the null argument keeps focus in the text box.
        /// </summary>
        private void txtMaterial_TextChanged(object sender, EventArgs e)
        {
            if (txtMaterial.Text.Trim().Length > 0)
            {
                btnSearchExcel_Click(btnSearchExcel, null);
            }
        }

        /// <summary>
        /// The browse column opens the row's link from cell 7 when IsUrlValid accepts it; other
        /// columns show the source and picture.
        /// </summary>
        private void dgvPrice_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (pbImage.Image != null) pbImage.Image.Dispose();
            pbImage.Image = null;
            if (dgvPrice.RowCount > 0)
            {
                if (dgvPrice.CurrentCell.RowIndex != dgvPrice.RowCount)
                {
                    if (e.ColumnIndex == 6)
                    {
                        try
                        {
                            DataGridViewTextBoxCell cell1 = (DataGridViewTextBoxCell)dgvPrice.Rows[dgvPrice.CurrentCell.RowIndex].Cells[7];
                            link_url = null;
                            if (cell1.Value != null && IsUrlValid(cell1.Value.ToString()))
                            {
                                link_url = cell1.Value.ToString();
                                Process.Start(link_url);
                            }
                        }
                        catch { }
                    }
                    else
                    {
                        DataGridViewTextBoxCell cell1 = (DataGridViewTextBoxCell)dgvPrice.Rows[dgvPrice.CurrentCell.RowIndex].Cells[8];
                        if (LanguageKeys.ContainsKey("lblPriceSource"))
                        {
                            lnkLblInfo.Text = LanguageKeys["lblPriceSource"] +" - "+ (cell1.Value==null?"":cell1.Value.ToString());
                        }
                        //This is for the picture box
                        try
                        {
                            cell1 = (DataGridViewTextBoxCell)dgvPrice.Rows[dgvPrice.CurrentCell.RowIndex].Cells[9];
                            if (cell1.Value != null && cell1.Value.ToString().Length > 0)
                            {
                                Image imageX = Image.FromFile(cell1.Value.ToString());
                                pbImage.Image = imageX;
                                pbImage.BackgroundImageLayout = ImageLayout.Stretch;
                            }
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the first web address in the localised text and logs each click, since no flag
        /// limits it. It is also called with null arguments by btnLnk2_Click.
        /// </summary>
        private void lnkLblInfo2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            lnkLblInfo2.LinkVisited = true;
            Regex linkParser = new Regex(@"\b(?:https?://|www\.)\S+\b", RegexOptions.Compiled | RegexOptions.IgnoreCase);
            var label = LanguageKeys["lnkLblInfo2"];
            foreach (Match match in linkParser.Matches(label))
            {
                Process.Start(match.Value);
                try
                {
                    new Task(() => { new LogWriter(macAddress, "mme"); }).Start();
                }
                catch
                {

                }
                break;
            }
        }

        private void btnLnk2_Click(object sender, EventArgs e)
        {
            lnkLblInfo2_LinkClicked(btnLnk2, null);
        }

        /// <summary>
        /// KeyDown fires before the grid moves, so the target row is the current row plus or minus
        /// one. Up on row 0 gives -1, and Down on the last row runs past the end, so nothing
        /// changes; otherwise the target row's source and picture are shown.
        /// </summary>
        private void dgvPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (dgvPrice.CurrentCell == null) return;
            int row = dgvPrice.CurrentCell.RowIndex;
            int col = dgvPrice.CurrentCell.ColumnIndex;

            switch (e.KeyCode)
            {
                case Keys.Up:
                    row--;
                    if (row >= 0)
                    {
                        DataGridViewTextBoxCell cell1 = (DataGridViewTextBoxCell)dgvPrice.Rows[row].Cells[8];
                        if (LanguageKeys.ContainsKey("lblPriceSource"))
                        {
                            lnkLblInfo.Text = LanguageKeys["lblPriceSource"] + " - " + (cell1.Value == null ? "" : cell1.Value.ToString());
                        }
                        if (pbImage.Image != null) pbImage.Image.Dispose();
                        pbImage.Image = null;
                        try
                        {
                            cell1 = (DataGridViewTextBoxCell)dgvPrice.Rows[row].Cells[9];
                            if (cell1.Value != null && cell1.Value.ToString().Length > 0)
                            {
                                Image imageX = Image.FromFile(cell1.Value.ToString());
                                pbImage.Image = imageX;
                                pbImage.BackgroundImageLayout = ImageLayout.Stretch;
                            }
                        }
                        catch { }
                    }
                    break;

                case Keys.Down:
                    row++;
                    if (row < dgvPrice.Rows.Count)
                    {
                        DataGridViewTextBoxCell cell1 = (DataGridViewTextBoxCell)dgvPrice.Rows[row].Cells[8];
                        if (LanguageKeys.ContainsKey("lblPriceSource"))
                        {
                            lnkLblInfo.Text = LanguageKeys["lblPriceSource"] +" - "+ (cell1.Value==null?"":cell1.Value.ToString());
                        }
                        if (pbImage.Image != null) pbImage.Image.Dispose();
                        pbImage.Image = null;
                        try
                        {
                            cell1 = (DataGridViewTextBoxCell)dgvPrice.Rows[row].Cells[9];
                            if (cell1.Value != null && cell1.Value.ToString().Length > 0)
                            {
                                Image imageX = Image.FromFile(cell1.Value.ToString());
                                pbImage.Image = imageX;
                                pbImage.BackgroundImageLayout = ImageLayout.Stretch;
                            }
                        }
                        catch { }
                    }
                    break;
            }
        }

        /// <summary>
        /// Disposes the designer container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and applies layout and text from resources for the current UI
        /// culture, then wires the event handlers. The column order added here fixes the cell
        /// indexes used in code: dgbProduct 0–7 and dgvPrice 0–9, where 6 is the browse button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFilterSuppliers));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.dgbProduct = new System.Windows.Forms.DataGridView();
            this.weight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Diamter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Location = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Phone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.img = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.link = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hoverText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblProjectLocation = new System.Windows.Forms.Label();
            this.cmbLocation = new System.Windows.Forms.ComboBox();
            this.lblDistance = new System.Windows.Forms.Label();
            this.txtDistance = new System.Windows.Forms.TextBox();
            this.btnGO = new System.Windows.Forms.Button();
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.lnkLblInfo = new System.Windows.Forms.LinkLabel();
            this.lblMoreInfo = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.lblSearch = new System.Windows.Forms.Label();
            this.dgvSearch = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPrice = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcolLink = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.source = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.image = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblMaterialOrTool = new System.Windows.Forms.Label();
            this.txtMaterial = new System.Windows.Forms.TextBox();
            this.btnSearchExcel = new System.Windows.Forms.Button();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.lnkLblInfo2 = new System.Windows.Forms.LinkLabel();
            this.btnLnk2 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgbProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // dgbProduct
            // 
            resources.ApplyResources(this.dgbProduct, "dgbProduct");
            this.dgbProduct.AllowUserToAddRows = false;
            this.dgbProduct.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dgbProduct.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgbProduct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgbProduct.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.weight,
            this.Diamter,
            this.Location,
            this.Phone,
            this.description,
            this.img,
            this.link,
            this.hoverText});
            this.dgbProduct.MultiSelect = false;
            this.dgbProduct.Name = "dgbProduct";
            this.dgbProduct.RowTemplate.Height = 30;
            this.dgbProduct.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgbProduct.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgbProduct_CellClick);
            this.dgbProduct.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgbProduct_CellFormatting);
            this.dgbProduct.SelectionChanged += new System.EventHandler(this.dgbProduct_SelectionChanged);
            // 
            // weight
            // 
            this.weight.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.weight, "weight");
            this.weight.Name = "weight";
            this.weight.ReadOnly = true;
            // 
            // Diamter
            // 
            this.Diamter.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Diamter, "Diamter");
            this.Diamter.Name = "Diamter";
            this.Diamter.ReadOnly = true;
            // 
            // Location
            // 
            this.Location.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Location, "Location");
            this.Location.Name = "Location";
            this.Location.ReadOnly = true;
            // 
            // Phone
            // 
            this.Phone.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Phone, "Phone");
            this.Phone.Name = "Phone";
            this.Phone.ReadOnly = true;
            // 
            // description
            // 
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.description.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.description, "description");
            this.description.Name = "description";
            // 
            // img
            // 
            resources.ApplyResources(this.img, "img");
            this.img.Name = "img";
            this.img.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.img.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // link
            // 
            resources.ApplyResources(this.link, "link");
            this.link.Name = "link";
            this.link.ReadOnly = true;
            // 
            // hoverText
            // 
            resources.ApplyResources(this.hoverText, "hoverText");
            this.hoverText.Name = "hoverText";
            this.hoverText.ReadOnly = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.MistyRose;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblProjectLocation
            // 
            resources.ApplyResources(this.lblProjectLocation, "lblProjectLocation");
            this.lblProjectLocation.Name = "lblProjectLocation";
            // 
            // cmbLocation
            // 
            resources.ApplyResources(this.cmbLocation, "cmbLocation");
            this.cmbLocation.FormattingEnabled = true;
            this.cmbLocation.Name = "cmbLocation";
            this.cmbLocation.SelectedIndexChanged += new System.EventHandler(this.cmbLocation_SelectedIndexChanged);
            this.cmbLocation.Enter += new System.EventHandler(this.cmbLocation_Enter);
            this.cmbLocation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbLocation_KeyPress);
            // 
            // lblDistance
            // 
            resources.ApplyResources(this.lblDistance, "lblDistance");
            this.lblDistance.Name = "lblDistance";
            // 
            // txtDistance
            // 
            resources.ApplyResources(this.txtDistance, "txtDistance");
            this.txtDistance.Name = "txtDistance";
            this.txtDistance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDistance_KeyPress);
            // 
            // btnGO
            // 
            resources.ApplyResources(this.btnGO, "btnGO");
            this.btnGO.BackColor = System.Drawing.Color.LightBlue;
            this.btnGO.Name = "btnGO";
            this.btnGO.UseVisualStyleBackColor = false;
            this.btnGO.Click += new System.EventHandler(this.btnGO_Click);
            // 
            // pbImage
            // 
            resources.ApplyResources(this.pbImage, "pbImage");
            this.pbImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbImage.Name = "pbImage";
            this.pbImage.TabStop = false;
            this.pbImage.Click += new System.EventHandler(this.pbImage_Click);
            this.pbImage.MouseEnter += new System.EventHandler(this.pbImage_MouseEnter);
            this.pbImage.MouseLeave += new System.EventHandler(this.pbImage_MouseLeave);
            // 
            // lnkLblInfo
            // 
            resources.ApplyResources(this.lnkLblInfo, "lnkLblInfo");
            this.lnkLblInfo.Name = "lnkLblInfo";
            this.lnkLblInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLblInfo_LinkClicked);
            // 
            // lblMoreInfo
            // 
            resources.ApplyResources(this.lblMoreInfo, "lblMoreInfo");
            this.lblMoreInfo.ForeColor = System.Drawing.Color.Blue;
            this.lblMoreInfo.Name = "lblMoreInfo";
            // 
            // txtSearch
            // 
            resources.ApplyResources(this.txtSearch, "txtSearch");
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.txtSearch.Enter += new System.EventHandler(this.txtSearch_Enter);
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            this.txtSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyUp);
            // 
            // lblSearch
            // 
            resources.ApplyResources(this.lblSearch, "lblSearch");
            this.lblSearch.Name = "lblSearch";
            // 
            // dgvSearch
            // 
            resources.ApplyResources(this.dgvSearch, "dgvSearch");
            this.dgvSearch.AllowUserToAddRows = false;
            this.dgvSearch.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dgvSearch.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvSearch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn7});
            this.dgvSearch.MultiSelect = false;
            this.dgvSearch.Name = "dgvSearch";
            this.dgvSearch.RowTemplate.Height = 30;
            this.dgvSearch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSearch.TabStop = false;
            this.dgvSearch.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSearch_CellClick);
            this.dgvSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvSearch_KeyPress);
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn7, "dataGridViewTextBoxColumn7");
            this.dataGridViewTextBoxColumn7.MaxInputLength = 100;
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dgvPrice
            // 
            resources.ApplyResources(this.dgvPrice, "dgvPrice");
            this.dgvPrice.AllowUserToAddRows = false;
            this.dgvPrice.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dgvPrice.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvPrice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPrice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dgvcolLink,
            this.dataGridViewTextBoxColumn10,
            this.source,
            this.image});
            this.dgvPrice.MultiSelect = false;
            this.dgvPrice.Name = "dgvPrice";
            this.dgvPrice.RowTemplate.Height = 30;
            this.dgvPrice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPrice.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPrice_CellClick);
            this.dgvPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvPrice_KeyDown);
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn8, "dataGridViewTextBoxColumn8");
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridViewTextBoxColumn6, "dataGridViewTextBoxColumn6");
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dgvcolLink
            // 
            this.dgvcolLink.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dgvcolLink, "dgvcolLink");
            this.dgvcolLink.Name = "dgvcolLink";
            this.dgvcolLink.ReadOnly = true;
            this.dgvcolLink.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvcolLink.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumn10
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn10, "dataGridViewTextBoxColumn10");
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            // 
            // source
            // 
            resources.ApplyResources(this.source, "source");
            this.source.Name = "source";
            // 
            // image
            // 
            resources.ApplyResources(this.image, "image");
            this.image.Name = "image";
            // 
            // lblMaterialOrTool
            // 
            resources.ApplyResources(this.lblMaterialOrTool, "lblMaterialOrTool");
            this.lblMaterialOrTool.Name = "lblMaterialOrTool";
            // 
            // txtMaterial
            // 
            resources.ApplyResources(this.txtMaterial, "txtMaterial");
            this.txtMaterial.Name = "txtMaterial";
            this.txtMaterial.TextChanged += new System.EventHandler(this.txtMaterial_TextChanged);
            this.txtMaterial.Enter += new System.EventHandler(this.txtMaterial_Enter);
            this.txtMaterial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaterial_KeyPress);
            // 
            // btnSearchExcel
            // 
            resources.ApplyResources(this.btnSearchExcel, "btnSearchExcel");
            this.btnSearchExcel.Name = "btnSearchExcel";
            this.btnSearchExcel.UseVisualStyleBackColor = true;
            this.btnSearchExcel.Click += new System.EventHandler(this.btnSearchExcel_Click);
            // 
            // gb1
            // 
            resources.ApplyResources(this.gb1, "gb1");
            this.gb1.Name = "gb1";
            this.gb1.TabStop = false;
            // 
            // lnkLblInfo2
            // 
            resources.ApplyResources(this.lnkLblInfo2, "lnkLblInfo2");
            this.lnkLblInfo2.Name = "lnkLblInfo2";
            this.lnkLblInfo2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLblInfo2_LinkClicked);
            // 
            // btnLnk2
            // 
            resources.ApplyResources(this.btnLnk2, "btnLnk2");
            this.btnLnk2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnLnk2.ForeColor = System.Drawing.Color.Blue;
            this.btnLnk2.Name = "btnLnk2";
            this.btnLnk2.UseVisualStyleBackColor = false;
            this.btnLnk2.Click += new System.EventHandler(this.btnLnk2_Click);
            // 
            // frmFilterSuppliers
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnLnk2);
            this.Controls.Add(this.lnkLblInfo2);
            this.Controls.Add(this.dgvSearch);
            this.Controls.Add(this.btnSearchExcel);
            this.Controls.Add(this.txtMaterial);
            this.Controls.Add(this.lblMaterialOrTool);
            this.Controls.Add(this.dgvPrice);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.lnkLblInfo);
            this.Controls.Add(this.pbImage);
            this.Controls.Add(this.lblMoreInfo);
            this.Controls.Add(this.lblDistance);
            this.Controls.Add(this.txtDistance);
            this.Controls.Add(this.cmbLocation);
            this.Controls.Add(this.lblProjectLocation);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.dgbProduct);
            this.Controls.Add(this.btnGO);
            this.Controls.Add(this.gb1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFilterSuppliers";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFilterSuppliers_FormClosing);
            this.Load += new System.EventHandler(this.frmFilterSuppliers_Load);
            this.Shown += new System.EventHandler(this.frmFilterSuppliers_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgbProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
