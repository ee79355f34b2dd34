/*
 * Startup shows two windows one after another, each modal, then shuts the application down once
 * the second closes.
 */
using System.Windows;

namespace FastReportFF
{
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            new TELAFREE().ShowDialog();
            new TELADEAVISO().ShowDialog();
            Shutdown();
        }
    }
}
