using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace racecontrol
{
    /// <summary>
    /// Reads license.dat from the application folder. Validation stops at the first failed check
    /// and puts the reason in mensagem.
    /// </summary>
    internal class LicenseManager
    {
        private static readonly string LicenseFile =
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "license.dat");

        // Chave pública RSA (XML)
        private const string PublicKeyXml =
            "<RSAKeyValue>\n" +
            "<Modulus>vV86rwmkifMVBCqjIcX4InS07Nx1pf65wlFjDQKMv2geD2ubEtxvEnaZbvpW/zg3Od8UaFifLu/CSe/Sfd53RyHtbRu0nIgtcIP5AS074audaTkEXGM5xOlKnZ/2/g63SfNo8NeNWO0VXTHFzglyzTrhVIRPqg+VVYK8aYZwppR4k671oLQz50bN4E3OhuZ2RZErssC4B9OCbeQ0aNDYqXLiTJlD/b72epDVXt4GtcyNTMw4PHoj5PqghTNMExaz6G7rPtMe68QfrpRTAbEpcLTyxp0nZ/5IJwxhBY64Wu1E/auj795JXW4emOq7nHK8WNTbmNxWWZtPpdrS02AkeQ==</Modulus>\n" +
            "<Exponent>AQAB</Exponent>\n" +
            "</RSAKeyValue>";

        public static bool LicenseExists()
        {
            return File.Exists(LicenseFile);
        }

        public static void SaveLicense(string sourceFile)
        {
            // Overwrites any existing license.dat without checking the new file; it is only
            // verified on the next ValidateLicense call.
            File.Copy(sourceFile, LicenseFile, true);
        }

        /// <summary>
        /// Both out values are always assigned. license stays null for failures before parsing, but
        /// is non-null when a later check (product, machine, installation, expiry, clock) fails.
        /// </summary>
        public static bool ValidateLicense(out string mensagem, out LicenseInfo license)
        {
            mensagem = string.Empty;
            license = null;

            try
            {
                if (!File.Exists(LicenseFile))
                {
                    mensagem = "Licença não encontrada.";
                    return false;
                }

                string content = File.ReadAllText(LicenseFile);

                // The file holds a base64 payload, a line with only "---", then a base64
                // signature. The separator uses Environment.NewLine, so a file with bare "\n" line
                // endings gives one part and is rejected.
                string[] parts = content.Split(
                    new string[] { Environment.NewLine + "---" + Environment.NewLine },
                    StringSplitOptions.None);

                if (parts.Length != 2)
                {
                    mensagem = "Arquivo de licença inválido.";
                    return false;
                }

                // Malformed base64 throws FormatException, which the catch below turns into an
                // error message.
                string payload = Encoding.UTF8.GetString(Convert.FromBase64String(parts[0]));
                byte[] signature = Convert.FromBase64String(parts[1]);

                // The signature is checked against the decoded payload text before any field is
                // read or trusted.
                if (!LicenseCrypto.VerifyPayload(payload, signature, PublicKeyXml))
                {
                    mensagem = "Assinatura da licença inválida.";
                    return false;
                }

                // Null only when parsing throws. Missing keys leave fields at their defaults, so a
                // payload without Produto fails the product check instead.
                license = ParsePayload(payload);

                if (license == null)
                {
                    mensagem = "Conteúdo da licença inválido.";
                    return false;
                }

                if (license.Produto != "Racecontrol")
                {
                    mensagem = "Licença não pertence a este produto.";
                    return false;
                }

                string currentFingerprint = MachineFingerprint.GetFingerprint();

                // Comparison ignores case; GetFingerprint produces uppercase hex.
                if (!string.Equals(license.Fingerprint, currentFingerprint, StringComparison.OrdinalIgnoreCase))
                {
                    mensagem = "Licença não pertence a esta máquina.";
                    return false;
                }

                string currentInstallationId =
                    InstallationManager.GetOrCreateInstallationId();

                if (!string.Equals(
                    license.InstallationId,
                    currentInstallationId,
                    StringComparison.OrdinalIgnoreCase))
                {
                    mensagem =
                        "Licença não pertence a esta instalação.";

                    return false;
                }

                // Dates only, no time of day: the licence still passes on its expiry day and fails
                // from the next day.
                DateTime hoje = DateTime.Now.Date;

                if (hoje > license.DataExpiracao.Date)
                {
                    mensagem = "Licença expirada em " + license.DataExpiracao.ToString("dd/MM/yyyy") + ".";
                    return false;
                }

                // ValidateClock writes its own failure message through the out parameter.
                if (!LicenseState.ValidateClock(hoje, out mensagem))
                {
                    return false;
                }

                // Reached only after every check has passed.
                LicenseState.SaveLastValidRun(hoje);

                mensagem =
                    "Licença válida até " + license.DataExpiracao.ToString("dd/MM/yyyy") + ".";

                return true;
            }
            catch (Exception ex)
            {
                mensagem = "Erro ao validar licença: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Each line is key=value, split at the first '=', so values may contain '='. Lines without
        /// '=' or starting with it are skipped, unknown keys are ignored, and a repeated key keeps
        /// the last value.
        /// </summary>
        private static LicenseInfo ParsePayload(string payload)
        {
            try
            {
                var info = new LicenseInfo();

                var reader = new StringReader(payload);

                string line;

                while ((line = reader.ReadLine()) != null)
                {
                    int pos = line.IndexOf('=');
                    if (pos <= 0)
                        continue;

                    string key = line.Substring(0, pos);
                    string value = line.Substring(pos + 1);

                    switch (key)
                    {
                        case "Cliente":
                            info.Cliente = value;
                            break;

                        case "Documento":
                            info.Documento = value;
                            break;

                        case "Produto":
                            info.Produto = value;
                            break;

                        case "Edicao":
                            info.Edicao = value;
                            break;

                        case "Fingerprint":
                            info.Fingerprint = value;
                            break;

                        case "InstallationId":
                            info.InstallationId = value;
                            break;

                        case "DataEmissao":
                            info.DataEmissao = DateTime.Parse(value);
                            break;

                        case "DataExpiracao":
                            info.DataExpiracao = DateTime.Parse(value);
                            break;

                        case "Recursos":
                            info.Recursos = value;
                            break;
                    }
                }

                return info;
            }
            catch
            {
                return null;
            }
        }
    }
}
