/*
 * Runs the main window of a race timing program, keeping athletes, teams, categories, events and
 * races in a SQLite database. Every query builds its connection from the string returned by the
 * shared Auxiliar helper. When the form loads, it reads the license status, fills the athlete grid
 * and the lookup combo boxes from their tables, and then shows a modal greeting. Adding an athlete
 * works in stages: the form fields are checked in a fixed order, the athlete number must not
 * already exist, the race's description and distance are updated, and then the row is inserted.
 * After that the grids are refreshed and their column layouts applied again. Per-race timing state
 * is kept in six parallel sets of fields, numbered 01 to 06.
 */
namespace racecontrol {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SQLite;
    using System.Diagnostics;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public partial class Principal : Form
    {
        /// <summary>
        /// Backing store for the Sexo property. The property only reads and writes this field.
        /// </summary>
        private string _Sexo;

        /// <summary>
        /// Shared helper used for the connection string, for filling grids from SQL and for
        /// counting existing records before an insert.
        /// </summary>
        private Auxiliar aux = new Auxiliar();
        /// <summary>
        /// Created and wired in the constructor. Progress reporting is switched on there, so its
        /// DoWork handler is allowed to call ReportProgress.
        /// </summary>
        private BackgroundWorker bg;
        private FrmImportacaoProgresso frm;
        /// <summary>
        /// Race slots 01 to 06 each get a matching flag, status string, stopwatch, partial counter,
        /// timer, grid, start/stop button and clock label.
        /// </summary>
        private bool inicioCorrida01;
        private bool inicioCorrida02;
        private bool inicioCorrida03;
        private bool inicioCorrida04;
        private bool inicioCorrida05;
        private bool inicioCorrida06;
        /// <summary>
        /// Starts at the int default of 0.
        /// </summary>
        private int cronometroAtivado;
        /// <summary>
        /// Every per-race status starts as "largada", and so does the general stopwatch status.
        /// </summary>
        private string statusCorrida01 = "largada";
        private string statusCorrida02 = "largada";
        private string statusCorrida03 = "largada";
        private string statusCorrida04 = "largada";
        private string statusCorrida05 = "largada";
        private string statusCorrida06 = "largada";
        private string statusCronometroGeral = "largada";
        /// <summary>
        /// Starts as "iniciarTodas". It is kept separately from the six per-race statuses.
        /// </summary>
        private string statusCorridas = "iniciarTodas";
        private string sexoCat;
        private string provaCat;
        private string corridaCat;
        private string numeroAtletaClonado;
        /// <summary>
        /// One stopwatch for each race slot, plus cronometroGeral for the overall clock. They are
        /// created once with the form and are not running at first.
        /// </summary>
        private Stopwatch cronometro01 = new Stopwatch();
        private Stopwatch cronometro02 = new Stopwatch();
        private Stopwatch cronometro03 = new Stopwatch();
        private Stopwatch cronometro04 = new Stopwatch();
        private Stopwatch cronometro05 = new Stopwatch();
        private Stopwatch cronometro06 = new Stopwatch();
        private Stopwatch cronometroGeral = new Stopwatch();
        private TabControl tcAtletas;
        private TabPage tpAtletas;
        private TabPage tpCronometragem;
        private TextBox tbNumCorrida;
        private Label lblTempo;
        private Label label3;
        private GroupBox groupBox2;
        private RadioButton rbMasc;
        private Label label2;
        private ComboBox cbCategoria;
        private Label label5;
        private TextBox tbNome;
        private ImageList imageList1;
        private GroupBox groupBox4;
        private TextBox tbPesqAtleta;
        private PictureBox pictureBox2;
        private ComboBox cbPesqAtletas;
        private DataGridView dgvAtletas;
        private GroupBox gbBotoesPrincipais;
        private Button btnIncluir;
        private Button btnExcluir;
        private Button btnNovo;
        private Button btnAtualizar;
        private RadioButton rbFem;
        private GroupBox gbxAtletas;
        private RadioButton rbPesqNumero;
        private RadioButton rbPesqNome;
        private TextBox tbPesqCorrida;
        private PictureBox pictureBox1;
        private DataGridView dgvAtletasCorrida;
        private Button btnChegada;
        private TabPage tpClassificacao;
        private Label label6;
        private ComboBox cbEquipe;
        private Button btnImprimeAtletas;
        private Button btnExcluirTodosAtletas;
        private Button btnAdEquipes;
        private Button btnAdCat;
        private Label lbQtdeAtletas;
        private Label label4;
        /// <summary>
        /// Per-race counters for partials, each starting at zero.
        /// </summary>
        private int vezParcial01 = 0;
        private int vezParcial02 = 0;
        private int vezParcial03 = 0;
        private int vezParcial04 = 0;
        private int vezParcial05 = 0;
        private int vezParcial06 = 0;
        private StatusStrip stsInfo;
        private ToolStripStatusLabel tsslInfo;
        private TabPage tpCorridas;
        private GroupBox gbCorrida01;
        private Button btnIniciarPararProva01;
        private DataGridView dgvProva01;
        private Button btnAdProvas;
        private ComboBox cbProva;
        private Label label8;
        private Label label11;
        private MaskedTextBox mtbTelefone;
        private Label label10;
        private Label label9;
        private TextBox tbEmail;
        private CheckBox cbxAtivo;
        private int cont = 0;
        private Timer timerProva01;
        private GroupBox groupBox6;
        private Label lbCronometroC01;
        private GroupBox groupBox9;
        private GroupBox groupBox10;
        private Label label12;
        private ComboBox cbQtdeCorridas;
        private Button btnIniciarTodasProvas;
        private GroupBox gbCorrida06;
        private GroupBox groupBox20;
        private Label lbCronometroC06;
        private DataGridView dgvProva06;
        private Button btnIniciarPararProva06;
        private GroupBox gbCorrida05;
        private GroupBox groupBox18;
        private Label lbCronometroC05;
        private DataGridView dgvProva05;
        private Button btnIniciarPararProva05;
        private GroupBox gbCorrida04;
        private GroupBox groupBox16;
        private Label lbCronometroC04;
        private DataGridView dgvProva04;
        private Button btnIniciarPararProva04;
        private GroupBox gbCorrida03;
        private GroupBox groupBox14;
        private Label lbCronometroC03;
        private DataGridView dgvProva03;
        private Button btnIniciarPararProva03;
        private GroupBox gbCorrida02;
        private GroupBox groupBox12;
        private Label lbCronometroC02;
        private DataGridView dgvProva02;
        private Button btnIniciarPararProva02;
        private Timer timerProva02;
        private Timer timerProva03;
        private Timer timerProva04;
        private Timer timerProva05;
        private Timer timerProva06;
        private ComboBox cbCorrida;
        private Label label13;
        private Button btnExpEmails;
        private Timer timerProvas;
        private GroupBox gbCadastros;
        private Button btnBackup;
        private OpenFileDialog openFileDialog1;
        private GroupBox groupBox17;
        private Label lbProvaReg;
        private GroupBox groupBox8;
        private Label lbQtdeAtletasReg;
        private Button btnZerar;
        /// <summary>
        /// This is the only control field declared public, so code outside this class can read or
        /// set the athlete number box.
        /// </summary>
        public TextBox tbNumero;
        private Label label15;
        private TextBox tbCidade;
        private MaskedTextBox mtbDataNasc;
        private Label label14;
        private Button btnClonarAtleta;
        private GroupBox groupBox21;
        private Label lbNumAtleta;
        private Label lbParcial;
        /// <summary>
        /// Starts as "-" and stays that way until an athlete is registered.
        /// </summary>
        private string ultimoAtletaRegistrado = "-";
        private Panel panel1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private GroupBox groupBox7;
        private Label lbAtletaAnterior;
        private CheckBox ckbResultadosParcAuto;
        private Button btnImportar;
        private GroupBox groupBox5;
        private Button btnAjusteTempos;
        private TextBox tbQtdePremiados;
        private Label label16;
        private ComboBox cbPremiacaoCorrida;
        private Label label7;
        private Button btnPremiacao;
        private GroupBox groupBox1;
        private GroupBox groupBox11;
        private ComboBox cbCorridas;
        private RadioButton rbCorridas;
        private ComboBox cbProvas;
        private RadioButton rbProvas;
        private RadioButton rbClassEq;
        private RadioButton rbClassCat;
        private ComboBox cbCategoriaClass;
        private Button btnExpResultados;
        private DataGridView dgvClassificacao;
        /// <summary>
        /// Backing store for the Corrida property, which only reads and writes it.
        /// </summary>
        private string _Corrida;

        private ToolStripStatusLabel tssInfo2;
        private ComboBox cbOutrasClassificacoes;
        private TextBox tbDescricaoCorrida;
        private GroupBox groupBox3;
        private GroupBox groupBox13;
        private Button btnRestauracao;
        private Button btnRegistroManualChegada;
        private CheckBox cbxDesclassificado;
        private GroupBox groupBox15;
        private Label lbCorridaReg;
        private Button btnRelatorioGeralAtletasCatSexo;
        private Button btnInfoUltimaProvaEnvio;
        private ToolTip toolTip1;
        private Label label17;
        private TextBox tbcpfcin;
        private Label label1;
        private Button btnExportarPlanilha;
        private GroupBox gbBotoesEspeciais;
        private ComboBox cbTamCamisa;
        private Button btnValidarLicenca;

        private Label label19;
        private TextBox tbdistancia_km;
        private Button btnAtualizarSistema;

        /// <summary>
        /// Container set up by the designer code. It starts as null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first so that every control field exists before anything
        /// else uses it. The worker is then created and its three handlers attached, and only after
        /// that can it be started.
        /// </summary>
        public Principal() {
            this.InitializeComponent();
            this.bg = new BackgroundWorker();
            this.bg.WorkerReportsProgress = true;
            this.bg.DoWork += new DoWorkEventHandler(this.Bg_DoWork);
            this.bg.ProgressChanged += new ProgressChangedEventHandler(this.Bg_ProgressChanged);
            this.bg.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.Bg_RunWorkerCompleted);
        }

        /// <summary>
        /// Plain pass-through property over _Sexo.
        /// </summary>
        private string Sexo {
            get {
                return this._Sexo;
            }
            set {
                this._Sexo = value;
            }
        }

        /// <summary>
        /// Plain pass-through property over _Prova, which is declared after it. Declaration order
        /// does not matter for class fields.
        /// </summary>
        private string Prova {
            get {
                return this._Prova;
            }
            set {
                this._Prova = value;
            }
        }

        private string _Prova;

        /// <summary>
        /// Plain pass-through property over _Corrida.
        /// </summary>
        private string Corrida {
            get {
                return this._Corrida;
            }
            set {
                this._Corrida = value;
            }
        }

        /// <summary>
        /// Reloads the license status and then writes a single status-bar message. The licensed
        /// branch also needs CurrentLicense to be non-null, because it reads Cliente and
        /// DataExpiracao from it. The expiry date is shown as day/month/four-digit year.
        /// </summary>
        private void AtualizarStatusLicenca() {
            LicenseSession.LoadLicenseStatus();

            if (LicenseSession.IsLicensed && LicenseSession.CurrentLicense != null) {
                tssInfo2.Text =
                    "Licenciado para: " +
                    LicenseSession.CurrentLicense.Cliente +
                    " | Validade: " +
                    LicenseSession.CurrentLicense.DataExpiracao.ToString("dd/MM/yyyy");
            }
            else {
                // Used both when no license is active and when the flag is set but no license
                // object was loaded. The status message comes from LicenseSession.
                tssInfo2.Text =
                    "Versão de demonstração. " + LicenseSession.StatusMessage;
            }
        }

        /// <summary>
        /// Runs when the form opens. The order matters: column layouts can only be applied after
        /// the grid has its columns, so each configure call comes after its populate call. The
        /// greeting dialog comes last, so everything else is loaded before it blocks.
        /// </summary>
        private void Principal_Load(object sender, EventArgs e) {
            // Done before anything else, so the status bar shows the license state from the start.
            AtualizarStatusLicenca();

            this.Text = "Race Control " + Sistema.Versao;

            // The grid is filled in table order here, while a successful insert refills it sorted
            // by name.
            aux.populaDataGridView(aux.strConexao(), this.dgvAtletas, "SELECT * FROM atletas");
            configuraDataGridViewAtletas();
            // Each combo box is filled from the named column of its table.
            preencheCB("SELECT * FROM categorias", "descricao", this.cbCategoria);
            preencheCB("SELECT * FROM equipes", "nome", this.cbEquipe);
            preencheCB("SELECT * FROM provas", "descricao", this.cbProva);
            preencheCategoriaClass();
            atualizaListaCorridas();

            // The athlete count label is taken from the grid's row count, not from a separate
            // COUNT query.
            int QtdeRegistros = dgvAtletas.RowCount;
            lbQtdeAtletas.Text = QtdeRegistros.ToString();

            tcAtletas.Anchor = AnchorStyles.None;

                // Verifica se há mensagem online antes de exibir o Recados
                string mensagemOnline = MensagemInicialOnline.BuscarMensagemOnline();

                string mensagem;

                if (!string.IsNullOrEmpty(mensagemOnline))
                {
                    mensagem = mensagemOnline;
                }
                else
                {
                    // The greeting is picked by the current hour. Hours 7 to 11 give "bom dia", 12
                    // to 17 give "boa tarde", and every other hour, including 0 to 6, gives "boa
                    // noite". For example, at 06:45 the hour is 6, so the evening greeting is
                    // used.
                    mensagem =
                        "Olá, " +
                        (DateTime.Now.Hour > 6 && DateTime.Now.Hour < 12 ? "bom dia!" :
                         DateTime.Now.Hour >= 12 && DateTime.Now.Hour < 18 ? "boa tarde!" :
                         "boa noite!") +
                        "\n\n" +
                        "O suporte é através do WhatsApp (somente texto e áudio).\n\n" +
                        "Para a ativação ou renovação da licença, envie um e-mail para suporte@fornecedor.example ou me chame no WhatsApp.\n\n" +
                        "Confira as atualizações do RaceControl em www.fornecedor.example/race-control";
                }

                // ShowDialog is modal, so the load handler does not return until the user closes
                // this window.
                Recados form_recados = new Recados(mensagem);
                form_recados.ShowDialog();
        }

        // AJUSTE DA TABELA (DataGridView) COM OS ATLETAS
        private void configuraDataGridViewAtletas() {
            this.dgvAtletas.Columns[0].HeaderText = "Nome";
            this.dgvAtletas.Columns[3].HeaderText = "Número";
            this.dgvAtletas.Columns[1].HeaderText = "Categoria";
            this.dgvAtletas.Columns[0].Width = 350;
            this.dgvAtletas.Columns[1].Width = 180;
            this.dgvAtletas.Columns[3].Width = 60;
            this.dgvAtletas.Columns[2].Visible = false;

            this.dgvAtletas.Columns[4].Visible = false;
            this.dgvAtletas.Columns[5].Visible = false;
            this.dgvAtletas.Columns[6].Visible = false;
            this.dgvAtletas.Columns[7].Visible = false;
            this.dgvAtletas.Columns[8].Visible = false;
            this.dgvAtletas.Columns[9].Visible = false;
            this.dgvAtletas.Columns[10].Visible = false;
            this.dgvAtletas.Columns[11].Visible = false;
            this.dgvAtletas.Columns[12].Visible = false;
            this.dgvAtletas.Columns[13].Visible = false;
            this.dgvAtletas.Columns[14].Visible = false;
            this.dgvAtletas.Columns[15].Visible = false;
            this.dgvAtletas.Columns[16].Visible = false;
        }

        // AJUSTE DA TABELA (DataGridView) COM OS ATLETAS POR CORRIDA
        private void configuraDataGridViewAtletasCorridas() {
            this.dgvAtletasCorrida.Columns[0].HeaderText = "Nome";
            this.dgvAtletasCorrida.Columns[3].HeaderText = "Número";
            this.dgvAtletasCorrida.Columns[0].Width = 270;
            this.dgvAtletasCorrida.Columns[3].Width = 70;
            this.dgvAtletasCorrida.Columns[1].Visible = false;
            this.dgvAtletasCorrida.Columns[2].Visible = false;
            this.dgvAtletasCorrida.Columns[4].Visible = false;
            this.dgvAtletasCorrida.Columns[5].Visible = false;
            this.dgvAtletasCorrida.Columns[6].Visible = false;
            this.dgvAtletasCorrida.Columns[7].Visible = false;
            this.dgvAtletasCorrida.Columns[8].Visible = false;
            this.dgvAtletasCorrida.Columns[9].Visible = false;
            this.dgvAtletasCorrida.Columns[10].Visible = false;
            this.dgvAtletasCorrida.Columns[11].Visible = false;
            this.dgvAtletasCorrida.Columns[12].Visible = false;
            this.dgvAtletasCorrida.Columns[13].Visible = false;
            this.dgvAtletasCorrida.Columns[14].Visible = false;
            this.dgvAtletasCorrida.Columns[15].Visible = false;
            this.dgvAtletasCorrida.Columns[16].Visible = false;
        }

        // AJUSTE DA TABELA (DataGridView) COM OS ATLETAS POR CATEGORIA E TODOS OS ATLETAS
        private void configuraDataGridViewAtletasClassificacao() {
            this.dgvClassificacao.Columns[0].HeaderText = "Nome";
            this.dgvClassificacao.Columns[3].HeaderText = "Número";
            this.dgvClassificacao.Columns[4].HeaderText = "Tempo";
            this.dgvClassificacao.Columns[6].HeaderText = "Equipe";
            this.dgvClassificacao.Columns[0].Width = 210;
            this.dgvClassificacao.Columns[3].Width = 60;
            this.dgvClassificacao.Columns[4].Width = 80;
            this.dgvClassificacao.Columns[6].Width = 180;
            this.dgvClassificacao.Columns[1].Visible = false;
            this.dgvClassificacao.Columns[2].Visible = false;
            this.dgvClassificacao.Columns[5].Visible = false;
        }

        /// <summary>
        /// Shared by the six per-race grids. It shows only the athlete name and a narrow number
        /// column, over the same 17-column athlete layout.
        /// </summary>
        private void configuraDGVcorridas(DataGridView dgv) {
            dgv.Columns[3].HeaderText = "Núm.";
            dgv.Columns[0].HeaderText = "Nome";
            dgv.Columns[3].Width = 40;
            dgv.Columns[0].Width = 180;
            dgv.Columns[1].Visible = false;
            dgv.Columns[2].Visible = false;
            dgv.Columns[4].Visible = false;
            dgv.Columns[5].Visible = false;
            dgv.Columns[6].Visible = false;
            dgv.Columns[7].Visible = false;
            dgv.Columns[8].Visible = false;
            dgv.Columns[9].Visible = false;
            dgv.Columns[10].Visible = false;
            dgv.Columns[11].Visible = false;
            dgv.Columns[12].Visible = false;
            dgv.Columns[13].Visible = false;
            dgv.Columns[14].Visible = false;
            dgv.Columns[15].Visible = false;
            dgv.Columns[16].Visible = false;
        }

        // ZERA OS TEMPOS CRONOMETRADOS PARA NOVAS CORRIDAS.
        private void zeraTempos() {
            SQLiteConnection cnn = new SQLiteConnection(aux.strConexao());
            SQLiteCommand cmd = new SQLiteCommand();

            cmd.Connection = cnn;
            // The connection is opened outside the try, so a failure to open goes to the caller.
            // Only a failed UPDATE is shown in the message box.
            cnn.Open();
            cmd.CommandText = "UPDATE atletas SET chegada= @chegada, status= @status";
            cmd.Parameters.AddWithValue("@chegada", "");
            cmd.Parameters.AddWithValue("@status", 0);

            try {
                cmd.ExecuteNonQuery();
            } catch(Exception ex) {
                // The whole exception text, stack trace included, goes into the message box.
                MessageBox.Show("Erro. Motivo: \n\n" + ex + ".", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally {
                cnn.Close();
            }
        }

        /// <summary>
        /// Static, so it builds its own Auxiliar and does not depend on form state. COUNT comes
        /// back as a 64-bit value and is converted to int. A failure and an empty table both give
        /// 0, so callers cannot tell them apart.
        /// </summary>
        public static int ObterQuantidadeAtletas() {
            Auxiliar aux = new Auxiliar();

            try {
                using(var cnn = new SQLiteConnection(aux.strConexao())) {
                    cnn.Open();
                    string sql = "SELECT COUNT(*) FROM atletas";
                    using(var cmd = new SQLiteCommand(sql, cnn)) {
                        object result = cmd.ExecuteScalar();

                        if(result != null && result != DBNull.Value)
                            return Convert.ToInt32(result);
                    }
                }
            } catch {
                // silencia erro
            }

            return 0;
        }

        private void btnIncluir_Click(object sender, EventArgs e) {

            // The checks run in order and stop at the first empty field, which gets the focus. For
            // example, if the name is filled but the number is empty, only the number prompt
            // appears, even if the category is also empty.
            if(tbNome.Text == "") {
                MessageBox.Show("Informe o nome do atleta.", "Inclusão de atletas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tbNome.Focus();
            }
            else if(tbNumero.Text == "") {
                MessageBox.Show("Informe o número do atleta.", "Inclusão de atletas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tbNumero.Focus();
            }
            else if(cbCategoria.Text == "") {
                MessageBox.Show("Informe a categoria do atleta.", "Inclusão de atletas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cbCategoria.Focus();
            }
            else if(cbEquipe.Text == "") {
                MessageBox.Show("Informe a equipe do atleta.", "Inclusão de atletas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cbEquipe.Focus();
            }
            else if(cbProva.Text == "") {
                MessageBox.Show("Informe a prova do atleta.", "Inclusão de atletas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cbProva.Focus();
            }
            else if(cbCorrida.Text == "") {
                MessageBox.Show("Informe em qual corrida o atleta vai participar.", "Inclusão de atletas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cbCorrida.Focus();
            }
            else if(tbdistancia_km.Text == "") {
                MessageBox.Show("Informe a distância da corrida que o atleta vai participar.", "Inclusão de atletas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tbdistancia_km.Focus();
            }
            else if(aux.verificaRegistros("atletas", "numero", tbNumero.Text) > 0) {
                MessageBox.Show("Já existe um atleta com o número informado!", "Inclusão de atletas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tbNumero.Focus();
            }
            else {
                // The demo limit is checked only after every field has passed, so in demo mode the
                // user still sees the validation prompts first.
                if(!DemoGuard.PodeCadastrarNovoAtleta()) return;
                SQLiteConnection cnn = new SQLiteConnection(aux.strConexao());
                SQLiteCommand cmd = new SQLiteCommand();

                cmd.Connection = cnn;
                cnn.Open();
                // The VALUES list has no column names, so the 17 parameters must stay in the
                // table's exact column order.
                cmd.CommandText = "INSERT INTO atletas VALUES(@nome, @categoria, @sexo, @numero, @chegada, @status, @equipe, @prova, @email, @telefone, @cpf_cin, @tamanho_camisa, @ativo, @corrida, @dataNasc, @cidade, @desclassificado)";

                cmd.Parameters.AddWithValue("@nome", tbNome.Text);
                cmd.Parameters.AddWithValue("@categoria", cbCategoria.Text);
                string sexo;
                // Any state other than masculine checked gives "f", including the case where
                // neither button is checked.
                if(rbMasc.Checked) {
                    sexo = "m";
                }
                else { sexo = "f"; }
                cmd.Parameters.AddWithValue("@sexo", sexo);
                cmd.Parameters.AddWithValue("@numero", tbNumero.Text);
                // A new athlete starts with an empty arrival and status 0, the same values
                // zeraTempos sets.
                cmd.Parameters.AddWithValue("@chegada", "");
                cmd.Parameters.AddWithValue("@status", 0);
                cmd.Parameters.AddWithValue("@equipe", cbEquipe.Text);
                cmd.Parameters.AddWithValue("@prova", cbProva.Text);
                cmd.Parameters.AddWithValue("@email", tbEmail.Text);
                cmd.Parameters.AddWithValue("@telefone", mtbTelefone.Text);
                cmd.Parameters.AddWithValue("@cpf_cin", tbcpfcin.Text);
                cmd.Parameters.AddWithValue("@tamanho_camisa", cbTamCamisa.Text);
                if(cbxAtivo.Checked) cmd.Parameters.AddWithValue("@ativo", "s"); else cmd.Parameters.AddWithValue("@ativo", "n");
                cmd.Parameters.AddWithValue("@corrida", cbCorrida.Text);
                cmd.Parameters.AddWithValue("@dataNasc", mtbDataNasc.Text);
                cmd.Parameters.AddWithValue("@cidade", tbCidade.Text);
                cmd.Parameters.AddWithValue("@desclassificado", "n");

                // This updates the chosen race's description and distance before the athlete
                // insert runs. It shows its own errors and returns nothing, so the insert below
                // runs whatever the outcome of this update.
                defineDescricaoCorrida(cbCorrida.Text, tbDescricaoCorrida.Text, tbdistancia_km.Text);

                try {
                    // One affected row means the insert worked. Only then are the grids refilled
                    // and their layouts applied again, with the main grid sorted by name.
                    int i = cmd.ExecuteNonQuery(); if(i == 1) {

                        MessageBox.Show("Atleta incluído com sucesso!", "Inclusão de atletas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        aux.populaDataGridView(aux.strConexao(), dgvAtletas, "SELECT * FROM atletas ORDER BY nome ASC");
                        aux.populaDataGridView(aux.strConexao(), dgvAtletasCorrida, "SELECT * FROM atletas");
                        configuraDataGridViewAtletas();
                        configuraDataGridViewAtletasCorridas();
                        atualizaListaCorridas();
                        // The count label here comes from the per-race grid, which holds every
                        // athlete.
                        int QtdeRegistros = dgvAtletasCorrida.RowCount;
                        lbQtdeAtletas.Text = QtdeRegistros.ToString();
                    }
                } catch(Exception ex) {
                    MessageBox.Show("Não foi possível incluir o atleta. Motivo: \n\n" + ex + ".", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally {
                    cnn.Close();
                }
            }
        }

        /// <summary>
        /// Parses the distance first and returns before touching the database if the text is not a
        /// valid number. The UPDATE changes only an existing corridas row, so a race with no row is
        /// left as it is and no error is raised.
        /// </summary>
        private void defineDescricaoCorrida(string corrida, string descricao, string distancia_km) {
            string Connection = aux.strConexao();

            // The pt-BR culture makes the comma the decimal separator, so "5,850" parses as 5.85.
            // NumberStyles.Float takes no thousands separator, so "5.850" is refused rather than
            // read as 5850.
            if(!double.TryParse(distancia_km, System.Globalization.NumberStyles.Float, new System.Globalization.CultureInfo("pt-BR"), out double _DistKmConvert)) {
                MessageBox.Show("Distância inválida. Exemplo correto: 5,850");
                return;
            }

            try {
                using(var conn = new SQLiteConnection(Connection)) {
                    conn.Open();

                    string sql = "UPDATE corridas SET descricao= @descricao, distancia_km= @distancia_km WHERE corrida= @corrida";

                    using(var cmd = new SQLiteCommand(sql, conn)) {
                        cmd.Parameters.AddWithValue("@corrida", corrida);
                        cmd.Parameters.AddWithValue("@descricao", descricao);
                        // Binding with DbType.Double sends the parsed number rather than the text
                        // typed in the box. For example, "5,850" is stored as 5.85.
                        cmd.Parameters.Add("@distancia_km", System.Data.DbType.Double).Value = _DistKmConvert;

                        cmd.ExecuteNonQuery();
                    }
                }
            } catch(Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the description of the first matching race row. It returns an empty string when
        /// there is no row, and also when any error is caught and shown.
        /// </summary>
        private string exibeDescricaoCorrida(string corrida) {
            string Connection = aux.strConexao();
            string Descricao = string.Empty;

            try {
                using(var conn = new SQLiteConnection(Connection)) {
                    conn.Open();

                    string sql = "SELECT descricao FROM corridas WHERE corrida= @corrida";

                    using(var cmd = new SQLiteCommand(sql, conn)) {
                        cmd.Parameters.AddWithValue("@corrida", corrida);

                        using(var dr = cmd.ExecuteReader()) {
                            if(dr.Read()) {
                                Descricao = dr.GetString(0);
                            }
                        }
                    }
                }
            } catch(Exception ex) {
                MessageBox.Show(ex.ToString());
            }

            return Descricao;
        }

        /// <summary>
        /// Reads the stored distance as a number, using invariant culture, and formats it with
        /// three decimals and a comma in pt-BR. For example, 5.85 becomes "5,850", which
        /// defineDescricaoCorrida parses back as the same value. It returns an empty string when
        /// there is no row, the value is NULL, or an error occurs, and in the error case it shows
        /// only the exception message.
        /// </summary>
        private string exibeKmCorrida(string corrida) {
            string distancia_km = "";
            try {
                using(SQLiteConnection cnn = new SQLiteConnection(aux.strConexao())) {
                    cnn.Open();

                    string sql = "SELECT distancia_km FROM corridas WHERE corrida = @corrida";

                    using(SQLiteCommand cmd = new SQLiteCommand(sql, cnn)) {
                        cmd.Parameters.AddWithValue("@corrida", corrida);

                        object result = cmd.ExecuteScalar();

                        if(result != null && result != DBNull.Value) {
                            // Convertendo para double
                            distancia_km = Convert.ToDouble(result, System.Globalization.CultureInfo.InvariantCulture).ToString("0.000", new System.Globalization.CultureInfo("pt-BR"));
                        }
                    }
                }
            } catch(Exception ex) {
                MessageBox.Show(ex.Message);
            }
            return distancia_km;
        }
    }

}
