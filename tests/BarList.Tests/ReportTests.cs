/*
 * Produces the bar-list PDF reports through the program's own screens, then reads each PDF back
 * with the pdfimages and pdftotext command-line tools to check its text and how many pictures it
 * holds. Report signs in, loads the sample list and deletes any earlier PDF of the same name. It
 * queues three UI steps: pick the first list and press the report button, fill the heading form
 * through the test's callback and continue, then close the list. Clicking the menu button sets
 * them going.
 */
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace BarList.Tests
{
    // The barlist PDF reports, asked for from the bar-lists screen through the report heading.
    public class ReportTests
    {
        /// <summary>
        /// Runs a tool without the shell so its standard output can be redirected, and reads all of
        /// it before waiting, so the tool cannot stall on a full output pipe.
        /// </summary>
        private static string Run(string tool, string args)
        {
            using (Process p = Process.Start(new ProcessStartInfo(tool, args) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        // the report's text, and how many pictures it holds
        private static (string text, int images) Report(string button, System.Action<frmReprotHeading> heading, string name)
        {
            Db.SignIn();
            Db.SampleList();
            // The report is written under the name typed into the heading, so deleting it first
            // keeps a file from an earlier run from passing the checks.
            string file = Path.Combine(@"C:\BarList\", "engineer", name + ".pdf");
            if (File.Exists(file)) File.Delete(file);
            frmChoose menu = new frmChoose();
            using (Ui ui = new Ui())
            {
                menu.Show();
                // Column 1 of row 0 is made the current cell so that the report is made for the
                // first list.
                ui.When<frmList>(f => { Ui.Get<DataGridView>(f, "dgvLists").CurrentCell = Ui.Get<DataGridView>(f, "dgvLists").Rows[0].Cells[1]; Ui.Click(f, button); })
                  .When<frmReprotHeading>(f => { Ui.SetText(f, "txtReprotName", name); heading(f); Ui.Click(f, "btnContinue"); })
                  .When<frmList>(f => f.Close());
                Ui.Click(menu, "btnChooseBarlist");
            }
            // Counts only the listing rows that start with spaces, two numbers and the word image,
            // so the header lines of the listing are not counted.
            int images = Regex.Matches(Run("pdfimages", "-list \"" + file + "\""), @"^\s+\d+\s+\d+\s+image", RegexOptions.Multiline).Count;
            // Every whitespace run becomes one space, so "Bar   Steel" plus a line break reads
            // "Bar Steel ", and the layout columns can be matched as " word ".
            return (Regex.Replace(Run("pdftotext", "-layout \"" + file + "\" -"), @"\s+", " "), images);
        }

        [Fact]
        public void GeneralReportIsSortedByDiameterDescendingWithTheShapePictures()
        {
            var report = Report("btnGeneralReport", f =>
            {
                Ui.Get<ComboBox>(f, "cmbSortBy").SelectedValue = "diameter";
                Ui.Get<RadioButton>(f, "rbSBDesc").Checked = true;
            }, "general-by-diameter");
            Assert.Contains("Slab A Project:Tower", report.text);
            Assert.Contains("BarList", report.text);
            foreach (string word in new[] { "Bar", "Steel", "Diameter", "Quantity", "Parameters", "Length", "Weight", "Total", "Name", "drawing", "Element", "Location", "Drawing" })
                Assert.Contains(" " + word + " ", report.text);
            // The three bar names must come in this order, which is what shows the descending
            // sort.
            Assert.Matches(" B1 .* T1 .* S1 ", report.text);
            Assert.Contains("a=250", report.text);
            Assert.Equal(3, report.images);
        }

        [Fact]
        public void OrderReportKeepsOneLocationAndCanLeaveTheShapeColumnEmpty()
        {
            var report = Report("btnOrderReport", f =>
            {
                Ui.SetText(f, "txtLocation", "Floor 2");
                // With the shape column left empty, the report holds no pictures, which the last
                // assertion checks.
                Ui.Get<CheckBox>(f, "cbShapeColEmpty").Checked = true;
            }, "order-floor-2");
            Assert.Contains("Slab A Project:Tower", report.text);
            Assert.Contains("Shape", report.text);
            Assert.Contains("Note", report.text);
            Assert.DoesNotContain("Total", report.text);
            Assert.Contains("bottom", report.text);
            Assert.DoesNotContain("stirrup", report.text);
            Assert.DoesNotContain(" top ", report.text);
            Assert.Equal(0, report.images);
        }
    }
}
