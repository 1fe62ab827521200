/*
 * Builds the awarding, result and backup actions of the main form. The award button checks the
 * chosen race and the typed quantity, then opens a dialog that receives both. The report methods
 * read athletes of the race from the SQLite table atletas. They read either from a query they
 * build themselves (finished, not disqualified) or from one they are given. They number the rows
 * in query order, restarting within each category or prova group, add a pace from GerarPace and
 * write a fixed-width text file in the program's folder. The backup copies the database file into
 * a folder under the user's Documents and replaces any older copy there. Other handlers clone an
 * athlete under a new number and filter the keys typed into text boxes.
 */
namespace racecontrol
{
    using System;
    using System.Collections.Generic;
    using System.Data.SQLite;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Management;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Form principal da aplicação.
    /// </summary>
    public partial class Principal : Form
    {
#region Eventos da guia PREMIAÇÃO

        /// <summary>
        /// The checks run in order and stop at the first that fails: a race is chosen, the race has
        /// athletes, a quantity is typed, the race has arrivals, the quantity is not above the
        /// race's athlete count, and the quantity is at least 1. The dialog opens only when all of
        /// them pass.
        /// </summary>
        private void btnPremiacao_Click(object sender, EventArgs e)
        {
            // Selected before any check, so this option is set even when validation stops with a
            // message.
            rbClassCat.Checked = true;

            // Single quotes in the race name are doubled so the name stays one SQL string literal,
            // e.g. Corrida D'Água becomes Corrida D''Água.
            string wherePremiados = " WHERE corrida='" + cbPremiacaoCorrida.Text.Replace("'", "''") + "'";

            // The filter above is built even for an empty name, but it is only used by the later
            // branches.
            if (cbPremiacaoCorrida.Text == "")
            {
                MessageBox.Show("Selecione a corrida para gerar a premiação.", "Premiação", MessageBoxButtons.OK,
                                                                               MessageBoxIcon.Warning);
            }
            else if (aux.verificaQtdeRegistros("atletas", wherePremiados) < 1)
            {
                // Reached when no athlete row carries this race name at all.
                MessageBox.Show("A corrida " + cbPremiacaoCorrida.Text + " não foi realizada.",
                                "Premiação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (tbQtdePremiados.Text == "")
            {
                MessageBox.Show("Informe a quantidade de atletas para gerar a premiação.", "Premiação", MessageBoxButtons.OK,
                                                                                           MessageBoxIcon.Warning);
                // Focus goes back to the quantity box so the user can type it at once.
                tbQtdePremiados.Focus();
            }
            else if (aux.verificaQtdeRegistros("atletas", " WHERE corrida='" + cbPremiacaoCorrida.Text.Replace("'", "''") + "' AND chegada <>''") < 1)
            {
                // Athletes exist, but none has a non-empty chegada, so there is no result to rank
                // yet.
                MessageBox.Show("A corrida '" + cbPremiacaoCorrida.Text + "' não foi registrada.",
                                "Premiação", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (System.Convert.ToInt16(tbQtdePremiados.Text) > aux.verificaQtdeRegistros("atletas", wherePremiados))
            {
                // The upper limit checked above counts the athletes of this race only. ToInt16
                // throws OverflowException for values above 32767.
                MessageBox.Show("Qtde. inválida: Só há " + aux.verificaQtdeRegistros("atletas", wherePremiados) +
                                 " atletas cadastrados.", "Premiação", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (System.Convert.ToInt16(tbQtdePremiados.Text) < 1)
            {
                // Reached for example by "0" or "000".
                MessageBox.Show("A quantidade de atletas para gerar a premiação precisa ser igual ou maior do que 1.", "Premiação",
                                                                                                MessageBoxButtons.OK,
                                                                                                MessageBoxIcon.Warning);
            }
            else
            {
                // Both values are passed as typed, and the quantity is still text here.
                frmMessageBox form = new frmMessageBox(cbPremiacaoCorrida.Text, tbQtdePremiados.Text);
                // Modal, so this handler ends only after the dialog closes.
                form.ShowDialog();
            }
        }

#endregion

#region Eventos da guia ADMINISTRAÇÃO

        /// <summary>
        /// All three branches end with the same confirmation and optional folder opening. They
        /// differ in whether the folder is created first or an older copy is deleted first, and in
        /// the wording (criado, realizado, renovado).
        /// </summary>
        private void btnBackup_Click(object sender, EventArgs e)
        {
            // Nothing is copied unless LicenseGuard.EnsureLicensed returns true.
            if (!LicenseGuard.EnsureLicensed()) return;

            // The program's folder is the source of the database file, and the file name is
            // appended directly to it.
            string diretorioAtual = AppDomain.CurrentDomain.BaseDirectory;

            // The leading and trailing backslashes let this name sit between personalFolder and
            // the file name with no extra separators, e.g. Documents + \Backup_RaceControl\ +
            // racecontrol_db.db.
            string diretorio = "\\Backup_RaceControl\\";

            // On Windows, Personal maps to the user's Documents folder.
            string personalFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // Verifica se a pasta existe.
            if (!Directory.Exists(personalFolder + diretorio))
            {
                // The folder is new, so no older copy can stand in the way of CopyTo.
                Directory.CreateDirectory(personalFolder + diretorio);

                string fileName = "racecontrol_db.db";

                // Copia o banco de dados.
                FileInfo file = new FileInfo(diretorioAtual + "racecontrol_db.db");
                // The database is taken from the program's folder, whatever the current directory,
                // and the copy keeps its name, the one the other branches look for and replace.
                file.CopyTo(personalFolder + diretorio + fileName);

                // Exibe uma mensagem informando que o backup foi feito.
                DialogResult resultado = MessageBox.Show("Backup criado com sucesso! \n\n" +
                                                "O arquivo de backup foi gravado em " + personalFolder + diretorio +
                                                "\n\n Deseja abrir o local onde o backup" +
                                                " do banco de dados foi armazenado?", "Backup", MessageBoxButtons.YesNo,
                                                                                            MessageBoxIcon.Warning);

                // Yes opens the backup folder. No just ends the handler with the copy already
                // made.
                if (resultado == DialogResult.Yes)
                {
                    try
                    {
                        string caminhoBackup = personalFolder + diretorio;
                        // Passing a folder path to Process.Start asks the shell to open it. Any
                        // failure lands in the catch and becomes an information message, not an
                        // error.
                        Process.Start(caminhoBackup);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Não foi possível abrir o caminho do backup.", "Backup", MessageBoxButtons.OK,
                                                                                       MessageBoxIcon.Information);
                    }
                }
            }
            else // Ja existe uma pasta
            {
                // A DirectoryInfo's ToString gives back the path it was built from, which ends in
                // a backslash here, so folder + file name forms the full backup path.
                DirectoryInfo folder = new DirectoryInfo(personalFolder + diretorio);

                string fileName = "racecontrol_db.db";

                // The folder is there but holds no copy yet, so this is a plain copy as in the
                // first branch.
                if (!File.Exists(folder + "racecontrol_db.db"))
                {
                    // Copia o banco de dados.
                    FileInfo file = new FileInfo(diretorioAtual + "racecontrol_db.db");
                    // Same target path as the File.Exists test above, written with the string
                    // pieces instead of the DirectoryInfo.
                    file.CopyTo(personalFolder + diretorio + fileName);

                    // Exibe uma mensagem informando que o backup foi feito.
                    DialogResult resultado = MessageBox.Show("Backup realizado com sucesso! \n\n" +
                                                "O arquivo de backup foi gravado em " + personalFolder + diretorio + "\n\n Deseja abrir o local onde o backup" +
                                                " do banco de dados foi armazenado?", "Backup", MessageBoxButtons.YesNo,
                                                                                             MessageBoxIcon.Warning);

                    if (resultado == DialogResult.Yes)
                    {
                        try
                        {
                            string caminhoBackup = personalFolder + diretorio;
                            Process.Start(caminhoBackup);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Não foi possível abrir o caminho do backup.", "Backup", MessageBoxButtons.OK,
                                                                                           MessageBoxIcon.Information);
                        }
                    }
                }
                else // Dados existem, substitui o backup
                {
                    // Remove o banco de dados antigo.
                    File.Delete(folder + "racecontrol_db.db");

                    // Copia o banco de dados.
                    FileInfo file = new FileInfo(diretorioAtual + "racecontrol_db.db");
                    // The old copy was deleted just before this, because FileInfo.CopyTo without
                    // the overwrite flag throws IOException when the target exists.
                    file.CopyTo(personalFolder + diretorio + fileName);

                    // Exibe uma mensagem informando que o backup foi feito.
                    DialogResult resultado = MessageBox.Show("Backup renovado com sucesso! \n\n" +
                                                             "O arquivo de backup foi gravado em " + personalFolder + diretorio + "\n\n Deseja abrir o local onde o backup" +
                                                             " do banco de dados foi armazenado?", "Backup", MessageBoxButtons.YesNo,
                                                                         MessageBoxIcon.Warning);

                    // Same optional opening of the folder as in the other two branches.
                    if (resultado == DialogResult.Yes)
                    {
                        try
                        {
                            string caminhoBackup = personalFolder + diretorio;
                            Process.Start(caminhoBackup);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Não foi possível abrir o caminho do backup.", "Backup", MessageBoxButtons.OK,
                                                                                           MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes resultadoCorridaCategoriasPorSexo.txt with a male part and then a female part,
        /// each grouped by category, with positions restarting at 1 in every category. The race
        /// filter and heading use cbPremiacaoCorrida.Text. The corrida argument only picks the
        /// distance for the pace, and label becomes the first line.
        /// </summary>
        public void GeraResultadoCategoriasPorSexo(string label, string corrida)
        {
            // Muda o diretorio para onde está sendo executado, o resuldato do app
            string diretorioAtual = AppDomain.CurrentDomain.BaseDirectory;

            // The whole report is built in memory and written to the file in one go at the end.
            StringBuilder sb = new StringBuilder();

            using StreamWriter arquivo = new StreamWriter(diretorioAtual + "resultadoCorridaCategoriasPorSexo.txt");

            // One connection string serves both the DISTINCT lookup and the two queries below.
            string connectionString = aux.strConexao();

            // Pega as categorias sem repetir
            string[] categorias = aux.preencheVetorCategoriasComValoresDataReader("SELECT DISTINCT categoria FROM atletas WHERE " +
                "corrida='" + cbPremiacaoCorrida.Text.Replace("'", "''") + "' AND chegada <>'' AND sexo='m' AND desclassificado <> 's' ORDER BY categoria, chegada ASC");

            // Position inside the current category. It is reset at each category change and shared
            // by both parts.
            int cont = 0;

            // Sorted so that the first element is the smallest category name, which is used as the
            // starting key below.
            Array.Sort(categorias);

            // The first category is also the starting group key, so the first rows that match it
            // get no header from the loop; that header is written before the loop instead. With no
            // finished, not disqualified male athlete the array is empty, the key is null and the
            // male part stays empty.
            string categoria = categorias.FirstOrDefault();

            string posicao = "1";

            // Distance text of the race in the form GerarPace parses, e.g. "5,000". It is fetched
            // once for all rows.
            string dstcKmCorrida = exibeKmCorrida(corrida);

            // Entrega as categorias de um vetor
            List<RegistrosCategoriasPorSexo> categoriasPorSexo = new List<RegistrosCategoriasPorSexo>();

            // Altura do cabeçalho
            sb.AppendLine(label + " (" + exibeDescricaoCorrida(cbPremiacaoCorrida.Text) + ")");
            // Date the report is made, in the machine's short date format, not the date of the
            // race.
            sb.AppendLine("Data: " + DateTime.Now.ToShortDateString());
            sb.AppendLine("");

            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                // One open connection serves the male and the female query in turn.
                conn.Open();

                // chegada is text "HH:mm:ss". Sorted as strings, fixed-width times still follow
                // time order, e.g. "00:59:10" before "01:02:03", so each category lists fastest
                // first.
                string query = "SELECT * FROM atletas WHERE corrida=@corrida AND chegada <>'' AND sexo='m' AND desclassificado <> 's' ORDER BY categoria, chegada ASC";

                using (SQLiteCommand cmd = new SQLiteCommand(query, conn))
                {
                    // The race name goes in as a parameter here, unlike the DISTINCT query above,
                    // which embeds the escaped name.
                    cmd.Parameters.AddWithValue("@corrida", cbPremiacaoCorrida.Text);

                    using (SQLiteDataReader datareader = cmd.ExecuteReader())
                    {
                        // These widths are shared by the header, the dash line and each row, so
                        // the columns line up only while all three use the same values.
                        int maxPos = 5; int maxTempo = 12; int maxNumCorrida = 8; int maxAtleta = 40; int padRightPace = 8;

                        sb.AppendLine("--- Sexo Masculino ---");
                        sb.AppendLine("");

                        // Escreve o nome da primeira categoria
                        sb.AppendLine(categoria);
                        sb.AppendLine("");

                        // Escreve a informação dentro do arquivo
                        sb.AppendLine("Pos.".PadRight(maxPos) + "Tempo".PadRight(maxTempo) + "Núm.".PadRight(maxNumCorrida) +
                                      "Nome".PadRight(maxAtleta) + "Pace".PadLeft(padRightPace));

                        // Dash line under the header, as wide as the columns: 5 + 12 + 8 + 40 + 8
                        // = 73 characters.
                        sb.AppendLine("".PadRight(maxPos, '-') + "".PadRight(maxTempo, '-') + "".PadRight(maxNumCorrida, '-') +
                                      "".PadRight(maxAtleta, '-') + "".PadRight(padRightPace, '-'));

                        // loop do select
                        while (datareader.Read())
                        {   
                            // Each row is copied into a record first. NULL columns become empty
                            // strings, so the formatting below never meets null.
                            var categoriaPorSexo = new RegistrosCategoriasPorSexo();

                            categoriaPorSexo.numero = datareader["numero"] != DBNull.Value
                                ? datareader["numero"].ToString().Trim()
                                : string.Empty;

                            categoriaPorSexo.nome = datareader["nome"] != DBNull.Value ? datareader["nome"].ToString().Trim()
                                : string.Empty;

                            categoriaPorSexo.chegada = datareader["chegada"] != DBNull.Value
                                ? datareader["chegada"].ToString().Trim()
                                : string.Empty;

                            categoriaPorSexo.categoria = datareader["categoria"] != DBNull.Value
                                ? datareader["categoria"].ToString().Trim()
                                : string.Empty;

                            // All male rows are collected before anything is printed.
                            categoriasPorSexo.Add(categoriaPorSexo);
                        }

                        // Rows arrive ordered by category, so one pass with a running key is
                        // enough to split them into groups.
                        foreach (var categoriaPorSexo in categoriasPorSexo)
                        {
                            // Verifica se a nova categoria é diferente da anterior
                            if (categoria != categoriaPorSexo.categoria)
                            {
                                // Quebra a linha
                                sb.AppendLine("");

                                // Escreve o nome da categoria
                                sb.AppendLine(categoriaPorSexo.categoria);
                                sb.AppendLine("");

                                // Reseta o valor do cont
                                cont = 0;

                                // Atuliza a variável de controle, pois a categoria foi modificada
                                categoria = categoriaPorSexo.categoria;
                            }

                            // On the first row of a group, cont goes from 0 to 1.
                            cont = cont + 1;

                            // Positions 1 to 9 get a trailing space, so "3º " and "12º" are both
                            // three characters and the columns stay aligned.
                            posicao = cont < 10 ? cont + "º " : cont + "º";

                            // Empty when chegada does not parse or the distance is missing or
                            // zero.
                            string pace = GerarPace(categoriaPorSexo.chegada, dstcKmCorrida);

                            // Posiciona no array do vetor as informação do RC, entrega no textbox
                            string atleta = categoriaPorSexo.nome.Length > maxAtleta
                                ? categoriaPorSexo.nome.Substring(0, maxAtleta)
                                : categoriaPorSexo.nome.PadRight(maxAtleta);

                            // Example row: position 3 fills 5 characters, "(00:25:00)" fills 12,
                            // "[42]" fills 8, the name fills 40, and "05:00" is right-aligned in
                            // 8, for 73 in all. A name longer than 40 is cut to its first 40
                            // characters.
                            var positionRow = (posicao.PadRight(maxPos) + ("(" + categoriaPorSexo.chegada + ")").PadRight(maxTempo) +
                                               ("[" + categoriaPorSexo.numero + "]").PadRight(maxNumCorrida) + atleta +
                                               pace.PadLeft(padRightPace));

                            // Rows go out in list order, which is the query's category and time
                            // order.
                            sb.AppendLine(positionRow);
                        }
                    }

                    // Emptied so the female pass below reuses the list without printing the male
                    // rows again.
                    categoriasPorSexo.Clear();
                }

                // Same shape as the male query. A row whose sexo is neither 'm' nor 'f' appears in
                // neither part.
                query = "SELECT * FROM atletas WHERE corrida=@corrida AND chegada <>'' AND sexo='f' AND desclassificado <> 's' ORDER BY categoria, chegada ASC";

                using (SQLiteCommand cmd = new SQLiteCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("@corrida", cbPremiacaoCorrida.Text);

                    // The same widths as the male part keep both parts' columns aligned in the
                    // file.
                    int maxPos = 5; int maxTempo = 12; int maxNumCorrida = 8; int maxAtleta = 40; int padRightPace = 8;

                    using (SQLiteDataReader datareader = cmd.ExecuteReader())
                    {
                        // Blank line between the last male row and the female heading.
                        sb.AppendLine("");

                        sb.AppendLine("--- Sexo Feminino ---");
                        sb.AppendLine("");
                        // No group yet: the first female group gets its heading and its count starts at 1.
                        categoria = null;

                        // Escreve a informação dentro do arquivo
                        sb.AppendLine("Pos.".PadRight(maxPos) + "Tempo".PadRight(maxTempo) + "Núm.".PadRight(maxNumCorrida) +
                                      "Nome".PadRight(maxAtleta) + "Pace".PadLeft(padRightPace));

                        sb.AppendLine("".PadRight(maxPos, '-') + "".PadRight(maxTempo, '-') + "".PadRight(maxNumCorrida, '-')
                                      + "".PadRight(maxAtleta, '-') + "".PadRight(padRightPace, '-'));

                        // loop do select
                        while (datareader.Read())
                        {
                            // Filled exactly as in the male pass, with NULLs turned into empty
                            // strings.
                            var categoriaPorSexo = new RegistrosCategoriasPorSexo();

                            categoriaPorSexo.numero = datareader["numero"] != DBNull.Value
                                ? datareader["numero"].ToString().Trim()
                                : string.Empty;

                            categoriaPorSexo.nome = datareader["nome"] != DBNull.Value ? datareader["nome"].ToString().Trim()
                                : string.Empty;

                            categoriaPorSexo.chegada = datareader["chegada"] != DBNull.Value
                                ? datareader["chegada"].ToString().Trim()
                                : string.Empty;

                            categoriaPorSexo.categoria = datareader["categoria"] != DBNull.Value
                                ? datareader["categoria"].ToString().Trim()
                                : string.Empty;

                            categoriasPorSexo.Add(categoriaPorSexo);
                        }

                        // A category found in both parts gets a heading in each, with its own
                        // numbering.
                        foreach (var categoriaPorSexo in categoriasPorSexo)
                        {
                            // Verifica se a nova categoria é diferente da anterior
                            if (categoria != categoriaPorSexo.categoria)
                            {
                                // Quebra a linha
                                sb.AppendLine("");

                                // Escreve o nome da categoria
                                sb.AppendLine(categoriaPorSexo.categoria);
                                sb.AppendLine("");

                                // Reseta o valor do cont
                                cont = 0;

                                // Atuliza a variável de controle, pois a categoria foi modificada
                                categoria = categoriaPorSexo.categoria;
                            }

                            cont = cont + 1;

                            posicao = cont < 10 ? cont + "º " : cont + "º";

                            string pace = GerarPace(categoriaPorSexo.chegada, dstcKmCorrida);

                            // Posiciona no array do vetor as informação do RC, entrega no textbox
                            string atleta = categoriaPorSexo.nome.Length > maxAtleta
                                ? categoriaPorSexo.nome.Substring(0, maxAtleta)
                                : categoriaPorSexo.nome.PadRight(maxAtleta);
                            // Same layout as the male rows, so both parts share one set of
                            // columns.
                            var posRow = (posicao.PadRight(maxPos) + ("(" + categoriaPorSexo.chegada + ")").PadRight(maxTempo) +
                                          ("[" + categoriaPorSexo.numero + "]").PadRight(maxNumCorrida) + atleta +
                                          pace.PadLeft(padRightPace));

                            sb.AppendLine(posRow);
                        }
                    }
                }
            }
            
            // The file gets the text only here. It was opened, created or emptied, at the start of
            // the method.
            arquivo.Write(sb);
            // Flush pushes the buffered text to disk before the writer is released.
            arquivo.Flush();
            arquivo.Dispose();
            arquivo.Close();
        }

        /// <summary>
        /// Same two-part layout as GeraResultadoCategoriasPorSexo, grouped by prova instead of
        /// category, written to resultadoCorridaPorProvaEPorSexo.txt. The race filter uses
        /// cbPremiacaoCorrida.Text, and corrida only picks the distance for the pace.
        /// </summary>
        public void GeraResultadoPorProvaESexo(string label, string corrida)
        {
            // Muda o diretorio para onde está sendo executado, o resuldato do app
            string diretorioAtual = AppDomain.CurrentDomain.BaseDirectory;

            StringBuilder sb = new StringBuilder();

            using StreamWriter arquivo = new StreamWriter(diretorioAtual + "resultadoCorridaPorProvaEPorSexo.txt");

            string connectionString = aux.strConexao();

            // Pega as prova sem repetir
            string[] provas = aux.preencheVetorProvasComValoresDataReader("SELECT DISTINCT prova FROM atletas WHERE corrida='" +
                cbPremiacaoCorrida.Text.Replace("'", "''") + "' AND chegada <>'' AND sexo='m' AND desclassificado <> 's' ORDER BY prova, chegada ASC");

            // Position inside the current prova, reset at each change of prova.
            int cont = 0;

            // Sorted so the first element is the starting key for the male part.
            Array.Sort(provas);

            // As in the category report, no male finisher leaves the key null.
            string prova = provas.FirstOrDefault();

            string posicao = "1";

            // Distance text read once and used for every row's pace.
            string dstcKmCorrida = exibeKmCorrida(corrida);

            // Entrega as categorias de um vetor
            List<RegistrosProvasPorSexo> provasPorSexo = new List<RegistrosProvasPorSexo>();

            // Altura do cabeçalho
            sb.AppendLine(label + " (" + exibeDescricaoCorrida(cbPremiacaoCorrida.Text) + ")");
            sb.AppendLine("Data: " + DateTime.Now.ToShortDateString());
            // The header names the first male prova. When the first male row's prova equals it,
            // that group gets no heading of its own in the male part, while later ones do.
            sb.AppendLine("Prova: " + prova);
            sb.AppendLine("");

            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                conn.Open();

                // Ordered by prova, then by time string, so each prova's finishers are contiguous
                // and fastest first.
                string query = "SELECT * FROM atletas WHERE corrida=@corrida AND chegada <>'' AND " +
                    "sexo='m' AND desclassificado <> 's' ORDER BY prova, chegada ASC";

                using (SQLiteCommand cmd = new SQLiteCommand(query, conn))
                {
                    // The race name is passed as a parameter, so quotes in it need no escaping
                    // here.
                    cmd.Parameters.AddWithValue("@corrida", cbPremiacaoCorrida.Text);

                    int maxPos = 5; int maxTempo = 12; int maxNumCorrida = 8; int maxAtleta = 40; int padRightPace = 8;

                    using (SQLiteDataReader datareader = cmd.ExecuteReader())
                    {
                        sb.AppendLine("--- Sexo Masculino ---");
                        sb.AppendLine("");

                        // Escreve a informação dentro do arquivo
                        sb.AppendLine("Pos.".PadRight(maxPos) + "Tempo".PadRight(maxTempo) + "Núm.".PadRight(maxNumCorrida) +
                                      "Nome".PadRight(maxAtleta) + "Pace".PadLeft(padRightPace));

                        sb.AppendLine("".PadRight(maxPos, '-') + "".PadRight(maxTempo, '-') + "".PadRight(maxNumCorrida, '-') +
                                      "".PadRight(maxAtleta, '-') + "".PadRight(padRightPace, '-'));

                        // loop do select
                        while (datareader.Read())
                        {
                            // NULL columns become empty strings, so the comparisons and padding
                            // below never meet null.
                            var provaPorSexo = new RegistrosProvasPorSexo();

                            provaPorSexo.numero = datareader["numero"] != DBNull.Value ? datareader["numero"].ToString().Trim()
                                : string.Empty;

                            provaPorSexo.nome = datareader["nome"] != DBNull.Value ? datareader["nome"].ToString().Trim()
                                : string.Empty;

                            provaPorSexo.chegada = datareader["chegada"] != DBNull.Value
                                ? datareader["chegada"].ToString().Trim()
                                : string.Empty;

                            provaPorSexo.categoria = datareader["categoria"] != DBNull.Value
                                ? datareader["categoria"].ToString().Trim()
                                : string.Empty;

                            // prova is the column the loop below groups on.
                            provaPorSexo.prova = datareader["prova"] != DBNull.Value ? datareader["prova"].ToString().Trim()
                                : string.Empty;

                            provasPorSexo.Add(provaPorSexo);
                        }

                        // One pass over the male rows, opening a new group each time prova
                        // changes.
                        foreach (var provaPorSexo in provasPorSexo)
                        {
                            // Verifica se a nova prova é diferente da anterior
                            if (prova != provaPorSexo.prova)
                            {
                                // Quebra a linha
                                sb.AppendLine("");

                                // Escreve o nome da prova
                                sb.AppendLine(provaPorSexo.prova);
                                sb.AppendLine("");

                                // Reseta o valor do cont
                                cont = 0;

                                // Atuliza a variável de controle, pois a prova foi modificada
                                prova = provaPorSexo.prova;
                            }

                            // Position within the prova, starting at 1 after each reset.
                            cont = cont + 1;

                            posicao = cont < 10 ? cont + "º " : cont + "º";

                            // Empty pace for a missing or invalid time or a zero distance.
                            string pace = GerarPace(provaPorSexo.chegada, dstcKmCorrida);

                            // Posiciona no array do vetor as informação do RC, entrega no textbox
                            string atleta = provaPorSexo.nome.Length > maxAtleta ? provaPorSexo.nome.Substring(0, maxAtleta)
                                : provaPorSexo.nome.PadRight(maxAtleta);

                            // Same 73-character layout as the category report.
                            var positionRow = (posicao.PadRight(maxPos) + ("(" + provaPorSexo.chegada + ")").PadRight(maxTempo) +
                                               ("[" + provaPorSexo.numero + "]").PadRight(maxNumCorrida) + atleta +
                                               pace.PadLeft(padRightPace));

                            sb.AppendLine(positionRow);
                        }
                    }
                    // Cleared so the female pass starts from an empty list.
                    provasPorSexo.Clear();
                }

                // Female query, same filters and order as the male one.
                query = "SELECT * FROM atletas WHERE corrida=@corrida AND chegada <>'' AND sexo='f' AND " +
                    "desclassificado <> 's' ORDER BY prova, chegada ASC";

                using (SQLiteCommand cmd = new SQLiteCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("@corrida", cbPremiacaoCorrida.Text);

                    int maxPos = 5; int maxTempo = 12; int maxNumCorrida = 8; int maxAtleta = 40; int padRightPace = 8;

                    using (SQLiteDataReader datareader = cmd.ExecuteReader())
                    {
                        // Blank line separating the male part from the female heading.
                        sb.AppendLine("");
                        sb.AppendLine("--- Sexo Feminino ---");
                        sb.AppendLine("");
                        // No group yet: the first female group gets its heading and its count starts at 1.
                        prova = null;
                        // Escreve a informação dentro do arquivo
                        sb.AppendLine("Pos.".PadRight(maxPos) + "Tempo".PadRight(maxTempo) + "Núm.".PadRight(maxNumCorrida) +
                                      "Nome".PadRight(maxAtleta) + "Pace".PadLeft(padRightPace));

                        sb.AppendLine("".PadRight(maxPos, '-') + "".PadRight(maxTempo, '-') + "".PadRight(maxNumCorrida, '-') +
                                      "".PadRight(maxAtleta, '-') + "".PadRight(padRightPace, '-'));

                        // loop do select
                        while (datareader.Read())
                        {
                            // Filled as in the male pass, with NULLs turned into empty strings.
                            var provaPorSexo = new RegistrosProvasPorSexo();

                            provaPorSexo.numero = datareader["numero"] != DBNull.Value ? datareader["numero"].ToString().Trim()
                                : string.Empty;

                            provaPorSexo.nome = datareader["nome"] != DBNull.Value ? datareader["nome"].ToString().Trim()
                                : string.Empty;

                            provaPorSexo.chegada = datareader["chegada"] != DBNull.Value
                                ? datareader["chegada"].ToString().Trim()
                                : string.Empty;

                            provaPorSexo.categoria = datareader["categoria"] != DBNull.Value
                                ? datareader["categoria"].ToString().Trim()
                                : string.Empty;

                            provaPorSexo.prova = datareader["prova"] != DBNull.Value ? datareader["prova"].ToString().Trim()
                                : string.Empty;

                            provasPorSexo.Add(provaPorSexo);
                        }

                        // Groups the female rows by prova. The null key set above makes the first
                        // row open a group.
                        foreach (var provaPorSexo in provasPorSexo)
                        {
                            // Verifica se a nova prova é diferente da anterior
                            if (prova != provaPorSexo.prova)
                            {
                                // Quebra a linha
                                sb.AppendLine("");

                                // Escreve o nome da prova
                                sb.AppendLine(provaPorSexo.prova);
                                sb.AppendLine("");

                                // Reseta o valor do cont
                                cont = 0;

                                // Atuliza a variável de controle, pois a prova foi modificada
                                prova = provaPorSexo.prova;
                            }

                            cont = cont + 1;

                            posicao = cont < 10 ? cont + "º " : cont + "º";

                            string pace = GerarPace(provaPorSexo.chegada, dstcKmCorrida);

                            // Posiciona no array do vetor as informação do RC, entrega no textbox
                            string atleta = provaPorSexo.nome.Length > maxAtleta ? provaPorSexo.nome.Substring(0, maxAtleta) :
                                provaPorSexo.nome.PadRight(maxAtleta);

                            // Same layout as the male rows.
                            var rowPosition = (posicao.PadRight(maxPos) + ("(" + provaPorSexo.chegada + ")").PadRight(maxTempo) +
                                               ("[" + provaPorSexo.numero + "]").PadRight(maxNumCorrida) + atleta +
                                               pace.PadLeft(padRightPace));
                            sb.AppendLine(rowPosition);
                        }
                    }
                    // Gera o arquivo
                    arquivo.Write(sb);
                    // Reached inside the female command's block, after both parts are built.
                    arquivo.Flush();
                    arquivo.Dispose();
                    arquivo.Close();
                }
            }
        }

        /// <summary>
        /// Pace por quilômetro, "mm:ss", do tempo de chegada "HH:mm:ss" e da distância como
        /// exibeKmCorrida a devolve ("5,000"): 00:25:00 em 5 km dá "05:00". Sem tempo ou sem
        /// distância (vazios, inválidos ou zero) devolve "".
        /// </summary>
        private string GerarPace(string chegada, string kmCorrida)
        {
            TimeSpan tempo;
            double km;

            // Only the exact hours:minutes:seconds form parses, with hours up to 23. A zero time
            // also yields an empty pace, which avoids a 00:00 pace.
            if (!TimeSpan.TryParseExact(chegada ?? "", @"hh\:mm\:ss", System.Globalization.CultureInfo.InvariantCulture, out tempo) || tempo.TotalSeconds <= 0)
                return "";

            // pt-BR reads the comma as the decimal separator, so "5,000" is 5 and "21,1" is 21.1.
            // The dot is a thousands separator there.
            if (!double.TryParse(kmCorrida, System.Globalization.NumberStyles.Number, new System.Globalization.CultureInfo("pt-BR"), out km) || km <= 0)
                return "";

            // Example: 00:42:17 over 10 km is 2537 / 10 = 253.7 seconds, rounded to 254.
            int segundosPorKm = (int)Math.Round(tempo.TotalSeconds / km);

            // 254 seconds gives 04 minutes and 14 seconds, "04:14". A pace of 100 minutes or more
            // prints three minute digits.
            return (segundosPorKm / 60).ToString("00") + ":" + (segundosPorKm % 60).ToString("00");
        }

        /// <summary>
        /// Grava resultadoCorrida.txt na pasta do programa com as linhas da consulta sql, na ordem
        /// em que vêm, numeradas pela posição. A consulta traz nome, numero, chegada e equipe, e
        /// às vezes categoria, que então ganha a sua coluna. O pace usa a distância de corrida.
        /// </summary>
        private void GeraResultadoCorrida(string sql, string label, string corrida)
        {
            // The file is written next to the program, not in the current directory.
            string diretorioAtual = AppDomain.CurrentDomain.BaseDirectory;

            StringBuilder sb = new StringBuilder();

            string dstcKmCorrida = exibeKmCorrida(corrida);

            // With the category column a row is 5 + 12 + 8 + 40 + 30 + 30 + 8 = 133 characters
            // wide, and without it 103.
            int maxPos = 5; int maxTempo = 12; int maxNumCorrida = 8; int maxAtleta = 40; int maxCategoria = 30; int maxEquipe = 30; int padRightPace = 8;

            sb.AppendLine(label + " (" + exibeDescricaoCorrida(corrida) + ")");
            sb.AppendLine("Data: " + DateTime.Now.ToShortDateString());
            sb.AppendLine("");

            // The connection is closed by the using block even if the query throws.
            using (SQLiteConnection conn = new SQLiteConnection(aux.strConexao()))
            {
                conn.Open();

                // Runs sql exactly as given, with no parameters, so the caller decides the filter
                // and the order.
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                using (SQLiteDataReader datareader = cmd.ExecuteReader())
                {
                    bool temCategoria = false;
                    // Scans the result's column names. The test is an exact, case-sensitive match
                    // on "categoria".
                    for (int i = 0; i < datareader.FieldCount; i++)
                    {
                        if (datareader.GetName(i) == "categoria")
                            temCategoria = true;
                    }

                    // The Categoria header appears only when the column exists, so the header and
                    // rows keep the same width.
                    sb.AppendLine("Pos.".PadRight(maxPos) + "Tempo".PadRight(maxTempo) + "Núm.".PadRight(maxNumCorrida) +
                                  "Nome".PadRight(maxAtleta) + (temCategoria ? "Categoria".PadRight(maxCategoria) : "") +
                                  "Equipe".PadRight(maxEquipe) + "Pace".PadLeft(padRightPace));

                    sb.AppendLine("".PadRight(maxPos, '-') + "".PadRight(maxTempo, '-') + "".PadRight(maxNumCorrida, '-') +
                                  "".PadRight(maxAtleta, '-') + (temCategoria ? "".PadRight(maxCategoria, '-') : "") +
                                  "".PadRight(maxEquipe, '-') + "".PadRight(padRightPace, '-'));

                    int cont = 0;

                    // Position is only the row's place in the result, so the ranking follows the
                    // caller's ORDER BY.
                    while (datareader.Read())
                    {
                        cont = cont + 1;

                        string posicao = cont < 10 ? cont + "º " : cont + "º";
                        // chegada, nome, equipe and numero are read by name, so the query must
                        // return all four. A NULL becomes an empty string through ToString.
                        string chegada = datareader["chegada"].ToString().Trim();
                        string nome = datareader["nome"].ToString().Trim();
                        string equipe = datareader["equipe"].ToString().Trim();

                        string linha = posicao.PadRight(maxPos) + ("(" + chegada + ")").PadRight(maxTempo) +
                                       ("[" + datareader["numero"].ToString().Trim() + "]").PadRight(maxNumCorrida) +
                                       (nome.Length > maxAtleta ? nome.Substring(0, maxAtleta) : nome.PadRight(maxAtleta));

                        if (temCategoria)
                        {
                            string categoria = datareader["categoria"].ToString().Trim();
                            // Cut to 30 characters or padded to 30, like the name column at 40.
                            linha += categoria.Length > maxCategoria ? categoria.Substring(0, maxCategoria) : categoria.PadRight(maxCategoria);
                        }

                        // The team is cut or padded to 30, then the pace is right-aligned in the
                        // last 8 characters.
                        linha += (equipe.Length > maxEquipe ? equipe.Substring(0, maxEquipe) : equipe.PadRight(maxEquipe)) +
                                 GerarPace(chegada, dstcKmCorrida).PadLeft(padRightPace);

                        sb.AppendLine(linha);
                    }

                    // A single dash marks a result with no rows.
                    if (cont == 0)
                        sb.AppendLine("-");
                }
            }

            // WriteAllText creates or replaces the file with the whole text in one call.
            File.WriteAllText(diretorioAtual + "resultadoCorrida.txt", sb.ToString());
        }

        /// <summary>
        /// Grava resultadoCorridaTodasCategorias.txt com os atletas que chegaram na corrida de
        /// cbPremiacaoCorrida, sem os desclassificados, agrupados por categoria com os dois sexos
        /// juntos, no formato de GeraResultadoCategoriasPorSexo.
        /// </summary>
        private void GeraResultadoCategorias(string label)
        {
            string diretorioAtual = AppDomain.CurrentDomain.BaseDirectory;

            StringBuilder sb = new StringBuilder();

            // The distance comes from the selected race, the same one the query filters on.
            string dstcKmCorrida = exibeKmCorrida(cbPremiacaoCorrida.Text);

            int maxPos = 5; int maxTempo = 12; int maxNumCorrida = 8; int maxAtleta = 40; int padRightPace = 8;

            sb.AppendLine(label + " (" + exibeDescricaoCorrida(cbPremiacaoCorrida.Text) + ")");
            sb.AppendLine("Data: " + DateTime.Now.ToShortDateString());
            sb.AppendLine("");

            // One connection and one query, with both sexes read together.
            using (SQLiteConnection conn = new SQLiteConnection(aux.strConexao()))
            {
                conn.Open();

                // Como nos outros relatórios, o grupo muda quando muda a categoria, e a posição
                // dentro dele segue a ordem de chegada.
                string query = "SELECT * FROM atletas WHERE corrida=@corrida AND chegada <>'' AND desclassificado <> 's' ORDER BY categoria, chegada ASC";

                using (SQLiteCommand cmd = new SQLiteCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("@corrida", cbPremiacaoCorrida.Text);

                    using (SQLiteDataReader datareader = cmd.ExecuteReader())
                    {
                        // null means no row has been seen yet. cont numbers the rows within the
                        // current category.
                        string categoriaAtual = null;
                        int cont = 0;

                        while (datareader.Read())
                        {
                            // Trimmed before comparing, so trailing spaces in the stored category
                            // do not split a group.
                            string categoria = datareader["categoria"].ToString().Trim();
                            string nome = datareader["nome"].ToString().Trim();
                            string chegada = datareader["chegada"].ToString().Trim();

                            // The first row prints the category name plus the column header. The
                            // header is never repeated afterwards.
                            if (categoriaAtual == null)
                            {
                                // A primeira categoria leva o cabeçalho das colunas.
                                sb.AppendLine(categoria);
                                sb.AppendLine("");
                                sb.AppendLine("Pos.".PadRight(maxPos) + "Tempo".PadRight(maxTempo) + "Núm.".PadRight(maxNumCorrida) +
                                              "Nome".PadRight(maxAtleta) + "Pace".PadLeft(padRightPace));
                                sb.AppendLine("".PadRight(maxPos, '-') + "".PadRight(maxTempo, '-') + "".PadRight(maxNumCorrida, '-') +
                                              "".PadRight(maxAtleta, '-') + "".PadRight(padRightPace, '-'));
                                categoriaAtual = categoria;
                            }
                            else if (categoriaAtual != categoria)
                            {
                                // Blank line, then the new category name and another blank line,
                                // with no new column header.
                                sb.AppendLine("");
                                sb.AppendLine(categoria);
                                sb.AppendLine("");
                                // Position restarts at 1 in each new category.
                                cont = 0;
                                categoriaAtual = categoria;
                            }

                            cont = cont + 1;

                            string posicao = cont < 10 ? cont + "º " : cont + "º";
                            // A name longer than 40 characters is cut, and a shorter one is padded
                            // so the pace column lines up.
                            string atleta = nome.Length > maxAtleta ? nome.Substring(0, maxAtleta) : nome.PadRight(maxAtleta);

                            sb.AppendLine(posicao.PadRight(maxPos) + ("(" + chegada + ")").PadRight(maxTempo) +
                                          ("[" + datareader["numero"].ToString().Trim() + "]").PadRight(maxNumCorrida) + atleta +
                                          GerarPace(chegada, dstcKmCorrida).PadLeft(padRightPace));
                        }

                        // Still null after the loop means no row matched, so only a dash is
                        // written under the title.
                        if (categoriaAtual == null)
                            sb.AppendLine("-");
                    }
                }
            }

            // Creates or replaces the file with the whole text.
            File.WriteAllText(diretorioAtual + "resultadoCorridaTodasCategorias.txt", sb.ToString());
        }

#endregion

#region Eventos da guia GERENCIAR ATLETAS

        /// <summary>
        /// Only the counter field and its label change. Nothing is written to the database.
        /// </summary>
        private void btnZerar_Click(object sender, EventArgs e)
        {
            cont = 0;
            lbQtdeAtletasReg.Text = "0";
        }

#endregion

#region Eventos da guia GERENCIAR CORRIDAS

        /// <summary>
        /// The search box is usable only while a search option is chosen. It is cleared either way,
        /// so old search text never carries over to another option.
        /// </summary>
        private void cbPesqAtletas_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbPesqAtletas.Text != "")
            {
                tbPesqAtleta.Enabled = true;
                tbPesqAtleta.Clear();
            }
            else
            {
                tbPesqAtleta.Enabled = false;
                tbPesqAtleta.Clear();
            }
        }

#endregion

#region Eventos da guia CLONAGEM de ATLETAS

        /// <summary>
        /// Clones the athlete data shown in the edit fields under a new number taken from the
        /// CloneNumeroAtleta dialog. It then refreshes the grids, the race list and the counter.
        /// </summary>
        private void btnClonarAtleta_Click(object sender, EventArgs e)
        {
            // The clone goes ahead only when LicenseGuard.EnsureLicensed returns true.
            if (!LicenseGuard.EnsureLicensed()) return;

            //// Desabilit botões do dataGridViewo
            btnIncluir.Enabled = false;
            btnAtualizar.Enabled = false;
            btnExcluir.Enabled = false;

            btnExcluirTodosAtletas.Enabled = false;

            // Modal dialog. Its number box is read after it closes.
            CloneNumeroAtleta cloneNumeroAtleta = new CloneNumeroAtleta();
            cloneNumeroAtleta.ShowDialog();

            // Enabled so the cloned number can be shown. An empty answer disables it again at
            // once.
            tbNumero.Enabled = true;

            // An empty number ends the clone without any message.
            if (cloneNumeroAtleta.tbNumero.Text == "")
                tbNumero.Enabled = false;
            else
            {
                // Passa o número a ser clonado pra caixa de texto
                tbNumero.Text = cloneNumeroAtleta.tbNumero.Text;

                // Exibe crítica para as caixas de texto/masked editbox ficarem vazios.
                if (tbNome.Text == "")
                {
                    MessageBox.Show("Informe o nome do atleta.", "Clonagem de atletas", MessageBoxButtons.OK,
                                                                 MessageBoxIcon.Information);
                    tbNome.Focus();
                }

                // Verifica se o registro atleta ou com equipe já existe (verifica com o valor da caixa de texto do número de atleta)
                else if (aux.verificaRegistros("atletas", "numero", tbNumero.Text) > 0)
                {
                    // The lookup is by number alone, with no race in it, so any existing row with
                    // this number blocks the clone.
                    MessageBox.Show("Já existe um atleta com o número informado!", "Clonagem de atletas", MessageBoxButtons.OK,
                                                                          MessageBoxIcon.Information);
                    // The number box is locked again, so a new number must come through the
                    // dialog.
                    tbNumero.Enabled = false;
                }
                else if (cbCategoria.Text == "")
                {
                    MessageBox.Show("Informe a categoria do atleta.", "Clonagem de atletas", MessageBoxButtons.OK,
                                                                  MessageBoxIcon.Information);
                    cbCategoria.Focus();
                }
                else if (cbEquipe.Text == "")
                {
                    MessageBox.Show("Informe a equipe do atleta.", "Clonagem de atletas", MessageBoxButtons.OK,
                                                               MessageBoxIcon.Information);
                    cbEquipe.Focus();
                }
                else if (cbProva.Text == "")
                {
                    MessageBox.Show("Informe a prova do atleta.", "Clonagem de atletas", MessageBoxButtons.OK,
                                                             MessageBoxIcon.Information);
                    cbProva.Focus();
                }
                else if (cbCorrida.Text == "")
                {
                    MessageBox.Show("Informe em qual corrida o atleta vai participar.", "Clonagem de atletas", MessageBoxButtons.OK,
                                                              MessageBoxIcon.Information);
                    cbCorrida.Focus();
                }
                else
                {
                    // Opened here and closed in the finally block below, whether the insert
                    // succeeds or throws.
                    SQLiteConnection cnn = new SQLiteConnection(aux.strConexao());

                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = cnn;
                    cnn.Open();

                    // VALUES has no column list, so the 17 parameters must follow the table's
                    // column order exactly.
                    cmd.CommandText = "INSERT INTO atletas VALUES(@nome, @categoria, @sexo, @numero, @chegada, @status, @equipe, @prova," +
                                      " @email, @telefone, @cpf_cin, @tamanho_camisa, @ativo, @corrida, @dataNasc, @cidade, @desclassificado)";

                    cmd.Parameters.AddWithValue("@nome", tbNome.Text);
                    cmd.Parameters.AddWithValue("@categoria", cbCategoria.Text);

                    string valorSexo;

                    // Anything but the male option, including no option chosen, stores "f".
                    if (rbMasc.Checked) { valorSexo = "m"; } else { valorSexo = "f"; }

                    cmd.Parameters.AddWithValue("@sexo", valorSexo);
                    cmd.Parameters.AddWithValue("@numero", tbNumero.Text);
                    // A clone starts without an arrival time. The reports require chegada <> '',
                    // so they leave it out until its arrival is recorded.
                    cmd.Parameters.AddWithValue("@chegada", "");
                    cmd.Parameters.AddWithValue("@status", 0);
                    cmd.Parameters.AddWithValue("@equipe", cbEquipe.Text);
                    cmd.Parameters.AddWithValue("@prova", cbProva.Text);
                    cmd.Parameters.AddWithValue("@email", tbEmail.Text);
                    cmd.Parameters.AddWithValue("@telefone", mtbTelefone.Text);
                    cmd.Parameters.AddWithValue("@cpf_cin", tbcpfcin.Text);
                    cmd.Parameters.AddWithValue("@tamanho_camisa", cbTamCamisa.Text);

                    // The active flag is stored as "s" or "n" from the checkbox.
                    if (cbxAtivo.Checked)
                        cmd.Parameters.AddWithValue("@ativo", "s");
                    else
                        cmd.Parameters.AddWithValue("@ativo", "n");

                    cmd.Parameters.AddWithValue("@corrida", cbCorrida.Text);
                    cmd.Parameters.AddWithValue("@dataNasc", mtbDataNasc.Text);
                    cmd.Parameters.AddWithValue("@cidade", tbCidade.Text);
                    // A clone always starts as not disqualified, so it is not filtered out by the
                    // reports' desclassificado <> 's' test.
                    cmd.Parameters.AddWithValue("@desclassificado", "n");

                    try
                    {
                        // Success is judged by exactly one row inserted.
                        int retorno = cmd.ExecuteNonQuery();

                        if (retorno == 1)
                        {
                            MessageBox.Show("Atleta clonado com sucesso!", "Clonagem de atletas", MessageBoxButtons.OK,
                                                                          MessageBoxIcon.Information);

                            // Atualiza os dataGridView
                            aux.populaDataGridView(aux.strConexao(), dgvAtletas, "SELECT * FROM atletas ORDER BY nome ASC");
                            // The first grid is ordered by name, and the second reloads the whole
                            // table in its stored order.
                            aux.populaDataGridView(aux.strConexao(), dgvAtletasCorrida, "SELECT * FROM atletas");

                            configuraDataGridViewAtletas();
                            configuraDataGridViewAtletasCorridas();

                            // Atualiza a lista de corridas no combobox
                            atualizaListaCorridas();

                            // Atualiza o contador
                            int qtdeAtletas = dgvAtletasCorrida.RowCount;
                            // The counter is taken from the row count of the refreshed race grid.
                            lbQtdeAtletas.Text = qtdeAtletas.ToString();
                        }
                    }
                    catch (Exception erro)
                    {
                        // erro is concatenated whole, so the message shows the exception's full
                        // text, including its stack trace.
                        MessageBox.Show("Não foi possível clonar o atleta. Motivo: \n\n" +
                                         erro + ".", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        cnn.Close();
                    }
                }
            }
        }

#endregion

        /// <summary>
        /// Empty handler: leaving the date field does nothing.
        /// </summary>
        private void mtbDataNasc_Leave(object sender, EventArgs e)
        {
        }

        // Limita a capacidade de digitar na caixa de texto
        private void tbCidade_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepted letters are listed in upper case only. The typed key is upper-cased before
            // the lookup, so 'ç' matches 'Ç'.
            string caracteresAceitos = @"QWERTYUIOPASDFGHJKLÇZXCVBNMÁÃÂÉÊÍÓÕÔÚ";

            // Backspace (8) and space (32) pass besides these letters. Digits, hyphens,
            // apostrophes and accented letters not in the list are rejected.
            if (!caracteresAceitos.Contains(e.KeyChar.ToString().ToUpper()) && e.KeyChar != (char)Keys.Back && e.KeyChar != (char)Keys.Space)
            {
                // Handled = true drops the key, so it never reaches the box.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Empty handler: clicking this label does nothing.
        /// </summary>
        private void lbNumAtleta_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty handler: clicking this label does nothing.
        /// </summary>
        private void label16_Click(object sender, EventArgs e)
        {

        }

        // Limita a capacidade de digitar na caixa de texto, aceita somente números
        private void tbQtdePremiados_KeyPress(object sender, KeyPressEventArgs e)
        {
            // ToUpper has no effect on digits. Only Backspace passes besides them: a space would
            // reach the number conversion in btnPremiacao_Click.
            string caracteresAceitos = @"0123456789";

            if (!caracteresAceitos.Contains(e.KeyChar.ToString().ToUpper()) && e.KeyChar != (char)Keys.Back)
            {
                // The key is dropped before it reaches the box.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Empty handler: entering this group box does nothing.
        /// </summary>
        private void groupBox7_Enter(object sender, EventArgs e)
        {

        }
    }
}
