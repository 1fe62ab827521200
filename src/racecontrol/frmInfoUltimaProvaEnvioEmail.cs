/*
 * Shows one athlete's latest race result and lets the operator view it as a text file, open a
 * prefilled WhatsApp chat with it, or e-mail it. The constructor stores the athlete's number, sex
 * and e-mail, and every button handler reads these fields. The view and WhatsApp paths both query
 * the SQLite atletas table and write infoAtleta<number>.txt in the application folder. The
 * WhatsApp path then parses that file back into fields to build a wa.me link. The e-mail path
 * first sends a test message to validate the SMTP settings. It then starts a background thread
 * that sends one HTML e-mail per matching row, reports progress through Invoke and stops early
 * once cancelarEnvio is set.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace racecontrol
{
    /// <summary>
    /// Layout, fields and handlers all live in this one class; the only field written by one thread
    /// and read by another is cancelarEnvio.
    /// </summary>
    public class frmInfoUltimaProvaEnvioEmail : Form
    {
        //variaveis globais
        private string codigo_atleta;
        /// <summary>
        /// Used only by the e-mail send, where it limits both the rows sent and the ranking to
        /// athletes of this sex.
        /// </summary>
        private string sexo_atleta;
        /// <summary>
        /// In the e-mail send, rows with this address also match, so one click can e-mail several
        /// registrations that share it.
        /// </summary>
        private string email_atleta;

        /// <summary>
        /// The shown InitializeComponent never assigns components, so the null check keeps Dispose
        /// from dereferencing null before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and wires each button's Click to its handler. The progress bar,
        /// status label, cancel button and both e-mail buttons sit inside groupBox1. The cancel
        /// button starts disabled and is enabled only while a send is running.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInfoUltimaProvaEnvioEmail));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnEnvioRelatorioEmail = new System.Windows.Forms.Button();
            this.btnConfigEnvioEmail = new System.Windows.Forms.Button();
            this.progressBarEnvio = new System.Windows.Forms.ProgressBar();
            this.lblStatusEnvio = new System.Windows.Forms.Label();
            this.btnCancelarEnvio = new System.Windows.Forms.Button();
            this.btnEnvioWhatsapp = new System.Windows.Forms.Button();
            this.btnFechar = new System.Windows.Forms.Button();
            this.btnGerarRelatorio = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnEnvioRelatorioEmail);
            this.groupBox1.Controls.Add(this.btnConfigEnvioEmail);
            this.groupBox1.Controls.Add(this.progressBarEnvio);
            this.groupBox1.Controls.Add(this.lblStatusEnvio);
            this.groupBox1.Controls.Add(this.btnCancelarEnvio);
            this.groupBox1.Location = new System.Drawing.Point(48, 125);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(489, 135);
            this.groupBox1.TabIndex = 139;
            this.groupBox1.TabStop = false;
            // 
            // btnEnvioRelatorioEmail
            // 
            this.btnEnvioRelatorioEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnvioRelatorioEmail.Image = global::racecontrol.Properties.Resources.email;
            this.btnEnvioRelatorioEmail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEnvioRelatorioEmail.Location = new System.Drawing.Point(127, 17);
            this.btnEnvioRelatorioEmail.Margin = new System.Windows.Forms.Padding(2);
            this.btnEnvioRelatorioEmail.Name = "btnEnvioRelatorioEmail";
            this.btnEnvioRelatorioEmail.Size = new System.Drawing.Size(256, 32);
            this.btnEnvioRelatorioEmail.TabIndex = 1;
            this.btnEnvioRelatorioEmail.Text = "Enviar relatório por e-mail";
            this.btnEnvioRelatorioEmail.UseVisualStyleBackColor = true;
            this.btnEnvioRelatorioEmail.Click += new System.EventHandler(this.btnEnvioRelatorioEmail_Click);
            // 
            // btnConfigEnvioEmail
            // 
            this.btnConfigEnvioEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfigEnvioEmail.Image = global::racecontrol.Properties.Resources.configuracao;
            this.btnConfigEnvioEmail.Location = new System.Drawing.Point(441, 17);
            this.btnConfigEnvioEmail.Margin = new System.Windows.Forms.Padding(2);
            this.btnConfigEnvioEmail.Name = "btnConfigEnvioEmail";
            this.btnConfigEnvioEmail.Size = new System.Drawing.Size(32, 32);
            this.btnConfigEnvioEmail.TabIndex = 134;
            this.btnConfigEnvioEmail.UseVisualStyleBackColor = true;
            this.btnConfigEnvioEmail.Click += new System.EventHandler(this.btnConfigEnvioEmail_Click);
            // 
            // progressBarEnvio
            // 
            this.progressBarEnvio.Location = new System.Drawing.Point(17, 67);
            this.progressBarEnvio.Margin = new System.Windows.Forms.Padding(2);
            this.progressBarEnvio.Name = "progressBarEnvio";
            this.progressBarEnvio.Size = new System.Drawing.Size(455, 19);
            this.progressBarEnvio.TabIndex = 130;
            // 
            // lblStatusEnvio
            // 
            this.lblStatusEnvio.AutoSize = true;
            this.lblStatusEnvio.Location = new System.Drawing.Point(341, 51);
            this.lblStatusEnvio.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblStatusEnvio.Name = "lblStatusEnvio";
            this.lblStatusEnvio.Size = new System.Drawing.Size(10, 13);
            this.lblStatusEnvio.TabIndex = 131;
            this.lblStatusEnvio.Text = "-";
            // 
            // btnCancelarEnvio
            // 
            this.btnCancelarEnvio.Enabled = false;
            this.btnCancelarEnvio.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelarEnvio.Image = global::racecontrol.Properties.Resources.stop;
            this.btnCancelarEnvio.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelarEnvio.Location = new System.Drawing.Point(326, 92);
            this.btnCancelarEnvio.Name = "btnCancelarEnvio";
            this.btnCancelarEnvio.Size = new System.Drawing.Size(147, 38);
            this.btnCancelarEnvio.TabIndex = 132;
            this.btnCancelarEnvio.Text = "Cancelar envio";
            this.btnCancelarEnvio.UseVisualStyleBackColor = true;
            this.btnCancelarEnvio.Click += new System.EventHandler(this.btnCancelarEnvio_Click);
            // 
            // btnEnvioWhatsapp
            // 
            this.btnEnvioWhatsapp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnvioWhatsapp.Image = ((System.Drawing.Image)(resources.GetObject("btnEnvioWhatsapp.Image")));
            this.btnEnvioWhatsapp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEnvioWhatsapp.Location = new System.Drawing.Point(172, 78);
            this.btnEnvioWhatsapp.Name = "btnEnvioWhatsapp";
            this.btnEnvioWhatsapp.Size = new System.Drawing.Size(256, 32);
            this.btnEnvioWhatsapp.TabIndex = 138;
            this.btnEnvioWhatsapp.Text = "Enviar pelo WhatsApp";
            this.btnEnvioWhatsapp.UseVisualStyleBackColor = true;
            this.btnEnvioWhatsapp.Click += new System.EventHandler(this.btnEnvioWhatsapp_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFechar.Image = global::racecontrol.Properties.Resources.cross;
            this.btnFechar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFechar.Location = new System.Drawing.Point(223, 296);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(132, 36);
            this.btnFechar.TabIndex = 137;
            this.btnFechar.Text = "&Fechar";
            this.btnFechar.UseVisualStyleBackColor = true;
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // btnGerarRelatorio
            // 
            this.btnGerarRelatorio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGerarRelatorio.Image = global::racecontrol.Properties.Resources.search;
            this.btnGerarRelatorio.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGerarRelatorio.Location = new System.Drawing.Point(172, 26);
            this.btnGerarRelatorio.Margin = new System.Windows.Forms.Padding(2);
            this.btnGerarRelatorio.Name = "btnGerarRelatorio";
            this.btnGerarRelatorio.Size = new System.Drawing.Size(256, 32);
            this.btnGerarRelatorio.TabIndex = 136;
            this.btnGerarRelatorio.Text = "Visualizar";
            this.btnGerarRelatorio.UseVisualStyleBackColor = true;
            this.btnGerarRelatorio.Click += new System.EventHandler(this.btnGerarRelatorio_Click);
            // 
            // frmInfoUltimaProvaEnvioEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(587, 362);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnEnvioWhatsapp);
            this.Controls.Add(this.btnFechar);
            this.Controls.Add(this.btnGerarRelatorio);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInfoUltimaProvaEnvioEmail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Informações da última prova";
            this.Load += new System.EventHandler(this.frmInfoUltimaProvaEnvioEmail_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnEnvioRelatorioEmail;
        private System.Windows.Forms.Button btnConfigEnvioEmail;
        private System.Windows.Forms.ProgressBar progressBarEnvio;
        private System.Windows.Forms.Label lblStatusEnvio;
        private System.Windows.Forms.Button btnCancelarEnvio;
        private System.Windows.Forms.Button btnEnvioWhatsapp;
        private System.Windows.Forms.Button btnFechar;
        private System.Windows.Forms.Button btnGerarRelatorio;
        /// <summary>
        /// Stays null in the shown code; Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //instanciando as classes
        private Auxiliar aux = new Auxiliar();

        /// <summary>
        /// Written on the UI thread by the cancel button and read by the worker thread before each
        /// row; reset to false at the start of every send.
        /// </summary>
        private bool cancelarEnvio = false;

        /// <summary>
        /// No handler asks for the athlete again; an unknown or empty number simply makes every
        /// query return no rows.
        /// </summary>
        public frmInfoUltimaProvaEnvioEmail(string codigo, string sexo, string email)
        {
            InitializeComponent();
            codigo_atleta = codigo;
            sexo_atleta = sexo;
            email_atleta = email;
        }

        /// <summary>
        /// Nothing runs on load; the database is queried only when a button is pressed.
        /// </summary>
        private void frmInfoUltimaProvaEnvioEmail_Load(object sender, EventArgs e) { }

        /// <summary>
        /// Validates by actually sending a test message through the configured server, so it
        /// returns true only when the server accepts that message.
        /// </summary>
        public bool ValidarConfiguracaoEmail(out string erro)
        {
            erro = "";

            try
            {
                // A missing config or empty sender address fails here, before any network
                // connection is attempted.
                var config = EmailService.ObterConfig();

                if (config == null || string.IsNullOrEmpty(config.Email))
                {
                    erro = "Configuração de e-mail não encontrada.";
                    return false;
                }

                // No Timeout is set, so SmtpClient's default of 100 seconds applies. Because the
                // caller runs on the UI thread, the window stays frozen while this waits.
                using var smtp = new System.Net.Mail.SmtpClient(config.Smtp, config.Porta);
                smtp.Credentials = new System.Net.NetworkCredential(config.Email, config.Senha);
                smtp.EnableSsl = config.SSL;

                using var msg = new System.Net.Mail.MailMessage();
                msg.From = new System.Net.Mail.MailAddress(config.Email);
                // The test goes from the configured address to itself, so no athlete receives it.
                msg.To.Add(config.Email);
                msg.Subject = "Teste de configuração";
                msg.Body = "Teste automático de validação SMTP.";

                smtp.Send(msg);

                return true;
            }
            catch (Exception ex)
            {
                // Any failure, such as a rejected login or an unreachable host, comes back as the
                // exception text in erro.
                erro = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Only opens a link; the message is prefilled in WhatsApp and still has to be sent by the
        /// user there.
        /// </summary>
        private void EnviarWhatsAppTxt(string telefone, string nome, string prova, string tempo, string categoria, string posicao)
        {
            if (string.IsNullOrWhiteSpace(telefone))
            {
                // With no phone number, the method shows a message and no link is built.
                MessageBox.Show("Telefone não encontrado.");
                return;
            }

            // limpa número
            string numero = telefone.Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "");

            // validação extra para posição
            if (!string.IsNullOrWhiteSpace(posicao) && !posicao.EndsWith("º"))
            {
                // Example: "3" becomes "3º", while "3º" or an empty value stays unchanged.
                posicao += "º";
            }

            // %0A is an encoded line break in the URL, and %0A%0A leaves a blank line. The field
            // values are URL-encoded, so an &, # or % in them stays part of the text.
            string mensagem =
            $"Olá {Uri.EscapeDataString(nome)},%0A%0A" +
            $".:: Resultado da Corrida (Classificação Geral) :..%0A%0A" +
            $"Prova: {Uri.EscapeDataString(prova)}%0A" +
            $"Categoria: {Uri.EscapeDataString(categoria)}%0A" +
            $"Tempo: {Uri.EscapeDataString(tempo)}%0A" +
            $"Posição: {Uri.EscapeDataString(posicao)}%0A" +
            $"Parabéns pela participação!";

            string url = $"https://wa.me/55{numero}?text={mensagem}";

            // Hands the URL to Process.Start, which opens it with the system's handler for web
            // links.
            System.Diagnostics.Process.Start(url);
        }

        /// <summary>
        /// Turns the "LABEL ....: value" lines written by GerarTxtAtleta back into a dictionary
        /// with the keys nome, telefone, prova, tempo, categoria and posicao.
        /// </summary>
        private Dictionary<string, string> LerTxtAtleta(string caminho)
        {
            var dados = new Dictionary<string, string>();

            // Nothing is caught here, so a missing or locked file throws straight to the caller.
            string[] linhas = System.IO.File.ReadAllLines(caminho);

            foreach (string linha in linhas)
            {
                if (linha.Contains(":"))
                {
                    // Splitting into at most two parts keeps later colons in the value. For
                    // example, "TEMPO CHEGADA ........: 00:41:07" gives the value "00:41:07". The
                    // header line splits at its first colon into the key ".", which matches
                    // nothing.
                    string[] partes = linha.Split(new[] { ':' }, 2);

                    // Lowercasing lets "POSIÇÃO ......" match "posição" below.
                    string chave = partes[0].Trim().ToLower();
                    string valor = partes[1].Trim();

                    // The first matching substring wins. Lines such as NÚM. INSCRIÇÃO, SEXO,
                    // EQUIPE, CORRIDA and E-MAIL match no key and are dropped. If the file holds
                    // several blocks, later values overwrite earlier ones.
                    if (chave.Contains("atleta"))
                        dados["nome"] = valor;
                    else if (chave.Contains("telefone"))
                        dados["telefone"] = valor;
                    else if (chave.Contains("prova"))
                        dados["prova"] = valor;
                    else if (chave.Contains("tempo"))
                        dados["tempo"] = valor;
                    else if (chave.Contains("categoria"))
                        dados["categoria"] = valor;
                    else if (chave.Contains("posição"))
                        dados["posicao"] = valor;
                }
            }

            return dados;
        }

        //gera um arquivo txt com os dados do atleta ou retorna null se não encontrar atleta
        private string GerarTxtAtleta(string codigo_atleta)
        {
            try
            {
                // Opens its own connection, which the using block closes on every return path,
                // including the early return of null.
                using (var conexao = new System.Data.SQLite.SQLiteConnection(aux.strConexao()))
                {
                    conexao.Open();

                    // posicao is a rank within the same prova and sexo: 1 plus the number of
                    // finishers with an earlier chegada. A tie on chegada is broken by the lower
                    // numero. Example: two earlier finishers and one with the same time but a
                    // lower number give posicao 4.
                    string sql = "" +
                    "SELECT " +
                    "    A1.nome," +
                    "    A1.numero," +
                    "    A1.chegada," +
                    "    A1.equipe," +
                    "    A1.prova," +
                    "    A1.corrida," +
                    "    A1.email," +
                    "    A1.telefone," +
                    "    A1.categoria," +
                    "    A1.sexo," +
                    "    (" +
                    "        SELECT COUNT(*) + 1" +
                    "        FROM atletas A2" +
                    "        WHERE A2.prova = A1.prova" +
                    "          AND A2.sexo = A1.sexo" +
                    "          AND A2.chegada IS NOT NULL" +
                    "          AND A2.chegada <> ''" +
                    "          AND (" +
                    "                A2.chegada < A1.chegada" +
                    "                OR (A2.chegada = A1.chegada AND A2.numero < A1.numero)" +
                    "              )" +
                    "    ) AS posicao " +
                    "FROM atletas A1 " +
                    "WHERE A1.numero = @numero" +
                    "  AND A1.chegada IS NOT NULL" +
                    "  AND A1.chegada <> ''";

                    using (var comando = new System.Data.SQLite.SQLiteCommand(sql, conexao))
                    {
                        // The athlete code is matched against numero, and only rows with a
                        // non-empty chegada qualify.
                        comando.Parameters.AddWithValue("@numero", codigo_atleta);

                        using (var leitor = comando.ExecuteReader())
                        {
                            // With no finished row there is no file at all, and the caller
                            // receives null.
                            if (!leitor.HasRows)
                                return null;

                            // This is the same file name the Visualizar button writes, so each
                            // path overwrites the other's output.
                            string caminho = AppDomain.CurrentDomain.BaseDirectory;
                            string nomeArquivo = "infoAtleta" + codigo_atleta + ".txt";
                            string caminhoCompleto = System.IO.Path.Combine(caminho, nomeArquivo);

                            StringBuilder sb = new StringBuilder();
                            sb.AppendLine(".:: INFORMAÇÕES DA ÚLTIMA PROVA ::.");
                            sb.AppendLine("");

                            // Several rows with the same number each add their own block, and the
                            // parser then keeps the last one's values.
                            while (leitor.Read())
                            {
                                sb.AppendLine("ATLETA ...............: " + leitor["nome"]);
                                sb.AppendLine("NÚM. INSCRIÇÃO .......: " + leitor["numero"]);
                                sb.AppendLine("SEXO .................: " + leitor["sexo"]);
                                sb.AppendLine("EQUIPE ...............: " + leitor["equipe"]);
                                sb.AppendLine("PROVA ................: " + leitor["prova"]);
                                sb.AppendLine("CORRIDA ..............: " + leitor["corrida"]);
                                sb.AppendLine("CATEGORIA ............: " + leitor["categoria"]);
                                sb.AppendLine("TEMPO CHEGADA ........: " + leitor["chegada"]);
                                sb.AppendLine("POSIÇÃO ..............: " + leitor["posicao"]);
                                sb.AppendLine("---------------------------------------------------");
                                sb.AppendLine("E-MAIL ...............: " + leitor["email"]);
                                sb.AppendLine("TELEFONE .............: " + leitor["telefone"]);
                            }

                            // The file is written as UTF-8 so that accented labels such as POSIÇÃO
                            // read back intact.
                            System.IO.File.WriteAllText(caminhoCompleto, sb.ToString(), System.Text.Encoding.UTF8);

                            return caminhoCompleto;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The caller also treats null as no data and shows its own message after this one.
                MessageBox.Show("Erro ao gerar arquivo: " + ex.Message);
                return null;
            }
        }

        //enviar email em Html
        public bool EnviarEmailHtml(string codigo, string nome, string sexo, string categoria, string equipe, string prova, string tempo, string posicao, string destino)
        {
            try
            {
                // The configuration is read on every call, so each e-mail in a batch fetches it
                // again.
                var config = EmailService.ObterConfig();

                if (config == null || string.IsNullOrEmpty(config.Email))
                {
                    // Returns false without sending, and the worker counts that as one error.
                    MessageBox.Show("Configuração de e-mail não encontrada.");
                    return false;
                }

                // Every value gets the "º Lugar" suffix. For example, "1" becomes "1º Lugar" and
                // "12" becomes "12º Lugar".
                if (posicao == "1") posicao = "1º Lugar";
                else if (posicao == "2") posicao = "2º Lugar";
                else if (posicao == "3") posicao = "3º Lugar";
                else posicao = posicao + "º Lugar";

                // The field values are interpolated into the HTML as they are passed in.
                string html =
                $@"
        <html>
        <body style='font-family: Arial;'>
            <h2>Resultado da Prova</h2>

            <p>Olá <strong>{nome}</strong>,</p>

            <p>Segue seu resultado da classificação geral por sexo:</p>

            <table style='border-collapse: collapse;'>
                <tr>
                    <td><strong>Prova:</strong></td>
                    <td>{prova}</td>
                </tr>
                <tr>
                    <td><strong>Categoria:</strong></td>
                    <td>{categoria}</td>
                </tr>
                <tr>
                    <td><strong>Equipe:</strong></td>
                    <td>{equipe}</td>
                </tr>
                <tr>
                    <td><strong>Tempo:</strong></td>
                    <td>{tempo}</td>
                </tr>
                <tr><td><strong>Posição</strong></td>
                    <td><strong>{posicao}</strong></td>
                </tr>
            </table>

            <br/>

            <p>Parabéns pela participação! 🎉</p>

            <p><small>Este é um e-mail automático.</small></p>
        </body>
        </html>
    ";

                using var smtp = new System.Net.Mail.SmtpClient(config.Smtp, config.Porta);
                smtp.Credentials = new System.Net.NetworkCredential(config.Email, config.Senha);
                smtp.EnableSsl = config.SSL;
                // Caps each send at 10 seconds (10000 ms), so one unresponsive server stalls the
                // batch for at most that long per athlete.
                smtp.Timeout = 10000;

                using (var msg = new System.Net.Mail.MailMessage())
                {
                    msg.From = new System.Net.Mail.MailAddress(config.Email);
                    // An empty or malformed destino throws here, and the catch below turns that
                    // into false.
                    msg.To.Add(destino);
                    msg.Subject = "Resultado da Corrida";
                    msg.Body = html;
                    msg.IsBodyHtml = true;

                    smtp.Send(msg);
                }

                return true;
            }
            catch (Exception ex)
            {
                // The failure is only written to the console; the batch shows it to the user
                // solely as a count of errors.
                Console.WriteLine("Erro envio: " + ex.Message);
                return false;
            }
        }

        //fim metodos

        //visualizar ultimo teste de todas as provas
        private void btnGerarRelatorio_Click(object sender, EventArgs e)
        {
            // Unlike GerarTxtAtleta, this query has no position or sex column, and it labels
            // categoria as FAIXA ETÁRIA. LerTxtAtleta's keys are therefore not meant for this
            // file.
            try
            {
                using System.Data.SQLite.SQLiteConnection conSQLite = new System.Data.SQLite.SQLiteConnection(aux.strConexao());
                System.Data.SQLite.SQLiteCommand comandoSQLite = new System.Data.SQLite.SQLiteCommand("SELECT nome, numero, chegada, equipe, prova, corrida, email, telefone, categoria FROM atletas WHERE numero=@numero AND chegada <> ''", conSQLite);
                comandoSQLite.Parameters.AddWithValue("@numero", this.codigo_atleta);
                conSQLite.Open();
                using System.Data.SQLite.SQLiteDataReader leitor = comandoSQLite.ExecuteReader();

                string caminho = AppDomain.CurrentDomain.BaseDirectory;
                System.Text.StringBuilder conteudo = new System.Text.StringBuilder();
                string nomeArquivo = "infoAtleta" + this.codigo_atleta + ".txt";
                using System.IO.StreamWriter escritor = new System.IO.StreamWriter(caminho + nomeArquivo);
                if (leitor.HasRows)
                {
                    conteudo.AppendLine(".:: INFORMAÇÕES DA ÚLTIMA PROVA ::.");
                    conteudo.AppendLine("");
                    while (leitor.Read())
                    {
                        conteudo.AppendLine("ATLETA ...............: " + leitor["nome"].ToString());
                        conteudo.AppendLine("NÚM. INSCRIÇÃO .......: " + leitor["numero"].ToString());
                        conteudo.AppendLine("EQUIPE ...............: " + leitor["equipe"].ToString());
                        conteudo.AppendLine("PROVA ................: " + leitor["prova"].ToString());
                        conteudo.AppendLine("CORRIDA ..............: " + leitor["corrida"].ToString());
                        conteudo.AppendLine("FAIXA ETÁRIA .........: " + leitor["categoria"].ToString());
                        conteudo.AppendLine("TEMPO CHEGADA ........: " + leitor["chegada"].ToString());
                        conteudo.AppendLine("---------------------------------------------------");
                        conteudo.AppendLine("E-MAIL ...............: " + leitor["email"].ToString());
                        conteudo.AppendLine("TELEFONE .............: " + leitor["telefone"].ToString());
                    }
                    // The writer is still open when the file is launched, so Flush must come first
                    // or the viewer could see an empty file.
                    escritor.Write(conteudo);
                    escritor.Flush();
                    // Process.Start opens the text file with its associated program.
                    System.Diagnostics.Process.Start(caminho + nomeArquivo);
                }
                else
                {
                    MessageBox.Show("Sem informação.", "Informações de provas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Flush and Close run in both branches; the using declarations would also dispose
                // these at the end of the try block.
                leitor.Close();
                escritor.Flush();
                escritor.Close();
            }
            catch (Exception)
            {
                // Every exception, from a missing database to a failed Process.Start, ends up in
                // this same message.
                MessageBox.Show("Sem informação ou o atleta não foi selecionado.", "Informações de provas", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //enviar o txt do atleta por whatsapp
        private void btnEnvioWhatsapp_Click(object sender, EventArgs e)
        {
            // When the license check fails, nothing is generated or opened.
            if (!LicenseGuard.EnsureLicensed()) return;

            // The data goes to WhatsApp by round-tripping through the text file: write it, then
            // parse it back.
            string caminhoArquivo = GerarTxtAtleta(codigo_atleta);

            if (string.IsNullOrEmpty(caminhoArquivo))
            {
                MessageBox.Show("Sem informações.");
                return;
            }

            var dados = LerTxtAtleta(caminhoArquivo);

            // Keys missing from the file become empty strings. An empty telefone then stops
            // EnviarWhatsAppTxt with its own message.
            string nome = dados.ContainsKey("nome") ? dados["nome"] : "";
            string telefone = dados.ContainsKey("telefone") ? dados["telefone"] : "";

            string prova = dados.ContainsKey("prova") ? dados["prova"] : "";
            string tempo = dados.ContainsKey("tempo") ? dados["tempo"] : "";
            string categoria = dados.ContainsKey("categoria") ? dados["categoria"] : "";
            string posicao = dados.ContainsKey("posicao") ? dados["posicao"] : "";

            EnviarWhatsAppTxt(telefone, nome, prova, tempo, categoria, posicao);
        }

        //validar corfiguração de email
        private bool ValidarConfiguracaoEmail(out string email, out string senha, out string smtp, out int porta, out bool ssl, out string mensagemErro)
        {
            // Out parameters must be assigned on every return path, so they get defaults before
            // any early return.
            email = "";
            senha = "";
            smtp = "";
            porta = 0;
            ssl = false;
            mensagemErro = "";

            try
            {
                using (var conexao = new System.Data.SQLite.SQLiteConnection(aux.strConexao()))
                {
                    conexao.Open();

                    // Only the first row of config_email is used; extra rows are ignored.
                    string sql = "SELECT id, email, senha, smtp, porta, ssl FROM config_email LIMIT 1";

                    using (var comando = new System.Data.SQLite.SQLiteCommand(sql.Trim(), conexao))
                    using (var leitor = comando.ExecuteReader())
                    {
                        // An empty table fails with a message asking the user to register the SMTP
                        // data.
                        if (!leitor.Read())
                        {
                            mensagemErro = "Nenhuma configuração de e-mail foi encontrada. Cadastre os dados SMTP antes de enviar os e-mails.";
                            return false;
                        }

                        email = leitor["email"].ToString().Trim();
                        senha = leitor["senha"].ToString().Trim();
                        smtp = leitor["smtp"].ToString().Trim();

                        string strPorta = leitor["porta"].ToString().Trim();
                        string strSsl = leitor["ssl"].ToString().Trim();

                        // The checks run in a fixed order, and only the first failing field is
                        // reported.
                        if (string.IsNullOrWhiteSpace(email))
                        {
                            mensagemErro = "O campo e-mail não está preenchido na configuração.";
                            return false;
                        }

                        if (string.IsNullOrWhiteSpace(senha))
                        {
                            mensagemErro = "O campo senha não está preenchido na configuração.";
                            return false;
                        }

                        if (string.IsNullOrWhiteSpace(smtp))
                        {
                            mensagemErro = "O campo servidor SMTP não está preenchido na configuração.";
                            return false;
                        }

                        if (string.IsNullOrWhiteSpace(strPorta))
                        {
                            mensagemErro = "O campo porta não está preenchido na configuração.";
                            return false;
                        }

                        if (!int.TryParse(strPorta, out porta))
                        {
                            mensagemErro = "A porta SMTP configurada é inválida.";
                            return false;
                        }

                        // Ports must be between 1 and 65535. For example, "0" or "70000" parse as
                        // integers but fail here.
                        if (porta <= 0 || porta > 65535)
                        {
                            mensagemErro = "A porta SMTP está fora do intervalo válido.";
                            return false;
                        }

                        try
                        {
                            // The MailAddress constructor throws on a malformed address, so
                            // constructing one serves as the format check.
                            new System.Net.Mail.MailAddress(email);
                        }
                        catch
                        {
                            mensagemErro = "O e-mail configurado é inválido.";
                            return false;
                        }

                        // aceita 1/0, true/false
                        if (strSsl == "1" || strSsl.ToLower() == "true")
                        {
                            // "1" and any casing of "true" give true, and "0" or "false" give
                            // false. Anything else, such as "yes" or an empty value, fails.
                            ssl = true;
                        }
                        else if (strSsl == "0" || strSsl.ToLower() == "false")
                        {
                            ssl = false;
                        }
                        else
                        {
                            mensagemErro = "O campo SSL da configuração está inválido. Use 1/0 ou true/false.";
                            return false;
                        }
                    }
                }

                // Returns true only after every field has passed, with all outputs filled in.
                return true;
            }
            catch (Exception ex)
            {
                mensagemErro = "Erro ao validar a configuração de e-mail: " + ex.Message;
                return false;
            }
        }

        //enviar email individualmente para o atleta
        private void btnEnvioRelatorioEmail_Click(object sender, EventArgs e)
        {
            string mensagemErro;

            // Only one out argument is passed, so this calls the public overload, which sends a
            // real test e-mail before any athlete is contacted.
            bool configValida = ValidarConfiguracaoEmail(out mensagemErro);

            if (!configValida)
            {
                MessageBox.Show("Erro na configuração de e-mail:\n\n" + mensagemErro);
                return;
            }

            // Bloqueia botão e controle de cancelamento
            this.btnEnvioRelatorioEmail.Enabled = false;
            // Cancel stays disabled unless a send is running, and it is disabled again when the
            // send ends.
            this.btnCancelarEnvio.Enabled = true;
            this.progressBarEnvio.Value = 0;
            this.lblStatusEnvio.Text = "Iniciando envio...";
            // Resetting the flag here lets a run start even after an earlier run was cancelled.
            cancelarEnvio = false;

            // Sending happens off the UI thread so the window keeps responding. Every control
            // update from the worker goes through Invoke.
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                int enviados = 0;
                int erros = 0;

                try
                {
                    int total = 0;
                    int atual = 0;

                    // The field values are copied into locals at the start of the worker, before
                    // any query runs.
                    string codigo = this.codigo_atleta;
                    string sexo = this.sexo_atleta;
                    string emailAtleta = this.email_atleta;

                    this.Invoke(new MethodInvoker(() =>
                    {
                    }));


                    // Conta total
                    using (var conexao = new System.Data.SQLite.SQLiteConnection(aux.strConexao()))
                    {
                        conexao.Open();

                        // Uses the same WHERE clause as the main query, so total is the number of
                        // rows the loop will visit when the data does not change in between.
                        string sqlTotal = @"
                SELECT COUNT(*)
                FROM atletas A1
                WHERE A1.chegada <> ''
                AND A1.sexo = @sexo
                AND (
                    A1.numero = @codigo
                    OR A1.email = @email
                )";

                        using (var comandoTotal = new System.Data.SQLite.SQLiteCommand(sqlTotal, conexao))
                        {
                            comandoTotal.Parameters.AddWithValue("@sexo", sexo);
                            comandoTotal.Parameters.AddWithValue("@codigo", codigo);
                            comandoTotal.Parameters.AddWithValue("@email", emailAtleta);

                            total = Convert.ToInt32(comandoTotal.ExecuteScalar());
                        }
                    }

                    using (var conexao = new System.Data.SQLite.SQLiteConnection(aux.strConexao()))
                    {
                        conexao.Open();

                        // Inside the subquery, @sexo equals A1.sexo because of the outer filter. A
                        // NULL chegada is excluded because NULL <> '' is not true in SQL.
                        string sql = @"
                SELECT 
                    numero, nome, chegada, equipe, prova, corrida, 
                    email, telefone, categoria, sexo,
                    (
                        SELECT COUNT(*) + 1
                        FROM atletas A2
                        WHERE A2.prova = A1.prova
                        AND A2.sexo = @sexo
                        AND A2.chegada <> ''
                        AND (
                            A2.chegada < A1.chegada
                            OR (A2.chegada = A1.chegada AND A2.numero < A1.numero)
                        )
                    ) AS posicao
                FROM atletas A1
                WHERE A1.chegada <> ''
                AND A1.sexo = @sexo
                AND (
                    A1.numero = @codigo
                    OR A1.email = @email
                )";

                        using (var comando = new System.Data.SQLite.SQLiteCommand(sql, conexao))
                        {
                            comando.Parameters.AddWithValue("@sexo", sexo);
                            comando.Parameters.AddWithValue("@codigo", codigo);
                            comando.Parameters.AddWithValue("@email", emailAtleta);

                            using (var leitor = comando.ExecuteReader())
                            {
                                while (leitor.Read())
                                {
                                    // The flag is checked only between rows, so the e-mail already
                                    // being sent finishes and is counted.
                                    if (cancelarEnvio)
                                        break;

                                    atual++;

                                    string numero = leitor["numero"].ToString();
                                    string nome = leitor["nome"].ToString();
                                    string sexoAtleta = leitor["sexo"].ToString();
                                    string email = leitor["email"].ToString();
                                    string prova = leitor["prova"].ToString();
                                    string categoria = leitor["categoria"].ToString();
                                    string equipe = leitor["equipe"].ToString();
                                    string tempo = leitor["chegada"].ToString();
                                    string posicao = leitor["posicao"].ToString();

                                    // Each e-mail goes to the row's own address, not necessarily
                                    // email_atleta.
                                    bool ok = EnviarEmailHtml(numero, nome, sexoAtleta, categoria, equipe, prova, tempo, posicao, email);

                                    if (ok) enviados++;
                                    else erros++;

                                    // Integer percentage: with total 3, rows 1, 2 and 3 give 33,
                                    // 66 and 100. A total of 0 gives 0 instead of dividing by
                                    // zero.
                                    int progresso = total > 0 ? (atual * 100) / total : 0;

                                    // Invoke blocks the worker until the UI thread has applied
                                    // this update.
                                    this.Invoke(new MethodInvoker(() =>
                                    {
                                        this.progressBarEnvio.Value = progresso;
                                        this.lblStatusEnvio.Text = $"Enviando {atual} de {total}...";
                                    }));

                                    // Waits 500 ms between e-mails, so 10 athletes add about 5
                                    // seconds on top of the sending time.
                                    System.Threading.Thread.Sleep(500);
                                }
                            }
                        }
                    }

                    // Runs after the loop, whether it ended normally or through cancellation, and
                    // restores the buttons for another run.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.btnEnvioRelatorioEmail.Enabled = true;
                        this.btnCancelarEnvio.Enabled = false;

                        // After a cancellation, the sent and error counts are not shown.
                        if (cancelarEnvio)
                        {
                            this.progressBarEnvio.Value = 0;
                            this.lblStatusEnvio.Text = "Envio cancelado.";
                            MessageBox.Show("Envio cancelado pelo usuário.");
                        }
                        else
                        {
                            this.progressBarEnvio.Value = 100;
                            this.lblStatusEnvio.Text = "Envio concluído!";
                            MessageBox.Show($"Envio finalizado!\n\nSucesso: {enviados}\nErros: {erros}");
                        }
                    }));
                }
                catch (Exception ex)
                {
                    // Closing the window destroys its handle and every Invoke then throws: the run
                    // ends here, with nothing left to update.
                    if (!IsHandleCreated) return;
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.btnEnvioRelatorioEmail.Enabled = true;
                        this.btnCancelarEnvio.Enabled = false;
                        this.progressBarEnvio.Value = 0;
                        this.lblStatusEnvio.Text = "Erro no envio.";

                        MessageBox.Show("Erro ao enviar e-mails:\n\n" + ex.Message);
                    }));
                }
            });

            // A background thread does not keep the process alive once the application's
            // foreground threads end.
            thread.IsBackground = true;
            thread.Start();
        }

        //opção de configuração de email
        private void btnConfigEnvioEmail_Click(object sender, EventArgs e)
        {
            // ShowDialog keeps this window blocked until the configuration form closes.
            frmConfigEmail f = new frmConfigEmail();
            f.ShowDialog();
        }

        //cancelar envio de email
        private void btnCancelarEnvio_Click(object sender, EventArgs e)
        {
            // Sets the flag only; the worker notices it at its next row and reports the
            // cancellation itself.
            this.cancelarEnvio = true;
            this.btnCancelarEnvio.Enabled = false;
            lblStatusEnvio.Text = "Envio restantes cancelados!";
        }

        //fechar janela
        private void btnFechar_Click(object sender, EventArgs e)
        {
            // Closing does not wait for a running send. The worker's catch handles the lost window
            // handle.
            this.Close();
        }
    }
}
