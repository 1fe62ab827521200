/*
 * Plain holder for the license values, with no parsing or checks of its own, so any test of dates,
 * fingerprint or installation id is made by the code that fills and reads it.
 */
using System;

namespace racecontrol
{
    /// <summary>
    /// Campos da licença lidos do payload assinado (license.dat).
    /// </summary>
    public class LicenseInfo
    {
        public string ChaveLicenca { get; set; }
        public string Cliente { get; set; }
        public string Documento { get; set; }
        public string Produto { get; set; }
        public string Edicao { get; set; }
        public string Fingerprint { get; set; }
        public string InstallationId { get; set; }
        public DateTime DataEmissao { get; set; }
        /// <summary>
        /// Left unassigned, this is DateTime.MinValue.
        /// </summary>
        public DateTime DataExpiracao { get; set; }
        public string Recursos { get; set; }
    }
}
