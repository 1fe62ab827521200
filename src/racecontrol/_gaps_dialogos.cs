// TEMPORÁRIO: declarações vazias para o build; os helpers dos diálogos substituem este arquivo.
namespace racecontrol
{
    public class CloneNumeroAtleta : System.Windows.Forms.Form { public System.Windows.Forms.TextBox tbNumero; }
    public class frmCorridaRelAtletas : System.Windows.Forms.Form { }
    public class frmConfigEmail : System.Windows.Forms.Form { }
    public class frmRegistroManualTempos : System.Windows.Forms.Form { }
    public class frmResultadosParciais : System.Windows.Forms.Form { }
}
