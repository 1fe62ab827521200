using System.Windows.Forms;

namespace racecontrol
{
    public static class DemoGuard
    {
        public static bool PodeCadastrarNovoAtleta()
        {
            // The licensed edition never counts athletes.
            if (!LicenseSession.IsDemo)
                return true;

            int qtd =
                AtletaRepository.ObterQuantidadeAtletas();

            // The trial limit is 20: with 20 already registered, the 21st is refused.
            if (qtd >= 20)
            {
                MessageBox.Show(
                    "A versão de avaliação permite cadastrar apenas " +
                    20.ToString() +
                    " atletas.\n\n" +
                    "Ative a licença para liberar cadastros ilimitados.",
                    "Versão de avaliação",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );

                return false;
            }

            return true;
        }
    }
}
