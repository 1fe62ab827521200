/*
 * Reads and counts data in the racecontrol_db.db SQLite file that sits beside the running
 * assembly, and also reads one hardware value. Each database method gets its connection string
 * from strConexao, opens its own connection in a using block, runs one command and returns a
 * count, a string, a string array or a DataTable bound to a grid. No connection or other state is
 * shared between calls, so they can run in any order. Table names, column names and some whole
 * conditions or queries are pasted into the SQL text as given, while single values are bound as @
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;
using System.IO;
using System.Linq;
using System.Management;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

namespace racecontrol
{
    /// <summary>
    /// Has no fields, so instances are interchangeable. Every method except the static
    /// GetMotherboardSerialNumber works against the same database file.
    /// </summary>
    class Auxiliar
    {
        /// <summary>
        /// Builds the path from the executing assembly's folder instead of the working directory,
        /// so the file is found wherever the program is started from; an assembly in folder dir
        /// gives Data Source=dir\racecontrol_db.db;Version=3;.
        /// </summary>
        public string strConexao()
        {
            String caminho = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            return "Data Source=" + Path.Combine(caminho, "racecontrol_db.db") + ";Version=3;";
        }

        public int verificaRegistros(string tabela, string campo, string valor)
        {

            string strSQL = "SELECT COUNT(1) FROM "+  tabela +" WHERE "+ campo +"= @valor";


            using (SQLiteConnection conexao = new SQLiteConnection(strConexao()))
            {
                SQLiteCommand comando = new SQLiteCommand(strSQL, conexao);
                comando.Parameters.AddWithValue("@valor", valor);
                conexao.Open();
                object contador = comando.ExecuteScalar();

                conexao.Close();

                return Convert.ToInt32(contador);
            }
        }


        /// <summary>
        /// ExecuteScalar returns only the first column of the first row, so the string returned is
        /// nome and equipe is not part of the result. An unknown numero makes ExecuteScalar return
        /// null, and ToString then throws.
        /// </summary>
        public string verificaRegistros(string numero)
        {

            string strSQL = "SELECT nome, equipe FROM atletas WHERE numero= @valor";
            using (SQLiteConnection conexao = new SQLiteConnection(strConexao()))
            {
                SQLiteCommand comando = new SQLiteCommand(strSQL, conexao);
                comando.Parameters.AddWithValue("@valor", numero);
                conexao.Open();
                object valor = comando.ExecuteScalar();

                conexao.Close();

                return valor.ToString();
            }
        }

           /// <summary>
           /// Returns the athlete's corrida as text. If several rows share the numero, only the
           /// first row counts. A NULL corrida gives an empty string, because DBNull converts to
           /// empty text, but an unknown numero throws on ToString.
           /// </summary>
           public string verificaCorrida(string numero)
           {

               string strSQL = "SELECT corrida FROM atletas WHERE numero= @valor";
               using (SQLiteConnection conexao = new SQLiteConnection(strConexao()))
               {
                   SQLiteCommand comando = new SQLiteCommand(strSQL, conexao);
                   comando.Parameters.AddWithValue("@valor", numero);
                   conexao.Open();
                   object valor = comando.ExecuteScalar();

                   conexao.Close();

                   return valor.ToString();
               }
           }



        /// <summary>
        /// Counts the rows for this numero whose status equals the bound boolean true.
        /// COUNT(status) skips NULL status, so an absent athlete or a status that is not true gives
        /// 0. The result is above 1 only when the numero repeats.
        /// </summary>
        public int verificaStatus(string numero)
        {

            string strSQL = "SELECT COUNT(status) FROM atletas WHERE numero= @numero AND status= @status";
            using (SQLiteConnection conexao = new SQLiteConnection(strConexao()))
            {
                
                SQLiteCommand comando = new SQLiteCommand(strSQL, conexao);
                comando.Parameters.AddWithValue("@numero", numero);
                comando.Parameters.AddWithValue("@status", true);
                conexao.Open();
                object contador = comando.ExecuteScalar();

                conexao.Close();

                // The count passes through Int16 before it is widened to int, so it must stay
                // below 32768 or the conversion overflows.
                return Convert.ToInt16(contador);
            }
        }

                /// <summary>
                /// Convert.ToString turns both a null scalar (unknown numero) and DBNull (NULL
                /// ativo) into an empty string. This lookup therefore does not throw on a missing
                /// athlete, unlike the siblings that call ToString directly.
                /// </summary>
                public string verificaSeAtivo(string numero)
        {
            string strSQL = "SELECT ativo FROM atletas WHERE numero= @numero";
            using (SQLiteConnection conexao = new SQLiteConnection(strConexao()))
            {

                SQLiteCommand comando = new SQLiteCommand(strSQL, conexao);
                comando.Parameters.AddWithValue("@numero", numero);
                conexao.Open();
                object valor = comando.ExecuteScalar();

                conexao.Close();

                return Convert.ToString(valor);
            }
        }


        /// <summary>
        /// Returns the prova column for the numero as text. NULL prova gives an empty string, while
        /// a numero with no row throws on ToString.
        /// </summary>
        public string verificaProva(string numero)
        {
            string strSQL = "SELECT prova FROM atletas WHERE numero= @valor";
            using (SQLiteConnection conexao = new SQLiteConnection(strConexao()))
            {
                SQLiteCommand comando = new SQLiteCommand(strSQL, conexao);
                comando.Parameters.AddWithValue("@valor", numero);
                conexao.Open();
                object valor = comando.ExecuteScalar();

                conexao.Close();

                return valor.ToString();
            }
        }

        /// <summary>
        /// Queries WMI Win32_BaseBoard and returns the SerialNumber of the first board that reports
        /// one. It returns null both when no board has a serial and when the query throws, so
        /// callers cannot tell the two apart. Static, so no Auxiliar instance is needed.
        /// </summary>
        public static string GetMotherboardSerialNumber()
        {
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher
                ("SELECT * FROM Win32_BaseBoard");

                ManagementObjectCollection collection = searcher.Get();

                foreach (ManagementObject obj in collection)
                {
                    if (obj["SerialNumber"] != null)
                    {
                        return obj["SerialNumber"].ToString();
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Uses the connection string passed in, not strConexao, and replaces the grid's DataSource
        /// with a new DataTable. The adapter loads every row before binding, and a DataTable stays
        /// usable after the connection closes, so the grid keeps its data.
        /// </summary>
        public void populaDataGridView(string strCnx, DataGridView dataGridView, string strSQL)
        {
            using SQLiteConnection cnx = new SQLiteConnection(strCnx);
            SQLiteCommand cmd = new SQLiteCommand(strSQL, cnx);
            cnx.Open();

            cmd.CommandType = CommandType.Text;
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
            DataTable dt = new DataTable();
            adapter.Fill(dt);

            dataGridView.DataSource = dt;
            cnx.Close();
        }

        /// <summary>
        /// Works like populaDataGridView, but always against the application database, and the
        /// using declaration closes the connection when the method returns. strSQL runs exactly as
        /// given, so any search term must already be inside the text.
        /// </summary>
        public void pesquisaDgv(string strSQL, DataGridView dgv)
        {

            using SQLiteConnection conexao = new SQLiteConnection(strConexao());
            SQLiteCommand cmd = new SQLiteCommand(strSQL, conexao);


            conexao.Open();

            cmd.CommandType = CommandType.Text;
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
            DataTable dt = new DataTable();
            adapter.Fill(dt);

            dgv.DataSource = dt;

        }

        /// <summary>
        /// Gives the same result as verificaRegistros with the same three arguments: COUNT(*) and
        /// COUNT(1) both count matching rows, and no match gives 0.
        /// </summary>
        public int verificaQtdeRegistros(string tabela, string campo, string valor)
        {
            string strSQL = "SELECT COUNT(*) FROM " + tabela + " WHERE " + campo + "= @valor";


            using (SQLiteConnection conexao = new SQLiteConnection(strConexao()))
            {
                SQLiteCommand comando = new SQLiteCommand(strSQL, conexao);
                comando.Parameters.AddWithValue("@valor", valor);
                conexao.Open();
                object contador = comando.ExecuteScalar();

                conexao.Close();

                return Convert.ToInt32(contador);
            }
        }

        /// <summary>
        /// Counts every row in tabela; an empty table gives 0.
        /// </summary>
        public int verificaQtdeRegistros(string tabela)
        {
            string strSQL = "SELECT COUNT(*) FROM " + tabela;

            using (SQLiteConnection conexao = new SQLiteConnection(strConexao()))
            {
                SQLiteCommand comando = new SQLiteCommand(strSQL, conexao);
                conexao.Open();
                object contador = comando.ExecuteScalar();

                conexao.Close();

                return Convert.ToInt32(contador);
            }
        }

        /// <summary>
        /// condicao is appended right after the table name with no separator, so it must start with
        /// a space. For example, atletas with " WHERE sexo='f'" builds SELECT COUNT(*) FROM atletas
        /// WHERE sexo='f', and an empty condicao counts the whole table.
        /// </summary>
        public int verificaQtdeRegistros(string tabela, string condicao)
        {
            string strSQL = "SELECT COUNT(*) FROM " + tabela + condicao;

            using (SQLiteConnection conexao = new SQLiteConnection(strConexao()))
            {
                SQLiteCommand comando = new SQLiteCommand(strSQL, conexao);
                conexao.Open();

                object contador = comando.ExecuteScalar();

                conexao.Close();

                return Convert.ToInt32(contador);
            }
        }

        /// <summary>
        /// Fills a fixed-size array from the nome column in reader order. The loop stops at
        /// whichever runs out first. Extra rows are ignored, and unused slots stay null: with
        /// tamanhoVetor 5 and 3 rows, slots 3 and 4 are null.
        /// </summary>
        public string[] preencheVetor(string tabela, int tamanhoVetor)
        {
            string[] categoria = new string[tamanhoVetor];

            string strSQL = "SELECT nome FROM " + tabela;
            using (SQLiteConnection conexao = new SQLiteConnection(strConexao()))
            {
                SQLiteCommand comando = new SQLiteCommand(strSQL, conexao);

                conexao.Open();

                SQLiteDataReader reader = comando.ExecuteReader();
                int i = 0;
                // The i < tamanhoVetor test keeps the write inside the array; a negative size has
                // already thrown when the array was allocated.
                while (reader.Read() && i < tamanhoVetor)
                {
                    categoria[i] = reader.GetString(0);
                    i++;
                }
                conexao.Dispose();
            }



            return categoria;
        }


        /// <summary>
        /// Lists each distinct categoria among athletes of this corrida whose chegada is non-empty.
        /// A null corrida is bound as an empty string, and NULL chegada rows drop out because NULL
        /// &lt;&gt; '' is not true. With no ORDER BY, the order is whatever SQLite returns.
        /// </summary>
        public string[] preencheVetorCategorias(string corrida)
        {

            List<string> categoriass = new List<string>();

            string strSQL = "SELECT DISTINCT categoria FROM atletas WHERE corrida= @corrida AND chegada <>''";

            
                using (SQLiteConnection conexao = new SQLiteConnection(strConexao()))
                {
                    SQLiteCommand comando = new SQLiteCommand(strSQL, conexao);
                    comando.Parameters.AddWithValue("@corrida", corrida ?? "");

                    conexao.Open();

                    SQLiteDataReader reader = comando.ExecuteReader();
                    while (reader.Read())
                    {

                        categoriass.Add(reader.GetString(reader.GetOrdinal("categoria")));

                    }
                    conexao.Dispose();
                }


                string[] categoria = categoriass.ToArray<string>();
                
                return categoria;
        }

/// <summary>
/// Same as preencheVetorCategorias, limited to sexo 'm'. SQLite's default comparison is
/// case-sensitive, so rows storing 'M' are not matched.
/// </summary>
public string[] preencheVetorCategoriasM(string corrida)
        {

            List<string> categoriass = new List<string>();

            string strSQL = "SELECT DISTINCT categoria FROM atletas WHERE corrida= @corrida AND sexo = 'm' AND chegada <>''";

            
                using (SQLiteConnection conexao = new SQLiteConnection(strConexao()))
                {
                    SQLiteCommand comando = new SQLiteCommand(strSQL, conexao);
                    comando.Parameters.AddWithValue("@corrida", corrida ?? "");

                    conexao.Open();

                    SQLiteDataReader reader = comando.ExecuteReader();
                    while (reader.Read())
                    {

                        categoriass.Add(reader.GetString(reader.GetOrdinal("categoria")));

                    }
                    conexao.Dispose();
                }


                string[] categoria = categoriass.ToArray<string>();
                
                return categoria;
        }

/// <summary>
/// Female counterpart of preencheVetorCategoriasM, filtering on sexo = 'f' with the same
/// case-sensitive match.
/// </summary>
public string[] preencheVetorCategoriasF(string corrida)
        {

            List<string> categoriass = new List<string>();

            string strSQL = "SELECT DISTINCT categoria FROM atletas WHERE corrida= @corrida AND sexo = 'f' AND chegada <>''";

            
                using (SQLiteConnection conexao = new SQLiteConnection(strConexao()))
                {
                    SQLiteCommand comando = new SQLiteCommand(strSQL, conexao);
                    comando.Parameters.AddWithValue("@corrida", corrida ?? "");

                    conexao.Open();

                    SQLiteDataReader reader = comando.ExecuteReader();
                    while (reader.Read())
                    {

                        categoriass.Add(reader.GetString(reader.GetOrdinal("categoria")));

                    }
                    conexao.Dispose();
                }


                string[] categoria = categoriass.ToArray<string>();
                
                return categoria;
        }


        /// <summary>
        /// Runs a query built by the caller and collects the column named categoria from every row.
        /// The query must return a column with that name or alias, or GetOrdinal throws. Duplicates
        /// are kept unless the query itself uses DISTINCT.
        /// </summary>
        public string[] preencheVetorCategoriasComValoresDataReader(string query)
        {

            List<string> categoriass = new List<string>();


            
                using (SQLiteConnection conexao = new SQLiteConnection(strConexao()))
                {
                    SQLiteCommand comando = new SQLiteCommand(query, conexao);

                    conexao.Open();

                    SQLiteDataReader reader = comando.ExecuteReader();
                    while (reader.Read())
                    {

                        categoriass.Add(reader.GetString(reader.GetOrdinal("categoria")));

                    }
                    conexao.Dispose();
                }


                string[] categoria = categoriass.ToArray<string>();
                
                return categoria;
        }

  /// <summary>
  /// Same pattern as preencheVetorCategoriasComValoresDataReader, but collects the column named
  /// prova, so the query must return that column.
  /// </summary>
  public string[] preencheVetorProvasComValoresDataReader(string query)
        {

            List<string> provass = new List<string>();


            
                using (SQLiteConnection conexao = new SQLiteConnection(strConexao()))
                {
                    SQLiteCommand comando = new SQLiteCommand(query, conexao);

                    conexao.Open();

                    SQLiteDataReader reader = comando.ExecuteReader();
                    while (reader.Read())
                    {

                        provass.Add(reader.GetString(reader.GetOrdinal("prova")));

                    }
                    conexao.Dispose();
                }


                string[] provas = provass.ToArray<string>();
                
                return provas;
        }


        /// <summary>
        /// Runs the same query as preencheVetorCategorias, so both return the same categories for
        /// the same corrida.
        /// </summary>
        public string[] preencheVetorPremiacao(string corrida)
        {

            List<string> categoriass = new List<string>();

            string strSQL = "SELECT DISTINCT categoria FROM atletas WHERE corrida= @corrida AND chegada <>''";

            
                using (SQLiteConnection conexao = new SQLiteConnection(strConexao()))
                {
                    SQLiteCommand comando = new SQLiteCommand(strSQL, conexao);
                    comando.Parameters.AddWithValue("@corrida", corrida ?? "");

                    conexao.Open();

                    SQLiteDataReader reader = comando.ExecuteReader();
                    while (reader.Read())
                    {

                        categoriass.Add(reader.GetString(reader.GetOrdinal("categoria")));

                    }
                    conexao.Dispose();
                }


                string[] categoria = categoriass.ToArray<string>();
                
                return categoria;
        }

        /// <summary>
        /// Returns the categories that still have at least one finisher of this corrida whose
        /// numero is not in numAtletas. Each row is checked against the whole array with an exact
        /// string match, so '07' and '7' differ. For example, rows (1,A), (2,A), (3,B) with
        /// numAtletas {1,2} give {B}; with {1} they give {A,B}.
        /// </summary>
        public string[] preencheVetorCategoriasHabilitadas(string[] numAtletas, string corrida)
        {

            List<string> categoriass = new List<string>();

            string strSQL = "SELECT numero, categoria FROM atletas WHERE chegada <>'' AND corrida= @corrida ORDER BY categoria ASC";

            bool categoriaRepitida;

            using (SQLiteConnection conexao = new SQLiteConnection(strConexao()))
            {
                SQLiteCommand comando = new SQLiteCommand(strSQL, conexao);
                comando.Parameters.AddWithValue("@corrida", corrida ?? "");

                conexao.Open();

                SQLiteDataReader reader = comando.ExecuteReader();
                while (reader.Read())
                {

                    // Reset for every row, so a match on an earlier row does not exclude the rows
                    // after it.
                    categoriaRepitida = false;

                    for (int i = 0; i < numAtletas.Length; i++)
                    {
                        if (reader.GetString(reader.GetOrdinal("numero")) == numAtletas[i])
                        {
                            categoriaRepitida = true;
                            break;
                        }

                    }

                    if (categoriaRepitida == false)
                        categoriass.Add(reader.GetString(reader.GetOrdinal("categoria")));


                }
                conexao.Dispose();
            }


            string[] categoria = categoriass.ToArray<string>();

            // A category appears once per remaining finisher, so Distinct cuts it down to one
            // entry.
            return categoria.Distinct().ToArray<string>();
        }

        /// <summary>
        /// Same exclusion logic as preencheVetorCategoriasHabilitadas, limited to sexo 'm'.
        /// </summary>
        public string[] preencheVetorCategoriasHabilitadasMasc(string[] numAtletas, string corrida)
        {

            List<string> categoriass = new List<string>();

            string strSQL = "SELECT numero, categoria FROM atletas WHERE sexo='m' AND chegada <>'' AND corrida= @corrida ORDER BY categoria ASC";

            bool categoriaRepitida;

            using (SQLiteConnection conexao = new SQLiteConnection(strConexao()))
            {
                SQLiteCommand comando = new SQLiteCommand(strSQL, conexao);
                comando.Parameters.AddWithValue("@corrida", corrida ?? "");

                conexao.Open();

                SQLiteDataReader reader = comando.ExecuteReader();
                while (reader.Read())
                {

                    categoriaRepitida = false;

                    for (int i = 0; i < numAtletas.Length; i++)
                    {
                        if (reader.GetString(reader.GetOrdinal("numero")) == numAtletas[i])
                        {
                            categoriaRepitida = true;
                            break;
                        }

                    }

                    if (categoriaRepitida == false)
                        categoriass.Add(reader.GetString(reader.GetOrdinal("categoria")));


                }
                conexao.Dispose();
            }


            string[] categoria = categoriass.ToArray<string>();

            return categoria.Distinct().ToArray<string>();
        }

                /// <summary>
                /// Same exclusion logic as preencheVetorCategoriasHabilitadas, limited to sexo 'f'.
                /// </summary>
                public string[] preencheVetorCategoriasHabilitadasFem(string[] numAtletas, string corrida)
        {

            List<string> categoriass = new List<string>();

            string strSQL = "SELECT numero, categoria FROM atletas WHERE sexo='f' AND chegada <>'' AND corrida= @corrida ORDER BY categoria ASC";

            bool categoriaRepitida;

            using (SQLiteConnection conexao = new SQLiteConnection(strConexao()))
            {
                SQLiteCommand comando = new SQLiteCommand(strSQL, conexao);
                comando.Parameters.AddWithValue("@corrida", corrida ?? "");

                conexao.Open();

                SQLiteDataReader reader = comando.ExecuteReader();
                while (reader.Read())
                {

                    categoriaRepitida = false;

                    for (int i = 0; i < numAtletas.Length; i++)
                    {
                        if (reader.GetString(reader.GetOrdinal("numero")) == numAtletas[i])
                        {
                            categoriaRepitida = true;
                            break;
                        }

                    }

                    if (categoriaRepitida == false)
                        categoriass.Add(reader.GetString(reader.GetOrdinal("categoria")));


                }
                conexao.Dispose();
            }


            string[] categoria = categoriass.ToArray<string>();

            return categoria.Distinct().ToArray<string>();
        }




        /// <summary>
        /// Growable form of preencheVetor: reads nome from every row of tabela with no size limit,
        /// so the array length equals the row count and no slot is left null.
        /// </summary>
        public string[] preencheVetor2(string tabela)
        {
            List<string> categoriass = new List<string>();

            string strSQL = "SELECT nome FROM " + tabela;

            using (SQLiteConnection conexao = new SQLiteConnection(strConexao()))
            {
                SQLiteCommand comando = new SQLiteCommand(strSQL, conexao);

                conexao.Open();

                SQLiteDataReader reader = comando.ExecuteReader();
                while (reader.Read())
                {

                    categoriass.Add(reader.GetString(reader.GetOrdinal("nome")));

                }
                conexao.Dispose();
            }

            string[] categoria = categoriass.ToArray<string>();

            return categoria;


        }



    }
}
