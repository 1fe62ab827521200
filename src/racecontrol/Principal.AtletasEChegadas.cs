/*
 * Maintains athlete records in a SQLite table and records finish times while races run. The edit
 * form is filled from the selected row of dgvAtletas, checked, and then written back with an
 * UPDATE or removed with a DELETE keyed by the athlete number. After each change the grids are
 * reloaded from the database: all athletes, athletes still on course, and six per-race lists. At
 * the finish line a typed number must pass a chain of checks before registraTempoAtleta takes the
 * race's clock text as the time and gravaTempoBD stores it with status 1. The handlers share form
 * fields such as cont, the inicioCorridaNN flags, the six stopwatches and ultimoAtletaRegistrado.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Diagnostics;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Management;

namespace racecontrol {
    public partial class Principal : Form {

        /// <summary>
        /// Checks the required fields in a fixed order: name, category, team, event, race. Only the
        /// first empty one is reported and focused, and nothing is saved. When all are filled, a
        /// parameterized UPDATE is built for the row whose numero equals tbNumero, which is the
        /// number of the athlete selected in the grid.
        /// </summary>
        private void btnAtualizar_Click(object sender, EventArgs e) {
            if (tbNome.Text == "") {
                MessageBox.Show("Informe o nome do atleta.", "Atualização de atletas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tbNome.Focus();
            }
            else if (cbCategoria.Text == "") {
                MessageBox.Show("Informe a categoria do atleta.", "Atualização de atletas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cbCategoria.Focus();
            }
            else if (cbEquipe.Text == "") {
                MessageBox.Show("Informe a equipe do atleta.", "Atualização de atletas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cbEquipe.Focus();
            }
            else if (cbProva.Text == "") {
                MessageBox.Show("Informe a prova do atleta.", "Atualização de atletas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cbProva.Focus();
            }
            else if (cbCorrida.Text == "") {
                MessageBox.Show("Informe em qual corrida o atleta vai participar.", "Inclusão de atletas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cbCorrida.Focus();
            }
            else {
                SQLiteConnection conn = new SQLiteConnection(aux.strConexao());
                SQLiteCommand    cmd  = new SQLiteCommand();

                cmd.Connection = conn;
                conn.Open();

                cmd.CommandText = "UPDATE atletas SET nome= @nome, categoria= @categoria, sexo= @sexo, status= @status, equipe= @equipe, prova= @prova, email= @email, telefone= @tel, cpf_cin= @cpfcin, tamanho_camisa= @tamcam, ativo= @ativo, corrida= @corrida, dataNasc= @dataNasc, cidade= @cidade, desclassificado= @desclassificado WHERE numero= @numero";
                cmd.Parameters.AddWithValue("@nome",         tbNome.Text);
                cmd.Parameters.AddWithValue("@categoria",    cbCategoria.Text);
                // Sex is stored as "m" or "f", and any state other than rbMasc checked is saved as
                // "f".
                string sexo; if (rbMasc.Checked) { sexo="m"; } else { sexo="f"; }
                cmd.Parameters.AddWithValue("@sexo",         sexo);
                // The athlete's current status is written back, so editing one who has already
                // finished keeps the finish (1) and does not put the athlete back on course.
                cmd.Parameters.AddWithValue("@status",       aux.verificaStatus(tbNumero.Text));
                cmd.Parameters.AddWithValue("@equipe",       cbEquipe.Text);
                cmd.Parameters.AddWithValue("@prova",        cbProva.Text);
                cmd.Parameters.AddWithValue("@email",        tbEmail.Text);
                cmd.Parameters.AddWithValue("@tel",          mtbTelefone.Text);
                cmd.Parameters.AddWithValue("@cpfcin",       tbcpfcin.Text);
                cmd.Parameters.AddWithValue("@tamcam",       cbTamCamisa.Text);
                // The active flag is stored as "s" or "n". The race lists and the on-course grid
                // only show rows with ativo='s'.
                string ativo; if (cbxAtivo.Checked) { ativo="s"; } else { ativo="n"; }
                cmd.Parameters.AddWithValue("@ativo",        ativo);
                cmd.Parameters.AddWithValue("@corrida",      cbCorrida.Text);
                cmd.Parameters.AddWithValue("@dataNasc",     mtbDataNasc.Text);
                cmd.Parameters.AddWithValue("@cidade",       tbCidade.Text);
                string desclassificado; if (cbxDesclassificado.Checked) { desclassificado="s"; } else { desclassificado="n"; }
                cmd.Parameters.AddWithValue("@desclassificado", desclassificado);
                cmd.Parameters.AddWithValue("@numero",       tbNumero.Text);

                // Runs before the UPDATE executes and whether or not the update succeeds.
                defineDescricaoCorrida(cbCorrida.Text, tbDescricaoCorrida.Text, tbdistancia_km.Text);
                
                try {
                    int linhas;
                    linhas = cmd.ExecuteNonQuery();

                    // Success means exactly one row changed. If the number matches no row, nothing
                    // changes, no message is shown and the grids are not reloaded.
                    if (linhas == 1) {
                        MessageBox.Show("Atleta atualizado com sucesso!", "Atualização de atletas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Both athlete grids are reloaded, their columns set up again, and the six
                        // race lists rebuilt, so the edit shows up everywhere.
                        aux.populaDataGridView(aux.strConexao(), dgvAtletas,        "SELECT * FROM atletas ORDER BY nome ASC");                        
                        aux.populaDataGridView(aux.strConexao(), dgvAtletasCorrida, "SELECT * FROM atletas");
                        configuraDataGridViewAtletas();
                        configuraDataGridViewAtletasCorridas();                       
                        atualizaListaCorridas();                        
                    }
                }
                catch (Exception ex) {
                    // The whole exception text, including the stack trace, goes into the message
                    // box.
                    MessageBox.Show("Não foi possível atualizar o atleta. Motivo: \n\n" + ex + ".", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally {
                    conn.Close();
                }
            }            
        }

        /// <summary>
        /// Deletes only after the user confirms. The key is the number in tbNumero, filled when a
        /// row of dgvAtletas is selected.
        /// </summary>
        private void btnExcluir_Click(object sender, EventArgs e) {
            DialogResult dr = MessageBox.Show("Confirma a exclusão do atleta?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (dr == DialogResult.Yes) {
                SQLiteConnection conn = new SQLiteConnection(aux.strConexao());
                SQLiteCommand    cmd  = new SQLiteCommand();

                cmd.Connection = conn;
                conn.Open();

                cmd.CommandText = "DELETE FROM atletas WHERE numero= @numero";
                cmd.Parameters.AddWithValue("@numero", tbNumero.Text);
                
                try {
                    int linhas;
                    linhas = cmd.ExecuteNonQuery();

                    if (linhas == 1) {
                        MessageBox.Show("Atleta excluído com sucesso!", "Exclusão de atletas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        aux.populaDataGridView(aux.strConexao(), dgvAtletas,        "SELECT * FROM atletas ORDER BY nome ASC");
                        aux.populaDataGridView(aux.strConexao(), dgvAtletasCorrida, "SELECT * FROM atletas");
                        configuraDataGridViewAtletas();
                        configuraDataGridViewAtletasCorridas();                        
                        atualizaListaCorridas();
                        // dgvAtletasCorrida was just reloaded with every athlete, so this count is
                        // the total of athletes left in the table.
                        int qa = dgvAtletasCorrida.RowCount;
                        lbQtdeAtletas.Text = qa.ToString();
                    }
                }
                catch (Exception ex) {
                    MessageBox.Show("Não foi possível excluir o atleta. Motivo: \n\n" + ex + ".", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally {
                    conn.Close();
                }
                // LIMPA OS CAMPOS                 
                tbNome.Clear();
                cbCategoria.Text     = "";
                cbEquipe.Text        = "";
                cbProva.Text         = "";
                cbCorrida.Text       = "";
                rbMasc.Checked       = true;
                tbNumero.Clear();
                cbxAtivo.Checked     = false;
                // Runs after the try, so the form is cleared and the list reloaded even if the
                // delete failed. This reload has no ORDER BY, unlike the one used after a
                // successful delete.
                aux.populaDataGridView(aux.strConexao(), dgvAtletas, "SELECT * FROM atletas");
                // With the form cleared there is no athlete selected, so the buttons that act on
                // one are turned off.
                btnAtualizar.Enabled = false;
                btnExcluir.Enabled   = false;   
                btnExcluirTodosAtletas.Enabled = false;
            }
        }

        /// <summary>
        /// Copies the current row into the form by fixed column index: 0 name, 1 category, 2 sex, 3
        /// number, 6 team, 7 event, 8 to 11 contact and shirt, 12 active, 13 race, 14 birth date,
        /// 15 city, 16 disqualified. This depends on the column order that SELECT * returns. Any
        /// exception, such as CurrentRow being null on an empty grid, is swallowed and can leave
        /// the form partly filled.
        /// </summary>
        private void dgvAtletas_SelectionChanged(object sender, EventArgs e) { 

            try {    
                // The number is locked while editing because the UPDATE and the DELETE use it as
                // their key.
                tbNumero.Enabled   = false;
                tbNome.Text        = dgvAtletas.CurrentRow.Cells[0].Value.ToString();
                // Each combo is refilled before its text is set, so the row's value can match one
                // of the combo's items.
                preencheCB("SELECT * FROM categorias", "descricao", cbCategoria);
                cbCategoria.Text   = dgvAtletas.CurrentRow.Cells[1].Value.ToString();
                string genero      = dgvAtletas.CurrentRow.Cells[2].Value.ToString();
                // A value other than "m" or "f" leaves the radio buttons as they were.
                if (genero=="m") { rbMasc.Checked = true; }
                if (genero=="f") { rbFem.Checked  = true; }
                tbNumero.Text      = dgvAtletas.CurrentRow.Cells[3].Value.ToString();
                preencheCB("SELECT * FROM equipes", "nome", cbEquipe);
                cbEquipe.Text      = dgvAtletas.CurrentRow.Cells[6].Value.ToString();
                preencheCB("SELECT * FROM provas", "descricao", cbProva);
                cbProva.Text       = dgvAtletas.CurrentRow.Cells[7].Value.ToString();
                tbEmail.Text       = dgvAtletas.CurrentRow.Cells[8].Value.ToString();
                mtbTelefone.Text   = dgvAtletas.CurrentRow.Cells[9].Value.ToString();
                tbcpfcin.Text      = dgvAtletas.CurrentRow.Cells[10].Value.ToString();
                cbTamCamisa.Text   = dgvAtletas.CurrentRow.Cells[11].Value.ToString();
                string ativo       = dgvAtletas.CurrentRow.Cells[12].Value.ToString();
                if (ativo=="s")    { cbxAtivo.Checked=true; } else { cbxAtivo.Checked=false; }                
                cbxDesclassificado.Enabled = true;
                string des         = dgvAtletas.CurrentRow.Cells[16].Value.ToString();
                if (des=="s")      { cbxDesclassificado.Checked=true; } else { cbxDesclassificado.Checked=false; } 
                cbCorrida.Text     = dgvAtletas.CurrentRow.Cells[13].Value.ToString();
                mtbDataNasc.Text   = dgvAtletas.CurrentRow.Cells[14].Value.ToString();
                tbCidade.Text      = dgvAtletas.CurrentRow.Cells[15].Value.ToString();
                // Keeps the selected athlete's number in the form field numeroAtletaClonado.
                numeroAtletaClonado= dgvAtletas.CurrentRow.Cells[3].Value.ToString();
                btnIncluir.Enabled = false;
                btnAtualizar.Enabled = true;               
                btnExcluir.Enabled   = true;
                btnExcluirTodosAtletas.Enabled = true;
                btnImprimeAtletas.Enabled      = true;
                btnExpEmails.Enabled           = true;
                btnClonarAtleta.Enabled        = true;
                tbDescricaoCorrida.Text        = exibeDescricaoCorrida(cbCorrida.Text);
                tbdistancia_km.Text            = exibeKmCorrida(cbCorrida.Text);

                // The count label shows the rows currently in dgvAtletas, which may be filtered by
                // a search.
                int qa = dgvAtletas.RowCount;
                lbQtdeAtletas.Text = qa.ToString();                
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Resets the form for a new athlete. The number box is unlocked so a new key can be typed.
        /// A new athlete starts as active, and the disqualified box is unchecked and locked. Only
        /// Include stays usable, so Update, Delete and Clone cannot act on a row that was not
        /// selected.
        /// </summary>
        private void btnNovo_Click(object sender, EventArgs e) { 
            // LIMPA 
            tbNome.Clear();
            tbEmail.Clear();
            mtbDataNasc.Text = "";
            mtbTelefone.Clear();
            cbTamCamisa.Text = "";
            tbcpfcin.Clear();
            tbCidade.Clear();
            cbCategoria.Text = "";
            cbEquipe.Text    = "";
            cbProva.Text     = "";
            rbMasc.Checked   = true;
            cbEquipe.Text    = "";
            cbProva.Text     = "";
            cbCorrida.Text   = "";
            tbDescricaoCorrida.Clear();
            tbdistancia_km.Clear();
            tbNumero.Clear();
            tbNumero.Enabled           = true;
            cbxAtivo.Checked           = true;
            cbxDesclassificado.Checked = false;
            cbxDesclassificado.Enabled = false;
            tbNome.Focus();
            btnIncluir.Enabled         = true;
            btnAtualizar.Enabled       = false;
            btnExcluir.Enabled         = false;
            btnClonarAtleta.Enabled    = false;
        }

        /// <summary>
        /// Searches the table on the column picked in cbPesqAtletas. Single quotes are doubled so
        /// the text stays inside the LIKE literal; for example O'Neil becomes O''Neil. With any
        /// other choice criterio stays null, the SQL becomes invalid, the exception is swallowed
        /// and the grid keeps its old contents.
        /// </summary>
        private void tbPesqAtleta_TextChanged(object sender, EventArgs e) {

            try { 
                string criterio = null;

                if (cbPesqAtletas.Text=="Nome") { criterio="nome"; }
                else if (cbPesqAtletas.Text=="Número") { criterio="numero"; }
                else if (cbPesqAtletas.Text=="Categoria") { criterio="categoria"; }

                aux.pesquisaDgv("SELECT * FROM atletas WHERE "+criterio+" LIKE '%"+tbPesqAtleta.Text.Replace("'", "''")+"%'", dgvAtletas);

                int qa = dgvAtletas.RowCount;
                lbQtdeAtletas.Text = qa.ToString();
            }
            catch (Exception) { 
            }

            // In number mode, once four characters are typed the whole text is selected. The next
            // keystroke then replaces it and starts a new search, for example after typing 0123.
            if (cbPesqAtletas.Text=="Número") {
                if ( tbPesqAtleta.Text.Length == 4 ) { tbPesqAtleta.SelectAll(); }
            }
        }

        /// <summary>
        /// Same search as above, run on the whole atletas table. The on-course grid can therefore
        /// show athletes who have already finished or are inactive until the next registration
        /// reloads it.
        /// </summary>
        private void tbPesqCorrida_TextChanged(object sender, EventArgs e) {
            try { 
                string criterio = null;

                if (rbPesqNumero.Checked) { criterio="numero"; } else { criterio="nome"; }

                aux.pesquisaDgv("SELECT * FROM atletas WHERE "+criterio+" LIKE '%"+tbPesqCorrida.Text.Replace("'", "''")+"%'", dgvAtletasCorrida);
            }
            catch (Exception) { 
            }            
        }

        /// <summary>
        /// Any selection in the on-course grid enables the finish button.
        /// </summary>
        private void dgvAtletasCorrida_SelectionChanged(object sender, EventArgs e) {
            try {
                btnChegada.Enabled = true;                    
            }
            catch (Exception) {
            
            }
        }

        private void btnLargada_Click(object sender, EventArgs e) {
        }
        
        /// <summary>
        /// Registers a finish for the number in tbNumCorrida. The checks run in order: the number
        /// is registered (count of at least 1), it has no status above zero, it is not marked
        /// inactive, and its race has started. The first failed check shows a red message and "???"
        /// and stops there.
        /// </summary>
        private void btnChegada_Click(object sender, EventArgs e) {
           
            if (aux.verificaRegistros("atletas", "numero", tbNumCorrida.Text)<1) {
                lbParcial.ForeColor = Color.Red;
                lbParcial.Text      = "ATLETA NÃO INFORMADO OU CADASTRADO! ";
                lbNumAtleta.ForeColor = Color.Red;
                lbNumAtleta.Text = "???";
            }
            else if (aux.verificaStatus(tbNumCorrida.Text)>0) {
                lbParcial.ForeColor = Color.Red;
                lbParcial.Text      = "ATLETA JÁ REGISTRADO! ";
                lbNumAtleta.ForeColor = Color.Red;
                lbNumAtleta.Text = "???";
            }
            else if (aux.verificaSeAtivo(tbNumCorrida.Text) == "n") {
                lbParcial.ForeColor = Color.Red;
                lbParcial.Text      = "ATLETA NÃO ATIVO! ";
                lbNumAtleta.ForeColor = Color.Red;
                lbNumAtleta.Text = "???";  
            }
            
            else if (aux.verificaCorrida(tbNumCorrida.Text) == "01" && !inicioCorrida01 ||
                    aux.verificaCorrida(tbNumCorrida.Text) == "02" && !inicioCorrida02 ||
                    aux.verificaCorrida(tbNumCorrida.Text) == "03" && !inicioCorrida03 ||
                    aux.verificaCorrida(tbNumCorrida.Text) == "04" && !inicioCorrida04 ||
                    aux.verificaCorrida(tbNumCorrida.Text) == "05" && !inicioCorrida05 ||
                    aux.verificaCorrida(tbNumCorrida.Text) == "06" && !inicioCorrida06) {
                    // Reached when the athlete's race code is 01 to 06 and that race's
                    // inicioCorridaNN flag is false. A code outside 01 to 06 does not match here
                    // and falls to the else branch, where no race branch runs but cont is still
                    // incremented.
                    lbParcial.ForeColor = Color.Red;
                    lbParcial.Text      = "O ATLETA NÃO ESTÁ PARTICIPANDO DE CORRIDAS!";
                    lbNumAtleta.ForeColor = Color.Red;
                    lbNumAtleta.Text = "???";  


            }
            else {
                // Each branch passes its own race's clock label, counter and stopwatch, and
                // records in cronometroAtivado which race (1 to 6) was last used.
                lbNumAtleta.ForeColor = Color.Yellow;

                //REGISTRAR TEMPO NA CORRIDA ESPECÍFICA
                if (aux.verificaCorrida(tbNumCorrida.Text) == "01") { registraTempoAtleta(lbCronometroC01, vezParcial01, lbParcial, cronometro01); cronometroAtivado = 1; }
                else if (aux.verificaCorrida(tbNumCorrida.Text) == "02") { registraTempoAtleta(lbCronometroC02, vezParcial02, lbParcial, cronometro02); cronometroAtivado = 2; }
                else if (aux.verificaCorrida(tbNumCorrida.Text) == "03") { registraTempoAtleta(lbCronometroC03, vezParcial03, lbParcial, cronometro03); cronometroAtivado = 3; }
                else if (aux.verificaCorrida(tbNumCorrida.Text) == "04") { registraTempoAtleta(lbCronometroC04, vezParcial04, lbParcial, cronometro04); cronometroAtivado = 4; }
                else if (aux.verificaCorrida(tbNumCorrida.Text) == "05") { registraTempoAtleta(lbCronometroC05, vezParcial05, lbParcial, cronometro05); cronometroAtivado = 5; }
                else if (aux.verificaCorrida(tbNumCorrida.Text) == "06") { registraTempoAtleta(lbCronometroC06, vezParcial06, lbParcial, cronometro06); cronometroAtivado = 6; }
               
                // cont counts the finishes accepted in this run of the form, not the rows in the
                // database.
                cont++;
                lbQtdeAtletasReg.Text = cont.ToString();
            }

            // SE TODOS OS ATLETAS DAS PROVAS CORRIDOS CHEGARAM, FINALIZA AS CORRIDAS
            int qa = dgvAtletasCorrida.RowCount;
            // The on-course grid is reloaded by gravaTempoBD with only unfinished active athletes.
            // When it becomes empty the all-races button is clicked in code. This check runs after
            // every click, including rejected ones.
            if (qa < 1) btnIniciarTodasProvas.PerformClick();
        }

        /// <summary>
        /// Takes the finish time from the race's clock label and saves it. vp is an int passed by
        /// value, so ++vp changes only the local copy.
        /// </summary>
        private void registraTempoAtleta(Label lbCronometro, int vp, Label lbParcial, Stopwatch sw) {

            string numeroCorrida = aux.verificaCorrida(tbNumCorrida.Text);
            // Saved before lbParcial is overwritten below, so lbAtletaAnterior ends up showing the
            // previous registration.
            ultimoAtletaRegistrado = lbParcial.Text;
            string filtroCorrida = null;
            // The time is the current text of the race's clock label, not read from the stopwatch.
            // filtroCorrida covers races 01 up to this race. For race "03" it is "corrida BETWEEN
            // '01' AND '03'", so after this finish the on-course grid lists unfinished athletes of
            // races 01, 02 and 03. The comparison works as text because the codes are zero-padded
            // to two digits.
            switch (numeroCorrida) {
                case "01":
                    lblTempo.Text = lbCronometroC01.Text;
                    ++vp;
                    lbParcial.ForeColor = Color.Blue;
                    filtroCorrida = "corrida='01'";
                    break;
                case "02":
                    lblTempo.Text = lbCronometroC02.Text;
                    ++vp;
                    lbParcial.ForeColor = Color.Blue;
                    filtroCorrida = "corrida BETWEEN '01' AND '02'";
                    break;
                case "03":
                    lblTempo.Text = lbCronometroC03.Text;
                    ++vp;
                    lbParcial.ForeColor = Color.Blue;
                    filtroCorrida = "corrida BETWEEN '01' AND '03'";
                    break;
                case "04":
                    lblTempo.Text = lbCronometroC04.Text;
                    ++vp;
                    lbParcial.ForeColor = Color.Blue;
                    filtroCorrida = "corrida BETWEEN '01' AND '04'";
                    break;
                case "05":
                    lblTempo.Text = lbCronometroC05.Text;
                    ++vp;
                    lbParcial.ForeColor = Color.Blue;
                    filtroCorrida = "corrida BETWEEN '01' AND '05'";
                    break;
                case "06":
                    lblTempo.Text = lbCronometroC06.Text;
                    ++vp;
                    lbParcial.ForeColor = Color.Blue;
                    filtroCorrida = "corrida BETWEEN '01' AND '06'";
                    break;
            };

            // filtroCorrida is null only for a code outside 01 to 06. Then nothing is saved and
            // the typed number stays in the box.
            if (filtroCorrida != null) {
                // Builds the result line: the value from aux.verificaRegistros for the number, the
                // number in parentheses, then the time.
                lbParcial.Text   = aux.verificaRegistros(tbNumCorrida.Text) + " (" + tbNumCorrida.Text + "): " + lblTempo.Text;
                lbNumAtleta.Text = tbNumCorrida.Text;
                lbProvaReg.Text  = aux.verificaProva(tbNumCorrida.Text);
                lbCorridaReg.Text = numeroCorrida;
                string tempo     = lblTempo.Text;
                gravaTempoBD(tbNumCorrida.Text, tempo, filtroCorrida, sw);
                // Clears the number so the next athlete can be typed straight away.
                tbNumCorrida.Clear();
            }
            lbAtletaAnterior.Text = ultimoAtletaRegistrado;
        }
        

        /// <summary>
        /// Stopwatch.Reset stops each clock and sets its elapsed time to zero. Each race's status
        /// string is set back to "largada".
        /// </summary>
        private void zeraCronometroAlteraStatus() {

            cronometro01.Reset();                   
            cronometro02.Reset();
            cronometro03.Reset();
            cronometro04.Reset();
            cronometro05.Reset();
            cronometro06.Reset();
            
            statusCorrida01 = "largada";
            statusCorrida02 = "largada";
            statusCorrida03 = "largada";
            statusCorrida04 = "largada";
            statusCorrida05 = "largada";
            statusCorrida06 = "largada";
        }    
        
        /// <summary>
        /// Rebuilds the six race lists with active athletes only, sorted by name. The row counts
        /// then decide which start/stop buttons can be used.
        /// </summary>
        private void atualizaListaCorridas() {

            aux.populaDataGridView(aux.strConexao(), dgvProva01, "SELECT * FROM atletas WHERE corrida='01' AND ativo='s' ORDER BY nome ASC");
            aux.populaDataGridView(aux.strConexao(), dgvProva02, "SELECT * FROM atletas WHERE corrida='02' AND ativo='s' ORDER BY nome ASC");
            aux.populaDataGridView(aux.strConexao(), dgvProva03, "SELECT * FROM atletas WHERE corrida='03' AND ativo='s' ORDER BY nome ASC");
            aux.populaDataGridView(aux.strConexao(), dgvProva04, "SELECT * FROM atletas WHERE corrida='04' AND ativo='s' ORDER BY nome ASC");
            aux.populaDataGridView(aux.strConexao(), dgvProva05, "SELECT * FROM atletas WHERE corrida='05' AND ativo='s' ORDER BY nome ASC");
            aux.populaDataGridView(aux.strConexao(), dgvProva06, "SELECT * FROM atletas WHERE corrida='06' AND ativo='s' ORDER BY nome ASC");
            configuraDGVcorridas(dgvProva01);
            configuraDGVcorridas(dgvProva02);
            configuraDGVcorridas(dgvProva03);
            configuraDGVcorridas(dgvProva04);
            configuraDGVcorridas(dgvProva05);
            configuraDGVcorridas(dgvProva06);

            int qc01 = dgvProva01.RowCount;
            int qc02 = dgvProva02.RowCount;
            int qc03 = dgvProva03.RowCount;
            int qc04 = dgvProva04.RowCount;
            int qc05 = dgvProva05.RowCount;
            int qc06 = dgvProva06.RowCount;

            // A race with no active athletes cannot be started. For example, if race 04 has none,
            // qc04 is 0 and btnIniciarPararProva04 is disabled.
            if (qc01 > 0) btnIniciarPararProva01.Enabled = true; else btnIniciarPararProva01.Enabled = false;
            if (qc02 > 0) btnIniciarPararProva02.Enabled = true; else btnIniciarPararProva02.Enabled = false;
            if (qc03 > 0) btnIniciarPararProva03.Enabled = true; else btnIniciarPararProva03.Enabled = false;
            if (qc04 > 0) btnIniciarPararProva04.Enabled = true; else btnIniciarPararProva04.Enabled = false;
            if (qc05 > 0) btnIniciarPararProva05.Enabled = true; else btnIniciarPararProva05.Enabled = false;
            if (qc06 > 0) btnIniciarPararProva06.Enabled = true; else btnIniciarPararProva06.Enabled = false;
        }

        /// <summary>
        /// Stores the finish time and sets status to 1. btnChegada_Click rejects a number once
        /// aux.verificaStatus reports a value above zero. A failed update is shown in a message,
        /// and the grid is reloaded anyway.
        /// </summary>
        private void gravaTempoBD(string numero, string tempoChegada, string filtroCorrida, Stopwatch sw) {

            SQLiteConnection conn = new SQLiteConnection(aux.strConexao());
            SQLiteCommand    cmd  = new SQLiteCommand();

            cmd.Connection = conn;
            conn.Open();

            cmd.CommandText = "UPDATE atletas SET chegada= @chegada, status= @status WHERE numero= @numero";
            cmd.Parameters.AddWithValue("@chegada", tempoChegada);
            cmd.Parameters.AddWithValue("@status", 1);
            cmd.Parameters.AddWithValue("@numero", numero);

            try {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex) {
                MessageBox.Show("Erro:\n\n" + ex + ".", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);                
            }
            finally {
                conn.Close();
            }

            // Reloads the on-course grid with active athletes of the filtered races whose status
            // is still 0. The emptiness check at the end of btnChegada_Click depends on this
            // reload.
            aux.populaDataGridView(aux.strConexao(), dgvAtletasCorrida, "SELECT * FROM atletas WHERE "+ filtroCorrida + " AND ativo='s' AND status="+0);
        }

        /// <summary>
        /// Fills a combo from a query. The result has to include the column named by campo, which
        /// is used as both value and display. If it is missing, dRow[campo] throws and the error is
        /// shown. The connection is closed and disposed in every case.
        /// </summary>
        private void preencheCB(string SQL, string campo, ComboBox cb) {

            SQLiteConnection conn = new SQLiteConnection(aux.strConexao());
            SQLiteCommand cmd = new SQLiteCommand();

            cmd.Connection = conn;

            conn.Open();

            try {
                cmd.CommandText = (SQL);

                // DECLARA SQLiteDataReader para receber dados
                SQLiteDataReader dr = cmd.ExecuteReader();

                // DECLARA UMA TABLE MEMÓRIA TEMPORÁRIA
                System.Data.DataTable dTable = new System.Data.DataTable();

                // INSERE O RESULTADO SQL NA TABLE IMEMÓRIA TEMPORÁRIA
                dTable.Load(dr);

                // INSERE UMA LINHA ADICIONAL EM BRANCO NA TABLE
                System.Data.DataRow dRow = dTable.NewRow();
                dRow[campo] = "";
                // The blank row at index 0 lets the combo show an empty choice. btnAtualizar_Click
                // treats empty text as a missing field.
                dTable.Rows.InsertAt(dRow, 0);

                // PREENCHE O CB COM OS DADOS DE SQLiteDataReader
                cb.DataSource    = dTable;
                cb.ValueMember   = campo;
                cb.DisplayMember = campo;

                // FECHA O SQLiteDataReader 
                dr.Close();
                dr.Dispose();
            }
            catch (Exception ex) {
                MessageBox.Show("Não foi possível preencher o ComboBox\n\nErro:" + ex, "Erro!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally {
                conn.Close();
                conn.Dispose();
            }
        }

        private void rbPesqNumero_CheckedChanged(object sender, EventArgs e) {
        } 

        private void rbPesqNome_CheckedChanged(object sender, EventArgs e) {
        }

        private void tbNumCorrida_KeyPress(object sender, KeyPressEventArgs e) {
            // Preventing entering anything except 0..9, Back and space
            String keyInput = "0123456789";
            if (!keyInput.Contains(e.KeyChar.ToString().ToUpper()) && e.KeyChar != (char)Keys.Back && e.KeyChar != ' ') {
                // Marking the key as handled stops the character from reaching the text box.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Writes a 1-based row number into each row header; row index 0 shows "1". The row count
        /// is the numeric text used as the format string, which has no placeholders, so the "1"
        /// argument has no effect. A null grid is left alone.
        /// </summary>
        public void AutoNumberRowsForGridView(DataGridView dataGridView) {
            if (null != dataGridView) {
                for (int i = 0; i <= dataGridView.Rows.Count - 1; ) {
                    dataGridView.Rows[i].HeaderCell.Value = string.Format((i + 1).ToString(), "1");
                    i++;
                }
            };
        }

    } 
} 
