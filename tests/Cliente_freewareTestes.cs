/*
 * These xUnit tests run Cliente_freeware against the live MySQL database named by its Conexao
 * string. The constructor runs before each test and deletes every row, so a "PROCURA" lookup can
 * find only rows the same test inserted. Preenchido supplies an instance filled with fixed sample
 * values.
 */
using FastReportFF;
using MySql.Data.MySqlClient;
using System;
using System.IO;
using Xunit;

public class Cliente_freewareTestes
{
    public Cliente_freewareTestes()
    {
        using (MySqlConnection conexao = new MySqlConnection(Cliente_freeware.Conexao))
        {
            conexao.Open();
            new MySqlCommand("DELETE FROM cliente_freeware", conexao).ExecuteNonQuery();
        }
    }

    private static Cliente_freeware Preenchido()
    {
        // On the emptied table this lookup assigns nothing, which is why Id starts at 0.
        Cliente_freeware cliente = new Cliente_freeware("PROCURA");
        cliente.Responsavel = "Maria Souza";
        cliente.Cnpj = "123.456.789-09";
        cliente.Fantasia = "Souza Ltda";
        cliente.Fone = "11 98765-4321";
        cliente.Email = "maria@souza.com.br";
        cliente.Nota = 4;
        return cliente;
    }

    [Fact]
    public void CadastroComoTelafree()
    {
        Cliente_freeware cliente = Preenchido();
        Assert.Equal(0, cliente.Id);

        cliente.Insert();

        Cliente_freeware registrado = new Cliente_freeware("PROCURA");
        Assert.True(registrado.Id > 0);
        Assert.Equal(cliente.Id, registrado.Id);
        // Nota is compared as a boxed int, so the expected 4 must stay an int literal.
        Assert.Equal(new object[] { "Maria Souza", "123.456.789-09", "Souza Ltda", "11 98765-4321", "maria@souza.com.br", 4 },
            new object[] { registrado.Responsavel, registrado.Cnpj, registrado.Fantasia, registrado.Fone, registrado.Email, registrado.Nota });
    }

    [Fact]
    public void EscreverArquivo()
    {
        Preenchido().EscreverArquivo();

        // The file is read from the test's base directory, where EscreverArquivo writes it.
        string[] linhas = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "cliente_freeware.txt"));
        Assert.Equal(new string[] { "Maria Souza", "123.456.789-09", "Souza Ltda", "11 98765-4321", "maria@souza.com.br", "4" }, linhas);
    }
}
