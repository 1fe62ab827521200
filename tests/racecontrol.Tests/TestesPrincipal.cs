using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace racecontrol.Tests
{
    /// <summary>
    /// Janela principal: cada trabalho pelos controles e handlers como o InitializeComponent os liga.
    /// </summary>
    public class TestesPrincipal : TesteBase
    {
        public TestesPrincipal()
        {
            // A mensagem online (updates.example) não sai desta máquina: o proxy é uma porta fechada local.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
        }

        /// <summary>Abre a janela como o programa: Show dispara o Load, que mostra o Recados (fechado pelo vigia).</summary>
        private Principal Abrir()
        {
            var f = new Principal();
            f.Show();
            Application.DoEvents();
            return f;
        }

        [Fact]
        public void Inicio_CarregaNoBancoDistribuidoEmModoDemonstracao()
        {
            InserirAtleta("Ana", "0001");
            Principal f = Abrir();

            Assert.Contains("Recados", Dialogos.Abertos);
            Assert.Equal("Race Control 3.4.3", f.Text);
            Assert.StartsWith("Versão de demonstração.", Campo<ToolStripStatusLabel>(f, "tssInfo2").Text);
            Assert.Equal("1", Campo<Label>(f, "lbQtdeAtletas").Text);
            Assert.True(Campo<Button>(f, "btnIniciarPararProva01").Enabled);
            Assert.False(Campo<Button>(f, "btnIniciarPararProva02").Enabled);
            Assert.False(Campo<GroupBox>(f, "gbCorrida02").Visible);
            Assert.True(Campo<RadioButton>(f, "rbClassCat").Checked);
            Assert.False(Campo<TextBox>(f, "tbNumCorrida").Enabled);
            Assert.Equal(1, Campo<DataGridView>(f, "dgvProva01").RowCount);
        }
    }
}
