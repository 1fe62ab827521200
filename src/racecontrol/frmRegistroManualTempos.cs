/*
 * Lets an operator record a finish by hand. The typed athlete number is zero-padded and checked
 * against the atletas table through Auxiliar, and the masked time is validated. Only then does an
 * UPDATE write chegada and set status to 1. Each click opens and closes its own SQLite connection.
 * On success both fields are cleared so the next athlete can be typed at once. Typed input is
 * limited by the KeyPress handler and by the designer's MaxLength of 4 and its 00:00:00 mask.
 */
using System;
using System.Data.SQLite;
using System.Globalization;
using System.Windows.Forms;

namespace racecontrol
{
    /// <summary>
    /// Registro manual da chegada: número do atleta e tempo hh:mm:ss. Grava chegada e status 1,
    /// como gravaTempoBD faz na cronometragem.
    /// </summary>
    public class frmRegistroManualTempos : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox tbNumero;
        private MaskedTextBox mtbTempo;
        private Button btnRegistrar;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Shared helper that supplies both the registration check and the connection string; one
        /// instance lives as long as the form.
        /// </summary>
        private Auxiliar aux = new Auxiliar();

        public frmRegistroManualTempos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to tbNumero in InitializeComponent; marking any other key as handled drops it, so
        /// typed input holds only digits.
        /// </summary>
        private void tbNumero_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Só dígitos e Backspace.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void btnRegistrar_Click(object sender, EventArgs e)
        {
            // Os números dos atletas têm quatro dígitos com zeros à esquerda.
            string numero = tbNumero.Text.PadLeft(4, '0');

            // The empty test must come first, because PadLeft turns an empty box into "0000",
            // which would otherwise be looked up as an athlete. Example: "99" becomes "0099", and
            // a count below 1 rejects it.
            if (tbNumero.Text == "" || aux.verificaRegistros("atletas", "numero", numero) < 1)
            {
                MessageBox.Show("Atleta não informado ou não cadastrado.", "Registro manual de chegada", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tbNumero.Focus();
            }
            else if (!DateTime.TryParseExact(mtbTempo.Text, "HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
            {
                MessageBox.Show("Tempo inválido. Use o formato hh:mm:ss.", "Registro manual de chegada", MessageBoxButtons.OK, MessageBoxIcon.Information);
                mtbTempo.Focus();
            }
            else
            {
                try
                {
                    using (SQLiteConnection cnn = new SQLiteConnection(aux.strConexao()))
                    using (SQLiteCommand cmd = new SQLiteCommand("UPDATE atletas SET chegada= @chegada, status= @status WHERE numero= @numero", cnn))
                    {
                        cmd.Parameters.AddWithValue("@chegada", mtbTempo.Text);
                        cmd.Parameters.AddWithValue("@status", 1);
                        cmd.Parameters.AddWithValue("@numero", numero);
                        cnn.Open();
                        cmd.ExecuteNonQuery();
                    }

                    MessageBox.Show("Chegada do atleta " + numero + " registrada: " + mtbTempo.Text + ".", "Registro manual de chegada", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Pronto para o próximo atleta.
                    tbNumero.Clear();
                    mtbTempo.Clear();
                    tbNumero.Focus();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Erro:\n\n" + ex.Message, "Registro manual de chegada", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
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
            this.tbNumero = new System.Windows.Forms.TextBox();
            this.mtbTempo = new System.Windows.Forms.MaskedTextBox();
            this.btnRegistrar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(132, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Número do atleta:";
            // 
            // tbNumero
            // 
            this.tbNumero.BackColor = System.Drawing.SystemColors.Info;
            this.tbNumero.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNumero.Location = new System.Drawing.Point(150, 15);
            this.tbNumero.MaxLength = 4;
            this.tbNumero.Name = "tbNumero";
            this.tbNumero.Size = new System.Drawing.Size(105, 22);
            this.tbNumero.TabIndex = 1;
            this.tbNumero.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumero_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(121, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Tempo chegada:";
            // 
            // mtbTempo
            // 
            this.mtbTempo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtbTempo.Location = new System.Drawing.Point(150, 47);
            this.mtbTempo.Mask = "00:00:00";
            this.mtbTempo.Name = "mtbTempo";
            this.mtbTempo.Size = new System.Drawing.Size(105, 22);
            this.mtbTempo.TabIndex = 3;
            this.mtbTempo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(157, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "formato hh:mm:ss";
            // 
            // btnRegistrar
            // 
            this.btnRegistrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRegistrar.Image = global::racecontrol.Properties.Resources.bandeiraChegadas;
            this.btnRegistrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRegistrar.Location = new System.Drawing.Point(60, 98);
            this.btnRegistrar.Name = "btnRegistrar";
            this.btnRegistrar.Size = new System.Drawing.Size(160, 36);
            this.btnRegistrar.TabIndex = 5;
            this.btnRegistrar.Text = "Registrar";
            this.btnRegistrar.UseVisualStyleBackColor = true;
            this.btnRegistrar.Click += new System.EventHandler(this.btnRegistrar_Click);
            // 
            // frmRegistroManualTempos
            // 
            this.AcceptButton = this.btnRegistrar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 146);
            this.Controls.Add(this.btnRegistrar);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.mtbTempo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbNumero);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegistroManualTempos";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Registro manual de chegada";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
