using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Encrypts with Windows DPAPI for the current user, so only that user profile can decrypt. Null or
/// empty input returns "" both ways.
/// </summary>
public static class Criptografia
{
    public static string Criptografar(string texto)
    {
        if (string.IsNullOrEmpty(texto))
            return "";

        byte[] dados = Encoding.UTF8.GetBytes(texto);

        byte[] protegido = ProtectedData.Protect(
            dados,
            null,
            DataProtectionScope.CurrentUser
        );

        return Convert.ToBase64String(protegido);
    }

    public static string Descriptografar(string textoCriptografado)
    {
        if (string.IsNullOrEmpty(textoCriptografado))
            return "";

        byte[] dados = Convert.FromBase64String(textoCriptografado);

        // Throws for another user's data or altered bytes.
        byte[] original = ProtectedData.Unprotect(
            dados,
            null,
            DataProtectionScope.CurrentUser
        );

        return Encoding.UTF8.GetString(original);
    }
}
