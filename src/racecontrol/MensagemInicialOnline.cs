using System;
using System.IO;
using System.Net;
using System.Net.Cache;
using System.Text;
using System.Threading.Tasks;

namespace racecontrol
{
    /// <summary>
    /// The welcome text published beside the version file that btnAtualizarSistema reads.
    /// </summary>
    public static class MensagemInicialOnline
    {
        private const string Endereco = "https://updates.example/racecontrol-corridas-de-rua/updates/mensagem.txt";

        // The start waits at most this long; HttpWebRequest.Timeout alone does not bound the name lookup.
        private const int TempoLimite = 3000;

        /// <summary>
        /// The published text, trimmed, or "" on any failure or when it takes too long.
        /// </summary>
        public static string BuscarMensagemOnline()
        {
            try
            {
                Task<string> busca = Task.Run(() => Baixar());
                return busca.Wait(TempoLimite) ? busca.Result : "";
            }
            catch (Exception)
            {
                return "";
            }
        }

        private static string Baixar()
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(Endereco);
                req.Timeout = TempoLimite;
                req.ReadWriteTimeout = TempoLimite;
                req.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);

                using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
                using (StreamReader sr = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                {
                    return sr.ReadToEnd().Trim();
                }
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
