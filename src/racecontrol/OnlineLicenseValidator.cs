/*
 * Asks a remote validation endpoint whether a license key is valid for this machine. ValidarOnline
 * posts the key and the result of MachineFingerprint.GetFingerprint as form fields. It then reads
 * the JSON reply into OnlineLicenseResponse with DataContractJsonSerializer. Any exception along
 * the way, from the network to the JSON parsing, is turned into a SEM_CONEXAO response carrying
 * the exception message instead of being thrown.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace racecontrol
{
    /// <summary>
    /// Property names match the lowercase JSON keys of the reply. Keys missing from the JSON leave
    /// their property null, and data_expiracao stays text.
    /// </summary>
    [DataContract]
    public class OnlineLicenseResponse
    {
        [DataMember]
        public string status { get; set; }
        [DataMember]
        public string mensagem { get; set; }
        [DataMember]
        public string cliente { get; set; }
        [DataMember]
        public string data_expiracao { get; set; }
    }

    public static class OnlineLicenseValidator
    {
        private const string UrlValidacao = "https://licencas.example/validar_licenca.php";

        public static OnlineLicenseResponse ValidarOnline(string chaveLicenca)
        {
            try
            {
                // Habilitar TLS 1.2 para conexões HTTPS
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                // The fingerprint is taken before the request, so a failure here also ends in the
                // SEM_CONEXAO response.
                string fingerprint = MachineFingerprint.GetFingerprint();

                using (WebClient client = new WebClient())
                {
                    // Configura os dados POST
                    NameValueCollection postData = new NameValueCollection();
                    postData["chave"] = chaveLicenca;
                    postData["maquina"] = fingerprint;

                    // Envia e recebe
                    byte[] response = client.UploadValues(UrlValidacao, "POST", postData);

                    // Converte o JSON de volta para o objeto C#
                    using (var ms = new MemoryStream(response))
                    {
                        var serializer = new DataContractJsonSerializer(typeof(OnlineLicenseResponse));
                        var resultado = (OnlineLicenseResponse)serializer.ReadObject(ms);
                        return resultado;
                    }
                }
            }
            catch (Exception ex)
            {
                // Se der erro, retorna um status fake para cair no off-line
                return new OnlineLicenseResponse
                {
                    status = "SEM_CONEXAO",
                    mensagem = ex.Message
                };
            }
        }
    }
}
