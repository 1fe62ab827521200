/*
 * Imports athletes from the first sheet of an Excel workbook into the SQLite atletas table, and
 * holds other main-form handlers for report exports, PDF generation and dialog buttons.
 * btnImportar_Click shows the progress form, kept in the shared field frm, and passes the chosen
 * path to the worker bg. The Bg_ handlers are written for that worker's DoWork, ProgressChanged
 * and RunWorkerCompleted events. ImportarAtletasOtimizado runs on the worker thread and reports
 * progress that Bg_ProgressChanged forwards to frm. Bg_RunWorkerCompleted then restores the
 * button, closes frm and refreshes the lists. After the athlete insert commits, the category, team
 * and event names found in the sheet are added to their lookup tables.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.Mail;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Excel = Microsoft.Office.Interop.Excel;

namespace racecontrol
{
    public partial class Principal : Form
    {
        /// <summary>
        /// Opens the time-adjustment dialog modally, and only after the license check passes.
        /// </summary>
        private void btnAjusteTempos_Click(object sender, EventArgs e)
        {
            if (!LicenseGuard.EnsureLicensed()) return;

            AjusteTempos fAt = new AjusteTempos();
            fAt.ShowDialog();
        }

        /// <summary>
        /// When checked, closes any form open under the name "ResultadosParciais" and shows a new
        /// frmResultadosParciais without blocking. When unchecked, closes that open form. Every
        /// exception, including one from looking up a form that is not open, is swallowed by the
        /// empty catch.
        /// </summary>
        private void ckbResultadosParcAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (!LicenseGuard.EnsureLicensed())
            {
                return;
            }

            try
            {
                if (ckbResultadosParcAuto.Checked)
                {
                    frmResultadosParciais fParciais;

                    // Application.OpenForms is indexed by the form's Name, so only a form named
                    // "ResultadosParciais" matches. Both branches end by showing a fresh instance,
                    // and the first branch closes the old one before that.
                    if (Application.OpenForms["ResultadosParciais"] != null)
                    {
                        Application.OpenForms["ResultadosParciais"].Close();
                        fParciais = new frmResultadosParciais();
                        fParciais.Show();
                    }
                    else
                    {
                        fParciais = new frmResultadosParciais();
                        fParciais.Show();
                    }
                }
                else
                {
                    Application.OpenForms["ResultadosParciais"].Close();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Lets the user pick an .xls or .xlsx file, locks the import button and hands the path to
        /// the background worker. The button, cursor and caption are restored in
        /// Bg_RunWorkerCompleted. They are restored here only when starting the worker throws.
        /// </summary>
        private void btnImportar_Click(object sender, EventArgs e)
        {
            if (!LicenseGuard.EnsureLicensed()) return;

            OpenFileDialog xl = new OpenFileDialog
            {
                Filter = "Microsoft Excel|*.xls;*.xlsx",
                Title = "Selecione o Arquivo",
                InitialDirectory = @"C:\"
            };

            // Cancelling the file dialog returns before any UI state is changed.
            if (xl.ShowDialog() != DialogResult.OK) return;

            try
            {
                btnImportar.Enabled = false;
                this.Cursor = Cursors.WaitCursor;
                btnImportar.Text = "Importando...";

                // frm is shared with the progress and completion handlers, which update it, close
                // it and set it back to null. Show(this) makes the main form its owner, so it
                // stays in front of the main window.
                frm = new FrmImportacaoProgresso();
                frm.Show(this);

                // The file path travels as the DoWork argument. If the worker is still busy,
                // RunWorkerAsync throws and the catch below puts the button back.
                bg.RunWorkerAsync(xl.FileName);
            }
            catch (Exception ex)
            {
                // Only failures raised while starting the import land here. Errors thrown inside
                // the worker arrive as e.Error in Bg_RunWorkerCompleted.
                MessageBox.Show(
                    "Erro ao importar os dados.\n\nVerifique se o Microsoft Excel está instalado corretamente nesta máquina.\n\nDetalhes: " + ex.Message,
                    "Importação de Dados",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                this.Cursor = Cursors.Arrow;
                btnImportar.Text = "Importar";
                btnImportar.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on the worker thread. The path comes back out of e.Argument, and the returned
        /// ResultadoImportacao goes into e.Result. An exception from the import is not caught here;
        /// BackgroundWorker hands it to the completion handler as e.Error.
        /// </summary>
        private void Bg_DoWork(object sender, DoWorkEventArgs e)
        {
            string filePath = e.Argument.ToString();
            e.Result = ImportarAtletasOtimizado(filePath, sender as BackgroundWorker);
        }

        /// <summary>
        /// Runs on the UI thread. It ignores reports whose UserState is not a ProgressoImportacao,
        /// and reports that arrive after frm has been closed and set to null.
        /// </summary>
        private void Bg_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ProgressoImportacao dados = e.UserState as ProgressoImportacao;

            if (frm != null && dados != null)
            {
                frm.Atualizar(e.ProgressPercentage, dados.Mensagem);
            }
        }

        /// <summary>
        /// Restores the button and cursor and closes the progress form before anything else. This
        /// leaves the form usable whether the import failed or succeeded.
        /// </summary>
        private void Bg_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnImportar.Enabled = true;
            this.Cursor = Cursors.Arrow;
            btnImportar.Text = "Importar";

            if (frm != null)
            {
                frm.Close();
                frm = null;
            }

            // This return must come before e.Result is read: RunWorkerCompletedEventArgs.Result
            // rethrows when Error is set.
            if (e.Error != null)
            {
                MessageBox.Show(
                    "Erro ao importar os dados.\n\n" + e.Error.Message,
                    "Importação de Dados",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            ResultadoImportacao resultado = e.Result as ResultadoImportacao;

            if (resultado == null)
            {
                MessageBox.Show(
                    "A importação não retornou resultado.",
                    "Importação de Dados",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            // The race list and the athletes grid are refreshed in separate try blocks. A failure
            // in one does not stop the other or hide the summary below.
            try
            {
                atualizaListaCorridas();
            }
            catch
            {
                // não bloqueia o sucesso da importação
            }

            try
            {
                aux.populaDataGridView(
                    aux.strConexao(),
                    dgvAtletas,
                    "SELECT * FROM atletas ORDER BY nome ASC");
            }
            catch
            {
                // não bloqueia o sucesso da importação
            }

            // Importados counts rows the INSERT OR IGNORE actually added, Ignorados counts rows it
            // skipped with zero changes, and Erros counts rows whose reading or insert threw.
            // Fully blank rows appear in none of the three.
            MessageBox.Show(
                "Importação concluída!\n\n" +
                "Novos registros: " + resultado.Importados + "\n" +
                "Ignorados (já existentes): " + resultado.Ignorados + "\n" +
                "Erros: " + resultado.Erros,
                "Importação de Dados",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        /// <summary>
        /// Opens the workbook through Excel automation and reads the first sheet's used range from
        /// row 2, columns 1 to 17. Each cell is trimmed and cut to a field limit. Each non-blank
        /// row is inserted inside one transaction, and the distinct category, team and event names
        /// are collected for the lookup tables. The finally block always closes the workbook
        /// without saving, quits Excel and releases the COM references. Exceptions outside the
        /// per-row catch then propagate to the worker as e.Error.
        /// </summary>
        private ResultadoImportacao ImportarAtletasOtimizado(string excelFilePath, BackgroundWorker worker)
        {
            ResultadoImportacao resultado = new ResultadoImportacao();

            Excel.Application excelApp = null;
            Excel.Workbook workbook = null;
            Excel.Worksheet worksheet = null;
            Excel.Range range = null;

            // These sets collect the distinct trimmed names from columns 2, 7 and 8.
            // OrdinalIgnoreCase makes "Elite" and "ELITE" a single entry, and Add keeps the first
            // spelling met.
            HashSet<string> categoriasExcel = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            HashSet<string> equipesExcel = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            HashSet<string> provasExcel = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            try
            {
                if (worker != null)
                {
                    worker.ReportProgress(0, new ProgressoImportacao { Mensagem = "Abrindo planilha..." });
                }

                // Creates the COM object registered under this class id and casts it to
                // Excel.Application. If creation fails, the exception reaches the completion
                // handler through e.Error after the finally block runs.
                Type excelType = Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046"));
                excelApp = (Excel.Application)Activator.CreateInstance(excelType);

                // Every optional Open argument is Type.Missing, so Excel applies its defaults for
                // format, password and read-only mode.
                workbook = excelApp.Workbooks.Open(
                    excelFilePath,
                    Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing);

                // The Sheets collection is 1-based, so index 1 is the first sheet in tab order.
                worksheet = (Excel.Worksheet)workbook.Sheets[1];
                range = worksheet.UsedRange;

                // linhas is the row count of the used range, and the loop uses it as the last
                // sheet row to read. For example, a used range starting at A1 with 151 rows gives
                // reads of rows 2 to 151.
                int linhas = range.Rows.Count;

                using (SQLiteConnection con = new SQLiteConnection(aux.strConexao()))
                {
                    con.Open();

                    // One transaction wraps every insert, so SQLite writes at commit instead of
                    // once per row. If an exception escapes the loop, disposing the uncommitted
                    // transaction rolls back all rows of this import.
                    using (SQLiteTransaction trans = con.BeginTransaction())
                    {
                        // OR IGNORE makes a row that violates a constraint of atletas be skipped
                        // with zero rows changed instead of raising. That zero is what separates
                        // Ignorados from Importados below.
                        string sqlInsert = @"
                        INSERT OR IGNORE INTO atletas
                            (nome, categoria, sexo, numero, chegada, status, equipe, prova, email, telefone, cpf_cin, tamanho_camisa, ativo, corrida, datanasc, cidade, desclassificado)
                        VALUES
                            (@nome, @categoria, @sexo, @numero, @chegada, @status, @equipe, @prova, @email, @telefone, @cpf_cin, @tamanho_camisa, @ativo, @corrida, @datanasc, @cidade, @desclassificado);";

                        // The command and its 17 parameters are built once, and only the values
                        // change per row. Every parameter, including chegada and datanasc, is
                        // typed as string.
                        using (SQLiteCommand cmd = new SQLiteCommand(sqlInsert, con))
                        {
                            cmd.Transaction = trans;

                            cmd.Parameters.Add("@nome", DbType.String);
                            cmd.Parameters.Add("@categoria", DbType.String);
                            cmd.Parameters.Add("@sexo", DbType.String);
                            cmd.Parameters.Add("@numero", DbType.String);
                            cmd.Parameters.Add("@chegada", DbType.String);
                            cmd.Parameters.Add("@status", DbType.String);
                            cmd.Parameters.Add("@equipe", DbType.String);
                            cmd.Parameters.Add("@prova", DbType.String);
                            cmd.Parameters.Add("@email", DbType.String);
                            cmd.Parameters.Add("@telefone", DbType.String);
                            cmd.Parameters.Add("@cpf_cin", DbType.String);
                            cmd.Parameters.Add("@tamanho_camisa", DbType.String);
                            cmd.Parameters.Add("@ativo", DbType.String);
                            cmd.Parameters.Add("@corrida", DbType.String);
                            cmd.Parameters.Add("@datanasc", DbType.String);
                            cmd.Parameters.Add("@cidade", DbType.String);
                            cmd.Parameters.Add("@desclassificado", DbType.String);

                            // Row 1 is treated as the header. Columns 1 to 17 map in order to the
                            // 17 fields of the insert.
                            for (int i = 2; i <= linhas; i++)
                            {
                                try
                                {
                                    // Each value is trimmed, then cut to a maximum length. A
                                    // 45-character name keeps its first 40 characters, sexo keeps
                                    // 1 and numero keeps 4. chegada, in column 5, is the only
                                    // field stored at full length.
                                    string nome = LimitarTexto(ObterTextoCelula(worksheet, i, 1), 40);
                                    string categoria = LimitarTexto(ObterTextoCelula(worksheet, i, 2), 20);
                                    string sexo = LimitarTexto(ObterTextoCelula(worksheet, i, 3), 1);
                                    string numero = LimitarTexto(ObterTextoCelula(worksheet, i, 4), 4);
                                    string chegada = ObterTextoCelula(worksheet, i, 5);
                                    string status = LimitarTexto(ObterTextoCelula(worksheet, i, 6), 1);
                                    string equipe = LimitarTexto(ObterTextoCelula(worksheet, i, 7), 20);
                                    string prova = LimitarTexto(ObterTextoCelula(worksheet, i, 8), 20);
                                    string email = LimitarTexto(ObterTextoCelula(worksheet, i, 9), 60);
                                    string telefone = LimitarTexto(ObterTextoCelula(worksheet, i, 10), 11);
                                    string cpf = LimitarTexto(ObterTextoCelula(worksheet, i, 11), 11);
                                    string tamanho_camisa = LimitarTexto(ObterTextoCelula(worksheet, i, 12), 11);
                                    string ativo = LimitarTexto(ObterTextoCelula(worksheet, i, 13), 1);
                                    string corrida = LimitarTexto(ObterTextoCelula(worksheet, i, 14), 2);
                                    string datanasc = LimitarTexto(ObterTextoCelula(worksheet, i, 15), 8);
                                    string cidade = LimitarTexto(ObterTextoCelula(worksheet, i, 16), 50);
                                    string desclassificado = LimitarTexto(ObterTextoCelula(worksheet, i, 17), 1);

                                    // A row is skipped only when all 17 fields are empty or
                                    // whitespace. The skip touches no counter.
                                    if (LinhaEstaVazia(nome, categoria, sexo, numero, chegada, status, equipe, prova, email, telefone, cpf, tamanho_camisa, ativo, corrida, datanasc, cidade, desclassificado))
                                    {
                                        continue;
                                    }

                                    // Names are collected before the insert runs. A name from a
                                    // row that is later ignored or fails still reaches the lookup
                                    // tables.
                                    if (!string.IsNullOrWhiteSpace(categoria)) categoriasExcel.Add(categoria.Trim());
                                    if (!string.IsNullOrWhiteSpace(equipe)) equipesExcel.Add(equipe.Trim());
                                    if (!string.IsNullOrWhiteSpace(prova)) provasExcel.Add(prova.Trim());

                                    ((SQLiteParameter)cmd.Parameters["@nome"]).Value = ValorOuDbNull(nome);
                                    ((SQLiteParameter)cmd.Parameters["@categoria"]).Value = ValorOuDbNull(categoria);
                                    ((SQLiteParameter)cmd.Parameters["@sexo"]).Value = ValorOuDbNull(sexo);
                                    ((SQLiteParameter)cmd.Parameters["@numero"]).Value = ValorOuDbNull(numero);
                                    ((SQLiteParameter)cmd.Parameters["@chegada"]).Value = ValorOuDbNull(chegada);
                                    ((SQLiteParameter)cmd.Parameters["@status"]).Value = ValorOuDbNull(status);
                                    ((SQLiteParameter)cmd.Parameters["@equipe"]).Value = ValorOuDbNull(equipe);
                                    ((SQLiteParameter)cmd.Parameters["@prova"]).Value = ValorOuDbNull(prova);
                                    ((SQLiteParameter)cmd.Parameters["@email"]).Value = ValorOuDbNull(email);
                                    ((SQLiteParameter)cmd.Parameters["@telefone"]).Value = ValorOuDbNull(telefone);
                                    ((SQLiteParameter)cmd.Parameters["@cpf_cin"]).Value = ValorOuDbNull(cpf);
                                    ((SQLiteParameter)cmd.Parameters["@tamanho_camisa"]).Value = ValorOuDbNull(tamanho_camisa);
                                    ((SQLiteParameter)cmd.Parameters["@ativo"]).Value = ValorOuDbNull(ativo);
                                    ((SQLiteParameter)cmd.Parameters["@corrida"]).Value = ValorOuDbNull(corrida);
                                    ((SQLiteParameter)cmd.Parameters["@datanasc"]).Value = ValorOuDbNull(datanasc);
                                    ((SQLiteParameter)cmd.Parameters["@cidade"]).Value = ValorOuDbNull(cidade);
                                    ((SQLiteParameter)cmd.Parameters["@desclassificado"]).Value = ValorOuDbNull(desclassificado);

                                    // ValorOuDbNull stores blank fields as NULL rather than empty
                                    // text. ExecuteNonQuery returns 1 for a new row and 0 when OR
                                    // IGNORE skipped it.
                                    int retorno = cmd.ExecuteNonQuery();

                                    if (retorno > 0)
                                    {
                                        resultado.Importados++;
                                    }
                                    else
                                    {
                                        resultado.Ignorados++;
                                    }
                                }
                                catch
                                {
                                    // An exception from reading any cell or from the insert counts
                                    // one error for this row, and the loop moves on to the next
                                    // row.
                                    resultado.Erros++;
                                }

                                // Progress is reported every tenth row and on the last row. With
                                // linhas = 151, reports come at i = 10, 20, … 150 and at 151. Row
                                // 10 shows 6% (1000 / 151 = 6 in integer math) and row 151 shows
                                // 100%.
                                if (worker != null && (i % 10 == 0 || i == linhas))
                                {
                                    // The multiplication comes first so integer division does not
                                    // round to zero. Because i never exceeds linhas, the value
                                    // stays within 0 to 100. When linhas is 1 or less the loop
                                    // never runs, so there is no division by zero.
                                    int percentual = (i * 100) / linhas;

                                    worker.ReportProgress(
                                        percentual,
                                        new ProgressoImportacao
                                        {
                                            Mensagem = "Importando linha " + i + " de " + linhas + "..."
                                        });
                                }
                            }
                        }

                        // Nothing is written to atletas until this commit, after the whole loop
                        // has run.
                        trans.Commit();
                    }
                }

                // Each lookup table is written on its own connection and transaction after the
                // athlete commit. A failure here leaves the imported athletes in place and still
                // surfaces as e.Error.
                SalvarCategoriasNoBanco(categoriasExcel);
                SalvarEquipesNoBanco(equipesExcel);
                SalvarProvasNoBanco(provasExcel);
            }
            finally
            {
                // Close(false) discards changes, so no save prompt appears, and Quit then ends the
                // Excel session. The four references are released in reverse order of acquisition.
                // The forced collection and the wait for finalizers then finalize the remaining
                // runtime wrappers, such as those created for Cells and Rows.
                if (workbook != null)
                {
                    ((Excel._Workbook)workbook).Close(false, Type.Missing, Type.Missing);
                }

                if (excelApp != null)
                {
                    excelApp.Quit();
                }

                if (range != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
                if (worksheet != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(worksheet);
                if (workbook != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(workbook);
                if (excelApp != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(excelApp);

                range = null;
                worksheet = null;
                workbook = null;
                excelApp = null;

                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            return resultado;
        }

        /// <summary>
        /// Value2 returns the raw cell value without currency or date conversion. A date cell comes
        /// back as its serial number, and a numero cell holding 7 comes back as "7", not "0007". An
        /// empty cell gives "".
        /// </summary>
        private string ObterTextoCelula(Excel.Worksheet worksheet, int row, int col)
        {
            object valor = ((Excel.Range)worksheet.Cells[row, col]).Value2;
            return (valor != null) ? valor.ToString().Trim() : string.Empty;
        }

        /// <summary>
        /// Blank or whitespace input returns "", and other text is trimmed, then cut to limite
        /// characters. For example, LimitarTexto("  Maria Silva ", 5) returns "Maria".
        /// </summary>
        private string LimitarTexto(string valor, int limite)
        {
            if (string.IsNullOrWhiteSpace(valor)) return string.Empty;

            valor = valor.Trim();

            if (valor.Length > limite)
                valor = valor.Substring(0, limite);

            return valor;
        }

        /// <summary>
        /// Blank or whitespace text becomes DBNull.Value so the column stores NULL. Any other text
        /// is passed through unchanged.
        /// </summary>
        private object ValorOuDbNull(string texto)
        {
            if (string.IsNullOrWhiteSpace(texto))
                return DBNull.Value;

            return texto;
        }

        /// <summary>
        /// Returns false at the first non-blank value. It returns true when every value is blank,
        /// and also when no values are passed at all.
        /// </summary>
        private bool LinhaEstaVazia(params string[] valores)
        {
            foreach (string v in valores)
            {
                if (!string.IsNullOrWhiteSpace(v))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Loads every stored category description, trimmed, into a case-insensitive set, and
        /// closes the reader before the transaction starts. It then inserts only names missing from
        /// that set. Each inserted name is added to the set, so a repeat later in the input is
        /// skipped too.
        /// </summary>
        private void SalvarCategoriasNoBanco(IEnumerable<string> categorias)
        {
            using (SQLiteConnection con = new SQLiteConnection(aux.strConexao()))
            {
                con.Open();

                HashSet<string> existentes = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

                using (SQLiteCommand cmdConsulta = new SQLiteCommand("SELECT descricao FROM categorias", con))
                using (SQLiteDataReader rd = cmdConsulta.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        string desc = rd["descricao"] != DBNull.Value ? rd["descricao"].ToString().Trim() : string.Empty;
                        if (!string.IsNullOrWhiteSpace(desc)) existentes.Add(desc);
                    }
                }

                using (SQLiteTransaction trans = con.BeginTransaction())
                using (SQLiteCommand cmdInsert = new SQLiteCommand("INSERT INTO categorias (descricao) VALUES (@descricao)", con))
                {
                    cmdInsert.Transaction = trans;
                    cmdInsert.Parameters.Add("@descricao", DbType.String);

                    foreach (string nova in categorias)
                    {
                        string limpa = nova?.Trim() ?? string.Empty;
                        if (string.IsNullOrWhiteSpace(limpa)) continue;
                        if (existentes.Contains(limpa)) continue;

                        cmdInsert.Parameters["@descricao"].Value = limpa;
                        cmdInsert.ExecuteNonQuery();
                        existentes.Add(limpa);
                    }

                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// Works like the category save but against equipes.nome. Because matching ignores case, a
        /// team stored as "Equipe A" blocks "EQUIPE A" coming from the sheet.
        /// </summary>
        private void SalvarEquipesNoBanco(IEnumerable<string> equipes)
        {
            using (SQLiteConnection con = new SQLiteConnection(aux.strConexao()))
            {
                con.Open();

                HashSet<string> existentes = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

                using (SQLiteCommand cmdConsulta = new SQLiteCommand("SELECT nome FROM equipes", con))
                using (SQLiteDataReader rd = cmdConsulta.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        string desc = rd["nome"] != DBNull.Value ? rd["nome"].ToString().Trim() : string.Empty;
                        if (!string.IsNullOrWhiteSpace(desc)) existentes.Add(desc);
                    }
                }

                using (SQLiteTransaction trans = con.BeginTransaction())
                using (SQLiteCommand cmdInsert = new SQLiteCommand("INSERT INTO equipes (nome) VALUES (@nome)", con))
                {
                    cmdInsert.Transaction = trans;
                    cmdInsert.Parameters.Add("@nome", DbType.String);

                    foreach (string novo in equipes)
                    {
                        string limpo = novo?.Trim() ?? string.Empty;
                        if (string.IsNullOrWhiteSpace(limpo)) continue;
                        if (existentes.Contains(limpo)) continue;

                        cmdInsert.Parameters["@nome"].Value = limpo;
                        cmdInsert.ExecuteNonQuery();
                        existentes.Add(limpo);
                    }

                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// Applies the same existing-set check to provas.descricao. All new event names are
        /// inserted in one transaction that commits after the loop.
        /// </summary>
        private void SalvarProvasNoBanco(IEnumerable<string> provas)
        {
            using (SQLiteConnection con = new SQLiteConnection(aux.strConexao()))
            {
                con.Open();

                HashSet<string> existentes = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

                using (SQLiteCommand cmdConsulta = new SQLiteCommand("SELECT descricao FROM provas", con))
                using (SQLiteDataReader rd = cmdConsulta.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        string desc = rd["descricao"] != DBNull.Value ? rd["descricao"].ToString().Trim() : string.Empty;
                        if (!string.IsNullOrWhiteSpace(desc)) existentes.Add(desc);
                    }
                }

                using (SQLiteTransaction trans = con.BeginTransaction())
                using (SQLiteCommand cmdInsert = new SQLiteCommand("INSERT INTO provas (descricao) VALUES (@descricao)", con))
                {
                    cmdInsert.Transaction = trans;
                    cmdInsert.Parameters.Add("@descricao", DbType.String);

                    foreach (string nova in provas)
                    {
                        string limpa = nova?.Trim() ?? string.Empty;
                        if (string.IsNullOrWhiteSpace(limpa)) continue;
                        if (existentes.Contains(limpa)) continue;

                        cmdInsert.Parameters["@descricao"].Value = limpa;
                        cmdInsert.ExecuteNonQuery();
                        existentes.Add(limpa);
                    }

                    trans.Commit();
                }
            }
        }

        private void lblTempo_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Left-pads with zeros to 4 characters, so "7" becomes "0007". Text already 4 or more
        /// characters long is left as it is, and any text is padded, so "ab" becomes "00ab".
        /// </summary>
        private void tbNumero_Leave(object sender, EventArgs e)
        {
            tbNumero.Text = tbNumero.Text.PadLeft(4, '0'); /* coloca 0 á esquerda para o num. da corrida ter 4 dígitos*/
        }

        private void tbQtdePremiados_TextChanged(object sender, EventArgs e)
        {

        }
        private void tpClassificacao_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The output path swaps ".txt" for ".pdf", so C:\rel\geral.txt becomes C:\rel\geral.pdf.
        /// Errors go to the console and on to the caller, which shows them and does not open the
        /// file left at the PDF path.
        /// </summary>
        internal static void geraPDF(string caminhoArquivo)
        {
            string pdfPath = caminhoArquivo.Replace(".txt", ".pdf");

            try
            {
                // FileMode.Create overwrites any earlier PDF at pdfPath. The text file is decoded
                // as UTF-8.
                using (StreamReader sr = new StreamReader(caminhoArquivo, System.Text.Encoding.UTF8))
                using (FileStream pdfStream = new FileStream(pdfPath, FileMode.Create))
                {
                    // The margins are 10 points on the left, right and top, and 0 at the bottom.
                    // PdfWriter does not close the stream, so the using above releases the file.
                    Document doc = new Document(PageSize.A4, 10f, 10f, 10f, 0f);
                    // GetInstance binds the writer to doc before doc.Open, so everything added
                    // afterwards is written to pdfStream.
                    PdfWriter writer = PdfWriter.GetInstance(doc, pdfStream);
                    doc.Open();
                    string baseDir = AppDomain.CurrentDomain.BaseDirectory;

                    // Adiciona a logo ao PDF
                    iTextSharp.text.Image logo = iTextSharp.text.Image.GetInstance(Path.Combine(baseDir, "logo.png"));
                    // ScaleAbsolute forces the logo to 120 by 50 points whatever the image's own
                    // proportions.
                    logo.ScaleAbsolute(120f, 50f); // Ajuste de tamanho da imagem
                    doc.Add(logo);

                    // Fonte Helvetica
                    BaseFont bf = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, BaseFont.EMBEDDED);
                    Font fonte = new Font(bf, 12, iTextSharp.text.Font.NORMAL, BaseColor.Black);

                    // Ler o conteúdo do TXT e adicionar ao PDF
                    string linha = sr.ReadToEnd().Replace("\r\n", "\n"); // Evita espaços extras
                    doc.Add(new Paragraph(linha));

                    // Closing the document writes the last page to the stream. The using block
                    // then closes the FileStream.
                    doc.Close();
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                // The error is logged, and then "throw;" rethrows the same exception with its
                // original stack trace.
                Console.WriteLine("Erro ao gerar o PDF: " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Dispatches on the selected index to one of three report exports, after the license
        /// check. Any other index, such as 0, or -1 when nothing is selected, reaches the empty
        /// else and does nothing. Whatever an export throws is replaced by the same message, and
        /// the exception itself is discarded.
        /// </summary>
        private void cbOutrasClassificacoes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!LicenseGuard.EnsureLicensed()) return;
            if (cbOutrasClassificacoes.SelectedIndex == 2) /*se selecionar "Todas as Categorias por sexo" */
            {
                // Set before the export is called, so the option stays checked even when the
                // export throws.
                rbClassCat.Checked = true; /*obriga a seleção de "por classificação e categoria" */
                try
                {
                    exportaCategoriasSeparadasSexo();
                }
                catch (Exception)
                {
                    MessageBox.Show("Não foi possível gerar o relatório. \n\n Verifique se há cronometragens cadastradas.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (cbOutrasClassificacoes.SelectedIndex == 3) //se for ´ToDAS AS PROVAS POR SEXO´
            {
                try
                {

                    exportaTodasProvasSeparadasSexo();
                }
                catch (Exception)
                {
                    MessageBox.Show("Não foi possível gerar o relatório. \n\n Verifique se há cronometragens cadastradas.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            else if (cbOutrasClassificacoes.SelectedIndex == 1) //se for todas as categorias
            {
                try
                {
                    exportaTodasCategorias();
                }
                catch (Exception)
                {
                    MessageBox.Show("Não foi possível gerar o relatório. \n\n Verifique se há cronometragens cadastradas.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
            }
        }
        private void dgvAtletas_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        /// <summary>
        /// Hides the description box when the selected item's text is empty. In both cases the
        /// description is refreshed from the combo's current text.
        /// </summary>
        private void cbCorrida_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbCorrida.SelectedItem.ToString() == "")
            {
                tbDescricaoCorrida.Visible = false;
            }
            else
            {
                tbDescricaoCorrida.Visible = true;
            }
            tbDescricaoCorrida.Text = exibeDescricaoCorrida(cbCorrida.Text);
        }

        private void cbCorrida_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void cbCorrida_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        private void cbCorrida_TextChanged(object sender, EventArgs e)
        {
        }

        private void cbCategoria_SelectedIndexChanged_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The restore runs only after the license check passes.
        /// </summary>
        private void btnRestauracao_Click(object sender, EventArgs e)
        {
            if (!LicenseGuard.EnsureLicensed()) return;
            DatabaseHelper.RestaurarBancoDados();
        }

        private void btnRegistroManualChegada_Click(object sender, EventArgs e)
        {
            if (!LicenseGuard.EnsureLicensed()) return;
            frmRegistroManualTempos fManual = new frmRegistroManualTempos();
            fManual.ShowDialog();
        }

        /// <summary>
        /// Parses the input as an integer and left-pads it with zeros to 4 digits. " 12" becomes
        /// "0012" because TryParse allows surrounding spaces, and "007" becomes "0007". Blank or
        /// non-numeric input, such as "abc", becomes "0000". "12345" stays "12345".
        /// </summary>
        private static string PreencherComZeros(string entrada)
        {
            if (string.IsNullOrWhiteSpace(entrada))
            {
                return "0000";
            }

            if (int.TryParse(entrada, out int numero))
            {
                return numero.ToString().PadLeft(4, '0');
            }

            return "0000";
        }
        private void tbNumCorrida_Leave(object sender, EventArgs e)
        {
        }

        private void tbNumCorrida_Enter(object sender, EventArgs e)
        {
        }
        private void cbDesclassificado_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Opens the race-selection report dialog only when the athletes grid has at least one row.
        /// </summary>
        private void btnRelatorioGeralAtletasCatSexo_Click(object sender, EventArgs e)
        {
            if (!LicenseGuard.EnsureLicensed()) return;
            int linhas = dgvAtletas.RowCount;

            if (linhas < 1)
                MessageBox.Show("Não é possível gerar o relatório: sem registros.", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                frmCorridaRelAtletas fCor = new frmCorridaRelAtletas();
                fCor.ShowDialog();
            }
        }

        /// <summary>
        /// Reads cells 3, 2 and 8 of the current grid row by position and passes them as number,
        /// sex and email. A change to the grid's column order changes what is sent.
        /// </summary>
        private void btnInfoUltimaProvaEnvio_Click(object sender, EventArgs e)
        {
            int linhas = dgvAtletas.RowCount;

            if (linhas > 0)
            {
                string numero = dgvAtletas.CurrentRow.Cells[3].Value.ToString();
                string sexo = dgvAtletas.CurrentRow.Cells[2].Value.ToString();
                string email = dgvAtletas.CurrentRow.Cells[8].Value.ToString();

                frmInfoUltimaProvaEnvioEmail fInfo = new frmInfoUltimaProvaEnvioEmail(numero, sexo, email);

                fInfo.ShowDialog();
            }
            else
            {
                MessageBox.Show("Não há atletas cadastrados para você usar esta função. ", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Null becomes "". Semicolons turn into commas, "\n" into a space, and "\r" is dropped.
        /// For example, "a;b\r\nc" becomes "a,b c", a single line with no semicolons.
        /// </summary>
        private string TratarTexto(object valor)
        {
            if (valor == null)
                return "";

            string texto = valor.ToString();
            texto = texto.Replace(";", ",").Replace("\n", " ").Replace("\r", "");

            return texto;
        }
    }
}
