/*
 * Counts the rows of the atletas table with one SQLite query per call, opening a connection from
 * the string that Auxiliar.strConexao() supplies and closing it through the using blocks before
 * returning.
 */
using System;
using System.Data.SQLite;

namespace racecontrol
{
    public class AtletaRepository
    {
        /// <summary>
        /// Obtém o total de atletas cadastrados.
        /// </summary>
        /// <returns>Quantidade de atletas cadastrados</returns>
        public static int ObterQuantidadeAtletas()
        {
            Auxiliar oAux = new Auxiliar();
            using (SQLiteConnection conn = new SQLiteConnection(oAux.strConexao()))
            {
                conn.Open();
                string sql = "SELECT COUNT(*) FROM atletas";

                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    object result = cmd.ExecuteScalar();
                    // COUNT(*) yields a row even when the table is empty, so this check is only a
                    // fallback; a null or DBNull result gives 0.
                    if (result != null && result != DBNull.Value)
                        return Convert.ToInt32(result);
                    return 0;
                }
            }
        }
    }
}
