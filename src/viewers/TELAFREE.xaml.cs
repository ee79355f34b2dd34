/*
 * Shows a registration form for a Cliente_freeware record and inserts the record once the form's
 * fields pass checks. On load, a record built with the "PROCURA" argument either closes the window
 * at once (positive Id) or becomes the DataContext that the form and the later handlers use. Mask
 * helpers in Funcoes reformat CPF/CNPJ and phone input as it changes. If the background image
 * fails, the record is written out through EscreverArquivo and the window closes.
 */
using MySql.Data.MySqlClient;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace FastReportFF
{
    /// <summary>
    /// Interaction logic for TELAFREE.xaml
    /// </summary>
    public partial class TELAFREE : Window
    {
        /// <summary>
        /// Insert runs only while this is 0.
        /// </summary>
        private int id = 0;
        public TELAFREE()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Cliente_freeware cliente = new Cliente_freeware("PROCURA");
            // A positive Id means the record already exists, so the form is skipped and nothing is
            // bound.
            if (cliente.Id > 0)
            {
                Close();
                return;
            }

            DataContext = cliente;
        }

        private void BtnEnviar_Click(object sender, RoutedEventArgs e)
        {
            // This cast depends on Window_Loaded having set DataContext to the record.
            Cliente_freeware cliente_freeware = (Cliente_freeware)DataContext;

            // The first checked radio from 1 to 5 sets the rating. If none is checked, Nota keeps
            // its previous value.
            if (radio1.IsChecked.Value) { cliente_freeware.Nota = 1; }
            else if (radio2.IsChecked.Value) { cliente_freeware.Nota = 2; }
            else if (radio3.IsChecked.Value) { cliente_freeware.Nota = 3; }
            else if (radio4.IsChecked.Value) { cliente_freeware.Nota = 4; }
            else if (radio5.IsChecked.Value) { cliente_freeware.Nota = 5; }

            // Every check below runs even after one fails, so several messages can appear in a
            // row.
            bool FlagContinuar = true;
            // Spaces are removed before comparing, so "   " counts as empty and "TES TE" matches
            // the placeholder TESTE.
            if (TxtEmitResponsavel.Text.Replace(" ", "") == "" || TxtEmitResponsavel.Text.Replace(" ", "") == "TESTE")
            {
                FlagContinuar = false;
                MessageBox.Show("Obrigatório possuir um nome de Responsável! ");
            }

            if (TxtEmitFantasia.Text.Replace(" ", "") == "" || TxtEmitFantasia.Text.Replace(" ", "") == "TESTE")
            {
                FlagContinuar = false;
                MessageBox.Show("Obrigatório possuir nome de uma Empresa! ");
            }

            if (TxtEmitEmail.Text.Replace(" ", "") == "" || TxtEmitEmail.Text.Replace(" ", "") == "TESTE")
            {
                FlagContinuar = false;
                MessageBox.Show("Obrigatório possuir um e-mail! ");
            }
            
            // Spaces, hyphens, slashes and dots are removed first. A masked entry such as
            // 999.999.999-01 therefore reduces to 99999999901 and is rejected.
            if (TxtEmitCnpj.Text.Replace(" ", "") == "" || TxtEmitCnpj.Text.Replace(" ", "").Replace("-","").Replace("/", "").Replace(".", "") == "99999999901")
            {
                FlagContinuar = false;
                MessageBox.Show("Obrigatório possuir CNPJ ou CPF! ");
            }

            if (TxtEmitFone.Text.Replace(" ", "") == "" || TxtEmitFone.Text.Replace(" ", "").Replace("-", "").Replace("/", "").Replace(".", "") == "99999999901")
            {
                FlagContinuar = false;
                MessageBox.Show("Obrigatório possuir um telefone válido ! ");
            }

            // The record is inserted and the window closed only when all five checks passed.
            // Otherwise the window stays open for corrections.
            if (FlagContinuar && id == 0)
            {
                cliente_freeware.Insert();
                Close();
            }
        }

        private void BtnSair_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void TxtEmit_KeyDown(object sender, KeyEventArgs e)
        {
            Funcoes.KeyDown(e, this);
        }

        

        private void TxtEmitCnpj_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Reformats the box content through the shared mask helper on each text change.
            Funcoes.RetornarMascaraCpfCnpj(sender);
        }

        private void TxtEmitFone_TextChanged(object sender, TextChangedEventArgs e)
        {
            Funcoes.RetornarMascaraTelefone(sender);
        }
        
        private void TxtEmitEmail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter in this field only moves focus to the send button; it does not submit.
                BtnEnviar.Focus();
            }
        }

        private void Image_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            try
            {
                // Falls back to an embedded bitmap resource. Any error in the conversion is
                // ignored, and the message below is shown either way.
                ImageSource imageSource = Imaging.CreateBitmapSourceFromHBitmap(Properties.Resources.ZenriniaFreeware.GetHbitmap(), IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                ImagemdeFundo.Source = imageSource;
            }
            catch (Exception) { }

            Funcoes.Mensagem("Conecte seu computador a internet.", "FALHA NA INTERNET", MessageBoxButton.OK, MessageBoxImage.Hand);

            ((Cliente_freeware)DataContext).EscreverArquivo();
            Close();
        }

    }
}
