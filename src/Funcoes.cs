/*
 * Holds shared helpers for WPF windows. Enter moves focus forward, two formatters rewrite a
 * TextBox's text into a CPF/CNPJ or phone mask, and Mensagem passes its arguments to
 * MessageBox.Show. The formatters cast the event sender, so it must be a TextBox. They assign Text
 * only when the new value differs, so the change event their own assignment raises finds nothing
 * left to change.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace FastReportFF
{
    public static class Funcoes
    {
        public static void KeyDown(KeyEventArgs e, Window janela)
        {
            // Enter advances focus like Tab. When nothing is focused, or the focused element is
            // not a UIElement, the null check skips the move.
            if (e.Key == Key.Return)
            {
                UIElement elemento = FocusManager.GetFocusedElement(janela) as UIElement;
                elemento?.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }

        public static void RetornarMascaraCpfCnpj(object sender)
        {
            TextBox caixa = (TextBox)sender;
            // For example, typing "1234" gives groups 123, 4, "" and "", so the result is
            // "123.4.-", which is trimmed to "123.4". Eleven digits such as 12345678909 give
            // "123.456.789-09". Empty input does not match, so the text stays "".
            string digitos = new string(caixa.Text.Where(char.IsDigit).Take(14).ToArray());
            string texto = digitos.Length <= 11
                ? Regex.Replace(digitos, @"^(\d{1,3})(\d{0,3})(\d{0,3})(\d{0,2})$", "$1.$2.$3-$4")
                : Regex.Replace(digitos, @"^(\d{2})(\d{3})(\d{3})(\d{4})(\d{0,2})$", "$1.$2.$3/$4-$5");
            texto = texto.TrimEnd('.', '/', '-');
            if (caixa.Text != texto)
            {
                caixa.Text = texto;
                // The caret moves to the end so that typing continues after the inserted
                // separators.
                caixa.CaretIndex = texto.Length;
            }
        }

        public static void RetornarMascaraTelefone(object sender)
        {
            TextBox caixa = (TextBox)sender;
            string digitos = new string(caixa.Text.Where(char.IsDigit).Take(11).ToArray());
            // Ten digits 1133334444 become "11 3333-4444" and eleven digits 11987654321 become "11
            // 98765-4321". A partial "119" becomes "11 9-", which is trimmed to "11 9".
            string padrao = digitos.Length <= 10 ? @"^(\d{1,2})(\d{0,4})(\d{0,4})$" : @"^(\d{2})(\d{5})(\d{4})$";
            string texto = Regex.Replace(digitos, padrao, "$1 $2-$3").TrimEnd(' ', '-');
            if (caixa.Text != texto)
            {
                caixa.Text = texto;
                caixa.CaretIndex = texto.Length;
            }
        }

        public static MessageBoxResult Mensagem(string texto, string titulo, MessageBoxButton botoes, MessageBoxImage icone)
        {
            return MessageBox.Show(texto, titulo, botoes, icone);
        }
    }
}
