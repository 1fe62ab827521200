/*
 * Windows Forms dialog for licence activation. On load it shows the machine fingerprint and
 * installation ID so the user can copy and send them, and paints the status held in the static
 * LicenseSession. Importing copies a chosen .dat file over license.dat in the application
 * directory, then asks LicenseSession to reload. It repaints from that shared state and reports
 * the result. Copying must come before the reload, and the reload before the repaint.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace racecontrol
{
    public class frmLicenca : Form
    {
        private Label lblStatusTitulo;
        private Label lblStatusLicenca;
        private Label lblFingerprint;
        private TextBox txtFingerprint;
        private Label lblInstallationId;
        private TextBox txtInstallationId;
        private Button btnCopiarFingerprint;
        private Button btnCopiarInstallationId;
        private Button btnImportarLicenca;
        private Button btnFechar;
        private Label lblInstrucoes;
        private Label lblCliente;
        private Label lblClienteTitulo;
        private GroupBox groupBox1;

        private System.ComponentModel.IContainer components = null;

        public frmLicenca()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both codes are fetched again from MachineFingerprint and InstallationManager each time
        /// the form loads, then the status labels are filled.
        /// </summary>
        private void frmLicenca_Load(object sender, EventArgs e)
        {
            txtFingerprint.Text = MachineFingerprint.GetFingerprint();
            txtInstallationId.Text = InstallationManager.GetOrCreateInstallationId();

            AtualizarStatusLicenca();
        }

        /// <summary>
        /// The status text is always taken from LicenseSession. Green text and the client name need
        /// both IsLicensed and a non-null CurrentLicense; any other case shows red and "Não
        /// licenciado".
        /// </summary>
        private void AtualizarStatusLicenca()
        {
            lblStatusLicenca.Text = LicenseSession.StatusMessage;

            if (LicenseSession.IsLicensed && LicenseSession.CurrentLicense != null)
            {
                lblStatusLicenca.ForeColor = System.Drawing.Color.Green;
                lblCliente.Text = LicenseSession.CurrentLicense.Cliente;
            }
            else
            {
                lblStatusLicenca.ForeColor = System.Drawing.Color.Red;
                lblCliente.Text = "Não licenciado";
            }
        }

        private void btnCopiarFingerprint_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(txtFingerprint.Text);
            MessageBox.Show(
                "Código da máquina copiado com sucesso.",
                "Licença",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        private void btnCopiarInstallationId_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(txtInstallationId.Text);
            MessageBox.Show(
                "ID da instalação copiado com sucesso.",
                "Licença",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        private void btnImportarLicenca_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Title = "Selecione o arquivo license.dat";
                ofd.Filter = "Arquivo de Licença (*.dat)|*.dat";

                // Cancelling the dialog returns with no file copied and no state changed.
                if (ofd.ShowDialog() != DialogResult.OK)
                    return;

                string origem = ofd.FileName;
                // The target name is fixed, and File.Copy with overwrite true replaces any
                // existing license.dat, even when the new file later fails validation.
                string destino = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "license.dat");

                System.IO.File.Copy(origem, destino, true);

                // LicenseSession must reload after the copy so it reads the new file;
                // AtualizarStatusLicenca then repaints from the refreshed state.
                LicenseSession.LoadLicenseStatus();
                AtualizarStatusLicenca();

                // Same test as in AtualizarStatusLicenca, so the message shown matches the label
                // colour.
                if (LicenseSession.IsLicensed && LicenseSession.CurrentLicense != null)
                {
                    MessageBox.Show(
                        "Licença importada e validada com sucesso!\n\n" +
                        "Cliente: " + LicenseSession.CurrentLicense.Cliente + "\n" +
                        "Produto: " + LicenseSession.CurrentLicense.Produto + "\n" +
                        "Edição: " + LicenseSession.CurrentLicense.Edicao + "\n" +
                        "Validade: " + LicenseSession.CurrentLicense.DataExpiracao.ToString("dd/MM/yyyy"),
                        "Licença validada",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
                else
                {
                    // The imported file stays in place here; StatusMessage from LicenseSession
                    // explains why validation failed.
                    MessageBox.Show(
                        "O arquivo license.dat foi importado, mas a licença não foi validada.\n\n" +
                        LicenseSession.StatusMessage,
                        "Licença inválida",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // Errors from the file dialog, the copy or the licence reload all land here and
                // are only shown to the user.
                MessageBox.Show(
                    "Erro ao importar e validar a licença.\n\nDetalhes: " + ex.Message,
                    "Licença",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// components stays null in this class, so in practice only the base Form disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer

        /// <summary>
        /// Builds the layout and wires the Click and Load handlers. Until frmLicenca_Load runs, the
        /// status and client labels show "-", with the status in red.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = 
                new System.ComponentModel.ComponentResourceManager(typeof(frmLicenca));
            this.lblStatusTitulo = new System.Windows.Forms.Label();
            this.lblStatusLicenca = new System.Windows.Forms.Label();
            this.lblFingerprint = new System.Windows.Forms.Label();
            this.txtFingerprint = new System.Windows.Forms.TextBox();
            this.lblInstallationId = new System.Windows.Forms.Label();
            this.txtInstallationId = new System.Windows.Forms.TextBox();
            this.btnCopiarFingerprint = new System.Windows.Forms.Button();
            this.btnCopiarInstallationId = new System.Windows.Forms.Button();
            this.btnFechar = new System.Windows.Forms.Button();
            this.lblInstrucoes = new System.Windows.Forms.Label();
            this.btnImportarLicenca = new System.Windows.Forms.Button();
            this.lblCliente = new System.Windows.Forms.Label();
            this.lblClienteTitulo = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblStatusTitulo
            // 
            this.lblStatusTitulo.AutoSize = true;
            this.lblStatusTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusTitulo.Location = new System.Drawing.Point(6, 14);
            this.lblStatusTitulo.Name = "lblStatusTitulo";
            this.lblStatusTitulo.Size = new System.Drawing.Size(125, 15);
            this.lblStatusTitulo.TabIndex = 1;
            this.lblStatusTitulo.Text = "Status da Licença:";
            // 
            // lblStatusLicenca
            // 
            this.lblStatusLicenca.AutoSize = true;
            this.lblStatusLicenca.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblStatusLicenca.ForeColor = System.Drawing.Color.Red;
            this.lblStatusLicenca.Location = new System.Drawing.Point(142, 13);
            this.lblStatusLicenca.Name = "lblStatusLicenca";
            this.lblStatusLicenca.Size = new System.Drawing.Size(12, 15);
            this.lblStatusLicenca.TabIndex = 2;
            this.lblStatusLicenca.Text = "-";
            // 
            // lblFingerprint
            // 
            this.lblFingerprint.AutoSize = true;
            this.lblFingerprint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFingerprint.Location = new System.Drawing.Point(18, 83);
            this.lblFingerprint.Name = "lblFingerprint";
            this.lblFingerprint.Size = new System.Drawing.Size(136, 15);
            this.lblFingerprint.TabIndex = 3;
            this.lblFingerprint.Text = "Código da Máquina:";
            // 
            // txtFingerprint
            // 
            this.txtFingerprint.BackColor = System.Drawing.SystemColors.Info;
            this.txtFingerprint.Location = new System.Drawing.Point(17, 101);
            this.txtFingerprint.Name = "txtFingerprint";
            this.txtFingerprint.ReadOnly = true;
            this.txtFingerprint.Size = new System.Drawing.Size(523, 20);
            this.txtFingerprint.TabIndex = 1;
            // 
            // lblInstallationId
            // 
            this.lblInstallationId.AutoSize = true;
            this.lblInstallationId.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstallationId.Location = new System.Drawing.Point(18, 130);
            this.lblInstallationId.Name = "lblInstallationId";
            this.lblInstallationId.Size = new System.Drawing.Size(115, 15);
            this.lblInstallationId.TabIndex = 5;
            this.lblInstallationId.Text = "ID da Instalação:";
            // 
            // txtInstallationId
            // 
            this.txtInstallationId.BackColor = System.Drawing.SystemColors.Info;
            this.txtInstallationId.Location = new System.Drawing.Point(17, 148);
            this.txtInstallationId.Name = "txtInstallationId";
            this.txtInstallationId.ReadOnly = true;
            this.txtInstallationId.Size = new System.Drawing.Size(523, 20);
            this.txtInstallationId.TabIndex = 3;
            // 
            // btnCopiarFingerprint
            // 
            this.btnCopiarFingerprint.Location = new System.Drawing.Point(546, 97);
            this.btnCopiarFingerprint.Name = "btnCopiarFingerprint";
            this.btnCopiarFingerprint.Size = new System.Drawing.Size(49, 28);
            this.btnCopiarFingerprint.TabIndex = 2;
            this.btnCopiarFingerprint.Text = "Copiar";
            this.btnCopiarFingerprint.UseVisualStyleBackColor = true;
            this.btnCopiarFingerprint.Click += new System.EventHandler(this.btnCopiarFingerprint_Click);
            // 
            // btnCopiarInstallationId
            // 
            this.btnCopiarInstallationId.Location = new System.Drawing.Point(546, 144);
            this.btnCopiarInstallationId.Name = "btnCopiarInstallationId";
            this.btnCopiarInstallationId.Size = new System.Drawing.Size(49, 28);
            this.btnCopiarInstallationId.TabIndex = 4;
            this.btnCopiarInstallationId.Text = "Copiar";
            this.btnCopiarInstallationId.UseVisualStyleBackColor = true;
            this.btnCopiarInstallationId.Click += new System.EventHandler(this.btnCopiarInstallationId_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFechar.Image = global::racecontrol.Properties.Resources.cross;
            this.btnFechar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFechar.Location = new System.Drawing.Point(467, 281);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(128, 28);
            this.btnFechar.TabIndex = 8;
            this.btnFechar.Text = "Fechar";
            this.btnFechar.UseVisualStyleBackColor = true;
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // lblInstrucoes
            // 
            this.lblInstrucoes.AutoSize = true;
            this.lblInstrucoes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstrucoes.Location = new System.Drawing.Point(37, 187);
            this.lblInstrucoes.Name = "lblInstrucoes";
            this.lblInstrucoes.Size = new System.Drawing.Size(503, 16);
            this.lblInstrucoes.TabIndex = 15;
            this.lblInstrucoes.Text = "Envie o Código da Máquina e o ID da Instalação ao suporte para gerar sua licença" +
                ".";
            // 
            // btnImportarLicenca
            // 
            this.btnImportarLicenca.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportarLicenca.Image = global::racecontrol.Properties.Resources.document_import;
            this.btnImportarLicenca.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImportarLicenca.Location = new System.Drawing.Point(99, 217);
            this.btnImportarLicenca.Name = "btnImportarLicenca";
            this.btnImportarLicenca.Size = new System.Drawing.Size(370, 48);
            this.btnImportarLicenca.TabIndex = 6;
            this.btnImportarLicenca.Text = "Importar e Validar a Chave de Licença";
            this.btnImportarLicenca.UseVisualStyleBackColor = true;
            this.btnImportarLicenca.Click += new System.EventHandler(this.btnImportarLicenca_Click);
           // 
            // lblCliente
            // 
            this.lblCliente.AutoSize = true;
            this.lblCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblCliente.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblCliente.Location = new System.Drawing.Point(143, 35);
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.Size = new System.Drawing.Size(12, 15);
            this.lblCliente.TabIndex = 17;
            this.lblCliente.Text = "-";
            // 
            // lblClienteTitulo
            // 
            this.lblClienteTitulo.AutoSize = true;
            this.lblClienteTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClienteTitulo.Location = new System.Drawing.Point(15, 35);
            this.lblClienteTitulo.Name = "lblClienteTitulo";
            this.lblClienteTitulo.Size = new System.Drawing.Size(116, 15);
            this.lblClienteTitulo.TabIndex = 16;
            this.lblClienteTitulo.Text = "Nome do cliente:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblStatusTitulo);
            this.groupBox1.Controls.Add(this.lblCliente);
            this.groupBox1.Controls.Add(this.lblStatusLicenca);
            this.groupBox1.Controls.Add(this.lblClienteTitulo);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(583, 58);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            // 
            // frmLicenca
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(607, 319);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblInstrucoes);
            this.Controls.Add(this.btnFechar);
            this.Controls.Add(this.btnImportarLicenca);
            this.Controls.Add(this.btnCopiarInstallationId);
            this.Controls.Add(this.btnCopiarFingerprint);
            this.Controls.Add(this.txtInstallationId);
            this.Controls.Add(this.lblInstallationId);
            this.Controls.Add(this.txtFingerprint);
            this.Controls.Add(this.lblFingerprint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicenca";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ativação da licença do Racecontrol";
            this.Load += new System.EventHandler(this.frmLicenca_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
