using System;
using System.IO;

namespace racecontrol
{
    public static class InstallationManager
    {
        private static readonly string IdFile =
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "installation.id");

        /// <summary>
        /// The ID is made on the first call and kept beside license.dat, so every later call, and
        /// the licence issued for it, see the same value for this installation.
        /// </summary>
        public static string GetOrCreateInstallationId()
        {
            if (File.Exists(IdFile))
            {
                string id = File.ReadAllText(IdFile).Trim();

                if (id != string.Empty)
                    return id;
            }

            string novoId = Guid.NewGuid().ToString().ToUpper();
            File.WriteAllText(IdFile, novoId);
            return novoId;
        }
    }
}
