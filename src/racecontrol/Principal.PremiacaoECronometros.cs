/*
 * Builds a plain-text awards report for one race and runs the race-timing controls of the main
 * form. GeraPremiacao reads finishers from the SQLite table atletas in four passes: overall male,
 * overall female, male by category, female by category. Every bib number placed in the two overall
 * lists is collected in numCategorias so the category lists can leave those athletes out. The
 * whole report is built in a StringBuilder and written to resultadoCorrida.txt in the
 * application's base directory, the file btnExpResultados_Click opens afterwards. Each race group
 * has a start/stop button with a "largada"/"chegada" state, a Stopwatch and a timer whose ticks
 * refresh the on-screen clocks.
 */
using System;
using System.IO;
using System.Net.Mail;
using iTextSharp.text;
using System.Linq;
using System.Data;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Collections.Generic;


namespace racecontrol
{
    public partial class Principal : Form
    {
        // Função auxiliar para gerar o Premiação de uma corrida específica
        public void GeraPremiacao(string corrida, string label, string qtdePremiacao)
        {
            
   // Twice the award count gives room for both overall podiums, male and female; for "3" this is 6
   // slots. Convert.ToInt32 throws on text that is not a number.
   int qtdePremiados = Convert.ToInt32(qtdePremiacao) * 2;
            
            // Only the first entry of this array is read in this method.
            string[] nomeCategorias = aux.preencheVetorPremiacao(corrida);
            // Holds the bib numbers of overall winners, male first and then female, in the order
            // they are listed; slots never filled stay null.
            string[] numCategorias = new string[qtdePremiados];

            // This one connection is used by all four queries below and is closed at the end of
            // the method.
            SQLiteConnection conn = new SQLiteConnection(aux.strConexao());
            // Takes male finishers with a recorded arrival who are not disqualified, sorted by the
            // stored chegada text, and capped at the award count.
            SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM atletas WHERE corrida=@corrida AND sexo='m' AND chegada <>'' AND desclassificado <> 's' ORDER BY chegada ASC LIMIT @limite", conn);
            cmd.Parameters.AddWithValue("@corrida", corrida);
            cmd.Parameters.AddWithValue("@limite", Convert.ToInt32(qtdePremiacao));
            conn.Open();

            SQLiteDataReader rd = cmd.ExecuteReader();

            // The report goes to the application's base directory, and StreamWriter replaces any
            // file already there.
            string resCampeonatoPath = AppDomain.CurrentDomain.BaseDirectory;

            StringBuilder strResCampeonato = new StringBuilder();
            using StreamWriter resCampeonato = new StreamWriter(resCampeonatoPath + "resultadoCorrida.txt");

            // posicaoGeral numbers the male overall list, while contadorNumCat is the next free
            // slot in numCategorias and is shared by both overall lists.
            int posicaoGeral = 0;
            int contadorNumCat = 0;
            string numPremiadoCorrida = nomeCategorias[0];

            // The race distance is looked up once and passed to GerarPace for every row.
            string kmCorrida = exibeKmCorrida(corrida);

           
            // Fixed column widths keep the text report aligned: 5 + 12 + 8 + 40 + 30 + 8 gives 103
            // characters per row.
            int larguraPosicao = 5;
            int larguraTempo = 12;

            int larguraNumero = 8;
            int larguraNome = 40;
            int larguraClassificacao = 30;
            int larguraPace = 8;
            // The title, date and male header are only written when there is at least one male
            // finisher; otherwise the report opens with a lone "-".
            if (rd.HasRows)
            {
                strResCampeonato.AppendLine(label +" ("+exibeDescricaoCorrida(corrida)+")");
                strResCampeonato.AppendLine("Data: " + DateTime.Now.ToShortDateString());
                strResCampeonato.AppendLine("");
                strResCampeonato.AppendLine("-- PREMIAÇÃO GERAL MASCULINO ---");
                strResCampeonato.AppendLine("");
                strResCampeonato.AppendLine("Pos.".PadRight(larguraPosicao) + "Tempo".PadRight(larguraTempo) + "Núm.".PadRight(larguraNumero) +  "Nome".PadRight(larguraNome) + "Categoria".PadRight(larguraClassificacao) + "Pace".PadLeft(larguraPace));
                strResCampeonato.AppendLine("".PadRight(larguraPosicao, '-') + "".PadRight(larguraTempo, '-') + "".PadRight(larguraNumero, '-') + "".PadRight(larguraNome, '-') + "".PadRight(larguraClassificacao, '-') + "".PadRight(larguraPace, '-'));

                while (rd.Read())
                {
                    string rd_nome = rd["nome"].ToString();
                    string rd_chegada = rd["chegada"].ToString();
                    string pontosTotal = "";
                    string posicao = "1";
                    string strPace = GerarPace(rd_chegada,kmCorrida);
                    // Rows are only written and recorded when rbClassCat is checked; otherwise the
                    // reader is walked but nothing is added to the report or to numCategorias.
                    if (rbClassCat.Checked)
                    {
                        for (var i = rd_nome.Length; i <= larguraNome; i++)
                        {
                            pontosTotal = pontosTotal + ".";
                        }

                        string rd_categoria = rd["categoria"].ToString();

                        // Recording the bib here is what keeps this athlete out of the
                        // per-category lists further down.
                        numCategorias[contadorNumCat] = rd["numero"].ToString();

                        posicaoGeral++;
                        contadorNumCat++;

                        // Positions below 10 get an extra space so "3º " and "12º" are the same
                        // width before padding.
                        posicao = posicaoGeral < 10 ? posicaoGeral + "º " : posicaoGeral + "º";

                        // Names longer than 40 characters are cut; a 45-character name keeps its
                        // first 40, and shorter names are padded to 40.
                        string nome_formatado = rd_nome.Length > larguraNome ? rd_nome.Substring(0, larguraNome) : rd_nome.PadRight(larguraNome);
                        string categoria_formatada = rd_categoria.Length > larguraClassificacao ? rd_categoria.Substring(0, larguraClassificacao) : rd_categoria.PadRight(larguraClassificacao);

                        // Layout of a row: position, time in parentheses, bib in brackets, name,
                        // category, then pace right-aligned in 8 characters.
                        strResCampeonato.AppendLine(posicao.PadRight(larguraPosicao) + ("(" + rd_chegada + ")").PadRight(larguraTempo) + ("[" + rd["numero"].ToString() + "]").PadRight(larguraNumero) + nome_formatado + categoria_formatada + strPace.PadLeft(larguraPace));
                    }
                }
            }
            else
            {
                strResCampeonato.AppendLine("-");
            }

            strResCampeonato.AppendLine("");
            strResCampeonato.AppendLine("--- PREMIAÇÃO GERAL FEMININO ---");
            strResCampeonato.AppendLine("");

            // Same filter as the male query but with sexo='f'.
            SQLiteCommand cmdFem = new SQLiteCommand("SELECT * FROM atletas WHERE corrida=@corrida AND sexo='f' AND chegada <>'' AND desclassificado <> 's' ORDER BY chegada ASC LIMIT @limite", conn);
            cmdFem.Parameters.AddWithValue("@corrida", corrida);
            cmdFem.Parameters.AddWithValue("@limite", Convert.ToInt32(qtdePremiacao));
            SQLiteDataReader rdFem = cmdFem.ExecuteReader();

            // Female positions start again at 1, but contadorNumCat carries on; with 3 male
            // winners the female bibs fill slots 3 to 5.
            int posicaoGeralFem = 0;
            string numPremiadoFem = nomeCategorias[0];

            if (rdFem.HasRows)
            {
                while (rdFem.Read())
                {
                    string rd_nome = rdFem["nome"].ToString();
                    string rd_chegada = rdFem["chegada"].ToString();
                    string pontosTotal = "";
                    string posicao = "1";
                    string strPace = GerarPace(rd_chegada, kmCorrida);
                    

                    if (rbClassCat.Checked)
                    {
                        for (var i = rd_nome.Length; i <= larguraNome; i++)
                        {
                            pontosTotal = pontosTotal + ".";
                        }

                        string rd_categoria = rdFem["categoria"].ToString();

                        // qtdePremiados was sized as twice the limit, so the two LIMIT queries
                        // together never need more slots than numCategorias has.
                        numCategorias[contadorNumCat] = rdFem["numero"].ToString();

                        posicaoGeralFem++;
                        contadorNumCat++;

                        posicao = posicaoGeralFem < 10 ? posicaoGeralFem + "º " : posicaoGeralFem + "º";

                        string nome_formatado = rd_nome.Length > larguraNome ? rd_nome.Substring(0, larguraNome) : rd_nome.PadRight(larguraNome);
                        string categoria_formatada = rd_categoria.Length > larguraClassificacao ? rd_categoria.Substring(0, larguraClassificacao) : rd_categoria.PadRight(larguraClassificacao);

                        strResCampeonato.AppendLine(posicao.PadRight(larguraPosicao) + ("(" + rd_chegada + ")").PadRight(larguraTempo) + ("[" + rdFem["numero"].ToString() + "]").PadRight(larguraNumero) + nome_formatado + categoria_formatada + strPace.PadLeft(larguraPace));
                    }
                }
            }
            else
            {
                strResCampeonato.AppendLine("-");
            }

                       
            strResCampeonato.AppendLine("");
            strResCampeonato.AppendLine("--- PREMIAÇÃO MASCULINA POR CATEGORIA ---");
            strResCampeonato.AppendLine("");

            // No limit here: every male finisher is read, grouped by category and fastest first
            // within each group.
            SQLiteCommand cmdMasc = new SQLiteCommand("SELECT * FROM atletas WHERE corrida=@corrida AND sexo= 'm' AND chegada <>'' AND desclassificado <> 's' ORDER BY categoria, chegada ASC", conn);
            cmdMasc.Parameters.AddWithValue("@corrida", corrida);
            SQLiteDataReader rdMasc = cmdMasc.ExecuteReader();

            // The array returned by aux is used only to seed the first category value below.
            string[] numCategoriasMasc = aux.preencheVetorCategoriasHabilitadasMasc(numCategorias,corrida);
            int quantCat = 0;
            string posicao2;
            try
            {
                
            // categoria starts at the first entry of numCategoriasMasc (null when it is empty, as
            // in a race with no male finisher) and then takes each new category from the rows
            // themselves. That array also lists categories whose only remaining finishers are
            // disqualified, which the query leaves out.
            string categoria = numCategoriasMasc.FirstOrDefault();
            // Reset after each row, so a match excludes only that one athlete.
            bool doNotExport = false;

                if (rdMasc.HasRows)
                {
                    while (rdMasc.Read())
                    {
                        string rd_nome = rdMasc["nome"].ToString();
                        string rd_chegada = rdMasc["chegada"].ToString();
                        string strPace = GerarPace(rd_chegada,kmCorrida);

                        if (rbClassCat.Checked)
                        {
                            // Busca pelo número na lista e marca caso tenha sido premiado no geral.
                            for (var i = 0; i < numCategorias.Length; i++)
                            {
                                if (rdMasc["numero"].ToString() == numCategorias[i])
                                {
                                    doNotExport = true;
                                    break;
                                }
                            }

                            if (doNotExport == false)
                            {
                                // A change of category starts its counter at 1 and adds a blank
                                // line before the group. If the first row's category equals the
                                // seeded value, the else branch raises quantCat from 0 to 1 with
                                // no blank line.
                                if (rdMasc["categoria"].ToString() != categoria)
                                {
                                    quantCat = 1;
                                    categoria = rdMasc["categoria"].ToString();
                                    strResCampeonato.AppendLine("");
                                }
                                else 
                                    if (quantCat == 0)
                                    quantCat = 1;

                                // Same width rule as the overall lists: "1º " up to "9º ", then
                                // "10º".
                                posicao2 = quantCat < 10 ? quantCat + "º " : quantCat + "º";

                                string nome_formatado = rd_nome.Length > larguraNome ? rd_nome.Substring(0, larguraNome) : rd_nome.PadRight(larguraNome);
                                // Here the category is wrapped in parentheses before being cut or
                                // padded to 30 characters.
                                string categoria_formatada = string.Concat("(",rdMasc["categoria"].ToString(),")");
                                categoria_formatada = categoria_formatada.Length > larguraClassificacao ? categoria_formatada.Substring(0, larguraClassificacao) : categoria_formatada.PadRight(larguraClassificacao);

                                strResCampeonato.AppendLine(posicao2.PadRight(larguraPosicao) + ("(" + rd_chegada + ")").PadRight(larguraTempo) + ("[" + rdMasc["numero"].ToString() + "]").PadRight(larguraNumero) + nome_formatado + categoria_formatada + strPace.PadLeft(larguraPace));

                                // Only athletes who are actually listed advance the count, so
                                // excluded overall winners leave no gap in the numbering.
                                quantCat++;
                            }

                            doNotExport = false;
                        }
                    }
                }
                else
                {
                    strResCampeonato.AppendLine("-");
                }
            }
            catch (Exception)
            {
                // Passed on to the caller: a report whose male categories were cut short is not
                // saved as if it were complete.
                throw;
            }

            rdMasc.Close();

            strResCampeonato.AppendLine("");
            strResCampeonato.AppendLine("--- PREMIAÇÃO FEMININA POR CATEGORIA ---");
            strResCampeonato.AppendLine("");



            // Female category query: same filters as the male one, grouped by category and ordered
            // by arrival.
            string sql = @"
            SELECT *
            FROM atletas
            WHERE corrida = @corrida
              AND sexo = 'f'
              AND chegada <> ''
              AND desclassificado <> 's'
            ORDER BY categoria ASC, chegada ASC";

            SQLiteCommand cmdFem2 = new SQLiteCommand(sql, conn);
            cmdFem2.Parameters.AddWithValue("@corrida", corrida);
            SQLiteDataReader rdFem2 = cmdFem2.ExecuteReader();

            // Set of overall winner bibs for quick lookup; null entries from unfilled slots are
            // kept but never match a bib.
            HashSet<string> premiados = new HashSet<string>(numCategorias);

            // Starting from an empty category makes the first row always open a group, and the
            // blank line at 279 only appears before the second and later groups.
            string categoriaFem = "";
            int quantCatFem = 1;
            bool houveCategoria = false;
            


            // Unlike the other three sections, this loop writes rows whether or not rbClassCat is
            // checked.
            while (rdFem2.Read())
            {
                // The bib, name, arrival and category are trimmed before being compared with the
                // winners and printed.
                string numero = rdFem2["numero"].ToString().Trim();
                if (premiados.Contains(numero))
                    continue; // pula corredor premiado em outras posições

                // Set only after a row survives the winner filter, so "-" appears when every
                // female finisher was already an overall winner or there were none.
                houveCategoria = true;
                
                string rd_nome = rdFem2["nome"].ToString().Trim();
                string rd_chegada = rdFem2["chegada"].ToString().Trim();
                string rd_categoria = rdFem2["categoria"].ToString().Trim();
                string strPace = GerarPace(rd_chegada, kmCorrida);


                if (categoriaFem != rd_categoria)
                {
                    if (categoriaFem != "")
                        strResCampeonato.AppendLine("");

                    categoriaFem = rd_categoria;
                    quantCatFem = 1;
                }
        
                string posicao3 = quantCatFem < 10 ? quantCatFem + "º " : quantCatFem + "º";
                string nomeFmt = rd_nome.Length > larguraNome ? rd_nome.Substring(0, larguraNome) : rd_nome.PadRight(larguraNome);
                string catFmt = "(" + rd_categoria + ")";
                catFmt = catFmt.Length > larguraClassificacao ? catFmt.Substring(0, larguraClassificacao) : catFmt.PadRight(larguraClassificacao);

                strResCampeonato.AppendLine(posicao3.PadRight(larguraPosicao) + ("(" + rd_chegada + ")").PadRight(larguraTempo) + ("[" + numero + "]").PadRight(larguraNumero) + nomeFmt + catFmt + strPace.PadLeft(larguraPace));
                // As in the male section, skipped overall winners do not use up a position number.
                quantCatFem++;
            }
    
            if (!houveCategoria)
            {
                strResCampeonato.AppendLine("-");
            }


            strResCampeonato.AppendLine("");
            // This footer is always written, even when a section contains only "-".
            strResCampeonato.AppendLine("Obs.: Os atletas que foram premiados no geral masculino ou feminino não são relacionados nas premiações por categoria.");


            // All four readers are closed before the report is written and the connection is
            // closed.
            rd.Close();
            rdFem.Close();
            rdMasc.Close();
            rdFem2.Close();

            // Writes the whole accumulated report in one call, then flushes and releases the file.
            resCampeonato.Write(strResCampeonato);

            resCampeonato.Flush();
            resCampeonato.Dispose();
            resCampeonato.Close();
           


            conn.Close();
        }

        // Duplica aspas simples para que o valor possa ser usado dentro de um literal SQL
        private static string EscapaSql(string valor)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal: O'Neil
            // becomes O''Neil. Null is returned unchanged.
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Exports the classification currently selected on screen through GeraResultadoCorrida,
        /// picking the query from the radio buttons and combo boxes, then offers to open the
        /// resulting file.
        /// </summary>
        private void btnExpResultados_Click(object sender, EventArgs e)
        {
            // Nothing is exported when the license check fails.
            if (!LicenseGuard.EnsureLicensed()) return;
            int qtdeResultados = dgvClassificacao.RowCount;

            string sexoRes = null;
            // sexoCat "a" selects both sexes; any other value becomes an equality filter on sexo.
            if (sexoCat == "a")
            {
                sexoRes = "sexo = 'm' OR sexo='f'";
            }
            else
            {
                sexoRes = "sexo='" + EscapaSql(sexoCat) + "'";
            }

            // The grid's row count is the only check that there is something to export.
            if (qtdeResultados < 1)
                MessageBox.Show("Não há registros a serem exportados.", "Atenção!",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            else
            {
                // Order matters here. A specific category with both sexes is handled first and has
                // no sex filter, while the next branch adds sexo for a single sex.
                if (rbClassCat.Checked == true && sexoCat == "a" && cbCategoriaClass.Text != "Todas")
                {
                    GeraResultadoCorrida("SELECT nome, numero, chegada, equipe FROM atletas WHERE categoria='" + EscapaSql(cbCategoriaClass.Text) + "' AND prova='" + EscapaSql(provaCat) + "' AND corrida='" + EscapaSql(corridaCat) + "' AND chegada <>'' AND desclassificado <> 's' ORDER BY chegada", "Classificação por categoria - " + cbCategoriaClass.Text, cbPremiacaoCorrida.Text);

                }
                else if (rbClassCat.Checked == true && cbCategoriaClass.Text != "Todas")
                {
                    GeraResultadoCorrida("SELECT nome, numero, chegada, equipe FROM atletas WHERE categoria='" + EscapaSql(cbCategoriaClass.Text) + "' AND prova='" + EscapaSql(provaCat) + "' AND corrida='" + EscapaSql(corridaCat) + "' AND sexo='" + EscapaSql(sexoCat) + "' AND chegada <>'' AND desclassificado <> 's' ORDER BY chegada", "Classificação por categoria - " + cbCategoriaClass.Text, cbPremiacaoCorrida.Text);
                }
                else if (rbClassCat.Checked == true && cbCategoriaClass.Text == "Todas")
                {
                    // Every category of the sex, event and race chosen in frmConfMascFem, as the grid lists them.
                    GeraResultadoCorrida("SELECT nome, numero, chegada, equipe FROM atletas WHERE (" + sexoRes + ") AND prova='" + EscapaSql(provaCat) + "' AND corrida='" + EscapaSql(corridaCat) + "' AND chegada <>'' AND desclassificado <> 's' ORDER BY chegada", "Classificação por categoria (Todas)", cbPremiacaoCorrida.Text);
                }
                else if (rbProvas.Checked == true)
                {
                    // Event and race exports also select the categoria column, which the category
                    // exports leave out because the category is already fixed.
                    GeraResultadoCorrida("SELECT nome, categoria, numero, chegada, equipe FROM atletas WHERE (" + sexoRes + ") AND prova='" + EscapaSql(cbProvas.Text) + "' AND corrida='" + EscapaSql(corridaCat) + "' AND chegada <>'' AND desclassificado <> 's' ORDER BY chegada", "Classificação por prova - " + cbProvas.Text, cbPremiacaoCorrida.Text);
                }
                else if (rbCorridas.Checked == true)
                {
                    GeraResultadoCorrida("SELECT nome, categoria, numero, chegada, equipe FROM atletas WHERE (" + sexoRes + ") AND corrida='" + EscapaSql(cbCorridas.Text) + "' AND chegada <>'' AND desclassificado <> 's' ORDER BY chegada", "Classificação por corrida - " + cbCorridas.Text, cbPremiacaoCorrida.Text);
                }

                // This question is asked after any of the branches, including when no radio button
                // matched and nothing was generated.
                DialogResult result = MessageBox.Show("Resultados gerados com sucesso! Deseja visualizá-los?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    string resCampeonatoPath = AppDomain.CurrentDomain.BaseDirectory;
                    // Opens the same file GeraPremiacao writes, using the program the system
                    // associates with .txt files.
                    System.Diagnostics.Process.Start(resCampeonatoPath + "resultadoCorrida.txt");
                }
            }
        }

        /// <summary>
        /// Keeps the race-number box as exactly four digits. "12a345" becomes "2345" (the last four
        /// digits kept), and "7" becomes "0007".
        /// </summary>
        private void tbNumCorrida_TextChanged(object sender, EventArgs e)
        {
            // The handler is detached while it rewrites Text, because setting Text would otherwise
            // raise TextChanged again and call this method recursively.
            tbNumCorrida.TextChanged -= new EventHandler(tbNumCorrida_TextChanged);

            int selectionStart = tbNumCorrida.SelectionStart;

            // Remove tudo que não for dígito
            string textoFormatado = new string(tbNumCorrida.Text.Where(char.IsDigit).ToArray());

            // Mantém no máximo 4 dígitos (os mais à direita)
            if (textoFormatado.Length > 4)
            {
                textoFormatado = textoFormatado.Substring(textoFormatado.Length - 4);
            }

            // Preenche com zeros à esquerda
            textoFormatado = textoFormatado.PadLeft(4, '0');

            if (tbNumCorrida.Text != textoFormatado)
            {
                tbNumCorrida.Text = textoFormatado;
                // Math.Max with the text length puts the caret at the end of the four digits or
                // later, so typing keeps entering on the right.
                tbNumCorrida.SelectionStart = Math.Max(selectionStart + 1, tbNumCorrida.Text.Length);
            }

            // Reattached in every case, including when the text needed no change.
            tbNumCorrida.TextChanged += new EventHandler(tbNumCorrida_TextChanged);
        }

        private void lblParcial_Click(object sender, EventArgs e)
        {

        }

        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {

        }

        private void tpAtletas_Click(object sender, EventArgs e)
        {

        }

        private void btnAdProvas_Click(object sender, EventArgs e)
        {
            frmProvas frm = new frmProvas();
            frm.ShowDialog();
        }

        private void cbProva_MouseDown(object sender, MouseEventArgs e)
        {
            // The event list is reloaded from the provas table on mouse down, mouse click and
            // click, so new events show up without reopening the form.
            preencheCB("SELECT * FROM provas ORDER BY descricao", "descricao", cbProva);
        }

        private void cbProva_MouseClick(object sender, MouseEventArgs e)
        {
            preencheCB("SELECT * FROM provas ORDER BY descricao", "descricao", cbProva);
        }

        private void cbProva_Click(object sender, EventArgs e)
        {
            preencheCB("SELECT * FROM provas ORDER BY descricao", "descricao", cbProva);
        }

        private void tbEmail_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allowed characters for an e-mail: letters including Ç, digits and @._-. The key is
            // uppercased before the check, so 'a' and 'ç' pass.
            var Letras = "QWERTYUIOPASDFGHJKLÇZXCVBNM0123456789@._-";

            // Backspace and space are let through as well; any other key is swallowed by setting
            // Handled.
            if (!Letras.Contains(e.KeyChar.ToString().ToUpper()) && e.KeyChar != (char)Keys.Back && e.KeyChar != (char)Keys.Space)
            {
                e.Handled = true;
            }
        }

        private void cbProvaCorrida_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void cbProvaCorrida_Click(object sender, EventArgs e)
        {

        }

        private void cbProvaCorrida_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        private void cbProvaCorrida_Leave(object sender, EventArgs e)
        {

        }

        

        private void cbProvaCorrida_SelectionChangeCommitted(object sender, EventArgs e)
        {

        }

        private void cbProvaCorrida_TextChanged(object sender, EventArgs e)
        {

        }

        private void cbProvaCorrida_Validated(object sender, EventArgs e)
        {

        }

        private void cbProvaCorrida_ValueMemberChanged(object sender, EventArgs e)
        {

        }

        private void cbProvaCorrida_DropDown(object sender, EventArgs e)
        {

        }

        private void cbProvaCorrida_TextUpdate(object sender, EventArgs e)
        {

        }

        private void cbProvaCorrida_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void cbProvaCorrida_DataSourceChanged(object sender, EventArgs e)
        {

        }

        private void cbProvaCorrida_VisibleChanged(object sender, EventArgs e)
        {

        }

        private void cbProvaCorrida_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

        }

        private void cbProvaCorrida_MouseLeave(object sender, EventArgs e)
        {

        }

        private void cbProvaCorrida_MouseCaptureChanged(object sender, EventArgs e)
        {

        }

        private void cbProvaCorrida_DropDownStyleChanged(object sender, EventArgs e)
        {

        }

        private void cbProvaCorrida_RegionChanged(object sender, EventArgs e)
        {

        }

        private void cbProvaCorrida_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void cbProvaCorrida01_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        
        /// <summary>
        /// Shows the elapsed time of race 01 as hh:mm:ss, built from the Hours, Minutes and Seconds
        /// parts of the Stopwatch, on the race label and the shared lblTempo.
        /// </summary>
        private void timerProva01_Tick(object sender, EventArgs e)
        {
            string currentTime = String.Format("{0:00}:{1:00}:{2:00}",
            cronometro01.Elapsed.Hours, cronometro01.Elapsed.Minutes, cronometro01.Elapsed.Seconds);

            lbCronometroC01.Text = currentTime;
            lblTempo.Text = currentTime;
            if (cronometroAtivado == 1)
                lblTempo.Text = currentTime;
        }

        /// <summary>
        /// Toggles race 01 between running and stopped, then resets every athlete's status and
        /// reloads the grid.
        /// </summary>
        private void btnIniciarPararProva01_Click(object sender, EventArgs e)
        {
            timerProva01.Enabled = true;
            tbNumCorrida.Enabled = true;

            // timerProvas and cronometroGeral are only reset and started by the first race to
            // begin; later races leave the shared clock running.
            if (timerProvas.Enabled == false)
            {
                timerProvas.Enabled = true;
                cronometroGeral.Reset();
                cronometroGeral.Start();
            }

            // statusCorrida01 holds the next action: "largada" starts the race and switches to
            // "chegada", and "chegada" stops it and switches back.
            switch (statusCorrida01)
            {
                case "largada":
                    btnIniciarPararProva01.Text = "Parar prova";
                    btnIniciarPararProva01.Image = global::racecontrol.Properties.Resources.stopwatch_stop;
                    statusCorrida01 = "chegada";
                    cronometro01.Reset();
                    cronometro01.Start();
                    vezParcial01 = 0;
                    inicioCorrida01 = true;
                    // The athletes tab is removed while the race runs and put back at index 0 when
                    // it stops.
                    tcAtletas.TabPages.Remove(tpAtletas);
                    break;
                case "chegada":
                    btnIniciarPararProva01.Text = "Iniciar prova";
                    btnIniciarPararProva01.Image = global::racecontrol.Properties.Resources.stopwatch_run;
                    cronometro01.Reset();
                    statusCorrida01 = "largada";
                    lbCronometroC01.Text = "00:00:00";
                    // Turning the timer off means the label stays at the "00:00:00" set just above
                    // and is not updated again.
                    timerProva01.Enabled = false;
                    inicioCorrida01 = false;
                    tcAtletas.TabPages.Insert(0, tpAtletas);
                    break;
            }

            SQLiteConnection conn = new SQLiteConnection(aux.strConexao());
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = conn;
            conn.Open();

            // Without a WHERE clause this sets status to 0 on every athlete row, whatever race
            // they are in.
            cmd.CommandText = "UPDATE atletas SET status= @status";
            cmd.Parameters.AddWithValue("@status", 0);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception erro)
            {
                // On failure the error is shown, and the finally block still closes the
                // connection.
                MessageBox.Show("Erro:\n\n" + erro + ".", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.Close();
            }

            // Reloads the grid with active athletes of race 01 only.
            aux.populaDataGridView(aux.strConexao(), dgvAtletasCorrida, "SELECT * FROM atletas WHERE corrida='01' AND ativo='s' ORDER BY numero ASC");
            configuraDataGridViewAtletasCorridas();
        }

        private void tpCronometragem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Groups 01 to N are shown and the rest hidden, and the grid lists active athletes of
        /// races 01 to N.
        /// </summary>
        private void cbQtdeCorridas_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Group 01 is visible for any non-empty selection; the switch then sets groups 02 to
            // 06.
            gbCorrida01.Visible = cbQtdeCorridas.Text != "";
            switch (cbQtdeCorridas.Text)
            {
                case "":
                    gbCorrida01.Visible = false;
                    gbCorrida02.Visible = false;
                    gbCorrida03.Visible = false;
                    gbCorrida04.Visible = false;
                    gbCorrida05.Visible = false;
                    gbCorrida06.Visible = false;
                    break;
                case "01":
                    gbCorrida02.Visible = false;
                    gbCorrida03.Visible = false;
                    gbCorrida04.Visible = false;
                    gbCorrida05.Visible = false;
                    gbCorrida06.Visible = false;

                    aux.populaDataGridView(aux.strConexao(), dgvAtletasCorrida, "SELECT * FROM atletas WHERE corrida='01' AND ativo='s' ORDER BY numero ASC");
                    configuraDataGridViewAtletasCorridas();

                    break;
                case "02":
                    gbCorrida02.Visible = true;
                    gbCorrida03.Visible = false;
                    gbCorrida04.Visible = false;
                    gbCorrida05.Visible = false;
                    gbCorrida06.Visible = false;

                    // BETWEEN compares the race codes as text, which works for these two-digit
                    // zero-padded codes: '02' falls between '01' and '03'.
                    aux.populaDataGridView(aux.strConexao(), dgvAtletasCorrida, "SELECT * FROM atletas WHERE corrida BETWEEN '01' AND '02' AND ativo='s' ORDER BY numero ASC");
                    configuraDataGridViewAtletasCorridas();

                    break;
                case "03":
                    gbCorrida02.Visible = true;
                    gbCorrida03.Visible = true;
                    gbCorrida04.Visible = false;
                    gbCorrida05.Visible = false;
                    gbCorrida06.Visible = false;

                    aux.populaDataGridView(aux.strConexao(), dgvAtletasCorrida, "SELECT * FROM atletas WHERE corrida BETWEEN '01' AND '03' AND ativo='s' ORDER BY numero ASC");
                    configuraDataGridViewAtletasCorridas();
                    break;
                case "04":
                    gbCorrida02.Visible = true;
                    gbCorrida03.Visible = true;
                    gbCorrida04.Visible = true;
                    gbCorrida05.Visible = false;
                    gbCorrida06.Visible = false;

                    aux.populaDataGridView(aux.strConexao(), dgvAtletasCorrida, "SELECT * FROM atletas WHERE corrida BETWEEN '01' AND '04' AND ativo='s' ORDER BY numero ASC");
                    configuraDataGridViewAtletasCorridas();
                    break;
                case "05":
                    gbCorrida02.Visible = true;
                    gbCorrida03.Visible = true;
                    gbCorrida04.Visible = true;
                    gbCorrida05.Visible = true;
                    gbCorrida06.Visible = false;

                    aux.populaDataGridView(aux.strConexao(), dgvAtletasCorrida, "SELECT * FROM atletas WHERE corrida BETWEEN '01' AND '05' AND ativo='s' ORDER BY numero ASC");
                    configuraDataGridViewAtletasCorridas();
                    break;
                case "06":
                    gbCorrida02.Visible = true;
                    gbCorrida03.Visible = true;
                    gbCorrida04.Visible = true;
                    gbCorrida05.Visible = true;
                    gbCorrida06.Visible = true;

                    aux.populaDataGridView(aux.strConexao(), dgvAtletasCorrida, "SELECT * FROM atletas WHERE corrida BETWEEN '01' AND '06' AND ativo='s' ORDER BY numero ASC");
                    configuraDataGridViewAtletasCorridas();
                    break;
            }
        }

        /// <summary>
        /// Same start/stop logic as race 01, applied to race 02's state, Stopwatch, timer and
        /// label.
        /// </summary>
        private void btnIniciarPararProva02_Click(object sender, EventArgs e)
        {
            timerProva02.Enabled = true;
            tbNumCorrida.Enabled = true;

            if (timerProvas.Enabled == false)
            {
                timerProvas.Enabled = true;
                cronometroGeral.Reset();
                cronometroGeral.Start();
            }

            switch (statusCorrida02)
            {
                case "largada":
                    btnIniciarPararProva02.Text = "Parar prova";
                    btnIniciarPararProva02.Image = global::racecontrol.Properties.Resources.stopwatch_stop;
                    statusCorrida02 = "chegada";
                    cronometro02.Reset();
                    cronometro02.Start();
                    vezParcial02 = 0;
                    inicioCorrida02 = true;
                    tcAtletas.TabPages.Remove(tpAtletas);
                    break;
                case "chegada":
                    btnIniciarPararProva02.Text = "Iniciar prova";
                    btnIniciarPararProva02.Image = global::racecontrol.Properties.Resources.stopwatch_run;
                    cronometro02.Reset();
                    statusCorrida02 = "largada";
                    lbCronometroC02.Text = "00:00:00";
                    timerProva02.Enabled = false;
                    inicioCorrida02 = false;
                    tcAtletas.TabPages.Insert(0, tpAtletas);
                    break;
            }

            SQLiteConnection conn = new SQLiteConnection(aux.strConexao());
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = conn;
            conn.Open();

            cmd.CommandText = "UPDATE atletas SET status= @status";
            cmd.Parameters.AddWithValue("@status", 0);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception erro)
            {
                MessageBox.Show("Erro:\n\n" + erro + ".", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.Close();
            }

            // After race 02 toggles, the grid lists active athletes of races 01 and 02.
            aux.populaDataGridView(aux.strConexao(), dgvAtletasCorrida, "SELECT * FROM atletas WHERE corrida BETWEEN '01' AND '02' AND ativo='s' ORDER BY numero ASC");
            configuraDataGridViewAtletasCorridas();
        }

        /// <summary>
        /// Refreshes race 02's clock in the same way as timerProva01_Tick.
        /// </summary>
        private void timerProva02_Tick(object sender, EventArgs e)
        {
            string currentTime = String.Format("{0:00}:{1:00}:{2:00}",
            cronometro02.Elapsed.Hours, cronometro02.Elapsed.Minutes, cronometro02.Elapsed.Seconds);

            lbCronometroC02.Text = currentTime;
            lblTempo.Text = currentTime;
            if (cronometroAtivado == 2)
                lblTempo.Text = currentTime;
        }

        /// <summary>
        /// Refreshes race 03's clock and lblTempo from cronometro03.
        /// </summary>
        private void timerProva03_Tick(object sender, EventArgs e)
        {
            string currentTime = String.Format("{0:00}:{1:00}:{2:00}",
            cronometro03.Elapsed.Hours, cronometro03.Elapsed.Minutes, cronometro03.Elapsed.Seconds);

            lbCronometroC03.Text = currentTime;
            lblTempo.Text = currentTime;
            if (cronometroAtivado == 3)
                lblTempo.Text = currentTime;
        }

        /// <summary>
        /// Refreshes race 04's clock and lblTempo from cronometro04.
        /// </summary>
        private void timerProva04_Tick(object sender, EventArgs e)
        {
            string currentTime = String.Format("{0:00}:{1:00}:{2:00}",
            cronometro04.Elapsed.Hours, cronometro04.Elapsed.Minutes, cronometro04.Elapsed.Seconds);

            lbCronometroC04.Text = currentTime;
            lblTempo.Text = currentTime;
            if (cronometroAtivado == 4)
                lblTempo.Text = currentTime;
            
        }

        /// <summary>
        /// Refreshes race 05's clock and lblTempo from cronometro05.
        /// </summary>
        private void timerProva05_Tick(object sender, EventArgs e)
        {
            string currentTime = String.Format("{0:00}:{1:00}:{2:00}",
            cronometro05.Elapsed.Hours, cronometro05.Elapsed.Minutes, cronometro05.Elapsed.Seconds);

            lbCronometroC05.Text = currentTime;
            lblTempo.Text = currentTime;
            if (cronometroAtivado == 5)
                lblTempo.Text = currentTime;
            
        }

        /// <summary>
        /// Refreshes race 06's clock and lblTempo from cronometro06.
        /// </summary>
        private void timerProva06_Tick(object sender, EventArgs e)
        {
            string currentTime = String.Format("{0:00}:{1:00}:{2:00}",
            cronometro06.Elapsed.Hours, cronometro06.Elapsed.Minutes, cronometro06.Elapsed.Seconds);

            lbCronometroC06.Text = currentTime;
            lblTempo.Text = currentTime;
            if (cronometroAtivado == 6)
                lblTempo.Text = currentTime;
            
        }
    }
}
