/*
 * Builds a wait dialog; if the static lang names a culture, the creating thread's UI culture is
 * switched to it first and stays switched afterward.
 */
using System.Windows.Forms;

namespace BarList
{
    // Shown while a BackgroundWorker runs; its RunWorkerCompleted closes it.
    public partial class frmPleaseWait : Form
    {
        public static string lang = "";

        public frmPleaseWait()
        {
            if (lang.Length > 0)
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(lang);
            }
            InitializeComponent();
        }
    }
}
