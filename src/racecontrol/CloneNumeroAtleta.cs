/*
 * Asks for the number of the athlete being cloned and hands it back through the public tbNumero
 * field. The key filter lets only digits and Backspace through, and MaxLength holds the box to
 * four characters. Confirming pads the text and sets DialogResult.OK before closing. FormClosing
 * blanks the box on any other close, so the caller only needs to read tbNumero after ShowDialog.
 */
using System;
using System.Windows.Forms;

namespace racecontrol
{
    /// <summary>
    /// Pede o número do atleta clonado. btnClonarAtleta_Click lê tbNumero depois do ShowDialog:
    /// fechada sem confirmar, a janela deixa tbNumero vazio e nada é clonado.
    /// </summary>
    public class CloneNumeroAtleta : Form
    {
        private Label label1;
        public TextBox tbNumero;
        private Button btnConfirmar;

        private System.ComponentModel.IContainer components = null;

        public CloneNumeroAtleta()
        {
            InitializeComponent();
        }

        private void tbNumero_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Só dígitos e Backspace.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                // Handled keeps the rejected character from reaching the box.
                e.Handled = true;
            }
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            if (tbNumero.Text == "")
            {
                MessageBox.Show("Informe o número do atleta.", "Clonagem de atletas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tbNumero.Focus();
            }
            else
            {
                // Quatro dígitos com zeros à esquerda, como o número na tela de atletas.
                tbNumero.Text = tbNumero.Text.PadLeft(4, '0');
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void CloneNumeroAtleta_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The confirm path sets OK before Close, so only other ways of closing, such as the
            // title-bar button, reach this branch.
            if (this.DialogResult != DialogResult.OK)
            {
                tbNumero.Text = "";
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
            this.tbNumero = new System.Windows.Forms.TextBox();
            this.btnConfirmar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(167, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Número do novo atleta:";
            // 
            // tbNumero
            // 
            this.tbNumero.BackColor = System.Drawing.SystemColors.Info;
            this.tbNumero.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNumero.Location = new System.Drawing.Point(185, 15);
            this.tbNumero.MaxLength = 4;
            this.tbNumero.Name = "tbNumero";
            this.tbNumero.Size = new System.Drawing.Size(70, 22);
            this.tbNumero.TabIndex = 1;
            this.tbNumero.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumero_KeyPress);
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfirmar.Image = global::racecontrol.Properties.Resources.tick;
            this.btnConfirmar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfirmar.Location = new System.Drawing.Point(65, 52);
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Size = new System.Drawing.Size(148, 33);
            this.btnConfirmar.TabIndex = 2;
            this.btnConfirmar.Text = "&Confirmar";
            this.btnConfirmar.UseVisualStyleBackColor = true;
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            // 
            // CloneNumeroAtleta
            // 
            this.AcceptButton = this.btnConfirmar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(278, 97);
            this.Controls.Add(this.btnConfirmar);
            this.Controls.Add(this.tbNumero);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CloneNumeroAtleta";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Clonagem de atletas";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CloneNumeroAtleta_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
