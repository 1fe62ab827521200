/*
 * Part of the main form that exports athletes to CSV, filters keys in two text boxes, opens the
 * license dialog, and checks for and downloads updates. Export requires a passing license check
 * and at least one row in dgvAtletas, then streams the atletas table straight to the chosen file.
 * The update check compares a version string read over HTTP with Sistema.Versao. On confirmation
 * it saves the new executable in an update folder, starts a separate updater and exits. Dispose
 * here releases the designer components of the whole Principal form.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace racecontrol
{
    public partial class Principal : Form
    {
        private void btnExportarPlanilha_Click(object sender, EventArgs e)
        {
            // When LicenseGuard.EnsureLicensed returns false, the export stops here.
            if (!LicenseGuard.EnsureLicensed()) return;
            // The grid count only gates the export; the rows written come from a fresh query, not
            // from the grid.
            int rows = dgvAtletas.RowCount;

            if (rows < 1)
            {
                MessageBox.Show(
                    "Não é possível gerar relatórios: sem registros.",
                    "Atenção!",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand
                );
                return;
            }

            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = "Relatório de atletas";
                sfd.Filter = "Arquivo CSV (*.csv)|*.csv";
                // The yyyyMMdd_HHmmss stamp makes default names sort by creation time and differ
                // from second to second.
                sfd.FileName = "Relatório de Atletas_" +
                               DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv";

                // Cancelling returns before any connection or file is opened.
                if (sfd.ShowDialog() != DialogResult.OK)
                    return;

                string caminho = sfd.FileName;

                using (SQLiteConnection con = new SQLiteConnection(aux.strConexao()))
                {
                    con.Open();

                    // The column order here must match the header and the format placeholders
                    // below.
                    string sql = "SELECT numero, nome, datanasc, tamanho_camisa, prova, telefone, cpf_cin " +
                                 "FROM atletas ORDER BY Nome";

                    using (SQLiteCommand cmd = new SQLiteCommand(sql, con))
                    using (SQLiteDataReader dr = cmd.ExecuteReader())
                    using (StreamWriter sw = new StreamWriter(caminho, false, System.Text.Encoding.UTF8))
                    {
                        // Cabeçalho do CSV (separador ;)
                        sw.WriteLine("Número;Nome;Data Nascimento;Tamanho Camisa;Prova;Telefone;CPF/CIN");

                        while (dr.Read())
                        {
                            // Fields are separated by semicolons; numero is written as it is,
                            // while the text fields pass through TratarTexto.
                            string linha = string.Format("{0};{1};{2};{3};{4};{5};{6}",
                                dr["numero"],
                                TratarTexto(dr["nome"]),
                                TratarTexto(dr["datanasc"]),
                                TratarTexto(dr["tamanho_camisa"]),
                                TratarTexto(dr["prova"]),
                                TratarTexto(dr["telefone"]),
                                TratarTexto(dr["cpf_cin"])
                            );

                            sw.WriteLine(linha);
                        }
                    }
                }

                // This runs only when every row was written; any exception above shows ex.Message
                // instead.
                MessageBox.Show(
                    "Exportação realizada com sucesso!",
                    "Sucesso",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information
                );
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    "Erro ao exportar: " + ex.Message,
                    "Erro",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand
                );
            }
        }


        private void lbQtdeAtletas_Click(object sender, EventArgs e)
        {

        }

        private void cbTamCamisa_SelectedIndexChanged(object sender, EventArgs e)
        {

        }


        private void btnValidarLicenca_Click(object sender, EventArgs e)
        {
            // AtualizarStatusLicenca runs after the modal dialog closes, whatever its result, so
            // the status reflects anything changed in it.
            frmLicenca tela = new frmLicenca();
            tela.ShowDialog();
            AtualizarStatusLicenca();
        }

        private void cbPremiacaoCorrida_SelectedIndexChanged(object sender, EventArgs e)
        {

        }



        private void tbcpfcin_KeyPress(object sender, KeyPressEventArgs e)
        {


            String stringPermitidos = "0123456789";

            // Digits, Backspace and space get through; any other character, such as '.' or '-', is
            // dropped.
            if (!stringPermitidos.Contains(e.KeyChar.ToString().ToUpper())
                && e.KeyChar != (char)Keys.Back && e.KeyChar != (char)Keys.Space)
            {
                e.Handled = true;
            }




        }

        private void tbdistancia_km_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar)) return;          // qualquer número 0-9
            if (e.KeyChar == (char)Keys.Back) return;     // Backspace
            // A comma passes only while the box has none: "12" then "," gives "12,". The check
            // reads the whole text and not the selection, so typing over a selected comma is
            // blocked too.
            if (e.KeyChar == ',')                         // só permite uma vírgula
            {
                if (!tbdistancia_km.Text.Contains(","))
                    return;
            }

            // Anything that did not return above, such as a letter, a dot or a second comma, is
            // swallowed.
            e.Handled = true;

        }

        private void btnAtualizarSistema_Click(object sender, EventArgs e)
        {
            try
            {
                // Sempre baixar versão nova sem cache
                string arquivoVersao =
                    "https://updates.example/racecontrol-corridas-de-rua/updates/version.txt?v="
                    + DateTime.Now.Ticks;

                using (System.Net.WebClient wc = new System.Net.WebClient())
                {
                    // desabilita cache
                    wc.CachePolicy = new System.Net.Cache.RequestCachePolicy(
                        System.Net.Cache.RequestCacheLevel.NoCacheNoStore);

                    // Trim removes surrounding whitespace and line breaks before the text is
                    // parsed.
                    string novaVersao = wc.DownloadString(arquivoVersao).Trim();

                    // Version compares part by part, so 1.10 is newer than 1.9, which a plain text
                    // comparison would get wrong; a malformed string throws and its message is
                    // shown by the catch.
                    Version versaoAtual = new Version(Sistema.Versao);
                    Version versaoInternet = new Version(novaVersao);

                    // Se não houver atualização
                    if (versaoInternet <= versaoAtual)
                    {
                        MessageBox.Show(
                            "Você já está utilizando a versão mais recente.",
                            "RaceControl",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information
                        );
                        return;
                    }

                    // Pergunta se quer atualizar
                    DialogResult r = MessageBox.Show(
                        "Nova versão encontrada (" + novaVersao + ").\n\nDeseja atualizar agora?",
                        "Atualização disponível",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question
                    );

                    // Answering No returns without a message.
                    if (r == DialogResult.Yes)
                    {
                        BaixarAtualizacao();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void BaixarAtualizacao()
        {
            try
            {
                // A new Guid per call keeps caches from serving an earlier executable.
                string urlExe =
                    "https://updates.example/racecontrol-corridas-de-rua/updates/racecontrol.exe?nocache="
                    + Guid.NewGuid().ToString();

                string pasta =
                    Path.Combine(Application.StartupPath, "update");

                // CreateDirectory does nothing when the folder already exists.
                Directory.CreateDirectory(pasta);

                // The download replaces any racecontrol.exe already in the update folder.
                string destino =
                    Path.Combine(pasta, "racecontrol.exe");

                using (System.Net.WebClient wc =
                    new System.Net.WebClient())
                {
                    wc.DownloadFile(urlExe, destino);
                }

                MessageBox.Show(
                    "Atualização baixada com sucesso.\n\n" +
                    "O sistema será fechado para concluir a atualização.",
                    "RaceControl",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information
                );

                // The updater must sit beside the running executable; if it is missing,
                // Process.Start throws and the catch shows the message instead of exiting.
                string updater =
                    Path.Combine(Application.StartupPath, "RaceControlUpdater.exe");

                Process.Start(updater);

                // Exit runs only after the updater has started, and it closes every form of this
                // process.
                Application.Exit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components may be null when the designer created no such items.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
