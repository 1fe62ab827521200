/*
 * Loads outgoing e-mail settings from the first row that the config_email table returns and packs
 * them into a ConfigEmail. The password column is passed through Criptografia.Descriptografar
 * before it is stored, so callers receive it in usable form. When the table has no rows, the
 * object comes back with default values: null strings, port 0 and SSL false.
 */
using System;
using System.Data.SQLite;

namespace racecontrol
{
    /// <summary>
    /// Plain holder for the SMTP settings that EmailService.ObterConfig fills.
    /// </summary>
    public class ConfigEmail
    {
        public string Email { get; set; }
        public string Senha { get; set; }
        public string Smtp { get; set; }
        public int Porta { get; set; }
        public bool SSL { get; set; }
    }

    public static class EmailService
    {
        public static ConfigEmail ObterConfig()
        {
            ConfigEmail config = new ConfigEmail();

            Auxiliar oAux = new Auxiliar();

            using (SQLiteConnection conn = new SQLiteConnection(oAux.strConexao()))
            {
                conn.Open();

                string sql = "SELECT * FROM config_email LIMIT 1";

                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                using (SQLiteDataReader dr = cmd.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        config.Email = dr["email"].ToString();
                        // The stored value goes through Criptografia.Descriptografar, so Senha
                        // holds what that method returns rather than the raw column.
                        config.Senha = Criptografia.Descriptografar(dr["senha"].ToString());
                        config.Smtp = dr["smtp"].ToString();
                        // Convert.ToInt32 throws on a NULL column, and the exception leaves the
                        // method.
                        config.Porta = Convert.ToInt32(dr["porta"]);
                        // The ssl column is an integer flag: only 1 gives true, so 0 or 2 both
                        // give false.
                        config.SSL = Convert.ToInt32(dr["ssl"]) == 1;
                    }
                }
            }
            return config;
        }
    }
}
