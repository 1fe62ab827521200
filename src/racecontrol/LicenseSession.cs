/*
 * Decides, each time LoadLicenseStatus runs, whether the program is licensed, and publishes the
 * result through static properties. It validates license.dat from the application's base
 * directory, then checks its key online, falling back to an offline cache when the reply is
 * SEM_CONEXAO. Every failing path, exceptions included, clears CurrentLicense and sets
 * StatusMessage.
 */
using System;
using System.IO;

namespace racecontrol
{
    public static class LicenseSession
    {
        private const int DiasPermitidosOffline = 3;

        /// <summary>
        /// Defaults to false, so IsDemo is true and StatusMessage is null until LoadLicenseStatus
        /// runs.
        /// </summary>
        public static bool IsLicensed { get; private set; }

        public static bool IsDemo
        {
            get
            {
                return !IsLicensed;
            }
        }

        public static string StatusMessage { get; private set; }

        public static LicenseInfo CurrentLicense { get; private set; }

        public static void LoadLicenseStatus()
        {
            try
            {
                string caminho = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "license.dat");

                string mensagemArquivo;
                LicenseInfo licenca;

                bool arquivoOk = LicenseValidator.ValidateLicenseFile(
                    caminho,
                    out mensagemArquivo,
                    out licenca
                );

                // A true result with a null license also counts as failure, so CurrentLicense is
                // never null while IsLicensed is true.
                if (!arquivoOk || licenca == null)
                {
                    IsLicensed = false;
                    CurrentLicense = null;
                    StatusMessage = mensagemArquivo;
                    return;
                }

                OnlineLicenseResponse resposta =
                    OnlineLicenseValidator.ValidarOnline(licenca.ChaveLicenca);

                // Only this branch calls SalvarUltimaValidacaoOnline; a no-connection reply never
                // refreshes the cache. A null response throws here and is caught below as an
                // unlicensed error.
                if (resposta.status == "ATIVA")
                {
                    OfflineLicenseCache.SalvarUltimaValidacaoOnline();

                    IsLicensed = true;
                    CurrentLicense = licenca;
                    StatusMessage = "Licença ativa até " + resposta.data_expiracao;
                }
                else if (resposta.status == "SEM_CONEXAO")
                {
                    // The same constant, 3, drives both the permission check and the remaining
                    // count shown in the message.
                    if (OfflineLicenseCache.PodeUsarOffline(DiasPermitidosOffline))
                    {
                        IsLicensed = true;
                        CurrentLicense = licenca;
                        StatusMessage = "Validada localmente. Dias restantes do modo offline: " +
                            OfflineLicenseCache.DiasRestantesOffline(DiasPermitidosOffline);
                    }
                    else
                    {
                        IsLicensed = false;
                        CurrentLicense = null;
                        StatusMessage = "Não foi possível validar a licença online. Prazo de uso offline expirou.";
                    }
                }
                else
                {
                    IsLicensed = false;
                    CurrentLicense = null;
                    StatusMessage = resposta.mensagem;
                }
            }
            catch (Exception ex)
            {
                IsLicensed = false;
                CurrentLicense = null;
                StatusMessage = "Erro ao carregar licença: " + ex.Message;
            }
        }
    }
}
