/*
 * Tests the supplier and price search: the first opening fetches sapakim.csv and price.csv and a
 * later one refuses them, products are found near a location within a distance, prices are listed
 * by material, and each action is written to a MySQL log database. The constructor signs in, makes
 * the program folder the current directory and deletes any earlier supplier files. Dispose puts
 * the working directory back. Searching copies the sample files in twice. The first copy is
 * refused and deleted when the form shows. The second is loaded through the form's private
 * methods, and its private expiry date is moved 30 days ahead.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BarList.Tests
{
    // The supplier and price search, with the download stand-in of stubs/downloads on this machine.
    public class SupplierTests : IDisposable
    {
        private static readonly string programDir = Application.StartupPath;
        /// <summary>
        /// The sample folder is five levels above the test output folder. The fetched files must
        /// match its contents.
        /// </summary>
        private static readonly string samples = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "downloads"));
        /// <summary>
        /// Kept when each test object is built so that Dispose can restore it.
        /// </summary>
        private readonly string workingDir = Environment.CurrentDirectory;

        public SupplierTests()
        {
            Db.SignIn();
            // the program runs from its own folder, where it keeps the supplier files and their pictures
            Directory.CreateDirectory(Path.Combine(programDir, "image"));
            // Every test runs with the program folder as its working folder until Dispose restores
            // it.
            Environment.CurrentDirectory = programDir;
            // With both files gone, the first click on the supplier button has to fetch them
            // again.
            foreach (string name in new[] { "sapakim.csv", "price.csv" })
                File.Delete(Path.Combine(programDir, name));
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = workingDir;
        }

        [Fact]
        public void FilesAreDownloadedThenRefusedForWantOfAValidToken()
        {
            using (Ui ui = new Ui())
            {
                frmChoose menu = new frmChoose();
                menu.Show();
                Ui.Click(menu, "btnSapakim");
                // The fetched files must equal the samples as text.
                Assert.Equal(File.ReadAllText(Path.Combine(samples, "sapakim.csv")), File.ReadAllText(Path.Combine(programDir, "sapakim.csv")));
                Assert.Equal(File.ReadAllText(Path.Combine(samples, "price.csv")), File.ReadAllText(Path.Combine(programDir, "price.csv")));
                // This step is queued only for the second click, because the first one shows the
                // "updated" message. The form stays open after refusing the files, and this step
                // closes it so the click can finish.
                ui.When<frmFilterSuppliers>(f => f.Close());  // it stays open on refusing the files
                Ui.Click(menu, "btnSapakim");
                // The two messages come in order, one for each click.
                Assert.Equal(new[] { "The supplier files were updated. Please open the form again.", "The supplier files are not valid" }, ui.Messages.ToArray());
                // Refused files are deleted.
                Assert.False(File.Exists(Path.Combine(programDir, "sapakim.csv")));
            }
        }

        private static void CopySamples()
        {
            foreach (string name in new[] { "sapakim.csv", "price.csv" })
                File.Copy(Path.Combine(samples, name), Path.Combine(programDir, name), true);
        }

        // the form with the sample files read as if their token held
        private static frmFilterSuppliers Searching(Ui ui)
        {
            // The form's static language keys and machine key are set before it is created, the
            // key read from the settings.
            frmFilterSuppliers.LanguageKeys = frmChoose.LanguageKeys;
            frmFilterSuppliers.macAddress = Db.Setting("key");
            frmFilterSuppliers form = new frmFilterSuppliers();
            CopySamples();
            form.Show();
            // Waits for the one refusal message, after which the files are gone and must be copied
            // again.
            ui.Until(() => ui.Messages.Count == 1);  // the files are refused and deleted
            CopySamples();
            // The load methods are private, so they are called by name through reflection.
            Ui.Call(form, "loadSuppliers");
            Ui.Call(form, "loadPrices");
            // The private expiry date is moved 30 days into the future.
            typeof(frmFilterSuppliers).GetField("expiryDate", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, DateTime.Now.AddDays(30));
            return form;
        }

        [Fact]
        public void SuppliersOfAProductNearALocationComeInPriorityThenDistanceOrder()
        {
            using (Ui ui = new Ui())
            {
                frmFilterSuppliers form = Searching(ui);
                ComboBox location = Ui.Get<ComboBox>(form, "cmbLocation");
                // FindStringExact gives the item's index, so the city is picked by its exact text.
                location.SelectedIndex = location.FindStringExact("Tel Aviv");
                Ui.SetText(form, "txtDistance", "30");
                Ui.SetText(form, "txtSearch", "rebar");
                Ui.Click(form, "btnGO");
                DataGridView grid = Ui.Get<DataGridView>(form, "dgbProduct");
                // Jaffa Rebar has no coordinates of its own: it stands at its location's, Tel Aviv's
                Assert.Equal(new[] { "S2|Center Rebar", "S6|Jaffa Rebar", "S4|National Steel" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value).ToArray());
                // Column 5 holds the full path of the supplier's picture in the program's image
                // folder, and that picture is shown in the picture box.
                Assert.Equal(Path.Combine(programDir, "image", "center.png"), grid.Rows[0].Cells[5].Value);
                Assert.NotNull(Ui.Get<PictureBox>(form, "pbImage").Image);

                // An empty distance stops the search with a message, which becomes the last one
                // kept.
                Ui.SetText(form, "txtDistance", "");
                Ui.Click(form, "btnGO");
                Assert.Equal("Please provide a distance", ui.Messages.Last());

                // Enter on the one product that the search text leaves takes it
                Ui.SetText(form, "txtSearch", "wi");
                DataGridView products = Ui.Get<DataGridView>(form, "dgvSearch");
                products.CurrentCell = products.Rows[0].Cells[1];
                // Keys.Return cast to char is the carriage-return character, which is what a real
                // Enter key press delivers to the handler.
                Ui.Call(form, "dgvSearch_KeyPress", products, new KeyPressEventArgs((char)Keys.Return));
                Assert.Equal("wire", Ui.Get<TextBox>(form, "txtSearch").Text);

                // a location that matches nothing leaves its placeholder, which finds no supplier
                location.Text = "Nowhere";
                // The TextUpdate handler is called directly because setting Text in code does not
                // raise it. Index 0 is then the placeholder, and the search finds no rows.
                Ui.Call(form, "cmbLocation_TextUpdate", location, EventArgs.Empty);
                location.SelectedIndex = 0;
                Ui.SetText(form, "txtDistance", "30");
                Ui.Click(form, "btnGO");
                Assert.Equal(0, grid.Rows.Count);
                form.Close();
            }
        }

        [Fact]
        public void PricesOfAMaterialComeCheapestFirstPerCurrency()
        {
            using (Ui ui = new Ui())
            {
                frmFilterSuppliers form = Searching(ui);
                // Setting the material text alone fills and shows the price grid, with no button
                // pressed.
                Ui.SetText(form, "txtMaterial", "rebar");
                DataGridView grid = Ui.Get<DataGridView>(form, "dgvPrice");
                Assert.True(grid.Visible);
                // Columns 2, 3 and 5 are the supplier, the currency and the price. The two ILS
                // rows ascend, 3510 before 3627.
                Assert.Equal(new[] { "Euro Steel|EUR|819", "Steel North|ILS|3510", "Center Rebar|ILS|3627" },
                    grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value + "|" + r.Cells[3].Value + "|" + r.Cells[5].Value).ToArray());
                form.Close();
            }
        }
    
        // the log server's actions for this machine's key since row id after
        private static string[] Logged(long after)
        {
            // Reads the server, user and password from the settings and returns the logged actions
            // after the given id, for this machine's key and this program version, in id order.
            using (MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection("SERVER=" + Db.Setting("server") + ";DATABASE=logsDB;UID=" + Db.Setting("user") + ";Pwd=" + Db.Setting("pass")))
            {
                conn.Open();
                MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand("select action from logs where id > @after and `key` = @key and version = @version order by id", conn);
                cmd.Parameters.AddWithValue("@after", after);
                cmd.Parameters.AddWithValue("@key", Db.Setting("key"));
                cmd.Parameters.AddWithValue("@version", frmChoose.version);
                System.Collections.Generic.List<string> actions = new System.Collections.Generic.List<string>();
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read()) actions.Add(reader.GetString(0));
                return actions.ToArray();
            }
        }

        [Fact]
        public void MenuAndSearchesAreLogged()
        {
            long after;
            using (MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection("SERVER=" + Db.Setting("server") + ";DATABASE=logsDB;UID=" + Db.Setting("user") + ";Pwd=" + Db.Setting("pass")))
            {
                conn.Open();
                // The largest id before the test, or 0 when the table is empty, so that only the
                // actions this test causes are counted.
                after = Convert.ToInt64(new MySql.Data.MySqlClient.MySqlCommand("select ifnull(max(id), 0) from logs", conn).ExecuteScalar());
            }
            using (Ui ui = new Ui())
            {
                frmChoose menu = new frmChoose();
                menu.Show();
                // Logging is awaited, because the action may reach the server only after Show
                // returns. Until polls for up to 30 seconds.
                ui.Until(() => Logged(after).Length == 1);
                frmFilterSuppliers form = Searching(ui);
                ComboBox location = Ui.Get<ComboBox>(form, "cmbLocation");
                location.SelectedIndex = location.FindStringExact("Haifa");
                Ui.SetText(form, "txtDistance", "10");
                Ui.SetText(form, "txtSearch", "mesh");
                Ui.Click(form, "btnGO");
                // The product search adds a second action, and typing a material adds a third.
                ui.Until(() => Logged(after).Length == 2);
                Ui.SetText(form, "txtMaterial", "wire");
                ui.Until(() => Logged(after).Length == 3);
                form.Close();
                menu.Close();
            }
            // The three actions are expected in exactly this order: sign-in, supplier search,
            // price search.
            Assert.Equal(new[] { "Logged In", "Sapakim", "Price" }, Logged(after));
        }
    }
}
