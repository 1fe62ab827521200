/*
 * Part of the main form covering the by-category classification, the category and team lists,
 * deleting all athletes and the printed athlete list. Choosing the category mode enables and
 * refills the category box. Picking a category then opens a dialog for sex, event and race, stores
 * the answers in shared form fields and fills dgvClassificacao from the atletas table. Category
 * and team edits go through the generic table editor, after which the combo boxes are refilled.
 * The delete and report actions each open their own SQLite connection through aux.strConexao.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace racecontrol
{
    public partial class Principal : Form
    {
        /// <summary>
        /// Mono's DataGridView binds again, with new columns, when its window is created, so a grid
        /// filled on a page not yet shown would lose the column setup done after filling it.
        /// Creating the grids' windows before Principal_Load keeps that setup.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            foreach (DataGridView dgv in new DataGridView[] { dgvAtletas, dgvAtletasCorrida, dgvClassificacao, dgvProva01,
                                                               dgvProva02, dgvProva03, dgvProva04, dgvProva05, dgvProva06 })
            {
                // Reading Handle forces the window to be created; the value itself is thrown away.
                _ = dgv.Handle;
            }
            // base.OnLoad raises Load, so moving the loop after this call would let Principal_Load
            // fill grids whose windows do not exist yet.
            base.OnLoad(e);
        }

        /// <summary>
        /// The categories followed by "Todas". preencheCB puts the blank row at index 0.
        /// </summary>
        private void preencheCategoriaClass()
        {
            // UNION ALL appends the literal row after the table rows without removing duplicates,
            // so a category stored as Todas would show twice.
            preencheCB("SELECT descricao FROM categorias UNION ALL SELECT 'Todas'", "descricao", cbCategoriaClass);
        }

        private void rbClassCat_CheckedChanged(object sender, EventArgs e)
        {
            // Only the check acts; unchecking is left to the radio button being checked.
            if (!rbClassCat.Checked) return;

            // Unbinding must come first: Rows.Clear on a data-bound grid throws, so this order
            // keeps the clear below from failing.
            dgvClassificacao.DataSource = null;
            cbCategoriaClass.Enabled = true;
            // In this mode only the category box stays usable.
            cbProvas.Enabled = false;
            cbCorridas.Enabled = false;
            try
            {
                dgvClassificacao.Rows.Clear();
            }
            catch (Exception)
            {
            }
            // Refilling leaves the selection on the blank row, which the selection handler skips,
            // so switching modes opens no dialog.
            preencheCategoriaClass();
            btnExpResultados.Enabled = true;
        }

        /// <summary>
        /// Asks sex, event and race in frmConfMascFem, keeps them for btnExpResultados and lists the
        /// finishers of the chosen category ("Todas": every category) in time order.
        /// </summary>
        private void cbCategoriaClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is the blank row, where refilling the list lands: nothing is asked.
                if (cbCategoriaClass.SelectedIndex > 0)
                {
                    // The dialog result is not checked; whatever Sexo, Prova and Corrida hold when
                    // it closes is used.
                    using (frmConfMascFem formConfMascFem = new frmConfMascFem())
                    {
                        formConfMascFem.ShowDialog();
                        sexoCat = formConfMascFem.Sexo;
                        provaCat = formConfMascFem.Prova;
                        corridaCat = formConfMascFem.Corrida;
                    }

                    string sexoValor = null;
                    // Example: sexoCat "m" gives "sexo='m'", while "a" accepts both sexes.
                    if (sexoCat == "a")
                        sexoValor = "(sexo='m' OR sexo='f')";
                    else if (sexoCat == "m")
                        sexoValor = "sexo='m'";
                    else if (sexoCat == "f")
                        sexoValor = "sexo='f'";

                    // Only athletes with a finish time who are not flagged as disqualified are
                    // listed; the sex clause is concatenated, while event, race and category go in
                    // as parameters.
                    string sql = "SELECT * FROM atletas WHERE " + sexoValor + " AND prova= @prova AND corrida= @corrida AND chegada <>'' AND desclassificado <> 's'";
                    // For "Todas" the category clause is left out, so every category of the chosen
                    // sex, event and race appears.
                    if (cbCategoriaClass.Text != "Todas")
                        sql += " AND categoria= @categoria";

                    using (SQLiteConnection cnn = new SQLiteConnection(aux.strConexao()))
                    using (SQLiteCommand cmd = new SQLiteCommand(sql + " ORDER BY chegada", cnn))
                    {
                        cmd.Parameters.AddWithValue("@prova", provaCat);
                        cmd.Parameters.AddWithValue("@corrida", corridaCat);
                        cmd.Parameters.AddWithValue("@categoria", cbCategoriaClass.Text);
                        DataTable dt = new DataTable();
                        // The adapter opens and closes the connection itself, so there is no
                        // cnn.Open call here.
                        new SQLiteDataAdapter(cmd).Fill(dt);
                        dgvClassificacao.DataSource = dt;
                    }
                }
                // These calls also run when the blank row is chosen, renumbering and reformatting
                // whatever the grid holds at that moment.
                AutoNumberRowsForGridView(dgvClassificacao);
                configuraDataGridViewAtletasClassificacao();
            }
            catch (Exception)
            {
            }
            // The export button is enabled whether or not the query ran or succeeded.
            btnExpResultados.Enabled = true;
        }

        /// <summary>
        /// Categories and teams use the events form on their own table; the lists are reloaded
        /// afterwards, keeping what was chosen.
        /// </summary>
        private void btnAdCat_Click(object sender, EventArgs e)
        {
            using (frmProvas frm = new frmProvas("categorias", "descricao", "Categorias"))
                frm.ShowDialog();
            // The text is saved after the dialog and before refilling, because preencheCB replaces
            // the items; setting it back selects the same entry if that entry still exists.
            string categoria = cbCategoria.Text;
            preencheCB("SELECT * FROM categorias", "descricao", cbCategoria);
            cbCategoria.Text = categoria;
            // The classification list reads the same table, so it is refreshed too.
            preencheCategoriaClass();
        }

        private void btnAdEquipes_Click(object sender, EventArgs e)
        {
            using (frmProvas frm = new frmProvas("equipes", "nome", "Equipes"))
                frm.ShowDialog();
            string equipe = cbEquipe.Text;
            // Teams do not appear in the classification box, so only cbEquipe is refilled.
            preencheCB("SELECT * FROM equipes", "nome", cbEquipe);
            cbEquipe.Text = equipe;
        }

        private void btnExcluirTodosAtletas_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Confirma a exclusão de TODOS os atletas?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            // Any answer but Yes leaves the table untouched.
            if (dr != DialogResult.Yes) return;

            try
            {
                int linhas;
                using (SQLiteConnection conn = new SQLiteConnection(aux.strConexao()))
                using (SQLiteCommand cmd = new SQLiteCommand("DELETE FROM atletas", conn))
                {
                    conn.Open();
                    // ExecuteNonQuery returns the number of deleted rows, 0 when the table was
                    // already empty, and the message below shows it.
                    linhas = cmd.ExecuteNonQuery();
                }
                MessageBox.Show(linhas + " atleta(s) excluído(s) com sucesso!", "Exclusão de atletas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Both grids are read again so they show the emptied table, and their column setup
                // is redone after rebinding.
                aux.populaDataGridView(aux.strConexao(), dgvAtletas, "SELECT * FROM atletas ORDER BY nome ASC");
                aux.populaDataGridView(aux.strConexao(), dgvAtletasCorrida, "SELECT * FROM atletas");
                configuraDataGridViewAtletas();
                configuraDataGridViewAtletasCorridas();
                atualizaListaCorridas();
                // The counter takes the race grid's row count, which is 0 after a successful
                // delete.
                lbQtdeAtletas.Text = dgvAtletasCorrida.RowCount.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Não foi possível excluir os atletas. Motivo: \n\n" + ex + ".", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // With no athlete selected the form goes back to a new registration.
            btnNovo_Click(sender, e);
            btnExcluirTodosAtletas.Enabled = false;
            btnImprimeAtletas.Enabled = false;
            btnExpEmails.Enabled = false;
        }

        /// <summary>
        /// The athlete list, by name, as relacaoAtletas.txt and its PDF, then opened like the other
        /// reports.
        /// </summary>
        private void btnImprimeAtletas_Click(object sender, EventArgs e)
        {
            // The text file sits beside the executable and is overwritten on every run.
            string caminhoTxt = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "relacaoAtletas.txt");

            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Relação de atletas");
                sb.AppendLine("Data: " + DateTime.Now.ToShortDateString());
                sb.AppendLine("");
                // The data rows below use the same padded widths, so the columns line up under
                // these headings.
                sb.AppendLine("Núm.".PadRight(8) + "Nome".PadRight(40) + "Categoria".PadRight(30) + "Sexo".PadRight(6) + "Prova".PadRight(12) + "Corrida");
                sb.AppendLine("".PadRight(103, '-'));

                int total = 0;
                using (SQLiteConnection conn = new SQLiteConnection(aux.strConexao()))
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT numero, nome, categoria, sexo, prova, corrida FROM atletas ORDER BY nome ASC", conn))
                {
                    conn.Open();
                    using (SQLiteDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            string nome = dr["nome"].ToString();
                            string categoria = dr["categoria"].ToString();
                            // Name and category are cut to one less than their column width so at
                            // least one space separates the columns; a 45-character name keeps its
                            // first 39 characters.
                            nome = nome.Length > 39 ? nome.Substring(0, 39) : nome;
                            categoria = categoria.Length > 29 ? categoria.Substring(0, 29) : categoria;
                            sb.AppendLine(dr["numero"].ToString().PadRight(8) + nome.PadRight(40) + categoria.PadRight(30) +
                                          dr["sexo"].ToString().PadRight(6) + dr["prova"].ToString().PadRight(12) + dr["corrida"]);
                            total++;
                        }
                    }
                }
                sb.AppendLine("");
                sb.AppendLine("Total de atletas: " + total);
                // UTF-8 keeps accented names intact.
                File.WriteAllText(caminhoTxt, sb.ToString(), Encoding.UTF8);

                // Whether geraPDF produced a file is judged only by the existence check below.
                geraPDF(caminhoTxt);

                string caminhoPDF = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "relacaoAtletas.pdf");
                if (File.Exists(caminhoPDF))
                {
                    // Process.Start with a file path opens the PDF in whatever program is
                    // associated with it.
                    Process.Start(caminhoPDF);
                }
                else
                {
                    MessageBox.Show("Erro ao abrir o PDF. Arquivo não gerado.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // The whole exception, stack trace included, is shown rather than just its
                // message.
                MessageBox.Show("Relação de atletas não gerada.\n\n" + ex, "Geração de arquivo PDF", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
