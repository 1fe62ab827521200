using System.Security.Cryptography;
using System.Text;

namespace racecontrol
{
    public static class LicenseCrypto
    {
        /// <summary>
        /// Verifies an RSA PKCS#1 signature made with SHA-256 over the UTF-8 bytes of the payload.
        /// Only the public key is loaded, so this class can check signatures but not make them.
        /// </summary>
        public static bool VerifyPayload(string payload, byte[] signature, string publicKeyXml)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(publicKeyXml);

                return rsa.VerifyData(
                    Encoding.UTF8.GetBytes(payload),
                    signature,
                    HashAlgorithmName.SHA256,
                    RSASignaturePadding.Pkcs1);
            }
        }
    }
}
