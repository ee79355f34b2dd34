/*
 * Moves one row of the MySQL cliente_freeware table between the database, this object's properties
 * and a text file. Constructing with "PROCURA" loads the row with the lowest id, and any other
 * argument leaves every property at its default. Insert stores the properties as a new row and
 * copies the generated key into Id. EscreverArquivo writes the same six values as lines of a file
 * beside the executable. Each of these opens its own connection from the shared Conexao string and
 * disposes it before returning.
 */
using MySql.Data.MySqlClient;
using System;
using System.IO;

namespace FastReportFF
{
    public class Cliente_freeware
    {
        public static string Conexao = "server=localhost;database=fastreportff;uid=fastreportff;pwd=fastreportff";

        public int Id { get; set; }
        public string Responsavel { get; set; }
        public string Cnpj { get; set; }
        public string Fantasia { get; set; }
        public string Fone { get; set; }
        public string Email { get; set; }
        public int Nota { get; set; }

        /// <summary>
        /// If acao is not exactly "PROCURA" or the table has no rows, nothing is assigned: Id and
        /// Nota stay 0 and the strings stay null.
        /// </summary>
        public Cliente_freeware(string acao)
        {
            if (acao == "PROCURA")
            {
                using (MySqlConnection conexao = new MySqlConnection(Conexao))
                {
                    conexao.Open();
                    // ORDER BY id with LIMIT 1 picks the oldest row, so later inserts never
                    // replace what this constructor loads.
                    MySqlCommand comando = new MySqlCommand("SELECT * FROM cliente_freeware ORDER BY id LIMIT 1", conexao);
                    using (MySqlDataReader leitor = comando.ExecuteReader())
                    {
                        if (leitor.Read())
                        {
                            Id = Convert.ToInt32(leitor["id"]);
                            Responsavel = leitor["responsavel"].ToString();
                            Cnpj = leitor["cnpj"].ToString();
                            Fantasia = leitor["fantasia"].ToString();
                            Fone = leitor["fone"].ToString();
                            Email = leitor["email"].ToString();
                            Nota = Convert.ToInt32(leitor["nota"]);
                        }
                    }
                }
            }
        }

        public void Insert()
        {
            using (MySqlConnection conexao = new MySqlConnection(Conexao))
            {
                conexao.Open();
                MySqlCommand comando = new MySqlCommand("INSERT INTO cliente_freeware (responsavel, cnpj, fantasia, fone, email, nota) VALUES (@responsavel, @cnpj, @fantasia, @fone, @email, @nota)", conexao);
                comando.Parameters.AddWithValue("@responsavel", Responsavel);
                comando.Parameters.AddWithValue("@cnpj", Cnpj);
                comando.Parameters.AddWithValue("@fantasia", Fantasia);
                comando.Parameters.AddWithValue("@fone", Fone);
                comando.Parameters.AddWithValue("@email", Email);
                comando.Parameters.AddWithValue("@nota", Nota);
                comando.ExecuteNonQuery();
                // Reading the generated key back makes Id equal to the stored row's id.
                // LastInsertedId is a long and is narrowed to int here.
                Id = (int)comando.LastInsertedId;
            }
        }

        public void EscreverArquivo()
        {
            string arquivo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cliente_freeware.txt");
            // The line order is Responsavel, Cnpj, Fantasia, Fone, Email, Nota. File.WriteAllLines
            // replaces any existing file, and a null property becomes an empty line.
            File.WriteAllLines(arquivo, new string[] { Responsavel, Cnpj, Fantasia, Fone, Email, Nota.ToString() });
        }
    }
}
