using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace racecontrol.Tests
{
    /// <summary>
    /// Base dos testes: banco novo (cópia do banco distribuído) onde o programa o procura,
    /// cultura pt-BR, e um vigia que fecha as caixas de mensagem e os diálogos que o código abre,
    /// guardando o texto de cada um.
    /// </summary>
    public abstract class TesteBase : IDisposable
    {
        protected static readonly string Pasta = AppDomain.CurrentDomain.BaseDirectory;
        protected readonly Dialogos Dialogos;

        /// <summary>
        /// O programa junta AppDomain.BaseDirectory + "arquivo", como num exe, onde a pasta termina
        /// com a barra. O domínio que o xunit cria para os testes não tem a barra final: ela é posta aqui.
        /// </summary>
        static TesteBase()
        {
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(AppDomain.CurrentDomain);
            if (!setup.ApplicationBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
                setup.ApplicationBase += Path.DirectorySeparatorChar;
        }

        protected TesteBase()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt-BR");
            SQLiteConnection.ClearAllPools();
            File.Copy(Path.Combine(Pasta, "racecontrol_db.original"), Path.Combine(Pasta, "racecontrol_db.db"), true);
            Dialogos = new Dialogos();
            // A mensagem online da abertura (updates.example) não sai desta máquina: o proxy é uma porta fechada local.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
        }

        /// <summary>Marca a sessão como licenciada (só para o teste que chama).</summary>
        protected static void Licenciar(bool licenciado = true)
        {
            typeof(LicenseSession).GetProperty("IsLicensed").SetValue(null, licenciado);
        }

        protected static int Executar(string sql, params object[] valores)
        {
            using (var cnn = new SQLiteConnection(new Auxiliar().strConexao()))
            using (var cmd = new SQLiteCommand(sql, cnn))
            {
                cnn.Open();
                for (int i = 0; i < valores.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                return cmd.ExecuteNonQuery();
            }
        }

        protected static object Consultar(string sql, params object[] valores)
        {
            using (var cnn = new SQLiteConnection(new Auxiliar().strConexao()))
            using (var cmd = new SQLiteCommand(sql, cnn))
            {
                cnn.Open();
                for (int i = 0; i < valores.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>Grava um atleta direto no banco (17 colunas na ordem da tabela).</summary>
        protected static void InserirAtleta(string nome, string numero, string categoria = "Geral", string sexo = "m",
            string corrida = "01", string chegada = "", int status = 0, string prova = "5 km", string equipe = "Equipe A",
            string email = "", string ativo = "s", string desclassificado = "n")
        {
            Executar("INSERT INTO atletas VALUES(@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, '', '', 'M', @p9, @p10, '01/01/1990', 'Cidade', @p11)",
                nome, categoria, sexo, numero, chegada, status, equipe, prova, email, ativo, corrida, desclassificado);
        }

        /// <summary>Lê um campo privado de um objeto.</summary>
        protected static T Campo<T>(object alvo, string nome)
        {
            return (T)alvo.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(alvo);
        }

        /// <summary>Dispara um evento de um controle como o usuário faria (OnClick, OnTextChanged...).</summary>
        protected static void Disparar(Control controle, string metodo, EventArgs args = null)
        {
            MethodInfo m = controle.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            m.Invoke(controle, new object[] { args ?? EventArgs.Empty });
        }

        protected static void Clicar(Control controle)
        {
            Disparar(controle, "OnClick");
        }

        public virtual void Dispose()
        {
            Dialogos.Dispose();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
            Application.DoEvents();
            Licenciar(false);
        }
    }

    /// <summary>
    /// Vigia das janelas modais: a cada 50 ms procura formulários modais ainda não tratados.
    /// Caixas de mensagem têm o texto guardado e recebem a resposta em <see cref="Resposta"/>
    /// (ou OK); outros diálogos são passados à ação registrada para o seu tipo (fora do tique, para
    /// que as caixas que a ação abrir também sejam respondidas), ou fechados.
    /// </summary>
    public sealed class Dialogos : IDisposable
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly HashSet<Form> tratados = new HashSet<Form>();
        private readonly Dictionary<Type, Action<Form>> acoes = new Dictionary<Type, Action<Form>>();
        private static readonly Type tipoMensagem = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);

        public readonly List<string> Mensagens = new List<string>();
        public readonly List<string> Abertos = new List<string>();
        public DialogResult Resposta = DialogResult.Yes;

        public Dialogos()
        {
            timer.Tick += (s, e) => Tratar();
            timer.Start();
        }

        public void Ao<T>(Action<T> acao) where T : Form
        {
            acoes[typeof(T)] = f => acao((T)f);
        }

        public string Ultima => Mensagens.LastOrDefault();

        /// <summary>
        /// Responde os OpenFileDialog/SaveFileDialog com o arquivo dado. No Mono o diálogo
        /// é um CommonDialog+DialogForm (tipo não público): a pasta e o nome vão para o FileDialog
        /// dono (sem isso ele parte da última pasta guardada em ~/.mono, ou de uma Desktop que
        /// pode não existir) e o botão Abrir/Salvar é clicado; se o diálogo não fechar, é fechado.
        /// </summary>
        public void AoDialogoDeArquivo(string caminho)
        {
            Type tipo = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic);
            acoes[tipo] = f =>
            {
                object dono = tipo.GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                FieldInfo botao = typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic);
                typeof(FileDialog).GetMethod("SetFileAndDirectory", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dono, new object[] { caminho });
                ((Button)botao.GetValue(dono)).PerformClick();
                if (f.Visible)
                    f.Close();
            };
        }

        private void Tratar()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Modal || !f.Visible || tratados.Contains(f))
                    continue;
                tratados.Add(f);
                if (f.GetType() == tipoMensagem)
                {
                    Mensagens.Add((string)tipoMensagem.GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                    var botoes = (MessageBoxButtons)tipoMensagem.GetField("msgbox_buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                    f.DialogResult = botoes == MessageBoxButtons.YesNo || botoes == MessageBoxButtons.YesNoCancel ? Resposta : DialogResult.OK;
                    continue;
                }
                Abertos.Add(f.GetType().Name);
                if (acoes.TryGetValue(f.GetType(), out Action<Form> acao))
                    f.BeginInvoke(acao, f);
                else
                    f.Close();
            }
        }

        /// <summary>
        /// Descarta também os diálogos tratados: o código não descarta os seus ShowDialog, e no Mono
        /// o finalizador de um diálogo cujo dono já foi descartado derruba o runner no fim.
        /// </summary>
        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            foreach (Form f in tratados)
                f.Dispose();
        }
    }
}
