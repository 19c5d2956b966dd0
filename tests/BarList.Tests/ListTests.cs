/*
 * Each test signs in on a fresh database, shows the main menu and clicks its btnChooseBarlist. The
 * steps for each form that opens are given, in the order the forms appear, through the ui object.
 * The asserts then check the list grid, the messages collected and the rows left in t_list, t_bars
 * and t_bar_parameters.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BarList.Tests
{
    // The bar-lists screen, reached from the main menu behind the licence check.
    public class ListTests
    {
        /// <summary>
        /// Matches the row whose first cell, the list id, equals id as text, and makes its second
        /// cell current. First throws if no row matches.
        /// </summary>
        private static void SelectList(frmList form, string id)
        {
            DataGridView grid = Ui.Get<DataGridView>(form, "dgvLists");
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == id).Cells[1];
        }

        /// <summary>
        /// Column 1 holds the list name, read in the grid's display order.
        /// </summary>
        private static string[] GridLists(frmList form)
        {
            return Ui.Get<DataGridView>(form, "dgvLists").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToArray();
        }

        [Fact]
        public void NewEmptyListIsMadeAndShowsInTheGrid()
        {
            Db.SignIn();
            string[] shown = null;
            string barsTitle = null;
            frmChoose menu = new frmChoose();
            using (Ui ui = new Ui())
            {
                menu.Show();
                // btnImport is clicked with no file set, and the run still goes on to an empty
                // bars screen for the new list.
                ui.When<frmList>(f => { Ui.SetText(f, "txtListName", "Wall W2"); Ui.SetText(f, "txtProjectName", "Tower"); Ui.Click(f, "btnNewList"); })
                  .When<frmImportList>(f => Ui.Click(f, "btnImport"))
                  .When<frmBars>(f => { barsTitle = Ui.Get<Label>(f, "lblListName").Text; f.Close(); })
                  .When<frmList>(f => { shown = GridLists(f); Ui.Click(f, "btnExit"); });
                Ui.Click(menu, "btnChooseBarlist");
                ui.Until(() => menu.IsDisposed);  // the menu closes itself from its message queue
            }
            Assert.Equal(new[] { "Wall W2" }, shown);
            Assert.Equal("List: Wall W2", barsTitle);
            DataRow list = Db.Query("select * from t_list").Rows[0];
            Assert.Equal("Tower", list["project"]);
            // Userid 1 comes from frmChoose.userId set in SignIn. SQLite integers come back as
            // long.
            Assert.Equal(1L, list["usercode"]);
            Assert.Equal(0L, Db.Scalar("select count(*) from t_bars"));
        }

        [Fact]
        public void NewListWithoutANameAsksForOne()
        {
            Db.SignIn();
            frmChoose menu = new frmChoose();
            using (Ui ui = new Ui())
            {
                menu.Show();
                ui.When<frmList>(f => Ui.Click(f, "btnNewList"))
                  .When<frmImportList>(f => { Ui.Click(f, "btnImport"); Ui.Click(f, "btnCancel"); })
                  .When<frmList>(f => f.Close())   // the import's Cancel opens a bar-lists screen of its own
                  .When<frmList>(f => f.Close());
                Ui.Click(menu, "btnChooseBarlist");
                // Exactly one prompt is expected.
                Assert.Equal(new[] { "Please provide a list name" }, ui.Messages.ToArray());
            }
            // No row in t_list, so nothing was saved for the nameless list.
            Assert.Equal(0L, Db.Scalar("select count(*) from t_list"));
        }

        [Fact]
        public void SaveAsWithALocationFilterKeepsOnlyThatLocationsBars()
        {
            Db.SignIn();
            Db.SampleList();
            string[] shown = null;
            frmChoose menu = new frmChoose();
            using (Ui ui = new Ui())
            {
                menu.Show();
                ui.When<frmList>(f => { SelectList(f, "1"); Ui.Click(f, "btnSaveAs"); })
                  .When<frmDuplicateSaveAs>(f => { Ui.SetText(f, "txtListName", "Slab A floor 1"); Ui.SetText(f, "txtLocationFilter", "Floor 1"); Ui.Click(f, "btnDuplicate"); })
                  .When<frmList>(f => { shown = GridLists(f); f.Close(); });
                Ui.Click(menu, "btnChooseBarlist");
            }
            // The new list comes before Slab A in the grid's order.
            Assert.Equal(new[] { "Slab A floor 1", "Slab A" }, shown);
            DataTable bars = Db.Query("select b.oid, b.barid, b.location, b.diameter, p.value from t_bars b join t_list l on l.id = b.list join t_bar_parameters p on p.barid = b.oid where l.list = 'Slab A floor 1' order by b.barid");
            // SampleList used oids 1 to 3, so the copies take oids 4 and 5. Of bar 1 (Floor 1, 12
            // mm, 250), bar 2 (Floor 2) and bar 3 (Floor 1, 10 mm, 120), only 1 and 3 are kept,
            // renumbered as bar ids 1 and 2.
            Assert.Equal(new[] { "4|1|Floor 1|12|250", "5|2|Floor 1|10|120" }, bars.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray());
            // The source list keeps all three of its bars.
            Assert.Equal(3L, Db.Scalar("select count(*) from t_bars where list = 1"));
        }

        [Fact]
        public void ListIsCopiedByItsNumber()
        {
            Db.SignIn();
            Db.SampleList();
            frmChoose menu = new frmChoose();
            using (Ui ui = new Ui())
            {
                menu.Show();
                ui.When<frmList>(f => Ui.Click(f, "btnDuplicateList"))
                  // a pasted number that is no number asks for one
                  .When<frmDuplicateList>(f => { Ui.SetText(f, "txtListNo", "1a"); Ui.Click(f, "btnSave"); Ui.SetText(f, "txtListNo", "1"); Ui.SetText(f, "txtListName", "Slab B"); Ui.Click(f, "btnSave"); })
                  // bar 1 deleted: the bars left are numbered 2 and 3
                  .When<frmList>(f => { Db.Exec("delete from t_bars where oid = 1; delete from t_bar_parameters where barid = 1"); Ui.Click(f, "btnDuplicateList"); })
                  .When<frmDuplicateList>(f => { Ui.SetText(f, "txtListNo", "1"); Ui.SetText(f, "txtListName", "C"); Ui.Click(f, "btnSave"); })
                  .When<frmList>(f => f.Close());
                Ui.Click(menu, "btnChooseBarlist");
                // The "1a" entry produces one prompt ahead of the two successes.
                Assert.Equal(new[] { "Please provide List no to copy!", "Copied successfully", "Copied successfully" }, ui.Messages.ToArray());
            }
            // The last column is 1 when a copied bar's date is today instead of SampleList's date.
            DataTable bars = Db.Query("select l.list, b.oid, b.barid, b.location, p.value, b.date = date('now') from t_bars b join t_list l on l.id = b.list join t_bar_parameters p on p.barid = b.oid where l.list in ('Slab B', 'C') order by b.oid");
            // Slab B takes oids 4 to 6 and keeps bar ids 1 to 3. After oid 1 is deleted, C takes
            // oids 7 and 8 and keeps bar ids 2 and 3 unchanged.
            Assert.Equal(new[] { "Slab B|4|1|Floor 1|250|1", "Slab B|5|2|Floor 2|600|1", "Slab B|6|3|Floor 1|120|1", "C|7|2|Floor 2|600|1", "C|8|3|Floor 1|120|1" },
                bars.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray());
            // The copy keeps the source list's project.
            Assert.Equal("Tower", Db.Scalar("select project from t_list where list = 'Slab B'"));
        }
    }
}
