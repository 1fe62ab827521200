using System.Windows.Forms;

namespace racecontrol
{
    public static class LicenseGuard
    {
        /// <summary>
        /// Callers return without doing anything when this gives false; the user has already been
        /// told why.
        /// </summary>
        public static bool EnsureLicensed()
        {
            if (LicenseSession.IsLicensed)
                return true;

            MessageBox.Show(
                "Este recurso está disponível apenas com a licença ativada.\n\n" +
                "Ative a licença para liberar todos os recursos.",
                "Versão de avaliação",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning
            );

            return false;
        }
    }
}
