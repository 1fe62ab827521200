/*
 * Dialog shown after a race classification is produced, offering three actions on the report: open
 * it as text, convert it to PDF and open it, or email the PDF to every athlete with an email
 * address. Each action first calls Principal.GeraPremiacao with the stored race and prize-count
 * strings; the code then reads resultadoCorrida.txt from the application base directory. geraPDF
 * turns that text into resultadoCorrida.pdf beside it. The email path checks the SMTP settings by
 * sending a test message, then starts a background thread that regenerates the PDF, counts and
 * reads athletes from SQLite, and sends one message per athlete. That thread reports progress
 * through Invoke and stops early when the cancelarEnvio flag, set from the UI thread, becomes
 * true.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace racecontrol
{
    public class frmMessageBox : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnGerarTXT;
        private System.Windows.Forms.Button btnGerarPDF;
        private System.Windows.Forms.Button btnCancelar;
        private Label lblStatusEnvio;
        private ProgressBar progressBarEnvio;
        private Button btnCancelarEnvio;
        private Button btnEnviarPDFporEmail;

        /// <summary>
        /// Race identifier and number of prize places, both received as text in the constructor and
        /// passed unchanged to GeraPremiacao by every action.
        /// </summary>
        private string corrida;
        private string qtdePremiados;

        #region codigo designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMessageBox));
            this.label1 = new System.Windows.Forms.Label();
            this.btnGerarTXT = new System.Windows.Forms.Button();
            this.btnGerarPDF = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.lblStatusEnvio = new System.Windows.Forms.Label();
            this.progressBarEnvio = new System.Windows.Forms.ProgressBar();
            this.btnCancelarEnvio = new System.Windows.Forms.Button();
            this.btnEnviarPDFporEmail = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(162, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(257, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Relatório gerado com sucesso!";
            // 
            // btnGerarTXT
            // 
            this.btnGerarTXT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGerarTXT.Image = global::racecontrol.Properties.Resources.receipt_text;
            this.btnGerarTXT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGerarTXT.Location = new System.Drawing.Point(83, 77);
            this.btnGerarTXT.Name = "btnGerarTXT";
            this.btnGerarTXT.Size = new System.Drawing.Size(194, 33);
            this.btnGerarTXT.TabIndex = 1;
            this.btnGerarTXT.Text = "Visualizar em TXT";
            this.btnGerarTXT.UseVisualStyleBackColor = true;
            this.btnGerarTXT.Click += new System.EventHandler(this.btnGerarTXT_Click);
            // 
            // btnGerarPDF
            // 
            this.btnGerarPDF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGerarPDF.Image = global::racecontrol.Properties.Resources.pdf;
            this.btnGerarPDF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGerarPDF.Location = new System.Drawing.Point(283, 77);
            this.btnGerarPDF.Name = "btnGerarPDF";
            this.btnGerarPDF.Size = new System.Drawing.Size(197, 33);
            this.btnGerarPDF.TabIndex = 2;
            this.btnGerarPDF.Text = "Visualizar em PDF";
            this.btnGerarPDF.UseVisualStyleBackColor = true;
            this.btnGerarPDF.Click += new System.EventHandler(this.btnGerarPDF_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.Image = global::racecontrol.Properties.Resources.cross;
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(316, 286);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(164, 33);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // lblStatusEnvio
            // 
            this.lblStatusEnvio.AutoSize = true;
            this.lblStatusEnvio.Location = new System.Drawing.Point(360, 185);
            this.lblStatusEnvio.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblStatusEnvio.Name = "lblStatusEnvio";
            this.lblStatusEnvio.Size = new System.Drawing.Size(16, 13);
            this.lblStatusEnvio.TabIndex = 139;
            this.lblStatusEnvio.Text = "...";
            // 
            // progressBarEnvio
            // 
            this.progressBarEnvio.Location = new System.Drawing.Point(83, 164);
            this.progressBarEnvio.Margin = new System.Windows.Forms.Padding(2);
            this.progressBarEnvio.Name = "progressBarEnvio";
            this.progressBarEnvio.Size = new System.Drawing.Size(397, 19);
            this.progressBarEnvio.TabIndex = 138;
            // 
            // btnCancelarEnvio
            // 
            this.btnCancelarEnvio.Enabled = false;
            this.btnCancelarEnvio.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelarEnvio.Image = global::racecontrol.Properties.Resources.stop;
            this.btnCancelarEnvio.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelarEnvio.Location = new System.Drawing.Point(346, 206);
            this.btnCancelarEnvio.Name = "btnCancelarEnvio";
            this.btnCancelarEnvio.Size = new System.Drawing.Size(134, 33);
            this.btnCancelarEnvio.TabIndex = 137;
            this.btnCancelarEnvio.Text = "Cancelar envio";
            this.btnCancelarEnvio.UseVisualStyleBackColor = true;
            this.btnCancelarEnvio.Click += new System.EventHandler(this.btnCancelarEnvio_Click);
            // 
            // btnEnviarPDFporEmail
            // 
            this.btnEnviarPDFporEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnviarPDFporEmail.Image = global::racecontrol.Properties.Resources.email;
            this.btnEnviarPDFporEmail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEnviarPDFporEmail.Location = new System.Drawing.Point(83, 125);
            this.btnEnviarPDFporEmail.Name = "btnEnviarPDFporEmail";
            this.btnEnviarPDFporEmail.Size = new System.Drawing.Size(397, 33);
            this.btnEnviarPDFporEmail.TabIndex = 136;
            this.btnEnviarPDFporEmail.Text = "Enviar relatório por e-mail";
            this.btnEnviarPDFporEmail.UseVisualStyleBackColor = true;
            this.btnEnviarPDFporEmail.Click += new System.EventHandler(this.btnEnviarPDFporEmail_Click);
            // 
            // frmMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(562, 341);
            this.Controls.Add(this.lblStatusEnvio);
            this.Controls.Add(this.progressBarEnvio);
            this.Controls.Add(this.btnCancelarEnvio);
            this.Controls.Add(this.btnEnviarPDFporEmail);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnGerarPDF);
            this.Controls.Add(this.btnGerarTXT);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMessageBox";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Geração de Classificações";
            this.Load += new System.EventHandler(this.frmMessageBox_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Written by the UI thread when the user cancels and read by the worker thread before each
        /// athlete. It is reset to false at the start of each sending run.
        /// </summary>
        private bool cancelarEnvio = false;
        /// <summary>
        /// Supplies the SQLite connection string for the athlete queries.
        /// </summary>
        Auxiliar aux = new Auxiliar();

        #region Construtor
        public frmMessageBox(string corrida, string qtdePremiados)
        {
            InitializeComponent();
            this.corrida = corrida;
            this.qtdePremiados = qtdePremiados;
        }

        #endregion

        #region Eventos
        /// <summary>
        /// Metodo chamado ao clicar no botão Txt
        /// Faz a chamada para gerar o arquivo txt resultadoCorrida.txt e exibe na tela gerada
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGerarTXT_Click(object sender, EventArgs e)
        {
            // The TXT path passes an empty title, while the PDF and email paths pass a title built
            // from the race. The next line relies on this call having written resultadoCorrida.txt
            // in the base directory.
            Principal frmPrincipal = new Principal();
            frmPrincipal.GeraPremiacao(corrida, "", qtdePremiados);
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            System.Diagnostics.Process.Start(dir + "resultadoCorrida.txt");
        }

        /// <summary>
        /// Metodo chamado ao clicar no button Pdf
        /// Faz a chamada para converter o arquivo gerado pelo programa e converte para o formato pdf
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGerarPDF_Click(object sender, EventArgs e)
        {

            // When the license check returns false, the click does nothing more in this handler.
            if (!LicenseGuard.EnsureLicensed())
            {
                return;
            }
            try
            {
                Principal frmPrincipal = new Principal();
                frmPrincipal.GeraPremiacao(corrida, "Classificação de atletas - corrida " + corrida, qtdePremiados);
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                string pathRelatoriotxt = dir + "resultadoCorrida.txt";
                geraPDF(pathRelatoriotxt);
                System.Diagnostics.Process.Start(dir + "resultadoCorrida.pdf");
            }
            catch (Exception)
            {
                // Catches failures from GeraPremiacao, from geraPDF (after its own message) and
                // from opening the file.
                MessageBox.Show("Classificação não gerada.", "Geração de arquivo PDF", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void geraPDF(string caminhoArquivo)
        {
            // Derives the output name from the input, so for example resultadoCorrida.txt in the
            // base directory becomes resultadoCorrida.pdf in the same folder.
            string pdfFilePath = caminhoArquivo.Replace(".txt", ".pdf");

            try
            {
                using (StreamReader sr = new StreamReader(caminhoArquivo))
                using (FileStream pdfStream = new FileStream(pdfFilePath, FileMode.Create))
                {
                    // A4 page with 10-point margins on all four sides.
                    Document pdfDoc = new Document(PageSize.A4, 10, 10, 10, 10);
                    // FileMode.Create overwrites the previous report. If a viewer still holds the
                    // PDF locked, this throws and the catch below reports it. PdfWriter does not
                    // close the stream, so the using above releases the file.
                    PdfWriter writer = PdfWriter.GetInstance(pdfDoc, pdfStream);
                    pdfDoc.Open();

                    // logo opcional
                    string basePath = AppDomain.CurrentDomain.BaseDirectory;
                    // The logo is optional. It is added only when logo.jpg sits in the base
                    // directory, is forced to 120 by 50 points, and appears above the report text.
                    string imagePath = System.IO.Path.Combine(basePath, "logo.jpg");

                    if (File.Exists(imagePath))
                    {
                        Image logo = Image.GetInstance(imagePath);
                        logo.ScaleAbsolute(120f, 50f);
                        pdfDoc.Add(logo);
                    }

                    // fonte monoespaçada (fundamental para alinhamento)
                    BaseFont bf = BaseFont.CreateFont(
                        BaseFont.COURIER,
                        BaseFont.CP1252,
                        BaseFont.NOT_EMBEDDED
                    );

                    iTextSharp.text.Font font = new iTextSharp.text.Font(bf, 8, iTextSharp.text.Font.NORMAL);

                    // The whole text file goes into a single Phrase, so the PDF layout comes only
                    // from the spaces and line breaks already in the text.
                    string conteudo = sr.ReadToEnd();

                    Phrase frase = new Phrase(conteudo, font);
                    pdfDoc.Add(frase);

                    // Closing the document writes out the finished PDF. Both closes happen before
                    // the using blocks release the reader and the file stream.
                    pdfDoc.Close();
                    writer.Close();
                }
            }
            catch (Exception)
            {
                // The error is shown here and rethrown, so callers neither open nor send whatever
                // file is left at the PDF path.
                MessageBox.Show(
                    "Erro ao gerar o PDF.",
                    "Geração de arquivo PDF",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                throw;
            }
        }

        /// <summary>
        /// Checks the settings by sending a real test message from the configured address to
        /// itself. The result is true only when Send completes. Any exception's message is returned
        /// in erro. No Timeout is set here, so SmtpClient's default of 100 seconds applies, and the
        /// calling click handler waits that long on the UI thread.
        /// </summary>
        public bool ValidarConfiguracaoEmail(out string erro)
        {
            erro = "";

            try
            {
                ConfigEmail configEmail = EmailService.ObterConfig();

                if (configEmail == null || string.IsNullOrEmpty(configEmail.Email))
                {
                    erro = "Configuração de e-mail não encontrada.";
                    return false;
                }

                // The using declarations dispose the client and the message when the method
                // returns, on success or after the catch.
                using var smtp = new System.Net.Mail.SmtpClient(configEmail.Smtp, configEmail.Porta)
                {
                    Credentials = new System.Net.NetworkCredential(configEmail.Email, configEmail.Senha),
                    EnableSsl = configEmail.SSL
                };

                using var mail = new System.Net.Mail.MailMessage();
                mail.From = new System.Net.Mail.MailAddress(configEmail.Email);
                mail.To.Add(configEmail.Email);
                mail.Subject = "Teste de configuração";
                mail.Body = "Teste automático de validação SMTP.";

                smtp.Send(mail);

                return true;
            }
            catch (Exception ex)
            {
                erro = ex.Message;
                return false;
            }
        }


        /// <summary>
        /// Sends one HTML message with the PDF attached and never throws. A missing configuration
        /// or any send error gives false, and the error text only goes to the console. The sending
        /// loop counts each false as one error.
        /// </summary>
        public bool EnviarEmailComAnexo(string destino, string nome, string caminhoPDF)
        {
            try
            {
                ConfigEmail configEmail = EmailService.ObterConfig();

                if (configEmail == null || string.IsNullOrEmpty(configEmail.Email))
                    return false;

                string corpoPersonalizado = $@"
        <html>
        <body style='font-family: Arial;'>
            <h2>Resultado da Corrida</h2>
            <p>Olá <strong>{nome}</strong>,</p>
            <p>Segue em anexo o resultado completo da corrida.</p>
            <p>Parabéns pela participação! 🎉</p>
        </body>
        </html>
        ";

                // The 10-second timeout bounds how long one recipient can hold up the loop.
                using var smtp = new System.Net.Mail.SmtpClient(configEmail.Smtp, configEmail.Porta)
                {
                    Credentials = new System.Net.NetworkCredential(configEmail.Email, configEmail.Senha),
                    EnableSsl = configEmail.SSL,
                    Timeout = 10000
                };

                using (var mail = new System.Net.Mail.MailMessage())
                {
                    mail.From = new System.Net.Mail.MailAddress(configEmail.Email);
                    mail.To.Add(destino);

                    mail.Subject = "Resultado da Corrida (PDF)";
                    mail.Body = corpoPersonalizado;
                    mail.IsBodyHtml = true;

                    // The attachment opens the file at caminhoPDF. Disposing the MailMessage at
                    // the end of the using block also disposes its attachments, which releases the
                    // PDF file.
                    var attachment = new System.Net.Mail.Attachment(caminhoPDF);
                    mail.Attachments.Add(attachment);

                    smtp.Send(mail);
                }

                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }
        #endregion

        #region Botões
        /// <summary>
        /// Closing the dialog during a send leaves the worker thread running. Its next Invoke then
        /// fails and ends the run through the catch.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only raises the flag. The loop sees it at the next row, after the current send and its
        /// one-second pause finish.
        /// </summary>
        private void btnCancelarEnvio_Click(object sender, EventArgs e)
        {
            cancelarEnvio = true;
        }
        #endregion

        private void frmMessageBox_Load(object sender, EventArgs e)
        {

        }

        private void btnEnviarPDFporEmail_Click(object sender, EventArgs e)
        {
            // The settings are validated synchronously on the UI thread before anything is
            // generated. A failure shows the SMTP error text and sends nothing.
            if (!LicenseGuard.EnsureLicensed()) return;

            string erro;
            var valido = ValidarConfiguracaoEmail(out erro);

            if (!valido)
            {
                MessageBox.Show("Erro na configuração de e-mail:\n\n" + erro);
                return;
            }


            // Disabling the send button keeps a second run from starting while one is active. Both
            // the completion path and the error path enable it again.
            btnEnviarPDFporEmail.Enabled = false;
            btnCancelarEnvio.Enabled = true;

            progressBarEnvio.Value = 0;
            lblStatusEnvio.Text = "Gerando PDF...";

            cancelarEnvio = false;

            // The report, the PDF and all sends run on this thread. If geraPDF fails, it shows its
            // own message and rethrows, so the run goes straight to the catch and no email is
            // sent.
            Thread envioThread = new Thread(() =>
            {
                int enviados = 0;
                int erros = 0;

                try
                {
                    // Gera o PDF antes
                    Principal frmPrincipal = new Principal();
                    frmPrincipal.GeraPremiacao(corrida, "Classificação de atletas - corrida " + corrida, qtdePremiados);

                    string dir = AppDomain.CurrentDomain.BaseDirectory;
                    string pathRelatoriotxt = dir + "resultadoCorrida.txt";

                    geraPDF(pathRelatoriotxt);

                    string pdfPath = dir + "resultadoCorrida.pdf";

                    // Conta total de envios
                    int total = 0;
                    // total is the denominator for the progress bar, and atual counts the rows
                    // actually attempted.
                    int atual = 0;

                    // The count uses its own connection and the same filter as the reading query,
                    // so total matches the number of rows the loop will read.
                    using (var conn = new SQLiteConnection(aux.strConexao()))
                    {
                        conn.Open();
                        string sqlCount = "SELECT COUNT(*) FROM atletas WHERE email IS NOT NULL AND email <> ''";
                        using (var cmdCount = new SQLiteCommand(sqlCount, conn))
                        {
                            total = Convert.ToInt32(cmdCount.ExecuteScalar());
                        }
                    }

                    // Busca emails e envia
                    using (var conn = new SQLiteConnection(aux.strConexao()))
                    {
                        conn.Open();

                        string sql = "SELECT nome, email FROM atletas WHERE email IS NOT NULL AND email <> ''";
                        using (var cmd = new SQLiteCommand(sql, conn))
                        using (var reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Checked before each send, so a cancel never interrupts a message
                                // already being sent.
                                if (cancelarEnvio)
                                {
                                    break;
                                }

                                atual++;

                                string nome = reader["nome"].ToString();
                                string email = reader["email"].ToString();

                                bool sucesso = EnviarEmailComAnexo(email, nome, pdfPath);

                                if (sucesso)
                                    enviados++;
                                else
                                    erros++;

                                // Integer percentage of attempted rows. For example, the 3rd of 8
                                // athletes gives 300 / 8 = 37.
                                int progresso = (atual * 100) / total;

                                // Invoke runs the update on the UI thread and blocks until it
                                // finishes. The captured atual and progresso are therefore read
                                // before the loop changes them again.
                                this.Invoke(new MethodInvoker(() =>
                                {
                                    progressBarEnvio.Value = progresso;
                                    lblStatusEnvio.Text = $"Enviando {atual} de {total}...";
                                }));

                                // Waits one second after every athlete, so 60 recipients take at
                                // least a minute.
                                Thread.Sleep(1000);
                            }
                        }
                    }

                    // Runs whether the loop ended by cancellation or by running out of rows. The
                    // cancelarEnvio flag decides which summary is shown, and sent and failed
                    // counts appear only when the run was not cancelled.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        btnEnviarPDFporEmail.Enabled = true;
                        btnCancelarEnvio.Enabled = false;

                        if (cancelarEnvio)
                        {
                            progressBarEnvio.Value = 0;
                            lblStatusEnvio.Text = "Envio cancelado.";
                            MessageBox.Show("Envio cancelado pelo usuário.");
                        }
                        else
                        {
                            progressBarEnvio.Value = 100;
                            lblStatusEnvio.Text = "Envio concluído!";

                            MessageBox.Show($"Envio finalizado!\n\nSucesso: {enviados}\nErros: {erros}");
                        }
                    }));
                }
                catch (Exception ex)
                {
                    // Closing the dialog destroys its handle and every Invoke then throws: the run
                    // ends here, with nothing left to update.
                    if (!IsHandleCreated) return;
                    // Any exception from report generation, PDF creation or the database ends the
                    // whole run. The bar is reset and the buttons are restored.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        btnEnviarPDFporEmail.Enabled = true;
                        btnCancelarEnvio.Enabled = false;

                        progressBarEnvio.Value = 0;
                        lblStatusEnvio.Text = "Erro no envio.";

                        MessageBox.Show("Erro ao enviar PDF:\n\n" + ex.Message);
                    }));
                }
            });

            // As a background thread it does not keep the process alive after the application's
            // foreground threads end.
            envioThread.IsBackground = true;
            envioThread.Start();

        }
    }
}
