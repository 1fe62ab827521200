/*
 * Serves as one list editor for several lookup tables: the constructor fixes the table and column,
 * and every query is built from those two names. Load fills the list from the database. Adding and
 * deleting both reload the list afterward, so it reflects the table after each change. Adding
 * refuses empty and already present values, and deleting asks for confirmation first.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace racecontrol
{
    /// <summary>
    /// Lists the values of one column of a table, adds one and deletes the selected one. By
    /// default the events (provas.descricao, btnAdProvas); btnAdCat and btnAdEquipes pass
    /// categorias.descricao and equipes.nome.
    /// </summary>
    public class frmProvas : Form
    {
        private Label lblDescricao;
        private TextBox tbDescricao;
        private Button btnIncluir;
        private ListBox lstItens;
        private Button btnExcluir;
        private Button btnFechar;

        private System.ComponentModel.IContainer components = null;

        private Auxiliar aux = new Auxiliar();

        // Table and column names are fixed by the callers, never typed by the user.
        private readonly string tabela;
        private readonly string campo;

        public frmProvas() : this("provas", "descricao", "Provas")
        {
        }

        /// <summary>
        /// InitializeComponent must run first, because lblDescricao only exists after it; a title
        /// of "Provas" gives the caption "Cadastro de provas" and the label "Provas:".
        /// </summary>
        public frmProvas(string tabela, string campo, string titulo)
        {
            InitializeComponent();
            this.tabela = tabela;
            this.campo = campo;
            this.Text = "Cadastro de " + titulo.ToLower();
            lblDescricao.Text = titulo + ":";
        }

        private void frmProvas_Load(object sender, EventArgs e)
        {
            listar();
        }

        /// <summary>
        /// Clears before reading, so repeated calls do not duplicate items; values come sorted by
        /// the column, and only the first column is read.
        /// </summary>
        private void listar()
        {
            lstItens.Items.Clear();
            using (SQLiteConnection cnn = new SQLiteConnection(aux.strConexao()))
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT " + campo + " FROM " + tabela + " ORDER BY " + campo, cnn))
            {
                cnn.Open();
                using (SQLiteDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                        lstItens.Items.Add(dr[0].ToString());
                }
            }
        }

        private void btnIncluir_Click(object sender, EventArgs e)
        {
            // The value is trimmed before both the checks and the insert, so "  5 km " is stored
            // as "5 km".
            string valor = tbDescricao.Text.Trim();

            // Empty input is refused, and so is a value for which verificaRegistros reports any
            // matching row; in both cases the focus returns to the box.
            if (valor == "")
            {
                MessageBox.Show("Informe a descrição.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                tbDescricao.Focus();
            }
            else if (aux.verificaRegistros(tabela, campo, valor) > 0)
            {
                MessageBox.Show("'" + valor + "' já está cadastrado.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                tbDescricao.Focus();
            }
            else
            {
                try
                {
                    using (SQLiteConnection cnn = new SQLiteConnection(aux.strConexao()))
                    using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO " + tabela + " (" + campo + ") VALUES (@valor)", cnn))
                    {
                        cmd.Parameters.AddWithValue("@valor", valor);
                        cnn.Open();
                        cmd.ExecuteNonQuery();
                    }
                    // The box is cleared only after a successful insert, so a failed insert keeps
                    // the typed text for a retry.
                    tbDescricao.Clear();
                    listar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Não foi possível incluir. Motivo: \n\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            if (lstItens.SelectedIndex < 0)
            {
                MessageBox.Show("Selecione na lista o item a excluir.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The list text is the stored value itself, so it serves directly as the key for the
            // delete.
            string valor = lstItens.SelectedItem.ToString();
            if (MessageBox.Show("Confirma a exclusão de '" + valor + "'?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                return;

            try
            {
                // The delete removes every row whose column equals the value, not just a single
                // record.
                using (SQLiteConnection cnn = new SQLiteConnection(aux.strConexao()))
                using (SQLiteCommand cmd = new SQLiteCommand("DELETE FROM " + tabela + " WHERE " + campo + "= @valor", cnn))
                {
                    cmd.Parameters.AddWithValue("@valor", valor);
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
                listar();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Não foi possível excluir. Motivo: \n\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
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

        /// <summary>
        /// Besides the layout, this wires the buttons and Load, makes Incluir the Enter button and
        /// Fechar the Esc button, and sets default texts for lblDescricao and the caption that the
        /// constructor then replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDescricao = new System.Windows.Forms.Label();
            this.tbDescricao = new System.Windows.Forms.TextBox();
            this.btnIncluir = new System.Windows.Forms.Button();
            this.lstItens = new System.Windows.Forms.ListBox();
            this.btnExcluir = new System.Windows.Forms.Button();
            this.btnFechar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDescricao
            // 
            this.lblDescricao.AutoSize = true;
            this.lblDescricao.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescricao.Location = new System.Drawing.Point(12, 15);
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Size = new System.Drawing.Size(56, 16);
            this.lblDescricao.TabIndex = 0;
            this.lblDescricao.Text = "Provas:";
            // 
            // tbDescricao
            // 
            this.tbDescricao.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDescricao.Location = new System.Drawing.Point(12, 36);
            this.tbDescricao.MaxLength = 60;
            this.tbDescricao.Name = "tbDescricao";
            this.tbDescricao.Size = new System.Drawing.Size(262, 22);
            this.tbDescricao.TabIndex = 1;
            // 
            // btnIncluir
            // 
            this.btnIncluir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIncluir.Image = global::racecontrol.Properties.Resources.tick;
            this.btnIncluir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnIncluir.Location = new System.Drawing.Point(280, 32);
            this.btnIncluir.Name = "btnIncluir";
            this.btnIncluir.Size = new System.Drawing.Size(100, 30);
            this.btnIncluir.TabIndex = 2;
            this.btnIncluir.Text = "&Incluir";
            this.btnIncluir.UseVisualStyleBackColor = true;
            this.btnIncluir.Click += new System.EventHandler(this.btnIncluir_Click);
            // 
            // lstItens
            // 
            this.lstItens.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstItens.FormattingEnabled = true;
            this.lstItens.ItemHeight = 16;
            this.lstItens.Location = new System.Drawing.Point(12, 68);
            this.lstItens.Name = "lstItens";
            this.lstItens.Size = new System.Drawing.Size(262, 212);
            this.lstItens.TabIndex = 3;
            // 
            // btnExcluir
            // 
            this.btnExcluir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExcluir.Image = global::racecontrol.Properties.Resources.cross;
            this.btnExcluir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExcluir.Location = new System.Drawing.Point(280, 68);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new System.Drawing.Size(100, 30);
            this.btnExcluir.TabIndex = 4;
            this.btnExcluir.Text = "&Excluir";
            this.btnExcluir.UseVisualStyleBackColor = true;
            this.btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFechar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFechar.Location = new System.Drawing.Point(280, 250);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(100, 30);
            this.btnFechar.TabIndex = 5;
            this.btnFechar.Text = "&Fechar";
            this.btnFechar.UseVisualStyleBackColor = true;
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // frmProvas
            // 
            this.AcceptButton = this.btnIncluir;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnFechar;
            this.ClientSize = new System.Drawing.Size(392, 292);
            this.Controls.Add(this.btnFechar);
            this.Controls.Add(this.btnExcluir);
            this.Controls.Add(this.lstItens);
            this.Controls.Add(this.btnIncluir);
            this.Controls.Add(this.tbDescricao);
            this.Controls.Add(this.lblDescricao);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProvas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cadastro de provas";
            this.Load += new System.EventHandler(this.frmProvas_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
