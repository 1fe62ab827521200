// TEMPORÁRIO: declarações vazias para o build; o helper da licença substitui este arquivo.
namespace racecontrol
{
    public static class LicenseCrypto { public static bool VerifyPayload(string payload, byte[] signature, string publicKeyXml) { throw new System.NotImplementedException(); } }
    public static class InstallationManager { public static string GetOrCreateInstallationId() { throw new System.NotImplementedException(); } }
    public static class LicenseState { public static bool ValidateClock(System.DateTime hoje, out string mensagem) { throw new System.NotImplementedException(); } public static void SaveLastValidRun(System.DateTime hoje) { throw new System.NotImplementedException(); } }
    public static class OfflineLicenseCache { public static void SalvarUltimaValidacaoOnline() { throw new System.NotImplementedException(); } public static bool PodeUsarOffline(int dias) { throw new System.NotImplementedException(); } public static int DiasRestantesOffline(int dias) { throw new System.NotImplementedException(); } }
    public static class LicenseGuard { public static bool EnsureLicensed() { throw new System.NotImplementedException(); } }
}
public static class LicenseReader { public static bool ReadLicenseFile(string path, out string payload, out byte[] signature, out string error) { throw new System.NotImplementedException(); } }
