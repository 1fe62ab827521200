/*
 * Exercises the license subsystem and the demo limits through their public entry points: session
 * loading and the license form, the file reader and RSA signature check, the validator, the
 * key=value payload parser, the clock rollback check, the offline grace period and the demo
 * guards. The constructor and Dispose both delete the files in Arquivos from Pasta, so every test
 * starts with no license, installation id, last-run stamp or online stamp, and leftovers from a
 * failed test do not reach the next one. Signed files are written to the temp folder with a key
 * generated in the test, so they parse but never pass the program's own key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace racecontrol.Tests
{
    /// <summary>
    /// Licença e modo demonstração. Os arquivos que a licença guarda ao lado do programa são
    /// apagados antes e depois de cada teste. Nenhum arquivo aqui passa na chave pública do
    /// programa: as assinaturas são feitas com um par de chaves criado pelo próprio teste.
    /// </summary>
    public class TestesLicenca : TesteBase
    {
        /// <summary>
        /// Every file the license code is expected to create beside the program; Limpar deletes
        /// exactly these, so a new file that code starts writing must be listed here or it will
        /// survive between tests.
        /// </summary>
        private static readonly string[] Arquivos = { "license.dat", "installation.id", "lastrun.dat", "online.dat" };

        public TestesLicenca()
        {
            Limpar();
        }

        public override void Dispose()
        {
            // The base is disposed first and the license files are removed afterwards; File.Delete
            // does nothing for a missing file, so cleaning at both ends is harmless when a test
            // created none.
            base.Dispose();
            Limpar();
        }

        private static void Limpar()
        {
            foreach (string arquivo in Arquivos)
                File.Delete(Path.Combine(Pasta, arquivo));
        }

        /// <summary>Grava um arquivo no formato do license.dat: payload, "---", assinatura.</summary>
        private static string GravarArquivo(string nome, string payload, byte[] assinatura)
        {
            // Files go to the temp folder rather than Pasta, so the import test can check that the
            // form copies the chosen file into Pasta as license.dat.
            string caminho = Path.Combine(Path.GetTempPath(), nome);
            // Both parts are Base64, the payload of its UTF-8 bytes, with a line holding only
            // three dashes between them; LicenseReader splits on that line, and the malformed-file
            // test relies on its absence.
            File.WriteAllText(caminho,
                Convert.ToBase64String(Encoding.UTF8.GetBytes(payload)) + Environment.NewLine + "---" + Environment.NewLine +
                Convert.ToBase64String(assinatura));
            return caminho;
        }

        private static byte[] Assinar(RSA chave, string payload)
        {
            // Signs the SHA-256 hash of the UTF-8 payload with PKCS#1 v1.5 padding;
            // LicenseCrypto.VerifyPayload accepts these signatures with the matching public key,
            // so both sides must keep this scheme.
            return chave.SignData(Encoding.UTF8.GetBytes(payload), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        }

        [Fact]
        public void SemLicencaModoDemonstracaoEImportarArquivoComAssinaturaErrada()
        {
            // With no license.dat in Pasta, loading leaves the session in demo mode with no
            // license and the not-found message.
            LicenseSession.LoadLicenseStatus();
            Assert.True(LicenseSession.IsDemo);
            Assert.Null(LicenseSession.CurrentLicense);
            Assert.Equal("Licença não encontrada.", LicenseSession.StatusMessage);

            var tela = new frmLicenca();
            tela.Show();
            string codigoMaquina = Campo<TextBox>(tela, "txtFingerprint").Text;
            string idInstalacao = Campo<TextBox>(tela, "txtInstallationId").Text;
            // The machine code is 64 uppercase hex digits and equals what MachineFingerprint
            // reports directly.
            Assert.Matches("^[0-9A-F]{64}$", codigoMaquina);
            Assert.Equal(MachineFingerprint.GetFingerprint(), codigoMaquina);
            // O ID é criado uma vez e guardado ao lado do license.dat.
            Assert.Equal(idInstalacao, File.ReadAllText(Path.Combine(Pasta, "installation.id")));
            // A second call returns the stored value, so the id is read back, not regenerated.
            Assert.Equal(idInstalacao, InstallationManager.GetOrCreateInstallationId());
            Assert.Equal("Licença não encontrada.", Campo<Label>(tela, "lblStatusLicenca").Text);
            Assert.Equal("Não licenciado", Campo<Label>(tela, "lblCliente").Text);

            // The payload names this machine's fingerprint and installation id and a far expiry,
            // so the signing key is the only thing that can make it fail.
            string payload = "ChaveLicenca=K1\nCliente=Fulano\nProduto=Racecontrol\nFingerprint=" + codigoMaquina +
                "\nInstallationId=" + idInstalacao + "\nDataExpiracao=31/12/2099";
            string origem;
            using (var outraChave = new RSACryptoServiceProvider(2048))
                origem = GravarArquivo("minha_licenca.dat", payload, Assinar(outraChave, payload));

            // O diálogo de abrir arquivo recebe o caminho digitado e o botão Abrir, como o usuário faria.
            Type formDialogo = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic);
            // The handler reaches the FileDialog through the private owner field of its internal
            // form, then types the temp path into the private file-name combo and clicks the
            // private open button, so these internal WinForms names must exist in the framework in
            // use.
            Campo<Dictionary<Type, Action<Form>>>(Dialogos, "acoes")[formDialogo] = f =>
            {
                object dialogo = formDialogo.GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                var campo = new Func<string, object>(n => typeof(FileDialog).GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialogo));
                ((ComboBox)campo("fileNameComboBox")).Text = origem;
                ((Button)campo("openSaveButton")).PerformClick();
            };
            Clicar(Campo<Button>(tela, "btnImportarLicenca"));

            Assert.Contains("DialogForm", Dialogos.Abertos);
            // The import keeps the file even though validation fails: license.dat holds the same
            // text as the source.
            Assert.Equal(File.ReadAllText(origem), File.ReadAllText(Path.Combine(Pasta, "license.dat")));
            Assert.Equal("O arquivo license.dat foi importado, mas a licença não foi validada.\n\nAssinatura da licença inválida.", Dialogos.Ultima);
            Assert.True(LicenseSession.IsDemo);
            Assert.Null(LicenseSession.CurrentLicense);
            Assert.Equal("Assinatura da licença inválida.", Campo<Label>(tela, "lblStatusLicenca").Text);
            Assert.Equal("Não licenciado", Campo<Label>(tela, "lblCliente").Text);
            // A failed validation writes neither the last-run nor the online stamp, so a bad
            // license leaves no clock or offline state behind.
            Assert.False(File.Exists(Path.Combine(Pasta, "lastrun.dat")));
            Assert.False(File.Exists(Path.Combine(Pasta, "online.dat")));
            // Limpar only cleans Pasta, so the temp source is removed here.
            File.Delete(origem);
        }

        [Fact]
        public void LeitorEAssinaturaSoAceitamOPayloadAssinadoPelaChaveDada()
        {
            string payload = "Cliente=Fulano\nProduto=Racecontrol";
            using (var chave = new RSACryptoServiceProvider(2048))
            {
                // ToXmlString(false) exports only the public part, which is what VerifyPayload
                // takes.
                string publica = chave.ToXmlString(false);
                string caminho = GravarArquivo("assinado.dat", payload, Assinar(chave, payload));

                // The reader only splits and decodes; it succeeds whatever key signed the file.
                Assert.True(LicenseReader.ReadLicenseFile(caminho, out string lido, out byte[] assinatura, out string erro));
                Assert.Equal(payload, lido);
                Assert.True(LicenseCrypto.VerifyPayload(lido, assinatura, publica));
                // One trailing space changes the hash, so the same signature no longer verifies.
                Assert.False(LicenseCrypto.VerifyPayload(lido + " ", assinatura, publica));
                Assert.False(LicenseCrypto.VerifyPayload(lido, assinatura, LicenseKeys.PublicKeyXml));

                // O validador usa a chave do programa: a mesma assinatura é recusada antes de ler o payload.
                Assert.False(LicenseValidator.ValidateLicenseFile(caminho, out string mensagem, out LicenseInfo info));
                Assert.Equal("Assinatura da licença inválida.", mensagem);
                // On a rejected signature no LicenseInfo is produced.
                Assert.Null(info);
                File.Delete(caminho);
            }
        }

        [Fact]
        public void ValidadorRecusaArquivoMalformado()
        {
            LicenseInfo info;
            string mensagem;
            string caminho = Path.Combine(Path.GetTempPath(), "malformado.dat");

            // Sem a linha "---" entre o payload e a assinatura.
            File.WriteAllText(caminho, Convert.ToBase64String(Encoding.UTF8.GetBytes("Produto=Racecontrol")));
            Assert.False(LicenseValidator.ValidateLicenseFile(caminho, out mensagem, out info));
            Assert.Equal("Arquivo de licença inválido.", mensagem);

            // Base64 inválido chega à mensagem de erro do validador.
            File.WriteAllText(caminho, "não é base64\n---\nQQ==".Replace("\n", Environment.NewLine));
            Assert.False(LicenseValidator.ValidateLicenseFile(caminho, out mensagem, out info));
            // The validator catches the decoding failure and reports it with this prefix instead
            // of throwing.
            Assert.StartsWith("Erro ao validar licença: ", mensagem);
            Assert.Null(info);
            File.Delete(caminho);
        }

        [Fact]
        public void ParserSeparaNoPrimeiroIgualIgnoraLinhasEChavesEstranhasEGuardaOUltimoValor()
        {
            // Lines cover a value containing '=', an empty key, a line without '=', an unknown key
            // and a repeated key.
            LicenseInfo info = LicenseParser.ParsePayload(
                "Cliente=A=B\n=Documento\nlinha sem igual\nDesconhecida=x\nProduto=Outro\nProduto=Racecontrol\n" +
                "Edicao=Completa\nChaveLicenca=K1\nDataEmissao=01/02/2024\nDataExpiracao=31/12/2030\nRecursos=pdf;email");

            // The split is at the first '=', so "Cliente=A=B" keeps "A=B"; "=Documento" has an
            // empty key and sets nothing, and the later Produto line overwrites the earlier one.
            Assert.Equal("A=B", info.Cliente);
            Assert.Null(info.Documento);
            Assert.Equal("Racecontrol", info.Produto);
            Assert.Equal("Completa", info.Edicao);
            Assert.Equal("K1", info.ChaveLicenca);
            // Datas na cultura atual (pt-BR: dia/mês/ano).
            Assert.Equal(new DateTime(2024, 2, 1), info.DataEmissao);
            Assert.Equal(new DateTime(2030, 12, 31), info.DataExpiracao);
            Assert.Equal("pdf;email", info.Recursos);

            // An unparsable date is not skipped: the FormatException reaches the caller.
            Assert.Throws<FormatException>(() => LicenseParser.ParsePayload("Cliente=X\nDataExpiracao=amanhã"));
        }

        [Fact]
        public void EstadoRecusaRelogioAtrasadoDepoisDaUltimaExecucaoValida()
        {
            DateTime hoje = DateTime.Now.Date;
            string mensagem;

            // With no lastrun.dat, even a date a year back passes.
            Assert.True(LicenseState.ValidateClock(hoje.AddYears(-1), out mensagem));

            // After today is saved, a day earlier is refused with the saved date in dd/MM/yyyy,
            // while today or later passes with an empty message.
            LicenseState.SaveLastValidRun(hoje);
            Assert.False(LicenseState.ValidateClock(hoje.AddDays(-1), out mensagem));
            Assert.Contains(hoje.ToString("dd/MM/yyyy"), mensagem);
            Assert.True(LicenseState.ValidateClock(hoje, out mensagem));
            Assert.True(LicenseState.ValidateClock(hoje.AddDays(1), out mensagem));
            Assert.Equal(string.Empty, mensagem);
        }

        [Fact]
        public void ModoOfflineValeOsDiasDadosDesdeAUltimaValidacaoOnline()
        {
            string arquivo = Path.Combine(Pasta, "online.dat");

            // With no online.dat the offline mode is refused and no days remain.
            Assert.False(OfflineLicenseCache.PodeUsarOffline(3));
            Assert.Equal(0, OfflineLicenseCache.DiasRestantesOffline(3));

            // A stamp just saved gives the full 3 days.
            OfflineLicenseCache.SalvarUltimaValidacaoOnline();
            Assert.True(OfflineLicenseCache.PodeUsarOffline(3));
            Assert.Equal(3, OfflineLicenseCache.DiasRestantesOffline(3));

            // A validação guardada é recuada no tempo como se os dias tivessem passado.
            DateTime salvo = DateTime.Parse(File.ReadAllText(arquivo), null, System.Globalization.DateTimeStyles.RoundtripKind);
            // Set back 2.5 days (slightly more by run time), half a day remains and is reported as
            // 1.
            File.WriteAllText(arquivo, salvo.AddDays(-2.5).ToString("o"));
            Assert.True(OfflineLicenseCache.PodeUsarOffline(3));
            Assert.Equal(1, OfflineLicenseCache.DiasRestantesOffline(3));

            // Set back a full 3 days, offline use is refused and 0 is reported.
            File.WriteAllText(arquivo, salvo.AddDays(-3).ToString("o"));
            Assert.False(OfflineLicenseCache.PodeUsarOffline(3));
            Assert.Equal(0, OfflineLicenseCache.DiasRestantesOffline(3));
        }

        [Fact]
        public void DemonstracaoPermiteOVigesimoAtletaERecusaOVigesimoPrimeiro()
        {
            // Nineteen athletes still allow another with no message.
            for (int i = 1; i <= 19; i++)
                InserirAtleta("Atleta " + i, i.ToString());
            Assert.True(DemoGuard.PodeCadastrarNovoAtleta());
            Assert.Empty(Dialogos.Mensagens);

            // At 20 stored athletes a new one is refused, so the 20th was the last allowed.
            InserirAtleta("Atleta 20", "20");
            Assert.False(DemoGuard.PodeCadastrarNovoAtleta());
            Assert.Equal("A versão de avaliação permite cadastrar apenas 20 atletas.\n\nAtive a licença para liberar cadastros ilimitados.", Dialogos.Ultima);

            // Once licensed, the guard passes and adds no message: the single one is still the
            // earlier refusal.
            Licenciar();
            Assert.True(DemoGuard.PodeCadastrarNovoAtleta());
            Assert.Single(Dialogos.Mensagens);
        }

        [Fact]
        public void GuardaRecusaRecursoNaDemonstracao()
        {
            // In demo mode the guard refuses and shows a message asking for an activated license.
            Assert.False(LicenseGuard.EnsureLicensed());
            Assert.Contains("licença ativada", Dialogos.Ultima);

            Licenciar();
            // After Licenciar the guard passes without showing anything new.
            Assert.True(LicenseGuard.EnsureLicensed());
            Assert.Single(Dialogos.Mensagens);
        }
    }
}
