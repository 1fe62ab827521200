// TEMPORÁRIO: declarações vazias para o build; o helper dos relatórios substitui este arquivo.
namespace racecontrol
{
    public partial class Principal
    {
        private string GerarPace(string chegada, string kmCorrida) { throw new System.NotImplementedException(); }
        private void GeraResultadoCorrida(string sql, string label, string corrida) { throw new System.NotImplementedException(); }
        private void GeraResultadoCategorias(string label) { throw new System.NotImplementedException(); }
    }
    public class frmConfCorridaSexo : System.Windows.Forms.Form { public string Sexo; }
    public class frmConfCorridaProvaSexo : System.Windows.Forms.Form { public string Sexo; public string Corrida; }
}
