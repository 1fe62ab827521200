/*
 * Checks a license file in stages and stops at the first failure. It reads the payload and
 * signature, verifies the signature against the RSA public key embedded below, parses the payload,
 * then checks the product name and the expiry date. Each failure returns false with a Portuguese
 * message in the out parameter. Any exception is caught and turned into a message, so the method
 * does not throw. info stays null until parsing succeeds; after that it holds the parsed data even
 * if a later check fails.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;

public class LicenseValidator
{
    public static bool ValidateLicenseFile(string filePath, out string message, out racecontrol.LicenseInfo info)
    {
        message = string.Empty;
        info = null;

        try
        {
            string payload;
            byte[] signature;
            string readError;

            if (!LicenseReader.ReadLicenseFile(filePath, out payload, out signature, out readError))
            {
                message = readError;
                return false;
            }

            bool validSignature = racecontrol.LicenseCrypto.VerifyPayload(
                payload,
                signature,
                "<RSAKeyValue>\n<Modulus>vV86rwmkifMVBCqjIcX4InS07Nx1pf65wlFjDQKMv2geD2ubEtxvEnaZbvpW/zg3Od8UaFifLu/CSe/Sfd53RyHtbRu0nIgtcIP5AS074audaTkEXGM5xOlKnZ/2/g63SfNo8NeNWO0VXTHFzglyzTrhVIRPqg+VVYK8aYZwppR4k671oLQz50bN4E3OhuZ2RZErssC4B9OCbeQ0aNDYqXLiTJlD/b72epDVXt4GtcyNTMw4PHoj5PqghTNMExaz6G7rPtMe68QfrpRTAbEpcLTyxp0nZ/5IJwxhBY64Wu1E/auj795JXW4emOq7nHK8WNTbmNxWWZtPpdrS02AkeQ==</Modulus>\n<Exponent>AQAB</Exponent>\n</RSAKeyValue>"
            );

            if (!validSignature)
            {
                message = "Assinatura da licença inválida.";
                return false;
            }

            info = racecontrol.LicenseParser.ParsePayload(payload);

            if (info == null)
            {
                message = "Não foi possível interpretar os dados da licença.";
                return false;
            }

            if (info.Produto != "Racecontrol")
            {
                message = "Licença não pertence ao Racecontrol.";
                return false;
            }

            // Only calendar dates are compared, in local time, so a license still passes on its
            // expiry day and fails from the next day on.
            if (System.DateTime.Now.Date > info.DataExpiracao.Date)
            {
                message = "Licença expirada em " + info.DataExpiracao.ToString("dd/MM/yyyy") + ".";
                return false;
            }

            message = "Licença válida.";
            return true;
        }
        catch (System.Exception ex)
        {
            message = "Erro ao validar licença: " + ex.Message;
            return false;
        }
    }
}
