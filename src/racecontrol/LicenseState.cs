using System;
using System.Globalization;
using System.IO;

namespace racecontrol
{
    /// <summary>
    /// Keeps the date of the last run whose licence passed every check, beside license.dat.
    /// </summary>
    public static class LicenseState
    {
        private static readonly string StateFile =
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lastrun.dat");

        /// <summary>
        /// Refuses when hoje is before the last valid run, that is, when the clock was turned
        /// back. Without a recorded run there is nothing to compare and the clock is accepted.
        /// </summary>
        public static bool ValidateClock(DateTime hoje, out string mensagem)
        {
            mensagem = string.Empty;

            DateTime ultimaExecucao;

            if (File.Exists(StateFile) &&
                DateTime.TryParseExact(File.ReadAllText(StateFile).Trim(), "yyyy-MM-dd",
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out ultimaExecucao) &&
                hoje.Date < ultimaExecucao.Date)
            {
                mensagem = "A data do computador é anterior à última execução válida (" +
                    ultimaExecucao.ToString("dd/MM/yyyy") + "). Corrija a data do sistema.";
                return false;
            }

            return true;
        }

        public static void SaveLastValidRun(DateTime hoje)
        {
            File.WriteAllText(StateFile, hoje.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
        }
    }
}
