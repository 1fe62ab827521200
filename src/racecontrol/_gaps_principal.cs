// TEMPORÁRIO: declarações vazias para o build; o helper da janela principal substitui este arquivo.
namespace racecontrol
{
    public partial class Principal { private void InitializeComponent() { throw new System.NotImplementedException(); } }
    public class Recados : System.Windows.Forms.Form { public Recados(string mensagem) { } }
    public static class MensagemInicialOnline { public static string BuscarMensagemOnline() { throw new System.NotImplementedException(); } }
}
