/*
 * Exercises the athlete and timing dialogs end to end through TesteBase. Each test seeds rows with
 * InserirAtleta or Executar, opens a form and clicks its buttons. It then checks the message boxes
 * captured by Dialogos together with the resulting database rows, grids, labels and files.
 * Dialogos.Ao is given, before a click, the action to apply to the dialog that the click opens;
 * this is how nested dialogs are filled and closed. Dialogs and timers share the UI thread, so the
 * helpers pump the queue with DoEvents, and clicks made from inside a dialog's handler are posted
 * with BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace racecontrol.Tests
{
    /// <summary>
    /// Diálogos dos atletas (clone, relatório, e-mail, última prova) e da cronometragem
    /// (registro manual, resultados parciais, chegada pela janela principal, ajuste de tempos).
    /// </summary>
    public class TestesDialogos : TesteBase
    {
        /// <summary>Processa a fila de mensagens até a condição valer (ou o prazo acabar).</summary>
        private static bool Esperar(Func<bool> condicao, int ms = 15000)
        {
            // Uses wall-clock time. The condition is evaluated once more after the loop so that a
            // late success still returns true. With the default 15000 ms and a 20 ms sleep, it
            // checks roughly 750 times.
            var fim = DateTime.Now.AddMilliseconds(ms);
            while (!condicao() && DateTime.Now < fim)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condicao();
        }

        /// <summary>
        /// Clica depois que o tique do vigia termina: dentro do tique o Mono não dispara o timer
        /// de novo, e uma caixa de mensagem aberta pelo clique ficaria sem resposta.
        /// </summary>
        private static void ClicarDepois(Control botao)
        {
            // BeginInvoke posts the click to the queue, so it runs after the current handler
            // returns rather than inside it.
            botao.BeginInvoke(new Action(() => Clicar(botao)));
        }

        private static T Abrir<T>(T form) where T : Form
        {
            form.Show();
            // DoEvents lets messages queued by Show be processed before the test reads controls.
            Application.DoEvents();
            return form;
        }

        /// <summary>Abre a janela principal como o programa (o Recados da abertura é fechado pelo vigia).</summary>
        private static Principal AbrirPrincipal()
        {
            // The clone test passes exactly these category, team and prova values to
            // InserirAtleta.
            Executar("INSERT INTO categorias VALUES('Geral')");
            Executar("INSERT INTO equipes VALUES('Equipe A')");
            Executar("INSERT INTO provas VALUES('5 km')");
            return Abrir(new Principal());
        }

        private static void Selecionar(DataGridView grade, int linha)
        {
            // Setting CurrentCell moves the grid's selection to that row, and DoEvents lets the
            // selection handlers run.
            grade.CurrentCell = grade.Rows[linha].Cells[0];
            Application.DoEvents();
        }

        private static List<string> Nomes(DataGridView grade) =>
            grade.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToList();

        [Fact]
        public void ClonarAtletaLicenciadoEntraNaListaDaCorrida()
        {
            InserirAtleta("Ana Souza", "0001", categoria: "Geral", equipe: "Equipe A", prova: "5 km");
            Principal p = AbrirPrincipal();
            Selecionar(Campo<DataGridView>(p, "dgvAtletas"), 0);
            Licenciar();

            // Fechada sem confirmar, a janela devolve o número vazio e nada é clonado.
            Dialogos.Ao<CloneNumeroAtleta>(c => { c.tbNumero.Text = "8"; c.Close(); });
            Clicar(Campo<Button>(p, "btnClonarAtleta"));
            Assert.Equal(1L, Consultar("SELECT COUNT(*) FROM atletas"));

            // Confirming with 7 stores the clone as "0007", the padded number the test reads back.
            Dialogos.Ao<CloneNumeroAtleta>(c => { c.tbNumero.Text = "7"; Clicar(Campo<Button>(c, "btnConfirmar")); });
            Clicar(Campo<Button>(p, "btnClonarAtleta"));

            Assert.Equal("Atleta clonado com sucesso!", Dialogos.Ultima);
            // The clone keeps the name and is stored with corrida 01 and ativo s, so it joins the
            // race-01 grid beside the original.
            Assert.Equal("Ana Souza|01|s", Consultar("SELECT nome || '|' || corrida || '|' || ativo FROM atletas WHERE numero='0007'"));
            Assert.Equal(new[] { "Ana Souza", "Ana Souza" }, Nomes(Campo<DataGridView>(p, "dgvProva01")));
        }

        [Fact]
        public void ChegadaPeloNumeroNaCorridaIniciada()
        {
            InserirAtleta("Ana Souza", "0001");
            InserirAtleta("Bruna Costa", "0002");
            InserirAtleta("Carla Dias", "0003", corrida: "02");
            Principal p = AbrirPrincipal();
            Clicar(Campo<Button>(p, "btnIniciarPararProva01"));
            var emCurso = Campo<DataGridView>(p, "dgvAtletasCorrida");
            // Only race-01 athletes are listed once race 01 starts; 0003, in race 02, is absent.
            Assert.Equal(new[] { "Ana Souza", "Bruna Costa" }, Nomes(emCurso));
            // Race 02 is started too, so the later finish for number 3 is accepted.
            Clicar(Campo<Button>(p, "btnIniciarPararProva02"));

            Campo<TextBox>(p, "tbNumCorrida").Text = "1";
            Clicar(Campo<Button>(p, "btnChegada"));

            // The finish time comes from the clock, so only its hh:mm:ss shape is asserted, and
            // the value is then reused to check the label.
            string chegada = (string)Consultar("SELECT chegada FROM atletas WHERE numero='0001'");
            Assert.Matches(@"^\d\d:\d\d:\d\d$", chegada);
            Assert.Equal(1L, Consultar("SELECT status FROM atletas WHERE numero='0001'"));
            Assert.Equal("Ana Souza (0001): " + chegada, Campo<Label>(p, "lbParcial").Text);
            // A registered finisher leaves the in-progress grid.
            Assert.Equal(new[] { "Bruna Costa" }, Nomes(emCurso));

            // Quem chega da corrida 02 mostra a sua corrida.
            Campo<TextBox>(p, "tbNumCorrida").Text = "3";
            Clicar(Campo<Button>(p, "btnChegada"));
            Assert.Equal("02", Campo<Label>(p, "lbCorridaReg").Text);
        }

        [Fact]
        public void ChegadaRecusada_DesconhecidoJaRegistradoInativoECorridaParada()
        {
            InserirAtleta("Ana Souza", "0001");
            InserirAtleta("Bruna Costa", "0002");
            InserirAtleta("Caio Inativo", "0003", ativo: "n");
            InserirAtleta("Davi Rocha", "0004", corrida: "02");
            Principal p = AbrirPrincipal();
            Clicar(Campo<Button>(p, "btnIniciarPararProva01"));
            var numero = Campo<TextBox>(p, "tbNumCorrida");
            numero.Text = "1";
            Clicar(Campo<Button>(p, "btnChegada"));
            string chegada = (string)Consultar("SELECT chegada FROM atletas WHERE numero='0001'");

            // Each key is typed into the finish box, and each value is the exact text expected in
            // lbParcial, trailing space included. Number 9 is unknown, 1 already has a finish, 3
            // is inactive, and 4 runs in race 02, which was never started.
            var recusas = new Dictionary<string, string>
            {
                { "9", "ATLETA NÃO INFORMADO OU CADASTRADO! " },
                { "1", "ATLETA JÁ REGISTRADO! " },
                { "3", "ATLETA NÃO ATIVO! " },
                { "4", "O ATLETA NÃO ESTÁ PARTICIPANDO DE CORRIDAS!" },
            };
            foreach (var r in recusas)
            {
                numero.Text = r.Key;
                Clicar(Campo<Button>(p, "btnChegada"));
                Assert.Equal(r.Value, Campo<Label>(p, "lbParcial").Text);
                Assert.Equal("???", Campo<Label>(p, "lbNumAtleta").Text);
            }

            // After all four refusals the registered count stays 1 and 0001's first time is
            // untouched.
            Assert.Equal("1", Campo<Label>(p, "lbQtdeAtletasReg").Text);
            Assert.Equal(chegada, Consultar("SELECT chegada FROM atletas WHERE numero='0001'"));
            Assert.Equal(1L, Consultar("SELECT COUNT(*) FROM atletas WHERE chegada <> ''"));
        }

        [Fact]
        public void AjusteDeTemposDeUmAtletaEDeUmaCorrida()
        {
            InserirAtleta("Ana Souza", "0001", chegada: "00:40:00", status: 1);
            InserirAtleta("Bruna Costa", "0002", chegada: "00:45:00", status: 1);
            InserirAtleta("Sem Chegada", "0003");
            InserirAtleta("Outra Corrida", "0004", corrida: "02", chegada: "00:50:00", status: 1);
            var f = Abrir(new AjusteTempos());
            var tempo = Campo<MaskedTextBox>(f, "mtbTempo");

            Campo<RadioButton>(f, "rbAtleta").Checked = true;
            f.tbNumero.Text = "0001";
            tempo.Text = "00:01:30";
            Clicar(Campo<Button>(f, "btnConfirmar"));
            Assert.Equal("Tempo acrescentado com sucesso!", Dialogos.Ultima);
            // 00:40:00 plus 00:01:30 gives 00:41:30.
            Assert.Equal("00:41:30", Consultar("SELECT chegada FROM atletas WHERE numero='0001'"));

            Campo<RadioButton>(f, "rbCorridas").Checked = true;
            Campo<ComboBox>(f, "cbCorridas").SelectedItem = "01";
            Campo<RadioButton>(f, "rbSubtrair").Checked = true;
            tempo.Text = "00:05:00";
            Clicar(Campo<Button>(f, "btnConfirmar"));
            Assert.Equal("Tempos subtraídos com sucesso!", Dialogos.Ultima);
            // Subtracting 00:05:00 from race 01 turns 00:41:30 into 00:36:30 and 00:45:00 into
            // 00:40:00. Athlete 0003 has no chegada and stays empty, and 0004, in race 02, keeps
            // 00:50:00. The inner ORDER BY numero fixes the concatenation order.
            Assert.Equal("00:36:30|00:40:00||00:50:00",
                Consultar("SELECT group_concat(chegada, '|') FROM (SELECT chegada FROM atletas ORDER BY numero)"));
        }

        [Fact]
        public void RelatorioDeAtletasPorCategoriaESexo()
        {
            InserirAtleta("Bruna Costa", "0002", categoria: "Adulto", sexo: "f");
            InserirAtleta("Carlos Lima", "0003", categoria: "Adulto", sexo: "m");
            InserirAtleta("Ana Souza", "0001", categoria: "Master", sexo: "f");
            InserirAtleta("Outra Corrida", "0004", corrida: "02");
            string txt = Path.Combine(Pasta, "relatorioAtletasCategoriaSexo.txt");
            string pdf = Path.ChangeExtension(txt, ".pdf");
            File.Delete(txt);
            File.Delete(pdf);

            var f = Abrir(new frmCorridaRelAtletas());
            Clicar(Campo<Button>(f, "btnGerar"));
            // With no race chosen, the first click only warns.
            Assert.Equal("Selecione a corrida para gerar o relatório.", Dialogos.Ultima);
            Campo<ComboBox>(f, "cbCorridas").SelectedItem = "01";
            Clicar(Campo<Button>(f, "btnGerar"));

            string texto = File.ReadAllText(txt);
            Assert.Contains("corrida 01", texto);
            Assert.DoesNotContain("Outra Corrida", texto);
            // Three are counted because the race-02 athlete is excluded.
            Assert.Contains("Total de atletas: 3", texto);
            // Adulto: masculino antes do feminino; depois Master.
            int[] ordem = { texto.IndexOf("Adulto"), texto.IndexOf("Carlos Lima"), texto.IndexOf("--- Sexo Feminino ---"),
                            texto.IndexOf("Bruna Costa"), texto.IndexOf("Master"), texto.IndexOf("Ana Souza") };
            // All six markers must be found and must appear in ascending positions, which checks
            // both the grouping and the order; the report text serves as the failure message.
            Assert.True(ordem.All(i => i >= 0) && ordem.SequenceEqual(ordem.OrderBy(i => i)), texto);
            // The PDF is only checked for being non-empty.
            Assert.True(new FileInfo(pdf).Length > 0);
        }

        [Fact]
        public void ConfiguracaoDeEmailSalvaELidaPeloEmailService()
        {
            Dialogos.Ao<frmConfigEmail>(c =>
            {
                Campo<TextBox>(c, "tbEmail").Text = "prova@local.test";
                Campo<TextBox>(c, "tbSenha").Text = "segredo123";
                Campo<TextBox>(c, "tbSmtp").Text = "127.0.0.1";
                Campo<TextBox>(c, "tbPorta").Text = "2525";
                Campo<CheckBox>(c, "ckbSSL").Checked = true;
                // The save click is deferred so the config dialog is not clicked from inside the
                // handler that is filling it.
                ClicarDepois(Campo<Button>(c, "btnSalvar"));
            });
            var f = Abrir(new frmInfoUltimaProvaEnvioEmail("0001", "m", ""));
            Clicar(Campo<Button>(f, "btnConfigEnvioEmail"));
            // A segunda vez a janela abre com a linha gravada e a regrava: continua uma linha só.
            string senhaLida = null;
            Dialogos.Ao<frmConfigEmail>(c =>
            {
                // Reading the password field on reopen shows that the saved value is loaded back
                // decrypted.
                senhaLida = Campo<TextBox>(c, "tbSenha").Text;
                Campo<TextBox>(c, "tbPorta").Text = "2526";
                ClicarDepois(Campo<Button>(c, "btnSalvar"));
            });
            Clicar(Campo<Button>(f, "btnConfigEnvioEmail"));

            Assert.Equal("segredo123", senhaLida);
            Assert.Equal("Configuração de e-mail salva com sucesso!", Dialogos.Ultima);
            Assert.Equal(1L, Consultar("SELECT COUNT(*) FROM config_email"));
            string senhaGravada = (string)Consultar("SELECT senha FROM config_email");
            // The stored password is not the typed text, yet it decrypts back to it through
            // Criptografia.
            Assert.NotEqual("segredo123", senhaGravada);
            Assert.Equal("segredo123", Criptografia.Descriptografar(senhaGravada));
            Assert.Equal(1L, Consultar("SELECT ssl FROM config_email"));

            // EmailService sees the second save, port 2526, not the first.
            ConfigEmail config = EmailService.ObterConfig();
            Assert.Equal("prova@local.test", config.Email);
            Assert.Equal("segredo123", config.Senha);
            Assert.Equal("127.0.0.1", config.Smtp);
            Assert.Equal(2526, config.Porta);
            Assert.True(config.SSL);
        }

        [Fact]
        public void UltimaProvaVisualizarGravaArquivoDoAtleta()
        {
            InserirAtleta("Ana Souza", "0001", sexo: "f", chegada: "00:41:05", status: 1, prova: "10 km");
            // O código cola o nome à BaseDirectory (num exe ela termina com a barra).
            string arquivo = AppDomain.CurrentDomain.BaseDirectory + "infoAtleta0001.txt";
            File.Delete(arquivo);

            var f = Abrir(new frmInfoUltimaProvaEnvioEmail("0001", "f", ""));
            Clicar(Campo<Button>(f, "btnGerarRelatorio"));

            string texto = File.ReadAllText(arquivo);
            Assert.Contains("ATLETA ...............: Ana Souza", texto);
            Assert.Contains("PROVA ................: 10 km", texto);
            Assert.Contains("TEMPO CHEGADA ........: 00:41:05", texto);
        }

        [Fact]
        public void UltimaProvaEnviaResultadoPorEmailPeloServidorLocal()
        {
            using (var smtp = new CaixaSmtp())
            {
                // The password is stored encrypted and the port is CaixaSmtp's; ssl is 0 because
                // the local server speaks plain text.
                Executar("INSERT INTO config_email (email, senha, smtp, porta, ssl) VALUES (@p0, @p1, '127.0.0.1', @p2, 0)",
                    "prova@local.test", Criptografia.Criptografar("segredo"), smtp.Porta);
                InserirAtleta("Carlos Lima", "0003", chegada: "00:39:50", status: 1, email: "carlos@local.test");
                InserirAtleta("Davi Rocha", "0004", chegada: "00:38:00", status: 1);
                // 0004 has a time but no e-mail and 0005 has an e-mail but no time, so only 0003
                // is sent, giving Sucesso 1 and Erros 0. 0004's 00:38:00 beats 00:39:50, which is
                // why 0003 is in 2nd place.
                InserirAtleta("Sem Chegada", "0005", email: "carlos@local.test");

                // Pela janela principal: o botão abre a janela do atleta escolhido (número, sexo, e-mail).
                Principal p = AbrirPrincipal();
                Selecionar(Campo<DataGridView>(p, "dgvAtletas"), 0);
                var fim = DateTime.Now.AddSeconds(20);
                // WinForms timer that polls every 100 ms. It closes the athlete window once a
                // message starting with Envio is recorded or 20 s have passed, so the click on
                // btnInfoUltimaProvaEnvio can return.
                var fechar = new System.Windows.Forms.Timer { Interval = 100 };
                Dialogos.Ao<frmInfoUltimaProvaEnvioEmail>(w =>
                {
                    fechar.Tick += (s, e) =>
                    {
                        if (Dialogos.Mensagens.Any(m => m.StartsWith("Envio")) || DateTime.Now > fim) { fechar.Stop(); w.Close(); }
                    };
                    fechar.Start();
                    ClicarDepois(Campo<Button>(w, "btnEnvioRelatorioEmail"));
                });
                Clicar(Campo<Button>(p, "btnInfoUltimaProvaEnvio"));
                fechar.Dispose();

                Assert.Equal("Envio finalizado!\n\nSucesso: 1\nErros: 0", Dialogos.Ultima);
                // Primeiro o teste da configuração (para o próprio remetente), depois o resultado.
                Assert.Equal(new[] { "prova@local.test", "carlos@local.test" }, smtp.Destinatarios.ToArray());
                string mensagem = smtp.Mensagens[1];
                Assert.Contains("Subject: Resultado da Corrida", mensagem);
                Assert.Contains("Content-Type: text/html", mensagem);
                // The HTML body is base64 after the first blank line; Convert.FromBase64String
                // ignores the leading line breaks that the substring keeps.
                string html = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(mensagem.Substring(mensagem.IndexOf(Environment.NewLine + Environment.NewLine))));
                Assert.Contains("Carlos Lima", html);
                Assert.Contains("<td>00:39:50</td>", html);
                Assert.Contains("2º Lugar", html);

                // Fechar a janela durante o envio encerra o envio sem derrubar o programa.
                int mensagens = Dialogos.Mensagens.Count;
                Dialogos.Ao<frmInfoUltimaProvaEnvioEmail>(w =>
                {
                    Button enviar = Campo<Button>(w, "btnEnvioRelatorioEmail");
                    // Send is clicked and the window is closed in the same posted action, so the
                    // close lands while sending is under way.
                    enviar.BeginInvoke(new Action(() => { Clicar(enviar); w.Close(); }));
                });
                Clicar(Campo<Button>(p, "btnInfoUltimaProvaEnvio"));
                // A plain 3 s wait that keeps the queue pumping; the condition is never true.
                Esperar(() => false, 3000);
                // No new message box appears after the window is closed mid-send.
                Assert.Equal(mensagens, Dialogos.Mensagens.Count);
            }
        }

        [Fact]
        public void UltimaProvaWhatsAppLicenciadoMontaOLinkDoArquivoDoAtleta()
        {
            InserirAtleta("Ana Souza", "0001", sexo: "f", chegada: "00:41:05", status: 1);
            Executar("UPDATE atletas SET telefone='(11) 98765-4321' WHERE numero='0001'");
            string arquivo = Path.Combine(Pasta, "infoAtleta0001.txt");
            File.Delete(arquivo);
            var f = Abrir(new frmInfoUltimaProvaEnvioEmail("0001", "f", ""));

            Clicar(Campo<Button>(f, "btnEnvioWhatsapp"));
            // Before Licenciar, the click writes no athlete file.
            Assert.False(File.Exists(arquivo));

            Licenciar();
            // O Mono não abre endereços: Process.Start(link) falha depois de o link ser montado.
            var erro = Record.Exception(() => Clicar(Campo<Button>(f, "btnEnvioWhatsapp")));
            // Clicar surfaces the failure wrapped, so the Win32Exception is checked as the inner
            // exception; the file has already been written by then.
            Assert.IsType<System.ComponentModel.Win32Exception>(erro?.InnerException);
            string texto = File.ReadAllText(arquivo);
            // 0001 is the only finisher, hence position 1.
            Assert.Contains("POSIÇÃO ..............: 1", texto);
            Assert.Contains("TELEFONE .............: (11) 98765-4321", texto);
        }

        [Fact]
        public void RegistroManualDeChegadaComRecusas()
        {
            InserirAtleta("Ana Souza", "0001");
            var f = Abrir(new frmRegistroManualTempos());
            var numero = Campo<TextBox>(f, "tbNumero");
            var tempo = Campo<MaskedTextBox>(f, "mtbTempo");
            var registrar = Campo<Button>(f, "btnRegistrar");

            numero.Text = "99";
            tempo.Text = "00:40:00";
            Clicar(registrar);
            // 99 is padded to 0099, which is not registered.
            Assert.Equal("Atleta não informado ou não cadastrado.", Dialogos.Ultima);

            numero.Text = "1";
            tempo.Text = "25:00:00";
            Clicar(registrar);
            Assert.Equal("Tempo inválido. Use o formato hh:mm:ss.", Dialogos.Ultima);
            // A refused time writes nothing, so chegada stays empty.
            Assert.Equal("", Consultar("SELECT chegada FROM atletas WHERE numero='0001'"));

            tempo.Text = "00:40:12";
            Clicar(registrar);
            Assert.Equal("00:40:12", Consultar("SELECT chegada FROM atletas WHERE numero='0001'"));
            Assert.Equal(1L, Consultar("SELECT status FROM atletas WHERE numero='0001'"));
        }

        [Fact]
        public void ResultadosParciaisListamQuemChegouEAtualizam()
        {
            InserirAtleta("Ana Souza", "0001", chegada: "00:41:05", status: 1);
            InserirAtleta("Carlos Lima", "0003");
            var f = Abrir(new frmResultadosParciais());
            var grade = Campo<DataGridView>(f, "dgvResultados");

            Assert.Same(f, Application.OpenForms["ResultadosParciais"]);
            // Columns are read by the aliases given in the query, such as Nome.
            Assert.Equal(new[] { "Ana Souza" }, grade.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Nome"].Value.ToString()));

            // Quem chega com a janela aberta entra na ordem de chegada no próximo tique.
            Executar("UPDATE atletas SET chegada='00:39:50', status=1 WHERE numero='0003'");
            // Waiting up to 8 s covers the 3000 ms timer interval. 00:39:50 is earlier than
            // 00:41:05, so 0003 moves to the first row.
            Assert.True(Esperar(() => grade.Rows.Count == 2, 8000));
            Assert.Equal("Carlos Lima", grade.Rows[0].Cells["Nome"].Value);
        }
    }
}
