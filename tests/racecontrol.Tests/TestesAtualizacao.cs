/*
 * Drives the main window's online checks against a local update site. Each test gets a fresh
 * temporary copy of the updates folder, which the start script serves, so a test can change
 * version.txt or mensagem.txt without touching the source files. The constructor clears the
 * default proxy, copies the files and starts the site. Dispose stops the site, restores the proxy
 * and deletes the copy. Abrir opens Principal as the program does and reports the startup message
 * text and how long opening took; the offline test uses that time to show the window does not
 * hang.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace racecontrol.Tests
{
    /// <summary>
    /// Trabalhos online da janela principal (verificação de atualização e mensagem inicial) contra o
    /// stand-in de stubs/site-atualizacao, que cada teste inicia servindo uma cópia de updates/ e para
    /// no fim. O stand-in deixa a linha de updates.example em /etc/hosts: parado, o nome leva a esta
    /// máquina, onde nada atende.
    /// </summary>
    public class TestesAtualizacao : TesteBase
    {
        private const string Aviso = "Você já está utilizando a versão mais recente.";

        /// <summary>
        /// Resolved once by walking up from Pasta until a folder holds
        /// stubs/site-atualizacao/iniciar.sh; the nearest match wins, and reaching the root throws.
        /// </summary>
        private static readonly string Site = AcharSite();
        private readonly string pasta = Path.Combine(Path.GetTempPath(), "site-atualizacao-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured before the constructor clears the proxy, so Dispose can put back whatever the
        /// other tests had set.
        /// </summary>
        private readonly IWebProxy proxyAnterior = WebRequest.DefaultWebProxy;

        public TestesAtualizacao()
        {
            // O site é esta máquina: sem proxy (outros testes trocam o proxy padrão).
            WebRequest.DefaultWebProxy = null;
            Directory.CreateDirectory(pasta);
            foreach (string arquivo in Directory.GetFiles(Path.Combine(Site, "updates")))
                File.Copy(arquivo, Path.Combine(pasta, Path.GetFileName(arquivo)));
            Rodar("iniciar.sh", pasta);
        }

        public override void Dispose()
        {
            Rodar("parar.sh");
            base.Dispose();
            WebRequest.DefaultWebProxy = proxyAnterior;
            // Deleted last, after the site that served it has been stopped.
            Directory.Delete(pasta, true);
        }

        private static string AcharSite()
        {
            for (DirectoryInfo d = new DirectoryInfo(Pasta); d != null; d = d.Parent)
            {
                string site = Path.Combine(d.FullName, "stubs", "site-atualizacao");
                if (File.Exists(Path.Combine(site, "iniciar.sh")))
                    return site;
            }
            throw new DirectoryNotFoundException("stubs/site-atualizacao não encontrado acima de " + Pasta);
        }

        private static void Rodar(string script, string argumento = "")
        {
            // Both the script path and the argument are wrapped in double quotes, so paths with
            // spaces reach bash as single arguments; an empty argument is passed as an empty
            // string.
            var info = new ProcessStartInfo("bash", "\"" + Path.Combine(Site, script) + "\" \"" + argumento + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (Process p = Process.Start(info))
            {
                p.WaitForExit();
                // A nonzero exit fails the test, with the script's standard output and error as
                // the message.
                Assert.True(p.ExitCode == 0, script + ": " + p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd());
            }
        }

        /// <summary>Abre a janela como o programa; devolve o texto do Recados e quanto o Show levou.</summary>
        private Principal Abrir(out string recado, out long ms)
        {
            string texto = null;
            // The handler is registered before Principal is built because the Recados dialog shows
            // while the window opens. It records the label text and closes the dialog so that Show
            // can return.
            Dialogos.Ao<Recados>(r => { texto = Campo<Label>(r, "lblMensagem").Text; r.Close(); });
            var relogio = Stopwatch.StartNew();
            var f = new Principal();
            f.Show();
            Application.DoEvents();
            ms = relogio.ElapsedMilliseconds;
            recado = texto;
            return f;
        }

        [Fact]
        public void VerificarAtualizacao_MesmaVersaoAvisa_NovaBaixaEmUpdateIniciaOAtualizadorEFecha()
        {
            // O código usa Application.StartupPath: a pasta do exe em execução (nos testes, a do runner).
            string update = Path.Combine(Application.StartupPath, "update", "racecontrol.exe");
            string atualizador = Path.Combine(Application.StartupPath, "RaceControlUpdater.exe");
            string registro = Path.Combine(Application.StartupPath, "RaceControlUpdater.log");
            // The updater is copied beside the runner only when it is absent, and copiado
            // remembers that so cleanup removes only what this test added.
            bool copiado = !File.Exists(atualizador);
            if (copiado)
                File.Copy(Path.Combine(Pasta, "RaceControlUpdater.exe"), atualizador);
            File.Delete(update);
            File.Delete(registro);
            try
            {
                Principal f = Abrir(out _, out _);
                Button botao = Campo<Button>(f, "btnAtualizarSistema");

                Clicar(botao);
                Assert.Equal(new[] { Aviso }, Dialogos.Mensagens);
                Assert.False(File.Exists(update));

                // Publishing a higher version makes the second click take the download path
                // instead of showing the notice.
                File.WriteAllText(Path.Combine(pasta, "version.txt"), "3.5.0\n");
                Clicar(botao);
                // Application.Exit fechou as janelas e deixou um WM_QUIT na fila: DoEvents o consome.
                Application.DoEvents();

                // There are three messages: index 0 is the earlier notice, 1 announces 3.5.0 and 2
                // confirms the download.
                Assert.Equal(3, Dialogos.Mensagens.Count);
                Assert.StartsWith("Nova versão encontrada (3.5.0).", Dialogos.Mensagens[1]);
                Assert.StartsWith("Atualização baixada com sucesso.", Dialogos.Mensagens[2]);
                Assert.Equal(File.ReadAllBytes(Path.Combine(pasta, "racecontrol.exe")), File.ReadAllBytes(update));
                Assert.True(f.IsDisposed);
                // Polls up to 100 × 100 ms, about 10 s, for the log file the started updater
                // writes.
                for (int i = 0; i < 100 && !File.Exists(registro); i++)
                    Thread.Sleep(100);
                Assert.True(File.Exists(registro), "o atualizador não foi iniciado");
            }
            finally
            {
                File.Delete(update);
                string dirUpdate = Path.GetDirectoryName(update);
                // The update folder is removed only when empty, so nothing else placed there is
                // lost.
                if (Directory.Exists(dirUpdate) && Directory.GetFileSystemEntries(dirUpdate).Length == 0)
                    Directory.Delete(dirUpdate);
                File.Delete(registro);
                if (copiado)
                    File.Delete(atualizador);
            }
        }

        [Fact]
        public void MensagemInicial_MostraOTextoPublicadoNoSite()
        {
            // The file ends with a newline that the asserted text lacks, so the shown message is
            // trimmed.
            File.WriteAllText(Path.Combine(pasta, "mensagem.txt"), "Inscrições da corrida de domingo encerradas.\n");

            Abrir(out string recado, out _);

            Assert.Equal("Inscrições da corrida de domingo encerradas.", recado);
        }

        [Fact]
        public void SiteForaDoAr_AberturaComSaudacaoSemEsperaEVerificacaoMostraOErro()
        {
            Rodar("parar.sh");

            Principal f = Abrir(out string recado, out long ms);
            Assert.StartsWith("Olá, ", recado);
            Assert.True(ms < 3000, "abertura levou " + ms + " ms");

            Clicar(Campo<Button>(f, "btnAtualizarSistema"));
            Assert.Single(Dialogos.Mensagens);
            Assert.NotEqual(Aviso, Dialogos.Ultima);
            Assert.False(File.Exists(Path.Combine(Application.StartupPath, "update", "racecontrol.exe")));

            // Um site que aceita a conexão e não responde segura a abertura só pelo tempo limite (3 s).
            var mudo = new TcpListener(IPAddress.Loopback, 443);
            mudo.Start();
            try
            {
                Abrir(out recado, out ms);
                Assert.StartsWith("Olá, ", recado);
                Assert.True(ms < 6000, "abertura levou " + ms + " ms");
            }
            finally
            {
                mudo.Stop();
            }
        }
    }
}
