/*
 * Drives the main window end to end through its controls: each test seeds the database, opens the
 * form, sets control values or clicks buttons, then checks grids, labels, the messages Dialogos
 * recorded and rows read back with Consultar. The constructor seeds two categories, one team and
 * the distances '5 km' and '10 km', which the combo-box, classification and frmProvas tests count
 * on. Modal dialogs are answered by handlers keyed by form type, registered with Dialogos.Ao or,
 * for several types at once, through AoDialogo; Definir writes the answers into the dialog before
 * it closes so the main form reads them afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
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
            // These rows are the starting lists: the classification combo shows them as '', Geral,
            // Master, Todas, and frmProvas sees exactly '5 km' and '10 km' before any edit.
            Executar("INSERT INTO categorias VALUES('Geral')");
            Executar("INSERT INTO categorias VALUES('Master')");
            Executar("INSERT INTO equipes VALUES('Equipe A')");
            Executar("INSERT INTO provas VALUES('5 km')");
            Executar("INSERT INTO provas VALUES('10 km')");
        }

        /// <summary>Abre a janela como o programa: Show dispara o Load, que mostra o Recados (fechado pelo vigia).</summary>
        private Principal Abrir()
        {
            var f = new Principal();
            f.Show();
            // Load runs during Show; DoEvents lets the messages it queued be processed before the
            // test reads any control.
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// Short alias so assertions can read a control of the main form by its field name.
        /// </summary>
        private static T C<T>(Principal f, string nome) => Campo<T>(f, nome);

        private static void Selecionar(DataGridView dgv, int linha)
        {
            // Moving CurrentCell changes the selection, which fills the edit fields for that row;
            // DoEvents flushes what the handlers queued.
            dgv.CurrentCell = dgv.Rows[linha].Cells[0];
            Application.DoEvents();
        }

        private static List<string> Coluna(DataGridView dgv, int coluna) =>
            dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[coluna].Value.ToString()).ToList();

        /// <summary>Grava um valor num campo ou propriedade (de qualquer visibilidade) de um diálogo, se existir.</summary>
        private static void Definir(object alvo, string nome, object valor)
        {
            const BindingFlags todos = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            // A writable property wins over a field of the same name; when neither exists nothing
            // is set, which lets one handler serve two dialog types with different members.
            PropertyInfo p = alvo.GetType().GetProperty(nome, todos);
            if (p != null && p.CanWrite) p.SetValue(alvo, valor);
            else alvo.GetType().GetField(nome, todos)?.SetValue(alvo, valor);
        }

        /// <summary>
        /// Registra a ação para um diálogo pela sua classe.
        /// </summary>
        private void AoDialogo(Type t, Action<Form> acao)
        {
            // Handlers live in a private dictionary of the Dialogos helper keyed by form type;
            // assigning replaces any earlier handler for that type.
            var acoes = (Dictionary<Type, Action<Form>>)typeof(Dialogos).GetField("acoes", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Dialogos);
            acoes[t] = acao;
        }

        private void ResponderSexoProvaCorrida(string sexo, string prova, string corrida)
        {
            // Both frmConfCorridaSexo and frmConfMascFem get the same answer, so the test does not
            // depend on which one the main form opens.
            Action<Form> acao = d => { Definir(d, "Sexo", sexo); Definir(d, "Prova", prova); Definir(d, "Corrida", corrida); d.Close(); };
            foreach (Type t in new[] { typeof(frmConfCorridaSexo), typeof(frmConfMascFem) })
                AoDialogo(t, acao);
        }

        [Fact]
        public void Inicio_CarregaNoBancoDistribuidoEmModoDemonstracao_ERecadosFechaPeloBotao()
        {
            InserirAtleta("Ana", "0001");
            string recado = null;
            // Records the greeting and closes Recados with its own button, so the close path of
            // that form is exercised.
            Dialogos.Ao<Recados>(r => { recado = Campo<Label>(r, "lblMensagem").Text; Clicar(Campo<Button>(r, "btnFechar")); });
            Principal f = Abrir();

            Assert.StartsWith("Olá, ", recado);
            Assert.False(Application.OpenForms.OfType<Recados>().Any());
            Assert.Equal("Race Control 3.4.3", f.Text);
            // With no license the status bar shows the demo text.
            Assert.StartsWith("Versão de demonstração.", C<ToolStripStatusLabel>(f, "tssInfo2").Text);
            // One athlete in race 01 enables only race 01's start button; race 02's group stays
            // hidden and the number box stays off until a race starts.
            Assert.Equal("1", C<Label>(f, "lbQtdeAtletas").Text);
            Assert.True(C<Button>(f, "btnIniciarPararProva01").Enabled);
            Assert.False(C<Button>(f, "btnIniciarPararProva02").Enabled);
            Assert.False(C<GroupBox>(f, "gbCorrida02").Visible);
            Assert.False(C<TextBox>(f, "tbNumCorrida").Enabled);
            Assert.True(C<RadioButton>(f, "rbClassCat").Checked);
            // The category list starts with an empty entry, then the seeded rows, then 'Todas'.
            Assert.Equal(new[] { "", "Geral", "Master", "Todas" },
                C<ComboBox>(f, "cbCategoriaClass").Items.Cast<System.Data.DataRowView>().Select(r => r[0].ToString()));
            // As grades das guias ainda não vistas mantêm a configuração feita no Load.
            DataGridView prova01 = C<DataGridView>(f, "dgvProva01");
            Assert.Equal(1, prova01.RowCount);
            Assert.False(prova01.Columns[1].Visible);
            C<TabControl>(f, "tcAtletas").SelectedIndex = 1;
            Application.DoEvents();
            // Switching to another tab must not undo the hidden column.
            Assert.False(prova01.Columns[1].Visible);
        }

        [Fact]
        public void IncluirAtleta_GravaEAtualizaAsGrades_ERecusaNomeVazio()
        {
            Principal f = Abrir();
            Clicar(C<Button>(f, "btnNovo"));
            C<TextBox>(f, "tbNumero").Text = "0007";
            C<ComboBox>(f, "cbCategoria").Text = "Geral";
            C<ComboBox>(f, "cbEquipe").Text = "Equipe A";
            C<ComboBox>(f, "cbProva").Text = "5 km";
            C<ComboBox>(f, "cbCorrida").SelectedItem = "01";
            C<TextBox>(f, "tbdistancia_km").Text = "5,000";
            C<TextBox>(f, "tbDescricaoCorrida").Text = "Corrida da cidade";

            // With no name the insert is refused before any row is written.
            Clicar(C<Button>(f, "btnIncluir"));
            Assert.Equal("Informe o nome do atleta.", Dialogos.Ultima);
            Assert.Equal(0L, Consultar("SELECT COUNT(*) FROM atletas"));

            C<TextBox>(f, "tbNome").Text = "Bruno";
            C<RadioButton>(f, "rbFem").Checked = true;
            Clicar(C<Button>(f, "btnIncluir"));

            Assert.Equal("Atleta incluído com sucesso!", Dialogos.Ultima);
            // The stored row takes sex 'f' from rbFem and starts active ('s'), not disqualified
            // ('n') and with status 0.
            Assert.Equal("f|s|n|0", Consultar("SELECT sexo || '|' || ativo || '|' || desclassificado || '|' || status FROM atletas WHERE numero='0007' AND nome='Bruno'"));
            // The race description is saved in corridas under the race number, not on the athlete.
            Assert.Equal("Corrida da cidade", Consultar("SELECT descricao FROM corridas WHERE corrida='01'"));
            Assert.Equal("1", C<Label>(f, "lbQtdeAtletas").Text);
            Assert.Equal(1, C<DataGridView>(f, "dgvProva01").RowCount);
            Assert.True(C<Button>(f, "btnIniciarPararProva01").Enabled);
        }

        [Fact]
        public void EditarAtleta_PelaLinhaEscolhida()
        {
            InserirAtleta("Ana", "0001");
            // Carla has a finish time and status 1, that is, she has already arrived.
            InserirAtleta("Carla", "0002", sexo: "f", chegada: "00:30:00", status: 1);
            Principal f = Abrir();
            // Selecting row 1 loads Carla into the fields and switches the form from include to
            // update.
            Selecionar(C<DataGridView>(f, "dgvAtletas"), 1);
            Assert.Equal("0002", C<TextBox>(f, "tbNumero").Text);
            Assert.True(C<RadioButton>(f, "rbFem").Checked);
            Assert.True(C<Button>(f, "btnAtualizar").Enabled);
            Assert.False(C<Button>(f, "btnIncluir").Enabled);

            C<TextBox>(f, "tbNome").Text = "Carla Souza";
            C<ComboBox>(f, "cbCategoria").Text = "Master";
            C<TextBox>(f, "tbdistancia_km").Text = "10,000";
            Clicar(C<Button>(f, "btnAtualizar"));

            Assert.Equal("Atleta atualizado com sucesso!", Dialogos.Ultima);
            // Quem já chegou continua chegado depois de editado.
            Assert.Equal("Carla Souza|Master|f|1", Consultar("SELECT nome || '|' || categoria || '|' || sexo || '|' || status FROM atletas WHERE numero='0002'"));
            // The other athlete's row is untouched.
            Assert.Equal("Ana", Consultar("SELECT nome FROM atletas WHERE numero='0001'"));
        }

        [Fact]
        public void ExcluirAtleta_ConfirmadoOuNao()
        {
            InserirAtleta("Ana", "0001");
            InserirAtleta("Bia", "0002");
            Principal f = Abrir();
            Selecionar(C<DataGridView>(f, "dgvAtletas"), 1);

            // Dialogos.Resposta answers the confirmation; No leaves both rows in place.
            Dialogos.Resposta = DialogResult.No;
            Clicar(C<Button>(f, "btnExcluir"));
            Assert.Equal(2L, Consultar("SELECT COUNT(*) FROM atletas"));

            Dialogos.Resposta = DialogResult.Yes;
            Clicar(C<Button>(f, "btnExcluir"));
            Assert.Equal("Atleta excluído com sucesso!", Dialogos.Ultima);
            Assert.Equal(0L, Consultar("SELECT COUNT(*) FROM atletas WHERE numero='0002'"));
            Assert.Equal("1", C<Label>(f, "lbQtdeAtletas").Text);
            Assert.Equal(new[] { "Ana" }, Coluna(C<DataGridView>(f, "dgvAtletas"), 0));
            // With the row gone and nothing selected, delete is disabled again.
            Assert.False(C<Button>(f, "btnExcluir").Enabled);
        }

        [Fact]
        public void ExcluirTodos_AposConfirmacao_EsvaziaAsGrades()
        {
            InserirAtleta("Ana", "0001");
            InserirAtleta("Bia", "0002", corrida: "02");
            Principal f = Abrir();
            Button excluirTodos = C<Button>(f, "btnExcluirTodosAtletas");
            Assert.True(excluirTodos.Enabled);

            Dialogos.Resposta = DialogResult.No;
            Clicar(excluirTodos);
            Assert.Equal(2L, Consultar("SELECT COUNT(*) FROM atletas"));

            Dialogos.Resposta = DialogResult.Yes;
            Clicar(excluirTodos);
            // The message carries the number of rows removed, here 2 across two races.
            Assert.Equal("2 atleta(s) excluído(s) com sucesso!", Dialogos.Ultima);
            Assert.Equal(0L, Consultar("SELECT COUNT(*) FROM atletas"));
            Assert.Equal("0", C<Label>(f, "lbQtdeAtletas").Text);
            Assert.Equal(0, C<DataGridView>(f, "dgvAtletas").RowCount);
            Assert.Equal(0, C<DataGridView>(f, "dgvProva01").RowCount);
            // With no athletes, race 01 can no longer start, delete-all turns off and the form
            // returns to include mode.
            Assert.False(C<Button>(f, "btnIniciarPararProva01").Enabled);
            Assert.False(excluirTodos.Enabled);
            Assert.True(C<Button>(f, "btnIncluir").Enabled);
        }

        [Fact]
        public void Pesquisa_PeloCampoEscolhido()
        {
            InserirAtleta("Ana Lima", "0001");
            InserirAtleta("Bruno Lima", "0012", categoria: "Master");
            InserirAtleta("Carla", "0120");
            Principal f = Abrir();
            TextBox pesquisa = C<TextBox>(f, "tbPesqAtleta");
            DataGridView dgv = C<DataGridView>(f, "dgvAtletas");
            // The search box stays off until a field is chosen.
            Assert.False(pesquisa.Enabled);

            C<ComboBox>(f, "cbPesqAtletas").SelectedItem = "Nome";
            Assert.True(pesquisa.Enabled);
            pesquisa.Text = "Lima";
            // Name search matches the text anywhere in the name, and the counter follows the
            // filtered rows.
            Assert.Equal(new[] { "Ana Lima", "Bruno Lima" }, Coluna(dgv, 0));
            Assert.Equal("2", C<Label>(f, "lbQtdeAtletas").Text);

            C<ComboBox>(f, "cbPesqAtletas").SelectedItem = "Número";
            // Changing the field clears the previous search text.
            Assert.Equal("", pesquisa.Text);
            pesquisa.Text = "12";
            // Number search is a substring match: "12" finds both "0012" and "0120".
            Assert.Equal(new[] { "Bruno Lima", "Carla" }, Coluna(dgv, 0));

            C<ComboBox>(f, "cbPesqAtletas").SelectedItem = "Categoria";
            pesquisa.Text = "Mas";
            // Category search matches "Mas" inside "Master".
            Assert.Equal(new[] { "Bruno Lima" }, Coluna(dgv, 0));

            C<ComboBox>(f, "cbPesqAtletas").SelectedItem = "";
            // Choosing the empty entry turns the search off again.
            Assert.False(pesquisa.Enabled);
        }

        [Fact]
        public void Corrida_IniciaEPara_EContadorZera()
        {
            InserirAtleta("Ana", "0001");
            InserirAtleta("Bia", "0002", corrida: "02");
            // Caio is inactive, so he never appears in the race grid.
            InserirAtleta("Caio", "0003", ativo: "n");
            Principal f = Abrir();
            Button botao = C<Button>(f, "btnIniciarPararProva01");
            TabControl abas = C<TabControl>(f, "tcAtletas");

            // Starting race 01 flips the button text, runs its timer, enables the number box and
            // removes the athletes tab; the race grid lists only active athletes of race 01.
            Clicar(botao);
            Assert.Equal("Parar prova", botao.Text);
            Assert.True(C<Timer>(f, "timerProva01").Enabled);
            Assert.True(C<TextBox>(f, "tbNumCorrida").Enabled);
            Assert.DoesNotContain(C<TabPage>(f, "tpAtletas"), abas.TabPages.Cast<TabPage>());
            Assert.Equal(new[] { "Ana" }, Coluna(C<DataGridView>(f, "dgvAtletasCorrida"), 0));

            // Typing "1" records athlete "0001", so leading zeros need not be typed; the arrival
            // sets status 1.
            C<TextBox>(f, "tbNumCorrida").Text = "1";
            Clicar(C<Button>(f, "btnChegada"));
            Assert.Equal("1", C<Label>(f, "lbQtdeAtletasReg").Text);
            Assert.Equal(1L, Consultar("SELECT status FROM atletas WHERE numero='0001'"));
            // Zerar resets the count of registered arrivals shown.
            Clicar(C<Button>(f, "btnZerar"));
            Assert.Equal("0", C<Label>(f, "lbQtdeAtletasReg").Text);

            // Stopping resets the clock to zero, stops the timer and puts the athletes tab back
            // first; by then no athlete keeps a non-zero status.
            Clicar(botao);
            Assert.Equal("Iniciar prova", botao.Text);
            Assert.Equal("00:00:00", C<Label>(f, "lbCronometroC01").Text);
            Assert.False(C<Timer>(f, "timerProva01").Enabled);
            Assert.Same(C<TabPage>(f, "tpAtletas"), abas.TabPages[0]);
            Assert.Equal(0L, Consultar("SELECT COUNT(*) FROM atletas WHERE status <> 0"));
        }

        [Fact]
        public void IniciarTodas_SoAsCorridasMostradasEComAtletas()
        {
            InserirAtleta("Ana", "0001");
            InserirAtleta("Bia", "0002", corrida: "02");
            InserirAtleta("Caio", "0003", corrida: "03");
            Principal f = Abrir();
            C<TabControl>(f, "tcAtletas").SelectedTab = C<TabPage>(f, "tpCorridas");
            C<ComboBox>(f, "cbQtdeCorridas").SelectedItem = "";
            // Passing through the empty item first makes choosing '02' a real selection change,
            // which shows groups 01 and 02 and hides 03.
            C<ComboBox>(f, "cbQtdeCorridas").SelectedItem = "02";
            Application.DoEvents();
            Assert.True(C<GroupBox>(f, "gbCorrida01").Visible);
            Assert.True(C<GroupBox>(f, "gbCorrida02").Visible);
            Assert.False(C<GroupBox>(f, "gbCorrida03").Visible);
            Button todas = C<Button>(f, "btnIniciarTodasProvas");

            // Race 03 has an athlete but its group is hidden, so only races 01 and 02 start.
            Clicar(todas);
            Assert.Equal("Parar todas as provas", todas.Text);
            Assert.Equal("Parar prova", C<Button>(f, "btnIniciarPararProva01").Text);
            Assert.Equal("Parar prova", C<Button>(f, "btnIniciarPararProva02").Text);
            Assert.Equal("Iniciar prova", C<Button>(f, "btnIniciarPararProva03").Text);

            // Parar todas só clica as corridas cujo cronômetro saiu do zero.
            C<Label>(f, "lbCronometroC01").Text = "00:00:05";
            C<Label>(f, "lbCronometroC02").Text = "00:00:05";
            // Both clocks left zero, so both races stop and the button returns to its start text.
            Clicar(todas);
            Assert.Equal("Iniciar todas as provas", todas.Text);
            Assert.Equal("Iniciar prova", C<Button>(f, "btnIniciarPararProva01").Text);
            Assert.Equal("Iniciar prova", C<Button>(f, "btnIniciarPararProva02").Text);
        }

        [Fact]
        public void Classificacao_PorCorrida_EPorProva()
        {
            // Finish times decide the order; Davi is disqualified, Edu runs race 02 and Fabi has
            // no finish time.
            InserirAtleta("Ana", "0001", sexo: "f", chegada: "00:30:00");
            InserirAtleta("Bia", "0002", sexo: "f", chegada: "00:25:00", prova: "10 km");
            InserirAtleta("Caio", "0003", chegada: "00:20:00");
            InserirAtleta("Davi", "0004", chegada: "00:21:00", desclassificado: "s");
            InserirAtleta("Edu", "0005", chegada: "00:22:00", corrida: "02");
            InserirAtleta("Fabi", "0006");
            Principal f = Abrir();
            DataGridView dgv = C<DataGridView>(f, "dgvClassificacao");

            // Sex 'a' with 5 km and race 01 is what either configuration dialog answers.
            ResponderSexoProvaCorrida("a", "5 km", "01");
            C<RadioButton>(f, "rbCorridas").Checked = true;
            Assert.True(C<ComboBox>(f, "cbCorridas").Enabled);
            Assert.False(C<ComboBox>(f, "cbCategoriaClass").Enabled);
            C<ComboBox>(f, "cbCorridas").SelectedItem = "01";
            // By race, 01 is ranked by time across both distances, leaving out Davi, Edu and Fabi;
            // the row header holds the position.
            Assert.Equal(new[] { "Caio", "Bia", "Ana" }, Coluna(dgv, 0));
            Assert.Equal("1", dgv.Rows[0].HeaderCell.Value);

            // Switching to distances clears the grid until a distance is chosen.
            C<RadioButton>(f, "rbProvas").Checked = true;
            Assert.Equal(0, dgv.RowCount);
            ComboBox provas = C<ComboBox>(f, "cbProvas");
            Assert.True(provas.Enabled);
            // The combo's mouse-click handling runs directly before '5 km' is chosen.
            Disparar(provas, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            provas.SelectedIndex = provas.FindStringExact("5 km");
            // By distance, '5 km' includes Davi despite the disqualification and leaves out Bia,
            // who runs 10 km.
            Assert.Equal(new[] { "Caio", "Davi", "Ana" }, Coluna(dgv, 0));
            // The race answered in the dialog is kept in corridaCat.
            Assert.Equal("01", Campo<string>(f, "corridaCat"));
        }

        [Fact]
        public void Classificacao_PorCategoria_PeloFrmConfMascFem()
        {
            InserirAtleta("Ana", "0001", sexo: "f", chegada: "00:30:00");
            InserirAtleta("Bia", "0002", sexo: "f", chegada: "00:25:00", categoria: "Master");
            InserirAtleta("Cris", "0003", sexo: "f", chegada: "00:26:00", desclassificado: "s");
            InserirAtleta("Caio", "0004", chegada: "00:20:00");
            InserirAtleta("Duda", "0005", sexo: "f", chegada: "00:24:00", prova: "10 km");
            Principal f = Abrir();
            DataGridView dgv = C<DataGridView>(f, "dgvClassificacao");
            ComboBox categorias = C<ComboBox>(f, "cbCategoriaClass");

            C<RadioButton>(f, "rbProvas").Checked = true;
            // Only the category radio enables the category combo, and switching to it disables the
            // distance combo and clears the grid.
            Assert.False(categorias.Enabled);
            C<RadioButton>(f, "rbClassCat").Checked = true;
            Assert.True(categorias.Enabled);
            Assert.False(C<ComboBox>(f, "cbProvas").Enabled);
            Assert.Equal(0, dgv.RowCount);

            // The dialog is answered with female, '5 km' and race 01, then confirmed with its
            // button.
            Dialogos.Ao<frmConfMascFem>(d =>
            {
                Campo<RadioButton>(d, "rbFem").Checked = true;
                Campo<ComboBox>(d, "cbProvas").SelectedIndex = Campo<ComboBox>(d, "cbProvas").FindStringExact("5 km");
                Campo<ComboBox>(d, "cbCorridas").SelectedItem = "01";
                Clicar(Campo<Button>(d, "btnConfirmar"));
            });
            categorias.SelectedIndex = categorias.FindStringExact("Geral");
            // The answers end up in sexoCat, provaCat and corridaCat.
            Assert.Equal(new[] { "f", "5 km", "01" }, new[] { "sexoCat", "provaCat", "corridaCat" }.Select(n => Campo<string>(f, n)));
            // Only Ana fits Geral: Bia is Master, Cris disqualified, Caio male and Duda runs 10
            // km.
            Assert.Equal(new[] { "Ana" }, Coluna(dgv, 0));
            Assert.Equal("Tempo", dgv.Columns[4].HeaderText);

            // 'Todas' drops the category filter, so Bia with the better time comes before Ana.
            categorias.SelectedIndex = categorias.FindStringExact("Todas");
            Assert.Equal(new[] { "Bia", "Ana" }, Coluna(dgv, 0));
            Assert.Contains("frmConfMascFem", Dialogos.Abertos);
        }

        [Fact]
        public void FrmProvas_IncluiEExcluiProva_ERecusaVazioERepetido()
        {
            Principal f = Abrir();
            string antes = null, depois = null;
            // Fora do tique do vigia, para que ele feche as caixas de mensagem que o formulário abre.
            Dialogos.Ao<frmProvas>(d => d.BeginInvoke((Action)(() =>
            {
                TextBox descricao = Campo<TextBox>(d, "tbDescricao");
                ListBox lista = Campo<ListBox>(d, "lstItens");
                Button incluir = Campo<Button>(d, "btnIncluir");
                // An empty description is refused with a message.
                Clicar(incluir);
                descricao.Text = "5 km";
                // A distance already stored is refused as a duplicate.
                Clicar(incluir);
                descricao.Text = " 21 km ";
                // Surrounding spaces are trimmed before saving, so " 21 km " is stored as "21 km".
                Clicar(incluir);
                // The list is in text order, which puts "10 km" and "21 km" before "5 km".
                antes = string.Join("|", lista.Items.Cast<string>());
                lista.SelectedItem = "10 km";
                // Deletion asks for confirmation and goes through with the answer Dialogos gives.
                Clicar(Campo<Button>(d, "btnExcluir"));
                depois = string.Join("|", lista.Items.Cast<string>());
                d.Close();
            })));
            Clicar(C<Button>(f, "btnAdProvas"));

            Assert.Equal(new[] { "Informe a descrição.", "'5 km' já está cadastrado.", "Confirma a exclusão de '10 km'?" }, Dialogos.Mensagens);
            Assert.Equal("10 km|21 km|5 km", antes);
            Assert.Equal("21 km|5 km", depois);
            // The table ends with the same entries the list shows.
            Assert.Equal("21 km|5 km", Consultar("SELECT group_concat(descricao, '|') FROM (SELECT descricao FROM provas ORDER BY descricao)"));
        }

        [Fact]
        public void CategoriasEEquipes_PeloMesmoFormulario_AtualizamAsListas()
        {
            Principal f = Abrir();
            C<ComboBox>(f, "cbCategoria").Text = "Geral";
            Dialogos.Ao<frmProvas>(d =>
            {
                // One form serves both tables; the window title tells which one is open.
                Campo<TextBox>(d, "tbDescricao").Text = d.Text == "Cadastro de categorias" ? "Sub-20" : "Equipe B";
                Clicar(Campo<Button>(d, "btnIncluir"));
                d.Close();
            });

            Clicar(C<Button>(f, "btnAdCat"));
            Clicar(C<Button>(f, "btnAdEquipes"));

            Assert.Equal(1L, Consultar("SELECT COUNT(*) FROM categorias WHERE descricao='Sub-20'"));
            Assert.Equal(1L, Consultar("SELECT COUNT(*) FROM equipes WHERE nome='Equipe B'"));
            // Nothing is written to provas when the form edits categories or teams.
            Assert.Equal(0L, Consultar("SELECT COUNT(*) FROM provas WHERE descricao IN ('Sub-20', 'Equipe B')"));
            // Both category combos and the team combo are reloaded, while cbCategoria keeps the
            // text already typed.
            Assert.NotEqual(-1, C<ComboBox>(f, "cbCategoria").FindStringExact("Sub-20"));
            Assert.NotEqual(-1, C<ComboBox>(f, "cbCategoriaClass").FindStringExact("Sub-20"));
            Assert.NotEqual(-1, C<ComboBox>(f, "cbEquipe").FindStringExact("Equipe B"));
            Assert.Equal("Geral", C<ComboBox>(f, "cbCategoria").Text);
        }

        [Fact]
        public void ImprimirAtletas_GeraRelacaoEmTextoEPdf()
        {
            InserirAtleta("Zeca", "0002");
            InserirAtleta("Ana", "0001", categoria: "Master");
            string txt = Path.Combine(Pasta, "relacaoAtletas.txt"), pdf = Path.Combine(Pasta, "relacaoAtletas.pdf");
            // Old reports are removed so the checks only see files from this click.
            File.Delete(txt);
            File.Delete(pdf);
            Principal f = Abrir();

            Clicar(C<Button>(f, "btnImprimeAtletas"));

            string[] linhas = File.ReadAllLines(txt);
            Assert.Equal("Relação de atletas", linhas[0]);
            Assert.StartsWith("0001    Ana", linhas[5]);
            Assert.Contains("Master", linhas[5]);
            Assert.StartsWith("0002    Zeca", linhas[6]);
            Assert.Equal("Total de atletas: 2", linhas[8]);
            // The PDF file starts with the standard %PDF header.
            Assert.StartsWith("%PDF", File.ReadAllText(pdf));
        }
    }
}
