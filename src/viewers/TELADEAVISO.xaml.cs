/*
 * A small notice window with two buttons: one opens a web page and the other closes the window.
 */
using MySql.Data.MySqlClient;
using System.Windows;
using System.Windows.Controls;

namespace FastReportFF
{
    /// <summary>
    /// Interaction logic for TELADEAVISO.xaml
    /// </summary>
    public partial class TELADEAVISO : Window
    {
        public TELADEAVISO()
        {
            InitializeComponent();
        }

        private void BtnRenovar_Click(object sender, RoutedEventArgs e)
        {
            // The address is handed to Process.Start, and this window stays open afterwards.
            System.Diagnostics.Process.Start("https://www.zenrinia.example/site/login.php");
        }

        private void BtnSair_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
