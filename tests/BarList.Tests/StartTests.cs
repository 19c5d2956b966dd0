/*
 * Tests the program's start: the shipped database ends at the expiry message, the menu takes its
 * button texts from the language keys, and a previous database named data-old.sqlite in the
 * program folder is merged in when the menu opens. OldDatabase builds such a file from the
 * data.sql schema, with rows dated relative to the current date. The tests of the assembly run one
 * at a time because they share the database, the program folder and the set of open forms.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BarList.Tests
{
    public class StartTests
    {
        [Fact]
        public void ShippedDatabaseStopsAtTheExpiryMessage()
        {
            Db.Fresh();
            using (Ui ui = new Ui())
            {
                // Main is not public, so it is found and invoked through reflection. With the
                // fresh database it returns after the message, which Ui answers.
                typeof(frmChoose).Assembly.GetType("BarList.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                // Exactly one message box is expected, and its text must be the lblPasswordExpired
                // language key as stored in the database.
                Assert.Equal(new[] { Db.Scalar("select value from t_alllanguagekeys where key = 'lblPasswordExpired'") }, ui.Messages.ToArray());
                Assert.Empty(Application.OpenForms.Cast<Form>().Where(f => f is frmChoose));
            }
        }

        [Fact]
        public void MainMenuShowsItsButtonsFromTheLanguageKeys()
        {
            Db.SignIn();
            using (Ui ui = new Ui())
            {
                frmChoose menu = new frmChoose();
                menu.Show();
                Assert.Equal("Bar lists", Ui.Get<Button>(menu, "btnChooseBarlist").Text);
                Assert.Equal("Daily report templates", Ui.Get<Button>(menu, "btnTemplate").Text);
                Assert.Equal("Find suppliers", Ui.Get<Button>(menu, "btnSapakim").Text);
                Assert.Equal("Go to website", Ui.Get<Button>(menu, "btnGoToWebsite").Text);
                // The window title is the program's version string.
                Assert.Equal(frmChoose.version, menu.Text);
                menu.Close();
            }
        }
    
        // last year's database: a list from last month and one from two years ago, each with a bar and its parameter; a template with two daily reports
        private static void OldDatabase(string file, string recentList)
        {
            // Opening the connection creates the file if it is missing, as a version 3 SQLite
            // database.
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + file + ";Version=3;"))
            {
                conn.Open();
                // The schema and the sample rows run as one command. The doubled quotes in the
                // location and remark are escaped apostrophes, and the merge check expects them
                // back as single ones.
                new SQLiteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.sql")) + @"
                    insert into t_list values (1, @recent, 'Tower', 'Dana', 'east', @lastMonth, 1, 1), (2, 'Two years old', 'Mall', 'Dana', '', @twoYearsAgo, 1, 1);
                    insert into t_bars (oid, barid, shapeid, name, nickname, steeltype, diameter, quantity, totalweight, totallength, function, project, element, location, remark, date, user, picture, note, list, bendings, diameter2, bareimage)
                      values (1, 1, 1, 'T1', '1 11', 1, 12, 10, 22.2, 25, '', '', 'slab', 'Ra''anana', 'it''s bent', @lastMonth, 1, x'00', 'top', 1, '250', 12, x'01'),
                             (2, 1, 1, 'W1', '1 11', 1, 10, 5, 3.1, 5, '', '', 'wall', 'Floor 1', '', @twoYearsAgo, 1, x'00', '', 2, '100', 10, x'01');
                    insert into t_bar_parameters (barid, shapeid, parameter, value, type, x, y) values (1, 1, 'a', '250', 1, 60, 30), (2, 1, 'a', '100', 1, 60, 30);
                    insert into t_templates values (1, 'P-7', 'Harbor', 'Build Co', 'Avi', '2026-09-01', 1, 'Haifa');
                    insert into t_template_daily_report (projectID, reportDate, weather, siteConditions, status, remarks, no_of_emp, tools_remark, done_today, leaderComments, temperature, postingDate, usercode, workHours, natureOfExceptions, safetyRemark, materialsRemark)
                      values (1, @lastMonth, 1, 11, 21, 'forms', 12, '', 'slab', '', '20', @lastMonth, 1, 'till 4 o''clock', '', '', ''), (1, @twoYearsAgo, 2, 12, 22, 'rain', 3, '', 'none', '', '12', @twoYearsAgo, 1, '8', '', '', '');", conn)
                {
                    // The dates are worked out from the current date when the test runs, so one
                    // list is always a month old and the other two years old, in yyyy-MM-dd form.
                    Parameters = { new SQLiteParameter("@recent", recentList), new SQLiteParameter("@lastMonth", DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd")), new SQLiteParameter("@twoYearsAgo", DateTime.Now.AddYears(-2).ToString("yyyy-MM-dd")) }
                }.ExecuteNonQuery();
            }
        }

        [Fact]
        public void OldDatabaseIsMovedOnceWhenTheMenuOpens()
        {
            Db.SignIn();
            string old = Path.Combine(Application.StartupPath, "data-old.sqlite");
            // Each of the two openings writes a fresh old file with its own list name ("Recent 1",
            // then "Recent 2"), so the checks can tell whether the second one was merged too.
            for (int opening = 1; opening <= 2; opening++)
            {
                OldDatabase(old, "Recent " + opening);
                using (Ui ui = new Ui())
                {
                    frmChoose menu = new frmChoose();
                    menu.Show();
                    menu.Close();
                }
                // After each opening the old file is gone, even the second time, when nothing of
                // it is merged.
                Assert.False(File.Exists(old));
                // After both openings only "Recent 1" is present. The two-year-old list is left
                // out, and the second opening's list never arrives.
                Assert.Equal("Recent 1", Db.Scalar("select group_concat(list) from t_list"));
                // Only the recent list's bar comes over, joined to its one parameter, keeping oid
                // 1 and list 1 and its apostrophes.
                Assert.Equal("1|1|Ra'anana|it's bent|a|250", Db.Scalar("select group_concat(b.oid || '|' || b.list || '|' || b.location || '|' || b.remark || '|' || p.parameter || '|' || p.value) from t_bars b join t_bar_parameters p on p.barid = b.oid"));
                // The template and both daily reports come over, the two-year-old report too. The
                // single data_loaded row is what stops a second merge.
                Assert.Equal(1L, Db.Scalar("select count(*) from t_templates"));
                Assert.Equal(2L, Db.Scalar("select count(*) from t_template_daily_report"));
                Assert.Equal(1L, Db.Scalar("select count(*) from data_loaded"));
            }
        }

        // a file that is no database, and last year's database whose recent list has no unit (so its copy fails):
        // the old file stays for the next start, and the new database keeps its lists and templates
        [Fact]
        public void OldDatabaseThatCannotBeMovedIsKept()
        {
            string old = Path.Combine(Application.StartupPath, "data-old.sqlite");
            // The first case is a file that is not a database. The second is a real old database
            // whose lists lose their unit, so the merge fails partway.
            Action[] oldFiles = {
                () => File.WriteAllText(old, "not a database"),
                () => { OldDatabase(old, "Recent"); using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + old + ";Version=3;")) { conn.Open(); new SQLiteCommand("update t_list set unit = null", conn).ExecuteNonQuery(); } }
            };
            foreach (Action oldFile in oldFiles)
            {
                // The database is reset in each pass, to the sample list and one template, so the
                // checks below can show that nothing changed.
                Db.SignIn();
                Db.SampleList();
                Db.Exec("insert into t_templates values (1, 'P-9', 'Depot', 'Build Co', 'Ben', '2026-11-01', 1, 'Eilat')");
                oldFile();
                // The old file is deleted in finally, so a failed check cannot leave it for the
                // next case or for other tests.
                try
                {
                    using (Ui ui = new Ui())
                    {
                        frmChoose menu = new frmChoose();
                        menu.Show();
                        menu.Close();
                    }
                    // The file that could not be merged stays for the next start.
                    Assert.True(File.Exists(old));
                    Assert.Equal("Slab A", Db.Scalar("select group_concat(list) from t_list"));
                    Assert.Equal("Depot", Db.Scalar("select group_concat(projectName) from t_templates"));
                    // No data_loaded table is created, so the merge is not marked as done.
                    Assert.Equal(0L, Db.Scalar("select count(*) from sqlite_master where name = 'data_loaded'"));
                }
                finally
                {
                    File.Delete(old);
                }
            }
        }
    }
}
