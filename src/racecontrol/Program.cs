using System;
using System.Windows.Forms;

namespace racecontrol
{
    internal static class Program
    {
        /// <summary>
        /// Ponto de entrada: mostra a tela inicial enquanto a janela principal é montada.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            frmTelaInicial telaInicial = new frmTelaInicial();
            telaInicial.Show();
            telaInicial.Refresh();

            Principal principal = new Principal();
            telaInicial.Close();

            Application.Run(principal);
        }
    }
}
