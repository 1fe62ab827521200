using System;
using System.IO;
using System.Text;

/// <summary>
/// Reads license.dat in the format LicenseManager.ValidateLicense reads: a base64 payload, a line
/// with only "---", then a base64 signature.
/// </summary>
public static class LicenseReader
{
    /// <summary>
    /// The separator uses Environment.NewLine, as in LicenseManager. Malformed base64 throws
    /// FormatException, which the caller's catch turns into its error message.
    /// </summary>
    public static bool ReadLicenseFile(string path, out string payload, out byte[] signature, out string error)
    {
        payload = null;
        signature = null;
        error = string.Empty;

        if (!File.Exists(path))
        {
            error = "Licença não encontrada.";
            return false;
        }

        string[] parts = File.ReadAllText(path).Split(
            new string[] { Environment.NewLine + "---" + Environment.NewLine },
            StringSplitOptions.None);

        if (parts.Length != 2)
        {
            error = "Arquivo de licença inválido.";
            return false;
        }

        payload = Encoding.UTF8.GetString(Convert.FromBase64String(parts[0]));
        signature = Convert.FromBase64String(parts[1]);
        return true;
    }
}
