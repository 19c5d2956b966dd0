using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BarList.Tests
{
    // New lists imported from a file, from the bar-lists screen, ending on the new list's bars.
    public class ImportTests
    {
        /// <summary>
        /// This is a fixed per-user folder; frmDuplicateSaveAs is expected to write there, and the
        /// test's own workbooks go there too.
        /// </summary>
        private static readonly string exportDir = Path.Combine(@"C:\BarList\", "engineer");

        // a new list named name from file, with or without shapes; returns the rows frmBars showed
        private static int Import(string file, bool withShapes, string name)
        {
            // It stays -1 unless frmBars appears, so an import that never reaches the bars fails
            // the count check.
            int barsShown = -1;
            frmChoose menu = new frmChoose();
            using (Ui ui = new Ui())
            {
                menu.Show();
                // The handlers follow the screens in order: list name entered, import form, the
                // new list's bars, then back to the list screen.
                ui.When<frmList>(f => { Ui.SetText(f, "txtListName", name); Ui.Click(f, "btnNewList"); })
                  .When<frmImportList>(f =>
                  {
                      Ui.Get<RadioButton>(f, withShapes ? "rbWithShapes" : "rbWithoutShapes").Checked = true;
                      Ui.SetText(f, "lblImport", file);
                      Ui.Click(f, "btnImport");
                  })
                  .When<frmBars>(f => { barsShown = Ui.Get<DataGridView>(f, "dgvBars").Rows.Count; f.Close(); })
                  .When<frmList>(f => f.Close());
                Ui.Click(menu, "btnChooseBarlist");
                // Any message box, error or otherwise, fails the import.
                Assert.Empty(ui.Messages);
            }
            return barsShown;
        }

        private static string[] Bars(string list)
        {
            // Parameters join on the bar's oid, not its barid. oid is left out of the strings, so
            // a copy with new oids still compares equal.
            return Db.Query("select b.barid, b.shapeid, b.steeltype, b.diameter, b.quantity, b.location, p.parameter, p.value from t_bars b join t_list l on l.id = b.list join t_bar_parameters p on p.barid = b.oid where l.list = @p0 order by b.barid", list)
                .Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
        }

        // each imported bar's bare image is the shape's picture with its parameter drawn on it
        private static void AssertDrawnImages(string list)
        {
            // Shape 1's undrawn image is the baseline each imported bar must differ from.
            byte[] blank = (byte[])Db.Scalar("select bareimage from t_shapes where shapeid = 1");
            foreach (DataRow row in Db.Query("select bareimage from t_bars b join t_list l on l.id = b.list where l.list = @p0", list).Rows)
                Assert.False(((byte[])row[0]).SequenceEqual(blank));
        }

        // list 1 exported by frmDuplicateSaveAs to a file of the given kind, then imported with shapes as a new list
        private static void ExportedListImportsBack(string extension, Action<frmDuplicateSaveAs> export)
        {
            Db.SignIn();
            Db.SampleList();
            // A quote and a comma inside one field exercise the export's quoting.
            Db.Exec("update t_bars set remark = '12\" hook, both ends' where oid = 1");
            // The date is day, month and year with no separators. The file is deleted first, so
            // Exists proves this run wrote it.
            string file = Path.Combine(exportDir, "List 1 " + DateTime.Now.ToString("ddMMyyyy") + extension);
            if (File.Exists(file)) File.Delete(file);
            frmDuplicateSaveAs.user = "engineer";
            frmDuplicateSaveAs.list = "1";
            frmDuplicateSaveAs.LanguageKeys = frmChoose.LanguageKeys;
            using (Ui ui = new Ui())
            {
                frmDuplicateSaveAs form = new frmDuplicateSaveAs();
                form.Show();
                export(form);
                form.Close();
            }
            Assert.True(File.Exists(file));

            Assert.Equal(3, Import(file, true, "Slab A again"));
            Assert.Equal(Bars("Slab A"), Bars("Slab A again"));
            AssertDrawnImages("Slab A again");
        }

        [Fact]
        public void ListExportedToCsvImportsBackWithItsBarsAndParameters()
        {
            ExportedListImportsBack(".csv", form => Ui.Click(form, "btnBarlist2Barlist"));
        }

        [Fact]
        public void WorkbookInTheExportLayoutImportsWithShapes()
        {
            // the export to Excel is hidden on the form; its handler writes the workbook all the same
            ExportedListImportsBack(".xls", form => Ui.Call(form, "btnExport_Click", form, EventArgs.Empty));
        }

        // a one-sheet workbook of three straight bars (bar id, steel type, diameter, quantity, length in cm)
        private static string StraightBars(string steel1, string steel2)
        {
            Directory.CreateDirectory(exportDir);
            string file = Path.Combine(exportDir, "straight.xls");
            NPOI.HSSF.UserModel.HSSFWorkbook workbook = new NPOI.HSSF.UserModel.HSSFWorkbook();
            NPOI.SS.UserModel.ISheet sheet = workbook.CreateSheet("bars");
            // The lengths are per bar in cm. For example, 250 cm × 10 = 25 m, 600 × 4 = 24 m and
            // 120 × 20 = 24 m, which are the totallength values expected below.
            object[,] cells = { { "Bar", "Steel", "Diameter", "Quantity", "Length" }, { 1, steel1, 12, 10, 250 }, { 2, steel2, 16, 4, 600 }, { 3, steel1, 10, 20, 120 } };
            for (int r = 0; r < 4; r++)
                for (int c = 0; c < 5; c++)
                {
                    NPOI.SS.UserModel.ICell cell = (sheet.GetRow(r) ?? sheet.CreateRow(r)).CreateCell(c);
                    if (cells[r, c] is string text) cell.SetCellValue(text);
                    else cell.SetCellValue((int)cells[r, c]);
                }
            using (FileStream stream = File.Create(file)) workbook.Write(stream);
            return file;
        }

        [Fact]
        public void WorkbookOfStraightBarsImportsWithoutShapes()
        {
            Db.SignIn();
            // A lower-case "b400" is still expected to map to steel type 2.
            string file = StraightBars("B500", "b400");
            Assert.Equal(3, Import(file, false, "Straight bars"));
            DataTable bars = Db.Query("select b.barid, b.steeltype, b.diameter, b.quantity, b.totallength, b.totalweight, p.value from t_bars b join t_bar_parameters p on p.barid = b.oid order by b.barid");
            // Expected weights per metre are 0.888 for 12 mm (22.2/25), 1.58 for 16 mm (37.92/24)
            // and 0.617 for 10 mm (14.808/24). The last is unrounded here, unlike SampleList's
            // 14.81.
            Assert.Equal(new[] { "1|1|12|10|25|22.2|250", "2|2|16|4|24|37.92|600", "3|1|10|20|24|14.808|120" },
                bars.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray());
            AssertDrawnImages("Straight bars");
        }
    
        // each import that fails stays on the import form, with a message for an error, and makes no list: a straight bar
        // of an unknown steel type; a one-sheet workbook taken for one with shapes; a CSV bar whose parameter has no x; a CSV row cut short; a CSV of no bars
        [Fact]
        public void ImportThatFailsMakesNoList()
        {
            Db.SignIn();
            string badCsv = Path.Combine(exportDir, "bad.csv"), emptyCsv = Path.Combine(exportDir, "empty.csv");
            // Each case expects one error message, except the CSV with only a header, which fails
            // silently.
            var imports = new (Func<string> file, bool withShapes, int messages)[] {
                (() => StraightBars("B500", "S235"), false, 1),
                (() => StraightBars("B500", "b400"), true, 1),
                (() => { File.WriteAllText(badCsv, "header\n" + string.Join(",", Enumerable.Range(0, 36).Select(i => i == 34 ? "" : "1")) + "\n"); return badCsv; }, true, 1),
                (() => { File.WriteAllText(badCsv, "header\n" + string.Join(",", Enumerable.Range(0, 20).Select(i => "1")) + "\n"); return badCsv; }, true, 1),
                (() => { File.WriteAllText(emptyCsv, "header\n"); return emptyCsv; }, true, 0)
            };
            foreach (var import in imports)
            {
                string file = import.file();
                frmChoose menu = new frmChoose();
                using (Ui ui = new Ui())
                {
                    menu.Show();
                    ui.When<frmList>(f => { Ui.SetText(f, "txtListName", "Straight bars"); Ui.Click(f, "btnNewList"); })
                      .When<frmImportList>(f =>
                      {
                          Ui.Get<RadioButton>(f, import.withShapes ? "rbWithShapes" : "rbWithoutShapes").Checked = true;
                          Ui.SetText(f, "lblImport", file);
                          Ui.Click(f, "btnImport");
                          // A failed import leaves its form open, so Cancel is pressed. That opens
                          // a second bar-lists screen, hence the two frmList closes.
                          Ui.Click(f, "btnCancel");
                      })
                      .When<frmList>(f => f.Close())
                      .When<frmList>(f => f.Close());
                    Ui.Click(menu, "btnChooseBarlist");
                    Assert.Equal(import.messages, ui.Messages.Count);
                }
            }
            // This counts over all five cases: not one list was left behind.
            Assert.Equal(0L, Db.Scalar("select count(*) from t_list"));
        }
    }
}
