using System;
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
                typeof(frmChoose).Assembly.GetType("BarList.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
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
                Assert.Equal(frmChoose.version, menu.Text);
                menu.Close();
            }
        }
    }
}
