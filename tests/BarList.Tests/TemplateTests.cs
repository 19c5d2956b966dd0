/*
 * Drives the daily-report template screen from the main menu to export a project's reports to an
 * .xls file, then reads the workbook back with NPOI. Project signs in, adds one template with four
 * reports and deletes any earlier export. Run queues five UI steps: open the template, act on the
 * export form and exit, open it again, act again and exit, then leave the template list. After
 * that it waits for the menu to dispose itself. The second pass shows what the export form
 * remembered from the first.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace BarList.Tests
{
    // Daily-report templates to Excel, from the main menu behind the licence check.
    public class TemplateTests
    {
        /// <summary>
        /// The expected file name carries the current date as ddMMyyyy, worked out once when the
        /// class is first used.
        /// </summary>
        private static readonly string file = Path.Combine(@"C:\BarList\", "engineer", "Template 1 " + DateTime.Now.ToString("ddMMyyyy") + ".xls");

        // project 1 with four daily reports over two months, of different weather, site conditions and status
        private static void Project()
        {
            Db.SignIn();
            Db.Exec(@"insert into t_templates values (1, 'P-7', 'Harbor', 'Build Co', 'Avi', '2026-09-01', 1, 'Haifa');
                insert into t_template_daily_report (projectID, reportDate, weather, siteConditions, status, remarks, no_of_emp, done_today, postingDate) values
                (1, '2026-10-05', 1, 11, 21, 'forms', 12, 'slab', '2026-10-05'), (1, '2026-10-20', 2, 12, 22, 'rain', 3, 'none', '2026-10-20'),
                (1, '2026-11-03', 1, 11, 22, 'crane', 8, 'walls', '2026-11-03'), (1, '2026-11-25', 1, 12, 21, 'steel', 10, 'beams', '2026-11-25');");
            if (File.Exists(file)) File.Delete(file);
        }

        /// <summary>
        /// Returns the check boxes in the order the panel holds them.
        /// </summary>
        private static CheckBox[] Boxes(frmTemplateXLS form, string panel) => Ui.Get<FlowLayoutPanel>(form, panel).Controls.OfType<CheckBox>().ToArray();

        // chooses the columns (by their keys) of the report, and nothing else
        private static void ChooseColumns(frmTemplateXLS form, params string[] keys)
        {
            Boxes(form, "flpReportColumn")[0].Checked = true;
            Boxes(form, "flpReportColumn")[0].Checked = false;
            // Boxes are matched by their Tag, not their text. With no keys given, nothing ends up
            // checked, which is the case the no-column test needs.
            foreach (CheckBox box in Boxes(form, "flpReportColumn").Where(b => keys.Contains(b.Tag.ToString()))) box.Checked = true;
        }

        private static void Run(Action<frmTemplateXLS> first, Action<frmTemplateXLS> again, Ui ui)
        {
            frmChoose menu = new frmChoose();
            menu.Show();
            ui.When<frmTemplates>(f => Ui.Click(f, "btnOpen"))
              .When<frmTemplateXLS>(f => { first(f); Ui.Click(f, "btnExit"); })
              .When<frmTemplates>(f => Ui.Click(f, "btnOpen"))
              .When<frmTemplateXLS>(f => { again(f); Ui.Click(f, "btnExit"); })
              .When<frmTemplates>(f => Ui.Click(f, "btnExit"));
            Ui.Click(menu, "btnTemplate");
            // The menu closes itself through its message queue, so the test has to keep the UI
            // running until it is disposed, for up to 30 seconds.
            ui.Until(() => menu.IsDisposed);  // the menu closes itself from its message queue
        }

        [Fact]
        public void ChosenReportsAndColumnsGoToExcelAndTheColumnsAreRemembered()
        {
            Project();
            string[] checkedAgain = null;
            using (Ui ui = new Ui())
            {
                Run(f =>
                {
                    Ui.Get<DateTimePicker>(f, "dtpFromDate").Value = new DateTime(2026, 10, 1);
                    Ui.Get<DateTimePicker>(f, "dtpToDate").Value = new DateTime(2026, 11, 10);
                    // Of the four reports, the second has another weather and the fourth falls
                    // after the To date, which leaves two rows.
                    Boxes(f, "flpWeather").Single(b => b.Text == "Sunny").Checked = true;
                    ChooseColumns(f, "llbReportDate", "lbWeather", "lblStatus");
                    Ui.Click(f, "btnGenerateTemplateXLS");
                }, f => checkedAgain = Boxes(f, "flpReportColumn").Where(b => b.Checked).Select(b => b.Text).ToArray(), ui);
                Assert.Empty(ui.Messages);
            }
            // The second opening finds the three chosen columns still checked, listed in the
            // panel's order and not the order they were chosen in.
            Assert.Equal(new[] { "Report date", "Status", "Weather" }, checkedAgain);
            ISheet sheet;
            using (FileStream stream = File.OpenRead(file)) sheet = new HSSFWorkbook(stream).GetSheetAt(0);
            // Each row's cells are joined with "|", the header row included, so that each row
            // compares as one string.
            string[] rows = Enumerable.Range(0, sheet.LastRowNum + 1).Select(r => string.Join("|", sheet.GetRow(r).Cells.Select(c => c.StringCellValue))).ToArray();
            // Dates are written as text in dd-MM-yyyy form.
            Assert.Equal(new[] { "Report date|Status|Weather", "05-10-2026|In progress|Sunny", "03-11-2026|Stopped|Sunny" }, rows);
        }

        [Fact]
        public void NoColumnChosenWritesNothing()
        {
            Project();
            using (Ui ui = new Ui())
            {
                // With no column chosen, the export stops at a message, and the second pass does
                // nothing.
                Run(f => { ChooseColumns(f); Ui.Click(f, "btnGenerateTemplateXLS"); }, f => { }, ui);
                Assert.Equal(new[] { "Please select report columns" }, ui.Messages.ToArray());
            }
            // No workbook is written.
            Assert.False(File.Exists(file));
        }
    
        [Fact]
        public void FreeTextKeepsTheReportsThatMentionIt()
        {
            Project();
            using (Ui ui = new Ui())
                Run(f =>
                {
                    // the dates open on the project's first and last reports
                    Assert.Equal(new DateTime(2026, 10, 5), Ui.Get<DateTimePicker>(f, "dtpFromDate").Value.Date);
                    Assert.Equal(new DateTime(2026, 11, 25), Ui.Get<DateTimePicker>(f, "dtpToDate").Value.Date);
                    Ui.SetText(f, "txtFreeText", "crane"); ChooseColumns(f, "llbReportDate", "lblRemark"); Ui.Click(f, "btnGenerateTemplateXLS");
                }, f => { }, ui);
            ISheet sheet;
            using (FileStream stream = File.OpenRead(file)) sheet = new HSSFWorkbook(stream).GetSheetAt(0);
            // LastRowNum of 1 means the header plus one report: only the third report's remark
            // holds the free text.
            Assert.Equal(1, sheet.LastRowNum);
            Assert.Equal("03-11-2026", sheet.GetRow(1).GetCell(0).StringCellValue);
        }
    }
}
