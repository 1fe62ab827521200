/*
 * Loads the e-mail sending settings into the form and writes them back to the config_email table.
 * On load, EmailService.ObterConfig fills the fields, and a failure there only shows a message and
 * leaves the fields blank. On save, the required fields are checked and the row is updated. An
 * insert follows only when no row existed yet, and then the form closes. The port box takes only
 * typed digits, so its text can be converted to a number on save.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;

namespace racecontrol
{
    /// <summary>
    /// Edita a única linha de config_email, a mesma que EmailService.ObterConfig lê. A senha é
    /// gravada com Criptografia.Criptografar e o SSL como 1/0.
    /// </summary>
    public class frmConfigEmail : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox tbEmail;
        private TextBox tbSenha;
        private TextBox tbSmtp;
        private TextBox tbPorta;
        private CheckBox ckbSSL;
        private Button btnSalvar;
        private Button btnFechar;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Supplies the connection string used by the save.
        /// </summary>
        private Auxiliar aux = new Auxiliar();

        public frmConfigEmail()
        {
            InitializeComponent();
        }

        private void frmConfigEmail_Load(object sender, EventArgs e)
        {
            try
            {
                ConfigEmail config = EmailService.ObterConfig();

                tbEmail.Text = config.Email;
                tbSenha.Text = config.Senha;
                tbSmtp.Text = config.Smtp;
                // A port of zero or less is shown as an empty box, which the save then refuses
                // until a port is typed.
                tbPorta.Text = config.Porta > 0 ? config.Porta.ToString() : "";
                ckbSSL.Checked = config.SSL;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Não foi possível ler a configuração de e-mail.\n\nDetalhes: " + ex.Message, "Configuração de e-mail", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tbPorta_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Só dígitos e Backspace.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                // Marking the key as handled keeps it out of the box; with MaxLength 5, a typed
                // port stays at most 99999, well within Int32.
                e.Handled = true;
            }
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // E-mail and SMTP are checked after trimming, the port as typed; the password may be
            // left empty.
            if (tbEmail.Text.Trim() == "" || tbSmtp.Text.Trim() == "" || tbPorta.Text == "")
            {
                MessageBox.Show("Informe o e-mail, o servidor SMTP e a porta.", "Configuração de e-mail", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                // The UPDATE has no WHERE and so touches every row; since this form inserts only
                // when none exist, it keeps the table at a single row.
                using (SQLiteConnection cnn = new SQLiteConnection(aux.strConexao()))
                using (SQLiteCommand cmd = new SQLiteCommand("UPDATE config_email SET email= @email, senha= @senha, smtp= @smtp, porta= @porta, ssl= @ssl", cnn))
                {
                    cmd.Parameters.AddWithValue("@email", tbEmail.Text.Trim());
                    // The password is stored as returned by Criptografia.Criptografar, not as
                    // typed.
                    cmd.Parameters.AddWithValue("@senha", Criptografia.Criptografar(tbSenha.Text));
                    cmd.Parameters.AddWithValue("@smtp", tbSmtp.Text.Trim());
                    cmd.Parameters.AddWithValue("@porta", Convert.ToInt32(tbPorta.Text));
                    cmd.Parameters.AddWithValue("@ssl", ckbSSL.Checked ? 1 : 0);
                    cnn.Open();

                    // Sem linha ainda, a configuração é inserida.
                    if (cmd.ExecuteNonQuery() == 0)
                    {
                        // The same command is reused, so the parameters already bound also serve
                        // the INSERT.
                        cmd.CommandText = "INSERT INTO config_email (email, senha, smtp, porta, ssl) VALUES (@email, @senha, @smtp, @porta, @ssl)";
                        cmd.ExecuteNonQuery();
                    }
                }

                MessageBox.Show("Configuração de e-mail salva com sucesso!", "Configuração de e-mail", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Não foi possível salvar a configuração de e-mail.\n\nDetalhes: " + ex.Message, "Configuração de e-mail", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.tbSenha = new System.Windows.Forms.TextBox();
            this.tbSmtp = new System.Windows.Forms.TextBox();
            this.tbPorta = new System.Windows.Forms.TextBox();
            this.ckbSSL = new System.Windows.Forms.CheckBox();
            this.btnSalvar = new System.Windows.Forms.Button();
            this.btnFechar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "E-mail:";
            // 
            // tbEmail
            // 
            this.tbEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbEmail.Location = new System.Drawing.Point(120, 15);
            this.tbEmail.MaxLength = 100;
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(260, 22);
            this.tbEmail.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Senha:";
            // 
            // tbSenha
            // 
            this.tbSenha.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSenha.Location = new System.Drawing.Point(120, 47);
            this.tbSenha.Name = "tbSenha";
            this.tbSenha.PasswordChar = '*';
            this.tbSenha.Size = new System.Drawing.Size(260, 22);
            this.tbSenha.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(12, 82);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Servidor SMTP:";
            // 
            // tbSmtp
            // 
            this.tbSmtp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSmtp.Location = new System.Drawing.Point(120, 79);
            this.tbSmtp.MaxLength = 100;
            this.tbSmtp.Name = "tbSmtp";
            this.tbSmtp.Size = new System.Drawing.Size(260, 22);
            this.tbSmtp.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(12, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "Porta:";
            // 
            // tbPorta
            // 
            this.tbPorta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPorta.Location = new System.Drawing.Point(120, 111);
            this.tbPorta.MaxLength = 5;
            this.tbPorta.Name = "tbPorta";
            this.tbPorta.Size = new System.Drawing.Size(70, 22);
            this.tbPorta.TabIndex = 7;
            this.tbPorta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPorta_KeyPress);
            // 
            // ckbSSL
            // 
            this.ckbSSL.AutoSize = true;
            this.ckbSSL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbSSL.Location = new System.Drawing.Point(210, 112);
            this.ckbSSL.Name = "ckbSSL";
            this.ckbSSL.Size = new System.Drawing.Size(98, 20);
            this.ckbSSL.TabIndex = 8;
            this.ckbSSL.Text = "Usar SSL";
            this.ckbSSL.UseVisualStyleBackColor = true;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalvar.Image = global::racecontrol.Properties.Resources.tick;
            this.btnSalvar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalvar.Location = new System.Drawing.Point(118, 152);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(128, 28);
            this.btnSalvar.TabIndex = 9;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFechar.Image = global::racecontrol.Properties.Resources.cross;
            this.btnFechar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFechar.Location = new System.Drawing.Point(252, 152);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(128, 28);
            this.btnFechar.TabIndex = 10;
            this.btnFechar.Text = "Fechar";
            this.btnFechar.UseVisualStyleBackColor = true;
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // frmConfigEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 192);
            this.Controls.Add(this.btnFechar);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.ckbSSL);
            this.Controls.Add(this.tbPorta);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbSmtp);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbSenha);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfigEmail";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuração de e-mail";
            this.Load += new System.EventHandler(this.frmConfigEmail_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
