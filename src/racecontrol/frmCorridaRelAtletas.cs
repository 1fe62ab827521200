/*
 * The click handler first checks that a race is chosen and has athletes, then has geraRelatorio
 * write the text file next to the executable. It hands that file to Principal.geraPDF and opens
 * the PDF only if one with the same base name now exists. Any failure along the way is caught and
 * shown in a message box instead of closing the form.
 */
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace racecontrol
{
    /// <summary>
    /// Relatório geral de atletas por categoria e sexo: escolhida a corrida, lista os atletas
    /// inscritos nela em relatorioAtletasCategoriaSexo.txt, converte-o em PDF com
    /// Principal.geraPDF, como os outros relatórios, e abre o PDF.
    /// </summary>
    public class frmCorridaRelAtletas : Form
    {
        private Label label1;
        private ComboBox cbCorridas;
        private Button btnGerar;

        private System.ComponentModel.IContainer components = null;

        private Auxiliar aux = new Auxiliar();

        public frmCorridaRelAtletas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the race's athletes ordered by category, sex descending and name, so "m" rows
        /// precede "f" rows within a category. It writes one line per athlete under the group
        /// headers, then a total.
        /// </summary>
        private void geraRelatorio(string caminhoTxt, string corrida)
        {
            // Largura das colunas; o nome e a equipe são cortados para caber.
            int maxNum = 8; int maxNome = 40; int maxEquipe = 25;
            StringBuilder sb = new StringBuilder();
            int total = 0;

            sb.AppendLine("Relatório geral de atletas por categoria e sexo - corrida " + corrida);
            sb.AppendLine("Data: " + DateTime.Now.ToShortDateString());

            using (SQLiteConnection cnn = new SQLiteConnection(aux.strConexao()))
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT numero, nome, categoria, sexo, equipe, prova FROM atletas WHERE corrida= @corrida ORDER BY categoria, sexo DESC, nome", cnn))
            {
                cmd.Parameters.AddWithValue("@corrida", corrida);
                cnn.Open();

                using (SQLiteDataReader rd = cmd.ExecuteReader())
                {
                    // Both start as null, so the first row always opens a category group and a sex
                    // group.
                    string categoria = null;
                    string sexo = null;

                    while (rd.Read())
                    {
                        // As linhas chegam ordenadas por categoria e sexo: cada mudança abre um
                        // novo grupo.
                        if (rd["categoria"].ToString() != categoria)
                        {
                            categoria = rd["categoria"].ToString();
                            // Resetting sex forces a new sex header in each category, even when
                            // the category starts with the sex the previous one ended with.
                            sexo = null;
                            sb.AppendLine("");
                            sb.AppendLine(categoria);
                        }
                        if (rd["sexo"].ToString() != sexo)
                        {
                            sexo = rd["sexo"].ToString();
                            sb.AppendLine("");
                            // Any value other than "m" gets the female header.
                            sb.AppendLine(sexo == "m" ? "--- Sexo Masculino ---" : "--- Sexo Feminino ---");
                            sb.AppendLine("Núm.".PadRight(maxNum) + "Nome".PadRight(maxNome) + "Equipe".PadRight(maxEquipe) + "Prova");
                            // The rule is 8 + 40 + 25 + 10 = 83 dashes wide.
                            sb.AppendLine("".PadRight(maxNum + maxNome + maxEquipe + 10, '-'));
                        }

                        string nome = rd["nome"].ToString();
                        string equipe = rd["equipe"].ToString();
                        // A name of 40 or more characters is cut to 39, so at least one space
                        // separates it from the team; for example, 45 characters become 39 plus
                        // one pad space.
                        nome = nome.Length >= maxNome ? nome.Substring(0, maxNome - 1) : nome;
                        equipe = equipe.Length >= maxEquipe ? equipe.Substring(0, maxEquipe - 1) : equipe;

                        // Each column is padded to its width; the event is appended unpadded at
                        // the end.
                        sb.AppendLine(rd["numero"].ToString().PadRight(maxNum) + nome.PadRight(maxNome) + equipe.PadRight(maxEquipe) + rd["prova"]);
                        total++;
                    }
                }
            }

            sb.AppendLine("");
            sb.AppendLine("Total de atletas: " + total);

            // The file is overwritten on each run.
            File.WriteAllText(caminhoTxt, sb.ToString(), Encoding.UTF8);
        }

        private void btnGerar_Click(object sender, EventArgs e)
        {
            // The first combo item is an empty string, so choosing it is the same as choosing
            // nothing.
            if (cbCorridas.Text == "")
            {
                MessageBox.Show("Selecione a corrida para gerar o relatório.", "Relatório de atletas", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (aux.verificaQtdeRegistros("atletas", "corrida", cbCorridas.Text) < 1)
            {
                MessageBox.Show("Não há atletas inscritos na corrida " + cbCorridas.Text + ".", "Relatório de atletas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                string caminhoTxt = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "relatorioAtletasCategoriaSexo.txt");
                geraRelatorio(caminhoTxt, cbCorridas.Text);
                Principal.geraPDF(caminhoTxt);

                // The PDF is looked for beside the text file, under the same base name; if it is
                // absent, this is reported instead of trying to open it.
                string caminhoPDF = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "relatorioAtletasCategoriaSexo.pdf");
                if (File.Exists(caminhoPDF))
                {
                    // Process.Start on a file path opens it with the program associated with PDFs.
                    Process.Start(caminhoPDF);
                }
                else
                {
                    MessageBox.Show("Erro ao abrir o PDF. Arquivo não gerado.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Não foi possível gerar ou abrir o relatório.\n\n" + ex.Message, "Relatório de atletas", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
            this.cbCorridas = new System.Windows.Forms.ComboBox();
            this.btnGerar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(40, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Corrida:";
            // 
            // cbCorridas
            // 
            this.cbCorridas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCorridas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCorridas.FormattingEnabled = true;
            this.cbCorridas.Items.AddRange(new object[] {
            "",
            "01",
            "02",
            "03",
            "04",
            "05",
            "06"});
            this.cbCorridas.Location = new System.Drawing.Point(109, 17);
            this.cbCorridas.Name = "cbCorridas";
            this.cbCorridas.Size = new System.Drawing.Size(120, 24);
            this.cbCorridas.TabIndex = 1;
            // 
            // btnGerar
            // 
            this.btnGerar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGerar.Image = global::racecontrol.Properties.Resources.pdf;
            this.btnGerar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGerar.Location = new System.Drawing.Point(55, 56);
            this.btnGerar.Name = "btnGerar";
            this.btnGerar.Size = new System.Drawing.Size(170, 33);
            this.btnGerar.TabIndex = 2;
            this.btnGerar.Text = "Gerar relatório";
            this.btnGerar.UseVisualStyleBackColor = true;
            this.btnGerar.Click += new System.EventHandler(this.btnGerar_Click);
            // 
            // frmCorridaRelAtletas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 104);
            this.Controls.Add(this.btnGerar);
            this.Controls.Add(this.cbCorridas);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCorridaRelAtletas";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Relatório de atletas por categoria e sexo";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
