// TEMPORÁRIO: declarações vazias para o build; os helpers dos diálogos substituem este arquivo.
namespace racecontrol
{
    public class frmProvas : System.Windows.Forms.Form { }
}
