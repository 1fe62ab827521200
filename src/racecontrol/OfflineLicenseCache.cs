using System;
using System.Globalization;
using System.IO;

namespace racecontrol
{
    /// <summary>
    /// Keeps the moment of the last ATIVA reply from the licence server, beside license.dat.
    /// </summary>
    public static class OfflineLicenseCache
    {
        private static readonly string CacheFile =
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "online.dat");

        public static void SalvarUltimaValidacaoOnline()
        {
            File.WriteAllText(CacheFile, DateTime.Now.ToString("o", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Offline use is allowed while some of the dias after the last online validation remain.
        /// </summary>
        public static bool PodeUsarOffline(int dias)
        {
            return DiasRestantesOffline(dias) > 0;
        }

        /// <summary>
        /// dias minus the whole days gone since the last online validation, never below 0; 0 when
        /// no online validation was recorded.
        /// </summary>
        public static int DiasRestantesOffline(int dias)
        {
            DateTime ultimaValidacao;

            if (!File.Exists(CacheFile) ||
                !DateTime.TryParseExact(File.ReadAllText(CacheFile).Trim(), "o",
                    CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out ultimaValidacao))
                return 0;

            int diasPassados = (int)(DateTime.Now - ultimaValidacao).TotalDays;

            return Math.Max(0, dias - diasPassados);
        }
    }
}
