/*
 * Runs a local mail server for tests. A background thread serves one connection at a time and
 * answers each command with a fixed reply. It collects RCPT TO addresses and DATA bodies into two
 * lists that the test reads afterwards. Dispose stops the listener, which makes the accept loop
 * throw and end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace racecontrol.Tests
{
    /// <summary>Servidor SMTP mínimo em 127.0.0.1: aceita tudo e guarda destinatários e mensagens.</summary>
    internal sealed class CaixaSmtp : IDisposable
    {
        /// <summary>
        /// Port 0 lets the operating system choose a free port; Porta reads it back once Start has
        /// bound the listener.
        /// </summary>
        private readonly TcpListener escuta = new TcpListener(IPAddress.Loopback, 0);
        public readonly List<string> Destinatarios = new List<string>();
        public readonly List<string> Mensagens = new List<string>();
        public int Porta => ((IPEndPoint)escuta.LocalEndpoint).Port;

        public CaixaSmtp()
        {
            escuta.Start();
            // The thread is a background thread so that a listener still blocked in
            // AcceptTcpClient never keeps the test process alive.
            new Thread(Atender) { IsBackground = true }.Start();
        }

        private void Atender()
        {
            try
            {
                while (true)
                {
                    using (TcpClient cliente = escuta.AcceptTcpClient())
                    using (var leitor = new StreamReader(cliente.GetStream()))
                    using (var escritor = new StreamWriter(cliente.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                    {
                        escritor.WriteLine("220 local");
                        string linha;
                        while ((linha = leitor.ReadLine()) != null)
                        {
                            string comando = linha.ToUpperInvariant();
                            if (comando.StartsWith("QUIT")) { escritor.WriteLine("221 fim"); break; }
                            if (comando.StartsWith("RCPT TO:"))
                                lock (Destinatarios) Destinatarios.Add(linha.Substring(8).Trim(' ', '<', '>'));
                            if (comando.StartsWith("DATA"))
                            {
                                escritor.WriteLine("354 envie");
                                var corpo = new System.Text.StringBuilder();
                                // The body ends at a line holding only a dot; the reply written
                                // after this block then acknowledges the whole message.
                                while ((linha = leitor.ReadLine()) != null && linha != ".")
                                    corpo.AppendLine(linha);
                                lock (Mensagens) Mensagens.Add(corpo.ToString());
                            }
                            escritor.WriteLine("250 ok");
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Fim da escuta.
            }
        }

        public void Dispose()
        {
            escuta.Stop();
        }
    }
}
