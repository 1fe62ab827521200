/*
 * Runs the start/stop timing of individual races and builds the classification views and report
 * exports on the main form. Each per-race button handler flips its race between the "largada"
 * (waiting) and "chegada" (running) states and restarts or resets that race's stopwatch, timer and
 * clock label. The first start also resets and starts the shared general stopwatch. After either
 * branch the handler sets every athlete's status to 0 and reloads the race grid.
 * iniciaParaTodasProvas drives those same handlers through PerformClick, reading each clock label
 * to decide which races to toggle. The classification handlers take filters from dialogs and combo
 * boxes, escape them with textoSql and fill dgvClassificacao, and the export methods check
 * cbPremiacaoCorrida, call a report generator, convert its text output to PDF and open it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Data.OleDb;
using System.Data.SQLite;
using iTextSharp.text.pdf;
using iTextSharp.text;

namespace racecontrol
{
    public partial class Principal : Form
    {
        /// <summary>
        /// Toggles race 03 between waiting and running. statusCorrida03 holds the state: in
        /// "largada" a click starts the race and in "chegada" a click stops it. The athlete status
        /// reset and the grid reload at the end run on both start and stop clicks.
        /// </summary>
        private void btnIniciarPararProva03_Click(object sender, EventArgs e)
        {
            // timerProva03 is switched on before the switch statement even on a stop click. The
            // "chegada" branch turns it off again, so it ends up enabled only while the race runs.
            timerProva03.Enabled = true; tbNumCorrida.Enabled = true;           
            // The general stopwatch is reset and started only when timerProvas is off. That
            // happens on the first race start; later starts leave the running general time alone.
            if (timerProvas.Enabled == false)
            {
                timerProvas.Enabled = true;

                cronometroGeral.Reset();
                cronometroGeral.Start();
            }

            // A status other than these two strings matches no case. The button, stopwatch and tab
            // are then left as they are, but the status reset and grid reload below still run.
            switch (statusCorrida03)
            {
                case "largada":
                    btnIniciarPararProva03.Text = "Parar prova";
                    btnIniciarPararProva03.Image = Properties.Resources.stopwatch_stop;
                    statusCorrida03 = "chegada";

                    // Reset followed by Start makes the race clock count from zero instead of
                    // resuming any earlier elapsed time.
                    cronometro03.Reset();
                    cronometro03.Start();
                    vezParcial03 = 0;
                    inicioCorrida03 = true;
                    // The athletes tab is taken out of tcAtletas while the race runs and put back
                    // as the first tab when it stops.
                    tcAtletas.TabPages.Remove(tpAtletas);
                    break;
                case "chegada":
                    btnIniciarPararProva03.Text = "Iniciar prova";
                    btnIniciarPararProva03.Image = Properties.Resources.stopwatch_run;
                    // Reset stops the stopwatch and zeroes its elapsed time, so the stopwatch
                    // keeps nothing of this run after the stop click.
                    cronometro03.Reset();
                    statusCorrida03 = "largada";
                    // iniciaParaTodasProvas reads this label to tell stopped races from running
                    // ones. Writing "00:00:00" back here is what makes the race count as startable
                    // again.
                    lbCronometroC03.Text = "00:00:00";
                    timerProva03.Enabled = false;
                    inicioCorrida03 = false;
                    tcAtletas.TabPages.Insert(0, tpAtletas);
                    break;
            }

            // The UPDATE has no WHERE clause, so every row in atletas gets status 0 each time any
            // race is started or stopped.
            SQLiteConnection con = new SQLiteConnection(aux.strConexao());
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = con;
            // Only ExecuteNonQuery sits inside the try. The finally closes the connection whether
            // the update succeeds or shows the error box.
            con.Open();
            cmd.CommandText = "UPDATE atletas SET status= @status";
            cmd.Parameters.AddWithValue("@status", 0);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro:\n\n" + ex + ".", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }

            // The grid is reloaded with active athletes (ativo='s') whose corrida text falls
            // between '01' and this race's number, ordered by number. The comparison is on text,
            // so with two-digit codes such as '02' the range '01'..'03' covers races 1 to 3.
            aux.populaDataGridView(aux.strConexao(),
                                            dgvAtletasCorrida,
                                            "SELECT * FROM atletas WHERE corrida BETWEEN '01' AND '03' AND ativo='s' ORDER BY numero ASC");
           
            // Runs after the reload, so it works on the grid that was just filled.
            configuraDataGridViewAtletasCorridas();
        }
        /// <summary>
        /// Same start/stop toggle as race 03, applied to race 06's stopwatch, timer, label and
        /// state. The grid reload covers races '01' to '06'.
        /// </summary>
        private void btnIniciarPararProva06_Click(object sender, EventArgs e)
        {
            timerProva06.Enabled = true; tbNumCorrida.Enabled = true;          
            if (timerProvas.Enabled == false)
            {
                timerProvas.Enabled = true;

                cronometroGeral.Reset();
                cronometroGeral.Start();
            }

            switch (statusCorrida06)
            {
                case "largada":
                    btnIniciarPararProva06.Text = "Parar prova";
                    btnIniciarPararProva06.Image = Properties.Resources.stopwatch_stop;
                    statusCorrida06 = "chegada";

                    cronometro06.Reset();
                    cronometro06.Start();
                    vezParcial06 = 0;
                    inicioCorrida06 = true;
                    tcAtletas.TabPages.Remove(tpAtletas);
                    break;
                case "chegada":
                    btnIniciarPararProva06.Text = "Iniciar prova";
                    btnIniciarPararProva06.Image = Properties.Resources.stopwatch_run;
                    cronometro06.Reset();
                    statusCorrida06 = "largada";
                    lbCronometroC06.Text = "00:00:00";
                    timerProva06.Enabled = false;
                    inicioCorrida06 = false;
                    tcAtletas.TabPages.Insert(0, tpAtletas);
                    break;
            }

            SQLiteConnection con = new SQLiteConnection(aux.strConexao());
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = con;
            con.Open();
            cmd.CommandText = "UPDATE atletas SET status= @status";
            cmd.Parameters.AddWithValue("@status", 0);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro:\n\n" + ex + ".", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }

            aux.populaDataGridView(aux.strConexao(),
                                            dgvAtletasCorrida,
                                            "SELECT * FROM atletas WHERE corrida BETWEEN '01' AND '06' AND ativo='s' ORDER BY numero ASC");

            configuraDataGridViewAtletasCorridas();
        }
        /// <summary>
        /// Same start/stop toggle as race 03, applied to race 04's fields. The grid reload covers
        /// races '01' to '04'.
        /// </summary>
        private void btnIniciarPararProva04_Click(object sender, EventArgs e)
        {
            timerProva04.Enabled = true; tbNumCorrida.Enabled = true;           
            if (timerProvas.Enabled == false)
            {
                timerProvas.Enabled = true;

                cronometroGeral.Reset();
                cronometroGeral.Start();
            }

            switch (statusCorrida04)
            {
                case "largada":
                    btnIniciarPararProva04.Text = "Parar prova";
                    btnIniciarPararProva04.Image = Properties.Resources.stopwatch_stop;
                    statusCorrida04 = "chegada";

                    cronometro04.Reset();
                    cronometro04.Start();
                    vezParcial04 = 0;
                    inicioCorrida04 = true;
                    tcAtletas.TabPages.Remove(tpAtletas);
                    break;
                case "chegada":
                    btnIniciarPararProva04.Text = "Iniciar prova";
                    btnIniciarPararProva04.Image = Properties.Resources.stopwatch_run;
                    cronometro04.Reset();
                    statusCorrida04 = "largada";
                    lbCronometroC04.Text = "00:00:00";
                    timerProva04.Enabled = false;
                    inicioCorrida04 = false;
                    tcAtletas.TabPages.Insert(0, tpAtletas);
                    break;
            }

            SQLiteConnection con = new SQLiteConnection(aux.strConexao());
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = con;
            con.Open();
            cmd.CommandText = "UPDATE atletas SET status= @status";
            cmd.Parameters.AddWithValue("@status", 0);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro:\n\n" + ex + ".", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }

            aux.populaDataGridView(aux.strConexao(),
                                            dgvAtletasCorrida,
                                            "SELECT * FROM atletas WHERE corrida BETWEEN '01' AND '04' AND ativo='s' ORDER BY numero ASC");

            configuraDataGridViewAtletasCorridas();

        }
        /// <summary>
        /// Same start/stop toggle as race 03, applied to race 05's fields. The grid reload covers
        /// races '01' to '05'.
        /// </summary>
        private void btnIniciarPararProva05_Click(object sender, EventArgs e)
        {
            timerProva05.Enabled = true; tbNumCorrida.Enabled = true;          
            if (timerProvas.Enabled == false)
            {
                timerProvas.Enabled = true;

                cronometroGeral.Reset();
                cronometroGeral.Start();
            }            
            switch (statusCorrida05)
            {
                case "largada":
                    btnIniciarPararProva05.Text = "Parar prova";
                    btnIniciarPararProva05.Image = Properties.Resources.stopwatch_stop;
                    statusCorrida05 = "chegada";

                    cronometro05.Reset();
                    cronometro05.Start();
                    vezParcial05 = 0;
                    inicioCorrida05 = true;
                    tcAtletas.TabPages.Remove(tpAtletas);
                    break;
                case "chegada":
                    btnIniciarPararProva05.Text = "Iniciar prova";
                    btnIniciarPararProva05.Image = Properties.Resources.stopwatch_run;
                    cronometro05.Reset();
                    statusCorrida05 = "largada";
                    lbCronometroC05.Text = "00:00:00";
                    timerProva05.Enabled = false;
                    inicioCorrida05 = false;
                    tcAtletas.TabPages.Insert(0, tpAtletas);
                    break;
            }

            SQLiteConnection con = new SQLiteConnection(aux.strConexao());
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = con;
            con.Open();
            cmd.CommandText = "UPDATE atletas SET status= @status";
            cmd.Parameters.AddWithValue("@status", 0);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro:\n\n" + ex + ".", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }

            aux.populaDataGridView(aux.strConexao(),
                                            dgvAtletasCorrida,
                                            "SELECT * FROM atletas WHERE corrida BETWEEN '01' AND '05' AND ativo='s' ORDER BY numero ASC");

            configuraDataGridViewAtletasCorridas();
        }

        /// <summary>
        /// Starts or stops all six races from one button by raising the per-race buttons' Click
        /// events, so each race goes through its own handler. statusCorridas alternates between
        /// "iniciarTodas" and "pararTodas". A race's clock label reading "00:00:00" or
        /// "00:00:00:00" is treated as not running.
        /// </summary>
        private void iniciaParaTodasProvas()
        {
            switch (statusCorridas)
            {
                case "iniciarTodas":
                    btnIniciarTodasProvas.Text = "Parar todas as provas";
                    btnIniciarTodasProvas.Image = Properties.Resources.bandeiraChegadas2;
                    statusCorridas = "pararTodas";

                    // When starting all, only races whose label is at zero get clicked, so a race
                    // that is already running is not toggled off. Both the three-part and the
                    // four-part zero text count as zero.
                    if (this.lbCronometroC01.Text == "00:00:00" || this.lbCronometroC01.Text == "00:00:00:00")
                    {
                        // PerformClick raises btnIniciarPararProva01's Click event, so that race's
                        // own handler does the timing and database work.
                        btnIniciarPararProva01.PerformClick();
                    }
                    if (this.lbCronometroC02.Text == "00:00:00" || this.lbCronometroC02.Text == "00:00:00:00")
                    {
                        btnIniciarPararProva02.PerformClick();
                    }
                    if (this.lbCronometroC03.Text == "00:00:00" || this.lbCronometroC03.Text == "00:00:00:00")
                    {
                        btnIniciarPararProva03.PerformClick();
                    }
                    if (this.lbCronometroC04.Text == "00:00:00" || this.lbCronometroC04.Text == "00:00:00:00")
                    {
                        btnIniciarPararProva04.PerformClick();
                    }
                    if (this.lbCronometroC05.Text == "00:00:00" || this.lbCronometroC05.Text == "00:00:00:00")
                    {
                        btnIniciarPararProva05.PerformClick();
                    }
                    if (this.lbCronometroC06.Text == "00:00:00" || this.lbCronometroC06.Text == "00:00:00:00")
                    {
                        btnIniciarPararProva06.PerformClick();
                    }

                    break;
                // Each stop click below runs a race handler that sets that race's label back to
                // "00:00:00", so the next "iniciarTodas" pass sees it as startable.
                case "pararTodas":
                    btnIniciarTodasProvas.Text = "Iniciar todas as provas";
                    btnIniciarTodasProvas.Image = Properties.Resources.bandeiraChegadas;
                    statusCorridas = "iniciarTodas";

                    // Only races whose label has moved off zero get a stop click. Example: if
                    // races 01 and 04 show 00:12:30 and 00:08:05 and the rest show 00:00:00, only
                    // buttons 01 and 04 are clicked, and each switches its race back to "largada".
                    if (lbCronometroC01.Text != "00:00:00" && lbCronometroC01.Text != "00:00:00:00")
                    {
                        btnIniciarPararProva01.PerformClick();
                    }
                    if (lbCronometroC02.Text != "00:00:00" && lbCronometroC02.Text != "00:00:00:00")
                    {
                        btnIniciarPararProva02.PerformClick();
                    }
                    if (lbCronometroC03.Text != "00:00:00" && lbCronometroC03.Text != "00:00:00:00")
                    {
                        btnIniciarPararProva03.PerformClick();
                    }
                    if (lbCronometroC04.Text != "00:00:00" && lbCronometroC04.Text != "00:00:00:00")
                    {
                        btnIniciarPararProva04.PerformClick();
                    }
                    if (lbCronometroC05.Text != "00:00:00" && lbCronometroC05.Text != "00:00:00:00")
                    {
                        btnIniciarPararProva05.PerformClick();
                    }
                    if (lbCronometroC06.Text != "00:00:00" && lbCronometroC06.Text != "00:00:00:00")
                    {
                        btnIniciarPararProva06.PerformClick();
                    }
                    break;
            }
        }
        private void btnIniciarTodasProvas_Click(object sender, EventArgs e)
        {
            iniciaParaTodasProvas();            
        }

        /// <summary>
        /// Switches the classification view to by-prova mode. It unbinds the grid, enables cbProvas
        /// and the export button, and disables the category and race selectors.
        /// </summary>
        private void rbProvas_CheckedChanged(object sender, EventArgs e)
        {            
            // The grid is unbound before Rows.Clear. Any exception from the clear is ignored so
            // the enable/disable steps below still run.
            dgvClassificacao.DataSource = null;            
            cbCategoriaClass.Enabled = false;
            cbProvas.Enabled = true;
            try
            {
                dgvClassificacao.Rows.Clear();
            }
            catch (Exception)
            {
            }
            
            btnExpResultados.Enabled = true;
            cbProvas.Enabled = true;
            cbCorridas.Enabled = false;
        }

        private void cbProvas_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the by-prova classification. Only an index above 0 opens frmConfMascFem, whose
        /// Sexo, Corrida and Prova values go into sexoCat, corridaCat and provaCat, and runs the
        /// query. The column layout runs even at index 0 on whatever columns the grid already has.
        /// The outer empty catch absorbs errors such as a column index out of range, and
        /// btnExpResultados is enabled either way.
        /// </summary>
        private void cbProvas_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if(cbProvas.SelectedIndex > 0)
                {
                    // Abre o novo formulário para capturar Sexo e Corrida
                    frmConfMascFem formConfCorridaProvaSexo = new frmConfMascFem();
                    // ShowDialog blocks until the dialog closes. Its properties are read
                    // afterwards however the dialog was closed.
                    formConfCorridaProvaSexo.ShowDialog();
                    sexoCat = formConfCorridaProvaSexo.Sexo;
                    corridaCat = formConfCorridaProvaSexo.Corrida;
                    provaCat = formConfCorridaProvaSexo.Prova;

                    // Usa os valores capturados no novo formulário
                    string sexoValor = null;
                    // Turns the dialog's code into a WHERE fragment: "a" accepts both 'm' and 'f',
                    // while "m" and "f" select one sex.
                    if (sexoCat == "a")
                        sexoValor = "(sexo='m' OR sexo='f')";
                    else if (sexoCat == "m")
                        sexoValor = "sexo='m'";
                    else if (sexoCat == "f")
                        sexoValor = "sexo='f'";
                    
                    try
                    {
                        // Errors from clearing the rows are ignored so the fill below still runs.
                        this.dgvClassificacao.Rows.Clear();
                    }
                    catch(Exception)
                    {
                    }                            
                    // Keeps finishers only (chegada not empty), ordered by chegada. Both text
                    // values go through textoSql. Example: prova "10 km", corrida "02" and sex "m"
                    // give WHERE sexo='m' AND prova= '10 km' AND corrida='02' AND chegada <>''
                    // ORDER BY chegada.
                    aux.populaDataGridView(aux.strConexao(),
                                    dgvClassificacao,
                                    "SELECT * FROM atletas WHERE " + sexoValor + " AND prova= '" + textoSql(cbProvas.Text) + "' AND corrida='" + textoSql(corridaCat) + "' AND chegada <>'' ORDER BY chegada");
                    // Runs after the fill, so the numbering is applied to the new rows in their
                    // arrival order.
                    AutoNumberRowsForGridView(dgvClassificacao);
                }
                AutoNumberRowsForGridView(dgvClassificacao);

                // These indexes are positions in a SELECT * result, so they follow the column
                // order of the atletas table. Columns 0, 3, 4 and 6 are titled and sized and the
                // rest are hidden; adding or reordering table columns would shift them.
                dgvClassificacao.Columns[0].HeaderText = "Atleta";
                dgvClassificacao.Columns[3].HeaderText = "Número";
                dgvClassificacao.Columns[4].HeaderText = "Tempo";
                dgvClassificacao.Columns[6].HeaderText = "Equipe";

                dgvClassificacao.Columns[0].Width = 230;
                dgvClassificacao.Columns[3].Width = 60;
                dgvClassificacao.Columns[4].Width = 65;
                dgvClassificacao.Columns[6].Width = 150;

                dgvClassificacao.Columns[1].Visible = false;
                dgvClassificacao.Columns[2].Visible = false;
                dgvClassificacao.Columns[5].Visible = false;
                dgvClassificacao.Columns[7].Visible = false;
                dgvClassificacao.Columns[8].Visible = false;
                dgvClassificacao.Columns[9].Visible = false;
                dgvClassificacao.Columns[10].Visible = false;
                dgvClassificacao.Columns[11].Visible = false;

            }
            catch (Exception)
            {
            }
            // This line is outside the try, so the export button is enabled even when the query or
            // the layout failed.
            btnExpResultados.Enabled = true;
        }

        private void cbProvas_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Lists finishers of the selected prova from every race and both sexes, earliest chegada
        /// first. Only column 0 (athlete) and column 4 (time) stay visible; the indexes again
        /// follow the atletas column order.
        /// </summary>
        private void btnConfirmaProvaClass_Click(object sender, EventArgs e)
        {            
            aux.populaDataGridView(aux.strConexao(),
                                            dgvClassificacao,
                                            "SELECT * FROM atletas WHERE prova='" + textoSql(cbProvas.Text) + "' AND chegada <> '' ORDER BY chegada ASC");

            dgvClassificacao.Columns[0].HeaderText = "Atleta";
            dgvClassificacao.Columns[4].HeaderText = "Tempo";

            dgvClassificacao.Columns[0].Width = 300;
            dgvClassificacao.Columns[4].Width = 100;

            dgvClassificacao.Columns[1].Visible = false;
            dgvClassificacao.Columns[2].Visible = false;
            dgvClassificacao.Columns[3].Visible = false;
            dgvClassificacao.Columns[5].Visible = false;
            dgvClassificacao.Columns[6].Visible = false;
            dgvClassificacao.Columns[7].Visible = false;
            dgvClassificacao.Columns[8].Visible = false;
            dgvClassificacao.Columns[9].Visible = false;
            dgvClassificacao.Columns[10].Visible = false;
            dgvClassificacao.Columns[11].Visible = false;

            // Gives each listed finisher a row number in the chegada order of the query.
            AutoNumberRowsForGridView(dgvClassificacao);
        }

        /// <summary>
        /// Writes the distinct, non-empty athlete e-mails in ascending order to emailsAtletas.txt
        /// in the application directory, under a dated header, then offers to open the file.
        /// Failures at any step are reported in a message box instead of being thrown.
        /// </summary>
        private void btnExpEmails_Click(object sender, EventArgs e)
        {
            // Returns before any database or file work when EnsureLicensed returns false.
            if (!LicenseGuard.EnsureLicensed()) return;

            // 1. Definir a query SQL
            string sql = "SELECT DISTINCT email FROM atletas WHERE email <> '' ORDER BY email ASC";

            // 2. Definir o caminho do arquivo de saída
            string caminhoArquivo = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "emailsAtletas.txt");

            try
            {
                // Criamos um StringBuilder para montar o texto antes de gravar no arquivo
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                // 3. Executar a consulta e ler os dados
                using (var conexao = new SQLiteConnection(aux.strConexao()))
                {
                    // The nested using blocks dispose the reader, the command and the connection
                    // in that order, even when reading throws.
                    conexao.Open();
                    using (var comando = new SQLiteCommand(sql, conexao))
                    {
                        using (var leitor = comando.ExecuteReader())
                        {
                            // The header is added only when at least one row comes back. An empty
                            // result therefore leaves sb.Length at 0 and takes the "no e-mails"
                            // branch instead of writing a header-only file.
                            if (leitor.HasRows)
                            {
                                // ToShortDateString uses the current culture, so the date format
                                // in the header depends on the machine's settings.
                                sb.AppendLine(".:: E-MAILS ::. (" + DateTime.Now.ToShortDateString() + ")");
                                sb.AppendLine("");

                                while (leitor.Read())
                                {
                                    sb.AppendLine(leitor["email"].ToString());
                                }
                            }
                        }
                    }
                }

                // 4. Gravar o arquivo
                if (sb.Length > 0)
                {
                    // WriteAllText replaces any earlier file of the same name. Encoding.UTF8
                    // writes a byte order mark at the start of the file.
                    System.IO.File.WriteAllText(caminhoArquivo, sb.ToString(), System.Text.Encoding.UTF8);

                    var resultado = MessageBox.Show("E-mails gerados com sucesso! Deseja visualizá-los?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (resultado == DialogResult.Yes)
                    {
                        // Passes the file path to Process.Start so the program associated with
                        // .txt files opens it.
                        System.Diagnostics.Process.Start(caminhoArquivo);
                    }
                }
                else
                {
                    MessageBox.Show("Nenhum e-mail foi encontrado.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message is shown here, without the stack trace that the start/stop
                // handlers include.
                MessageBox.Show("Erro ao gerar a lista de e-mails: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnInfoUltimaProva_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Formats the general stopwatch as HH:MM:SS, for example an elapsed 1:05:09 gives
        /// "01:05:09". Elapsed.Hours runs only from 0 to 23, so after 24 hours the days are not
        /// included.
        /// </summary>
        private void timerProvas_Tick(object sender, EventArgs e)
        {
            string tempo = string.Format("{0:00}:{1:00}:{2:00}",
                                    cronometroGeral.Elapsed.Hours,
                                    cronometroGeral.Elapsed.Minutes,
                                    cronometroGeral.Elapsed.Seconds);            
        }

        /// <summary>
        /// Pauses or resumes the general stopwatch without resetting it. In "largada" a click stops
        /// it and sets "chegada"; the next click calls Start, which continues from the paused
        /// elapsed time.
        /// </summary>
        private void btnParaCronometroGeral_Click(object sender, EventArgs e)
        {
            switch (statusCronometroGeral)
            {
                case "largada":
                    statusCronometroGeral = "chegada";
                    cronometroGeral.Stop();
                    break;
                case "chegada":
                    statusCronometroGeral = "largada";
                    cronometroGeral.Start();
                    break;
            }
        }

        /// <summary>
        /// Switches to by-race mode and enables only cbCorridas. Unlike rbProvas_CheckedChanged, it
        /// does not clear rows or touch the export button.
        /// </summary>
        private void rbCorridas_CheckedChanged(object sender, EventArgs e)
        {
            dgvClassificacao.DataSource = null;            
            cbCategoriaClass.Enabled = false;
            cbProvas.Enabled = false;
            cbCorridas.Enabled = true;
        }

        private void btnConfirmaCorridaClass_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// On each mouse click, passes the provas query, the descricao column and the combo box to
        /// preencheCB to fill cbProvas.
        /// </summary>
        private void cbProvas_MouseClick(object sender, MouseEventArgs e)
        {
            preencheCB("SELECT * FROM provas", "descricao", cbProvas);
        }

        /// <summary>
        /// Shows the by-race classification. frmConfCorridaSexo supplies only the sex code, and the
        /// race comes from cbCorridas.Text. Unlike the by-prova view, athletes with desclassificado
        /// = 's' are left out, and there is no index check, so every selection change opens the
        /// dialog.
        /// </summary>
        private void cbCorridas_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Abre o novo formulário para capturar Sexo e Corrida
                frmConfCorridaSexo formConfCorridaSexo = new frmConfCorridaSexo();
                formConfCorridaSexo.ShowDialog();
                // Only Sexo is read from this dialog; the race filter comes from the combo box.
                sexoCat = formConfCorridaSexo.Sexo;

                // Usa os valores capturados no novo formulário
                string sexoValor = null;
                if (sexoCat == "a")
                    sexoValor = "(sexo='m' OR sexo='f')";
                else if (sexoCat == "m")
                    sexoValor = "sexo='m'";
                else if (sexoCat == "f")
                    sexoValor = "sexo='f'";
                
                // Example: race "03" with sex "f" gives WHERE sexo='f' AND corrida= '03' AND
                // chegada <>'' AND desclassificado <> 's' ORDER BY chegada.
                aux.populaDataGridView(aux.strConexao(),
                                    dgvClassificacao,
                                    "SELECT * FROM atletas WHERE " + sexoValor + " AND corrida= '" + textoSql(cbCorridas.Text) + "' AND chegada <>'' AND desclassificado <> 's' ORDER BY chegada");
                
                AutoNumberRowsForGridView(dgvClassificacao);

                // Columns 0, 1 and 4 are shown as athlete, category and time. The positions follow
                // the atletas column order returned by SELECT *.
                dgvClassificacao.Columns[0].HeaderText = "Atleta";
                dgvClassificacao.Columns[1].HeaderText = "Categoria";
                dgvClassificacao.Columns[4].HeaderText = "Tempo";

                dgvClassificacao.Columns[0].Width = 250;
                dgvClassificacao.Columns[1].Width = 250;
                dgvClassificacao.Columns[4].Width = 100;

                dgvClassificacao.Columns[2].Visible = false;
                dgvClassificacao.Columns[3].Visible = false;
                dgvClassificacao.Columns[5].Visible = false;
                dgvClassificacao.Columns[6].Visible = false;
                dgvClassificacao.Columns[7].Visible = false;
                dgvClassificacao.Columns[8].Visible = false;
                dgvClassificacao.Columns[9].Visible = false;
                dgvClassificacao.Columns[10].Visible = false;
                dgvClassificacao.Columns[11].Visible = false;
                
                try
                {
                    // Rows.Clear throws InvalidOperationException while the grid is data-bound.
                    // The empty catch keeps that from skipping the rest of the handler, so
                    // btnExpResultados is still enabled. Mono clears the bound rows instead of
                    // throwing, which would empty the list just filled, so it runs only unbound.
                    if (dgvClassificacao.DataSource == null)
                        dgvClassificacao.Rows.Clear();
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
            }

            // Outside the outer try, so the export button is enabled even if the dialog, the query
            // or the layout failed.
            btnExpResultados.Enabled = true;
        }

        private void btnExpResultadosPDF_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal; for example
        /// a'b becomes a''b, which SQLite reads back as a'b. A null input returns null, which
        /// string concatenation treats as empty.
        /// </summary>
        private static string textoSql(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Checks that a race is selected in cbPremiacaoCorrida and that atletas has at least one
        /// row for it. It then has GeraResultadoCategorias build the report and asks whether to
        /// view it. The PDF is made and opened only on Yes, so answering No produces no PDF.
        /// </summary>
        private void exportaTodasCategorias()
        {
            // The WHERE clause is built before the empty check but used only after it. The race
            // text is escaped with textoSql.
            string whereCorrida = " WHERE corrida='" + textoSql(cbPremiacaoCorrida.Text) + "'";
            if (string.IsNullOrEmpty(cbPremiacaoCorrida.Text))
            {
                MessageBox.Show("Selecione a corrida para gerar o relatório.", "Classificação por categoria", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Counts every row of atletas for the race, finished or not. Fewer than one row is
                // reported as a race that was not held.
                if (aux.verificaQtdeRegistros("atletas", whereCorrida) < 1)
                    MessageBox.Show("A corrida " + cbPremiacaoCorrida.Text + " não foi realizada.", "Classificação por categoria", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                {
                    GeraResultadoCategorias("Classificação por Categorias - corrida " + cbPremiacaoCorrida.Text);
                    DialogResult r = MessageBox.Show("Resultados gerados com sucesso! Deseja visualizá-los?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (r == DialogResult.Yes)
                    {
                        try
                        {
                            // Define os caminhos para ser acessados as classificações gerdas pelo script GeraResultadoCategorias;
                            string appDir = AppDomain.CurrentDomain.BaseDirectory;
                            string resultadoCategoriasPath = Path.Combine(appDir, "resultadoCorridaTodasCategorias.txt");

                            // Cria um PDF com as classificações;
                            geraPDF(resultadoCategoriasPath);

                            // PDF do GeraResultadoCategorias será aberto aqui;
                            string caminhoPDF = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "resultadoCorridaTodasCategorias.pdf");
                            // The PDF path is built on its own from the same base name as the text
                            // file. It is opened only if a file with that name exists; otherwise
                            // an error box is shown.
                            if (File.Exists(caminhoPDF))
                            {
                                Process.Start(caminhoPDF);
                            }
                            else
                            {
                                MessageBox.Show("Erro ao abrir o PDF. Arquivo não gerado.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Exceptions from geraPDF or Process.Start end up here. The whole
                            // exception, including its stack trace, goes into the message.
                            MessageBox.Show("Classificação não gerada.\n\n" + ex, "Geração de arquivo PDF", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same validate, generate, ask and convert flow as exportaTodasCategorias. Here
        /// GeraResultadoCategoriasPorSexo also receives the race text, and the files are
        /// resultadoCorridaCategoriasPorSexo.txt and .pdf.
        /// </summary>
        private void exportaCategoriasSeparadasSexo()
        {
            string whereCorrida = " WHERE corrida='" + textoSql(cbPremiacaoCorrida.Text) + "'";
            if (string.IsNullOrEmpty(cbPremiacaoCorrida.Text))
            {
                MessageBox.Show("Selecione a corrida para gerar o relatório.", "Classificação por categoria", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (aux.verificaQtdeRegistros("atletas", whereCorrida) < 1)
                    MessageBox.Show("A corrida " + cbPremiacaoCorrida.Text + " não foi realizada.", "Classificação por categoria", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                {
                    // The report title and the raw race text are passed as separate arguments.
                    // Only the count query above uses the escaped form.
                    GeraResultadoCategoriasPorSexo("Classificação por Categorias Separadas por Sexo - corrida " + cbPremiacaoCorrida.Text, cbPremiacaoCorrida.Text);
                    DialogResult r = MessageBox.Show("Resultados gerados com sucesso! Deseja visualizá-los?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (r == DialogResult.Yes)
                    {
                        try
                        {
                            // Define os caminhos para ser acessados as classificações gerdas pelo script GeraResultadoCategorias;
                            string appDir = AppDomain.CurrentDomain.BaseDirectory;
                            string resultadoCategoriasPath = Path.Combine(appDir, "resultadoCorridaCategoriasPorSexo.txt");

                            // Cria um PDF com as classificações;
                            geraPDF(resultadoCategoriasPath);

                            // PDF do GeraResultadoCategorias será aberto aqui;
                            string caminhoPDF = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "resultadoCorridaCategoriasPorSexo.pdf");
                            if (File.Exists(caminhoPDF))
                            {
                                Process.Start(caminhoPDF);
                            }
                            else
                            {
                                MessageBox.Show("Erro ao abrir o PDF. Arquivo não gerado.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Classificação não gerada.\n\n" + ex, "Geração de arquivo PDF", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same validate, generate, ask and convert flow as exportaTodasCategorias. Here
        /// GeraResultadoPorProvaESexo receives the title and the race text, and the files are
        /// resultadoCorridaPorProvaEPorSexo.txt and .pdf.
        /// </summary>
        private void exportaTodasProvasSeparadasSexo()
        {
            string whereCorrida = " WHERE corrida='" + textoSql(cbPremiacaoCorrida.Text) + "'";
            if (string.IsNullOrEmpty(cbPremiacaoCorrida.Text))
            {
                MessageBox.Show("Selecione a corrida para gerar o relatório.", "Classificação por categoria", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (aux.verificaQtdeRegistros("atletas", whereCorrida) < 1)
                    MessageBox.Show("A corrida " + cbPremiacaoCorrida.Text + " não foi realizada.", "Classificação por categoria", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                {
                    GeraResultadoPorProvaESexo("Classificação por Prova Separadas por Sexo - corrida " + cbPremiacaoCorrida.Text, cbPremiacaoCorrida.Text);
                    DialogResult r = MessageBox.Show("Resultados gerados com sucesso! Deseja visualizá-los?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (r == DialogResult.Yes)
                    {
                        try
                        {
                            // Define os caminhos para ser acessados as classificações gerdas pelo script GeraResultadoCategorias;
                            string appDir = AppDomain.CurrentDomain.BaseDirectory;
                            // This method finds the report output only through these fixed file
                            // names, so renaming the report files means changing the names here
                            // too.
                            string resultadoCategoriasPath = Path.Combine(appDir, "resultadoCorridaPorProvaEPorSexo.txt");

                            // Cria um PDF com as classificações;
                            geraPDF(resultadoCategoriasPath);

                            // PDF do GeraResultadoCategorias será aberto aqui;
                            string caminhoPDF = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "resultadoCorridaPorProvaEPorSexo.pdf");
                            // Opens the PDF only if it exists after geraPDF; a missing file gets
                            // an error box instead of an exception.
                            if (File.Exists(caminhoPDF))
                            {
                                Process.Start(caminhoPDF);
                            }
                            else
                            {
                                MessageBox.Show("Erro ao abrir o PDF. Arquivo não gerado.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Classificação não gerada.\n\n" + ex, "Geração de arquivo PDF", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }

    }
}
