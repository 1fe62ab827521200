/*
 * Drives the results, prize and report features of the main window and the message box form from
 * start to finish, using athletes inserted by the Atletas method, and checks the files those
 * features write rather than opening them. Each test seeds data, opens the form and calls
 * Licenciar. Handlers registered with Dialogos.Ao are armed before the click or selection that
 * brings their form up, and they act on that form when it appears. Private methods for pace, text
 * limiting and import rules are called by reflection through Chamar, so those rules are checked
 * without any window on screen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace racecontrol.Tests
{
    /// <summary>
    /// Classificações, premiação e relatórios: cada trabalho pelos controles da janela principal
    /// e do frmMessageBox, com atletas feitos aqui. O Mono não abre documentos (Process.Start do
    /// .txt ou .pdf falha depois de o arquivo ser gravado), então os testes leem os arquivos.
    /// </summary>
    public class TestesRelatorios : TesteBase
    {
        private static string Arquivo(string nome)
        {
            // Every report is written to the shared program folder Pasta, so the tests read,
            // delete and check files only through this path.
            return Path.Combine(Pasta, nome);
        }

        private static string Ler(string nome)
        {
            return File.ReadAllText(Arquivo(nome));
        }

        private static void Apagar(params string[] nomes)
        {
            // File.Delete raises no error for a missing file, so the tests call this before a
            // report runs to be sure they read a freshly written file.
            foreach (string nome in nomes)
                File.Delete(Arquivo(nome));
        }

        private static void AssertPdf(string nome)
        {
            // Throws if the file was never written, which makes the test fail at this point
            // instead of at a later assertion.
            byte[] b = File.ReadAllBytes(Arquivo(nome));
            // Compares only the first four bytes with the PDF header signature, which is enough to
            // tell a real PDF from a text file or an empty one.
            Assert.Equal("%PDF", Encoding.ASCII.GetString(b, 0, 4));
        }

        /// <summary>Linha de um relatório: posição, tempo, número, nome e as colunas seguintes já alinhadas.</summary>
        private static string Linha(string pos, string tempo, string numero, string nome, string resto)
        {
            // The fixed columns always add up to 65 characters before the remainder. For example,
            // "1º" is padded to 5, "(00:25:00)" to 12, "[0011]" to 8 and the name to 40. Adding
            // the 8-character pace column gives the 73-dash rule under each header.
            return pos.PadRight(5) + ("(" + tempo + ")").PadRight(12) + ("[" + numero + "]").PadRight(8) + nome.PadRight(40) + resto;
        }

        private static object Chamar(object alvo, string metodo, params object[] args)
        {
            // Finds a non-public instance method by name only, so overloads would be ambiguous,
            // and a missing name fails with a null reference. Invoke wraps whatever the method
            // throws in a TargetInvocationException.
            return alvo.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(alvo, args);
        }

        private Principal Abrir()
        {
            var f = new Principal();
            // Showing the form runs its Load handling. DoEvents then processes the pending
            // messages, so combos and grids are filled before the test reads or sets them.
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// Corrida 01 de 5 km. Masculino: Hugo chegou primeiro mas foi desclassificado (o único
        /// da M35) e Gil não chegou. Feminino: quatro atletas em duas categorias. Corrida 03 tem
        /// um atleta sem chegada.
        /// </summary>
        private static void Atletas()
        {
            // The 5 km distance of race 01 is what every pace below is computed from. For example,
            // 00:25:00 over 5 km gives 05:00 per km.
            Executar("UPDATE corridas SET descricao=@p0, distancia_km=@p1 WHERE corrida='01'", "Corrida Teste", 5.0);
            Executar("INSERT INTO provas VALUES('5 km')");
            Executar("INSERT INTO categorias VALUES('M40')");
            // The fastest time belongs to an athlete who is disqualified. Every ranking and prize
            // list below must skip number 0007, so the first male place goes to 0001 at 00:20:00.
            InserirAtleta("Hugo", "0007", "M35", "m", chegada: "00:19:00", desclassificado: "s");
            InserirAtleta("Carlos", "0001", "M30", "m", chegada: "00:20:00", email: "carlos@corrida.example");
            InserirAtleta("Bruno", "0002", "M30", "m", chegada: "00:21:00");
            InserirAtleta("Diego", "0003", "M40", "m", chegada: "00:22:00");
            InserirAtleta("Eduardo", "0004", "M30", "m", chegada: "00:23:00");
            InserirAtleta("Fábio", "0005", "M40", "m", chegada: "00:24:00");
            // With no finish time, 0006 must appear in no classification, even though his category
            // M30 has prizes to give out.
            InserirAtleta("Gil", "0006", "M30", "m");
            InserirAtleta("Ana", "0011", "F30", "f", chegada: "00:25:00", email: "ana@corrida.example");
            InserirAtleta("Beatriz", "0012", "F40", "f", chegada: "00:26:00");
            InserirAtleta("Clara", "0013", "F30", "f", chegada: "00:27:00");
            InserirAtleta("Dora", "0014", "F40", "f", chegada: "00:28:00");
            // The only athlete of race 03 has no finish time. The prize test uses this to reach
            // the message for a race that has no recorded results.
            InserirAtleta("Ivo", "0021", "M30", "m", corrida: "03");
        }

        [Fact]
        public void ExportarResultados_PorCorridaPorProvaEPorCategoria()
        {
            Atletas();
            Principal f = Abrir();
            Licenciar();
            Apagar("resultadoCorrida.txt");
            // Answering No to "Deseja visualizá-los?" keeps the program from trying to open the
            // written file, which would fail under Mono.
            Dialogos.Resposta = DialogResult.No;
            // Index 1 of this combo is race 01, whose description "Corrida Teste" appears in the
            // report titles checked below.
            Campo<ComboBox>(f, "cbPremiacaoCorrida").SelectedIndex = 1;

            // Por corrida: o frmConfCorridaSexo pergunta o sexo.
            Dialogos.Ao<frmConfCorridaSexo>(d =>
            {
                Campo<RadioButton>(d, "rbFem").Checked = true;
                Clicar(Campo<Button>(d, "btnConfirmar"));
            });
            Campo<RadioButton>(f, "rbCorridas").Checked = true;
            Campo<ComboBox>(f, "cbCorridas").SelectedIndex = 1;
            Assert.Contains("frmConfCorridaSexo", Dialogos.Abertos);
            // Four women finished race 01, so the grid already holds exactly the rows the export
            // must write.
            Assert.Equal(4, Campo<DataGridView>(f, "dgvClassificacao").RowCount);
            Clicar(Campo<Button>(f, "btnExpResultados"));

            string[] linhas = File.ReadAllLines(Arquivo("resultadoCorrida.txt"));
            Assert.Equal("Classificação por corrida - 01 (Corrida Teste)", linhas[0]);
            Assert.Equal("Data: " + DateTime.Now.ToShortDateString(), linhas[1]);
            Assert.Equal("Pos.".PadRight(5) + "Tempo".PadRight(12) + "Núm.".PadRight(8) + "Nome".PadRight(40) + "Categoria".PadRight(30) + "Equipe".PadRight(30) + "    Pace", linhas[3]);
            Assert.Equal(Linha("1º", "00:25:00", "0011", "Ana", "F30".PadRight(30) + "Equipe A".PadRight(30) + "   05:00"), linhas[5]);
            Assert.Equal(Linha("4º", "00:28:00", "0014", "Dora", "F40".PadRight(30) + "Equipe A".PadRight(30) + "   05:36"), linhas[8]);
            // Four rows at indexes 5 to 8 plus five lines of header make 9 lines in all, with
            // nothing after the last athlete.
            Assert.Equal(9, linhas.Length);
            Assert.Equal("Resultados gerados com sucesso! Deseja visualizá-los?", Dialogos.Ultima);

            // Por prova: o frmConfMascFem pede sexo, prova e corrida.
            Dialogos.Ao<frmConfMascFem>(d =>
            {
                Campo<RadioButton>(d, "rbAmbos").Checked = true;
                Campo<ComboBox>(d, "cbProvas").SelectedIndex = 1;
                Campo<ComboBox>(d, "cbCorridas").SelectedIndex = 1;
                Clicar(Campo<Button>(d, "btnConfirmar"));
            });
            ComboBox cbProvas = Campo<ComboBox>(f, "cbProvas");
            Campo<RadioButton>(f, "rbProvas").Checked = true;
            // The mouse click is raised on the combo before the index changes, in the order a
            // user's click and choice would occur.
            Disparar(cbProvas, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            cbProvas.SelectedIndex = 1;
            Assert.Contains("frmConfMascFem", Dialogos.Abertos);
            Clicar(Campo<Button>(f, "btnExpResultados"));

            linhas = File.ReadAllLines(Arquivo("resultadoCorrida.txt"));
            Assert.Equal("Classificação por prova - 5 km (Corrida Teste)", linhas[0]);
            Assert.Equal(Linha("1º", "00:20:00", "0001", "Carlos", "M30".PadRight(30) + "Equipe A".PadRight(30) + "   04:00"), linhas[5]);
            // Both sexes together give 9 finishers: five men, with 0007 and 0006 left out, and
            // four women. So the last woman ranks 9º at index 13.
            Assert.Equal(Linha("9º", "00:28:00", "0014", "Dora", "F40".PadRight(30) + "Equipe A".PadRight(30) + "   05:36"), linhas[13]);
            // The disqualified athlete, the one without a finish time and the one from race 03
            // must not appear anywhere.
            Assert.DoesNotContain(linhas, l => l.Contains("Hugo") || l.Contains("Gil") || l.Contains("Ivo"));

            // Por categoria: a categoria escolhida abre o frmConfMascFem (sexo, prova e corrida).
            ComboBox cbCategoriaClass = Campo<ComboBox>(f, "cbCategoriaClass");
            Campo<RadioButton>(f, "rbClassCat").Checked = true;
            // Choosing a category opens the sex dialog, and the handler armed above still confirms
            // both sexes, prova 1 and race 1.
            cbCategoriaClass.SelectedIndex = cbCategoriaClass.FindStringExact("M40");
            Clicar(Campo<Button>(f, "btnExpResultados"));

            linhas = File.ReadAllLines(Arquivo("resultadoCorrida.txt"));
            Assert.Equal("Classificação por categoria - M40 (Corrida Teste)", linhas[0]);
            // The category report drops the category column, so only team and pace follow the
            // name. Only two men of M40 finished, which gives 7 lines.
            Assert.Equal(Linha("1º", "00:22:00", "0003", "Diego", "Equipe A".PadRight(30) + "   04:24"), linhas[5]);
            Assert.Equal(Linha("2º", "00:24:00", "0005", "Fábio", "Equipe A".PadRight(30) + "   04:48"), linhas[6]);
            Assert.Equal(7, linhas.Length);

            // "Todas" com os dois sexos: todos os que chegaram, de todas as categorias.
            cbCategoriaClass.SelectedIndex = cbCategoriaClass.FindStringExact("Todas");
            Clicar(Campo<Button>(f, "btnExpResultados"));

            linhas = File.ReadAllLines(Arquivo("resultadoCorrida.txt"));
            // "Todas" covers every category, so it lists the same 9 finishers as the per-prova
            // report.
            Assert.Equal("Classificação por categoria (Todas) (Corrida Teste)", linhas[0]);
            Assert.Equal(Linha("1º", "00:20:00", "0001", "Carlos", "Equipe A".PadRight(30) + "   04:00"), linhas[5]);
            Assert.Equal(Linha("9º", "00:28:00", "0014", "Dora", "Equipe A".PadRight(30) + "   05:36"), linhas[13]);
            Assert.Equal(14, linhas.Length);

            // "Todas" com um sexo só: as mulheres da prova e da corrida escolhidas, como na grade.
            Dialogos.Ao<frmConfMascFem>(d =>
            {
                Campo<RadioButton>(d, "rbFem").Checked = true;
                Campo<ComboBox>(d, "cbProvas").SelectedIndex = 1;
                Campo<ComboBox>(d, "cbCorridas").SelectedIndex = 1;
                Clicar(Campo<Button>(d, "btnConfirmar"));
            });
            // Setting the same index again raises no SelectedIndexChanged. Moving to index 0 first
            // makes the choice of "Todas" a real change, so the dialog opens again with the
            // women-only handler.
            cbCategoriaClass.SelectedIndex = 0;
            cbCategoriaClass.SelectedIndex = cbCategoriaClass.FindStringExact("Todas");
            Clicar(Campo<Button>(f, "btnExpResultados"));

            linhas = File.ReadAllLines(Arquivo("resultadoCorrida.txt"));
            Assert.Equal(Linha("1º", "00:25:00", "0011", "Ana", "Equipe A".PadRight(30) + "   05:00"), linhas[5]);
            Assert.Equal(Linha("4º", "00:28:00", "0014", "Dora", "Equipe A".PadRight(30) + "   05:36"), linhas[8]);
            // Only the four women remain, ranked 1º to 4º, exactly as in the per-race export.
            Assert.Equal(9, linhas.Length);
        }

        [Fact]
        public void OutrasClassificacoes_TextoEPdf()
        {
            Atletas();
            Principal f = Abrir();
            Licenciar();
            string[] nomes = { "resultadoCorridaTodasCategorias", "resultadoCorridaCategoriasPorSexo", "resultadoCorridaPorProvaEPorSexo" };
            // Each of the three reports is written both as .txt and as .pdf, so all six files are
            // removed before the run.
            Apagar(nomes.SelectMany(n => new[] { n + ".txt", n + ".pdf" }).ToArray());
            Campo<ComboBox>(f, "cbPremiacaoCorrida").SelectedIndex = 1;

            ComboBox cb = Campo<ComboBox>(f, "cbOutrasClassificacoes");
            // Each selection from 1 to 3 generates one report, in the order of the nomes array.
            for (int i = 1; i <= 3; i++)
                cb.SelectedIndex = i;

            foreach (string n in nomes)
                AssertPdf(n + ".pdf");
            Assert.Contains("--- Sexo Feminino ---", Ler("resultadoCorridaCategoriasPorSexo.txt"));
            Assert.Contains("Prova: 5 km", Ler("resultadoCorridaPorProvaEPorSexo.txt"));

            // Os 5 km dos dois sexos: as mulheres têm o título da prova e contam do 1º.
            string[] porProva = File.ReadAllLines(Arquivo("resultadoCorridaPorProvaEPorSexo.txt"));
            int feminino = Array.IndexOf(porProva, "--- Sexo Feminino ---");
            // The women's header is followed by three more lines before the prova title, a blank
            // and the rows. The first woman is 1º again, not 6º, so numbering restarts for each
            // sex.
            Assert.Equal(new[] { "", "5 km", "", Linha("1º", "00:25:00", "0011", "Ana", "   05:00") }, porProva.Skip(feminino + 4).Take(4));

            // Corrida em que só mulheres chegaram: os relatórios por sexo saem com a parte masculina vazia.
            Executar("UPDATE atletas SET corrida='02' WHERE sexo='m'");
            // Only indexes 2 and 3 are generated again. The by-category file checked at the end
            // therefore still holds the first run, with both sexes.
            cb.SelectedIndex = 0;
            cb.SelectedIndex = 2;
            cb.SelectedIndex = 3;
            foreach (string n in nomes.Skip(1))
            {
                string[] texto = File.ReadAllLines(Arquivo(n + ".txt"));
                Assert.DoesNotContain(texto, l => l.Contains("Carlos"));
                // With every man moved to race 02, the per-sex reports still list the women, with
                // 0011 first.
                Assert.Contains(Linha("1º", "00:25:00", "0011", "Ana", "   05:00"), texto);
            }

            string[] linhas = File.ReadAllLines(Arquivo("resultadoCorridaTodasCategorias.txt"));
            Assert.Equal("Classificação por Categorias - corrida 01 (Corrida Teste)", linhas[0]);
            // Categories are listed in name order (F30, F40, M30, M40), and each restarts at 1º.
            // In M30, 0001, 0002 and 0004 rank 1º to 3º, while 0006 is left out for having no
            // finish time.
            Assert.Equal(new[]
            {
                "F30", "",
                "Pos.".PadRight(5) + "Tempo".PadRight(12) + "Núm.".PadRight(8) + "Nome".PadRight(40) + "    Pace",
                new string('-', 73),
                Linha("1º", "00:25:00", "0011", "Ana", "   05:00"),
                Linha("2º", "00:27:00", "0013", "Clara", "   05:24"),
                "", "F40", "",
                Linha("1º", "00:26:00", "0012", "Beatriz", "   05:12"),
                Linha("2º", "00:28:00", "0014", "Dora", "   05:36"),
                "", "M30", "",
                Linha("1º", "00:20:00", "0001", "Carlos", "   04:00"),
                Linha("2º", "00:21:00", "0002", "Bruno", "   04:12"),
                Linha("3º", "00:23:00", "0004", "Eduardo", "   04:36"),
                "", "M40", "",
                Linha("1º", "00:22:00", "0003", "Diego", "   04:24"),
                Linha("2º", "00:24:00", "0005", "Fábio", "   04:48"),
            }, linhas.Skip(3));
        }

        [Fact]
        public void Premiacao_RecusasEGeraisPorSexoDepoisCategoriasSemOsPremiadosNoGeral()
        {
            Atletas();
            Principal f = Abrir();
            ComboBox corrida = Campo<ComboBox>(f, "cbPremiacaoCorrida");
            TextBox qtde = Campo<TextBox>(f, "tbQtdePremiados");
            Button premiacao = Campo<Button>(f, "btnPremiacao");

            // These clicks follow the order of the checks: a race must be chosen, then the race
            // must have results, then a quantity must be given, and only then is race 03 rejected
            // as not registered. No frmMessageBox opens for any of these refusals.
            Clicar(premiacao);
            Assert.Equal("Selecione a corrida para gerar a premiação.", Dialogos.Ultima);
            corrida.SelectedIndex = 2;
            Clicar(premiacao);
            Assert.Equal("A corrida 02 não foi realizada.", Dialogos.Ultima);
            corrida.SelectedIndex = 3;
            Clicar(premiacao);
            Assert.Equal("Informe a quantidade de atletas para gerar a premiação.", Dialogos.Ultima);
            qtde.Text = "2";
            Clicar(premiacao);
            Assert.Equal("A corrida '03' não foi registrada.", Dialogos.Ultima);
            Assert.DoesNotContain("frmMessageBox", Dialogos.Abertos);

            // O relatório em texto, pelo botão do frmMessageBox que a premiação abre.
            Apagar("resultadoCorrida.txt");
            // The handler records the exception from the TXT button instead of letting it escape.
            // The file is already written when opening it fails.
            Exception erro = null;
            Dialogos.Ao<frmMessageBox>(d =>
            {
                erro = Record.Exception(() => Clicar(Campo<Button>(d, "btnGerarTXT")));
                d.Close();
            });
            corrida.SelectedIndex = 1;
            Clicar(premiacao);
            Assert.Contains("frmMessageBox", Dialogos.Abertos);
            Assert.IsType<Win32Exception>(erro.InnerException); // o Mono não abre o .txt gravado

            string txt = Ler("resultadoCorrida.txt");
            // Cuts the text from the first occurrence of one header up to the next header, or to
            // the end when the second is null, so each assertion sees only one prize section.
            Func<string, string, string> secao = (de, ate) =>
            {
                int i = txt.IndexOf(de);
                return txt.Substring(i, (ate == null ? txt.Length : txt.IndexOf(ate)) - i);
            };
            string geralM = secao("-- PREMIAÇÃO GERAL MASCULINO ---", "--- PREMIAÇÃO GERAL FEMININO ---");
            string geralF = secao("--- PREMIAÇÃO GERAL FEMININO ---", "--- PREMIAÇÃO MASCULINA POR CATEGORIA ---");
            string catM = secao("--- PREMIAÇÃO MASCULINA POR CATEGORIA ---", "--- PREMIAÇÃO FEMININA POR CATEGORIA ---");
            string catF = secao("--- PREMIAÇÃO FEMININA POR CATEGORIA ---", "Obs.:");

            // The title starts with a space before the race description.
            Assert.StartsWith(" (Corrida Teste)", txt);
            Assert.Contains(Linha("1º", "00:20:00", "0001", "Carlos", "M30".PadRight(30) + "   04:00"), geralM);
            Assert.Contains(Linha("2º", "00:21:00", "0002", "Bruno", "M30".PadRight(30) + "   04:12"), geralM);
            // Counting 'º' counts placed athletes. With quantity 2, the overall male prize goes to
            // 0001 and 0002, because the disqualified 0007 is skipped.
            Assert.Equal(2, geralM.Count(c => c == 'º'));
            Assert.Contains(Linha("1º", "00:25:00", "0011", "Ana", "F30".PadRight(30) + "   05:00"), geralF);
            Assert.Contains(Linha("2º", "00:26:00", "0012", "Beatriz", "F40".PadRight(30) + "   05:12"), geralF);
            Assert.Equal(2, geralF.Count(c => c == 'º'));

            // Overall winners are removed from the category prizes. M30 loses 0001 and 0002, and
            // 0006 has no time, so 0004 alone is 1º. M40 keeps 0003 and 0005, which makes three
            // places in all.
            Assert.Contains(Linha("1º", "00:23:00", "0004", "Eduardo", "(M30)".PadRight(30) + "   04:36"), catM);
            Assert.Contains(Linha("1º", "00:22:00", "0003", "Diego", "(M40)".PadRight(30) + "   04:24"), catM);
            Assert.Contains(Linha("2º", "00:24:00", "0005", "Fábio", "(M40)".PadRight(30) + "   04:48"), catM);
            Assert.Equal(3, catM.Count(c => c == 'º'));
            // In the same way, F30 loses 0011 to the overall prize and F40 loses 0012, which
            // leaves 0013 and 0014 as 1º in their categories.
            Assert.Contains(Linha("1º", "00:27:00", "0013", "Clara", "(F30)".PadRight(30) + "   05:24"), catF);
            Assert.Contains(Linha("1º", "00:28:00", "0014", "Dora", "(F40)".PadRight(30) + "   05:36"), catF);
            Assert.Equal(2, catF.Count(c => c == 'º'));
            Assert.DoesNotContain("Hugo", txt);
            Assert.DoesNotContain("Gil", txt);

            // Só dígitos na quantidade: o espaço não entra na caixa.
            var espaco = new KeyPressEventArgs(' ');
            Disparar(qtde, "OnKeyPress", espaco);
            // Handled set to true means the space key was rejected, so the quantity box only takes
            // digits.
            Assert.True(espaco.Handled);

            // Corrida só de mulheres: as categorias masculinas saem com o traço de seção vazia.
            Executar("UPDATE atletas SET corrida='02' WHERE sexo='f'");
            corrida.SelectedIndex = 2;
            Clicar(premiacao);
            txt = Ler("resultadoCorrida.txt");
            catM = secao("--- PREMIAÇÃO MASCULINA POR CATEGORIA ---", "--- PREMIAÇÃO FEMININA POR CATEGORIA ---");
            // A category section with nobody to award holds a line with a single dash between line
            // breaks.
            Assert.Contains(Environment.NewLine + "-" + Environment.NewLine, catM);
        }

        [Fact]
        public void Premiacao_PdfSoComLicenca()
        {
            Atletas();
            Apagar("resultadoCorrida.pdf");
            // Built directly with race 01 and quantity 2, without the main window, so the licence
            // check happens inside this form.
            var f = new frmMessageBox("01", "2");
            Button pdf = Campo<Button>(f, "btnGerarPDF");

            Clicar(pdf);
            Assert.StartsWith("Este recurso está disponível apenas com a licença ativada.", Dialogos.Ultima);
            Assert.False(File.Exists(Arquivo("resultadoCorrida.pdf")));

            Licenciar();
            Clicar(pdf);
            AssertPdf("resultadoCorrida.pdf");
            // O arquivo fica livre para ser gerado de novo ou anexado ao e-mail.
            using (new FileStream(Arquivo("resultadoCorrida.pdf"), FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
            Assert.Equal("Classificação não gerada.", Dialogos.Ultima); // só o Process.Start do .pdf falha no Mono
        }

        [Fact]
        public void Premiacao_PdfPorEmailParaCadaAtletaComEndereco()
        {
            Atletas();
            using (var smtp = new CaixaSmtp())
            {
                // Points the mail configuration at the local CaixaSmtp server on the port it
                // listens on, so every message sent can be inspected here.
                Executar("INSERT INTO config_email VALUES(1, 'org@corrida.example', '', '127.0.0.1', @p0, 0)", smtp.Porta);
                var f = new frmMessageBox("01", "2");
                f.Show();
                Licenciar();

                Button envio = Campo<Button>(f, "btnEnviarPDFporEmail");
                // Polls the condition while DoEvents processes UI messages, so work the send posts
                // back to the form can run. It stops quietly at the time limit, and the assertions
                // that follow report any timeout.
                Action<Func<bool>, int> esperar = (condicao, segundos) =>
                {
                    var relogio = Stopwatch.StartNew();
                    while (!condicao() && relogio.Elapsed.TotalSeconds < segundos)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                };

                Clicar(envio);
                esperar(() => Dialogos.Mensagens.Any(m => m.StartsWith("Envio")), 60);

                Assert.Equal("Envio finalizado!\n\nSucesso: 2\nErros: 0", Dialogos.Ultima);
                // The first message goes to the organiser address as a test of the configuration.
                // Then each athlete with an e-mail address gets one, which gives three recipients
                // and three messages.
                Assert.Equal(new[] { "org@corrida.example", "carlos@corrida.example", "ana@corrida.example" }, smtp.Destinatarios);
                Assert.Contains("resultadoCorrida.pdf", smtp.Mensagens[1]);
                Assert.Equal(3, smtp.Mensagens.Count);
                Assert.Equal("Envio concluído!", Campo<Label>(f, "lblStatusEnvio").Text);

                // Um logo.jpg que não é imagem faz o PDF falhar: o envio para, sem mandar nada aos atletas.
                File.WriteAllText(Arquivo("logo.jpg"), "texto");
                try
                {
                    Dialogos.Mensagens.Clear();
                    Clicar(envio);
                    esperar(() => Dialogos.Mensagens.Any(m => m.StartsWith("Envio") || m.StartsWith("Erro ao enviar")), 60);
                }
                finally
                {
                    Apagar("logo.jpg");
                }
                Assert.Equal("Erro ao gerar o PDF.", Dialogos.Mensagens.First());
                Assert.StartsWith("Erro ao enviar PDF:", Dialogos.Ultima);
                // One more message makes 4: the configuration test still goes out, while the
                // failed PDF stops all mail to athletes.
                Assert.Equal(4, smtp.Mensagens.Count); // só o teste da configuração

                // Fechar a janela durante o envio encerra o envio sem derrubar o programa.
                Clicar(envio);
                f.Close();
                // With a condition that never becomes true, this only processes messages for 4
                // seconds, long enough for a send that went on after the close to show up.
                esperar(() => false, 4);
                // Mensagens was not cleared, so the two error messages from the previous step are
                // still its only entries. Closing the window adds no new message.
                Assert.Equal(2, Dialogos.Mensagens.Count);
                // The counts go from 4 to 6: the configuration test and the first athlete were
                // sent before the closed window ended the send.
                Assert.Equal(6, smtp.Mensagens.Count); // o teste e o primeiro atleta
            }
        }

        [Fact]
        public void ExportarEmailsEPlanilha()
        {
            Atletas();
            // This athlete shares an address with 0011 and has a semicolon in the name, to test
            // duplicate e-mails and the CSV separator.
            InserirAtleta("Maria; da Silva", "0030", email: "ana@corrida.example");
            Principal f = Abrir();
            Licenciar();
            Dialogos.Resposta = DialogResult.No;

            Clicar(Campo<Button>(f, "btnExpEmails"));
            // The repeated address is listed once, and the addresses come out in alphabetical
            // order, although 0001 was inserted before 0011.
            Assert.Equal(new[] { ".:: E-MAILS ::. (" + DateTime.Now.ToShortDateString() + ")", "", "ana@corrida.example", "carlos@corrida.example" },
                File.ReadAllLines(Arquivo("emailsAtletas.txt")));

            // A unique temporary path, chosen in the file dialog through AoDialogoDeArquivo, keeps
            // the export from overwriting any existing file.
            string csv = Path.Combine(Path.GetTempPath(), "planilha-" + Guid.NewGuid() + ".csv");
            try
            {
                Dialogos.AoDialogoDeArquivo(csv);
                Clicar(Campo<Button>(f, "btnExportarPlanilha"));
                Assert.Equal("Exportação realizada com sucesso!", Dialogos.Ultima);
                string[] linhas = File.ReadAllLines(csv);
                Assert.Equal("Número;Nome;Data Nascimento;Tamanho Camisa;Prova;Telefone;CPF/CIN", linhas[0]);
                Assert.Equal("0011;Ana;01/01/1990;M;5 km;;", linhas[1]);
                // The semicolon in the name becomes a comma, so the row keeps its seven fields.
                Assert.Contains("0030;Maria, da Silva;01/01/1990;M;5 km;;", linhas);
                // One header plus 13 athletes: the 12 from Atletas and 0030. Athletes without a
                // finish time or from other races are exported too.
                Assert.Equal(14, linhas.Length);
            }
            finally
            {
                File.Delete(csv);
            }
        }

        [Fact]
        public void BackupERestauracaoDoBanco()
        {
            InserirAtleta("Ana", "0011");
            Principal f = Abrir();
            Licenciar();
            Dialogos.Resposta = DialogResult.No;
            string pasta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Backup_RaceControl");
            string copia = Path.Combine(pasta, "racecontrol_db.db");
            bool pastaExistia = Directory.Exists(pasta);
            // The real backup folder in the user's documents is used, so any copy already there is
            // saved to be put back in the finally block.
            byte[] guardada = File.Exists(copia) ? File.ReadAllBytes(copia) : null;
            string pastaAtual = Directory.GetCurrentDirectory();
            try
            {
                // O banco é o da pasta do programa, qualquer que seja a pasta atual.
                Directory.SetCurrentDirectory(Path.GetTempPath());
                Clicar(Campo<Button>(f, "btnBackup"));
                Assert.Contains("com sucesso!", Dialogos.Ultima);
                Assert.True(File.Exists(copia));

                Executar("DELETE FROM atletas");
                Dialogos.AoDialogoDeArquivo(copia);
                Clicar(Campo<Button>(f, "btnRestauracao"));
                Assert.StartsWith("Restauração concluída com sucesso!", Dialogos.Ultima);
                // Athlete 0011 was deleted after the backup, so finding it again proves the
                // restore replaced the database with the copy.
                Assert.Equal("Ana", Consultar("SELECT nome FROM atletas WHERE numero='0011'"));
                // O banco substituído fica guardado ao lado do programa.
                Assert.True(File.Exists(Arquivo("backup_racecontrol_db.db")));
            }
            finally
            {
                Directory.SetCurrentDirectory(pastaAtual);
                // Puts the documents folder back as it was: the saved copy is rewritten, or the
                // new one is removed along with a folder the test created.
                if (guardada != null)
                    File.WriteAllBytes(copia, guardada);
                else
                    File.Delete(copia);
                if (!pastaExistia && Directory.Exists(pasta))
                    Directory.Delete(pasta);
                Apagar("backup_racecontrol_db.db");
            }
        }

        [Fact]
        public void Pace_PorQuilometroOuVazioSemTempoOuDistancia()
        {
            var f = new Principal();
            Func<string, string, object> pace = (chegada, km) => Chamar(f, "GerarPace", chegada, km);

            // Minutes per km from the finish time over the distance, with a comma as the decimal
            // mark. For example, 00:25:00 over 5 gives 05:00, and 01:02:30 over 10 is 62.5 minutes
            // divided by 10, which gives 06:15.
            Assert.Equal("05:00", pace("00:25:00", "5,000"));
            Assert.Equal("06:15", pace("01:02:30", "10,000"));
            // 00:20:01 is 1201 seconds. Over 3 km that gives 400.33 seconds, shown as 06:40
            // without the fraction.
            Assert.Equal("06:40", pace("00:20:01", "3,000"));
            Assert.Equal("04:15", pace("00:21:15", "5,000"));
            // A missing time, a null time, a zero time, an empty distance or a zero distance all
            // give an empty pace instead of an error or a division by zero.
            Assert.Equal("", pace("", "5,000"));
            Assert.Equal("", pace(null, "5,000"));
            Assert.Equal("", pace("00:00:00", "5,000"));
            Assert.Equal("", pace("00:25:00", ""));
            Assert.Equal("", pace("00:25:00", "0,000"));
        }

        /// <summary>
        /// As regras da importação que não dependem do Excel (o Mono não tem COM: criar o Excel
        /// derruba o processo). Textos cortados ao limite da coluna, linha em branco pulada,
        /// número repetido ignorado pelo banco, categorias, equipes e provas novas gravadas uma vez.
        /// </summary>
        [Fact]
        public void Importacao_RegrasSemExcel()
        {
            var f = new Principal();

            // Surrounding spaces are trimmed before cutting, so 45 letters between spaces become
            // exactly 40 letters.
            Assert.Equal(new string('a', 40), Chamar(f, "LimitarTexto", "  " + new string('a', 45) + "  ", 40));
            // Trimming first is why a limit of 2 gives "An" and not two spaces.
            Assert.Equal("An", Chamar(f, "LimitarTexto", "  Ana  ", 2));
            Assert.Equal("", Chamar(f, "LimitarTexto", "   ", 20));

            // A row counts as blank when every cell is empty, whitespace or null. A single filled
            // cell such as a number makes it not blank.
            Assert.True((bool)Chamar(f, "LinhaEstaVazia", new object[] { new[] { "", "  ", null } }));
            Assert.False((bool)Chamar(f, "LinhaEstaVazia", new object[] { new[] { "", "0001" } }));

            // O INSERT OR IGNORE da importação conta como ignorada a linha que não muda nada:
            // numero é UNIQUE no banco distribuído.
            InserirAtleta("Ana", "0001");
            // The duplicate number is rejected by the UNIQUE constraint and reported as 0 affected
            // rows, which the import counts as an ignored line.
            Assert.Equal(0, Executar("INSERT OR IGNORE INTO atletas (nome, numero) VALUES ('Outra', '0001')"));

            Executar("INSERT INTO categorias VALUES('Master')");
            // Names are compared without regard to case or surrounding spaces, both against each
            // other and against the table. The three Sub20 spellings add one row, "master" matches
            // the existing "Master", and the empty string is skipped.
            Chamar(f, "SalvarCategoriasNoBanco", new List<string> { "Sub20", "SUB20", " sub20 ", "master", "" });
            Chamar(f, "SalvarEquipesNoBanco", new List<string> { "Equipe A", "EQUIPE A", "Equipe B" });
            Chamar(f, "SalvarProvasNoBanco", new List<string> { "5 km", "5 KM" });
            // The second call also checks against what the first call saved, so "5 Km" adds
            // nothing and only "10 km" is new.
            Chamar(f, "SalvarProvasNoBanco", new List<string> { "5 Km", "10 km" });

            Assert.Equal(2L, Consultar("SELECT COUNT(*) FROM categorias"));
            // The first spelling in the list is the one stored.
            Assert.Equal(1L, Consultar("SELECT COUNT(*) FROM categorias WHERE descricao='Sub20'"));
            Assert.Equal(2L, Consultar("SELECT COUNT(*) FROM equipes"));
            Assert.Equal("5 km,10 km", Consultar("SELECT group_concat(descricao) FROM provas"));
        }
    }
}
