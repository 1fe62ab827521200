/*
 * Turns a text payload of key=value lines into a LicenseInfo, reading it line by line and copying
 * each recognised key into the matching property.
 */
using System;
using System.Data.SQLite;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace racecontrol
{
    public class LicenseParser
    {
        public static LicenseInfo ParsePayload(string payload)
        {
            var info = new LicenseInfo();
            using (var reader = new System.IO.StringReader(payload))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Splits at the first '=', so values may contain '=': Cliente=A=B sets Cliente
                    // to A=B. Lines with no '=' or with an empty key are skipped.
                    int idx = line.IndexOf('=');
                    if (idx <= 0) continue;
                    string key = line.Substring(0, idx);
                    string value = line.Substring(idx + 1);
                    // Keys match case-sensitively, unknown keys are ignored, and a repeated key
                    // overwrites the earlier value. The date keys use DateTime.Parse with the
                    // current culture and throw FormatException on text it cannot read.
                    switch (key)
                    {
                        case "ChaveLicenca": info.ChaveLicenca = value; break;
                        case "Cliente": info.Cliente = value; break;
                        case "Documento": info.Documento = value; break;
                        case "Produto": info.Produto = value; break;
                        case "Edicao": info.Edicao = value; break;
                        case "Fingerprint": info.Fingerprint = value; break;
                        case "InstallationId": info.InstallationId = value; break;
                        case "DataEmissao": info.DataEmissao = DateTime.Parse(value); break;
                        case "DataExpiracao": info.DataExpiracao = DateTime.Parse(value); break;
                        case "Recursos": info.Recursos = value; break;
                    }
                }
            }
            return info;
        }
    }
}
