/*
 * Shifts recorded finish times (the chegada column of the Atletas table in SQLite) forward or back
 * by an hh:mm:ss amount. The target is one athlete by number, every timed athlete of a race, or
 * every timed athlete of a category. btnConfirmar_Click validates the amount, checks through
 * aux.verificaRegistros that matching athletes exist, and hands off to one of three shift methods.
 * The race and category versions read all matching rows first, then write each new time through
 * atualizaTempos. The radio-button handlers enable the input for the chosen mode, and the Load
 * handler fills the category list from the categorias table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace racecontrol;


public class AjusteTempos : Form
{
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.MaskedTextBox mtbTempo;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button btnConfirmar;
    /// <summary>
    /// Public, unlike the other controls; it starts disabled, holds at most five characters and,
    /// through tbNumero_KeyPress, takes only digits, space and backspace.
    /// </summary>
    public System.Windows.Forms.TextBox tbNumero;
    private System.Windows.Forms.RadioButton rbAtleta;
    private System.Windows.Forms.ComboBox cbCorridas;
    private System.Windows.Forms.RadioButton rbCorridas;
    private System.Windows.Forms.RadioButton rbSubtrair;
    private System.Windows.Forms.RadioButton rbAcrescentar;
    private System.Windows.Forms.ComboBox cbCategorias;
    private System.Windows.Forms.RadioButton rbCategorias;

    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Supplies the connection string used by every query here and the existence check run before
    /// each shift.
    /// </summary>
    private Auxiliar aux = new Auxiliar();

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// rbCorridas and rbAcrescentar start checked, so the default is adding time to a race, with
    /// only cbCorridas enabled. cbCategorias gets a fixed list here but is rebound to the
    /// categorias table in AjusteTempos_Load.
    /// </summary>
    private void InitializeComponent()
    {
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.rbSubtrair = new System.Windows.Forms.RadioButton();
        this.rbAcrescentar = new System.Windows.Forms.RadioButton();
        this.mtbTempo = new System.Windows.Forms.MaskedTextBox();
        this.label1 = new System.Windows.Forms.Label();
        this.btnConfirmar = new System.Windows.Forms.Button();
        this.tbNumero = new System.Windows.Forms.TextBox();
        this.rbAtleta = new System.Windows.Forms.RadioButton();
        this.cbCorridas = new System.Windows.Forms.ComboBox();
        this.rbCorridas = new System.Windows.Forms.RadioButton();
        this.cbCategorias = new System.Windows.Forms.ComboBox();
        this.rbCategorias = new System.Windows.Forms.RadioButton();
        this.groupBox1.SuspendLayout();
        this.groupBox2.SuspendLayout();
        this.SuspendLayout();
        // 
        // groupBox1
        // 
        this.groupBox1.BackColor = System.Drawing.Color.Transparent;
        this.groupBox1.Controls.Add(this.cbCategorias);
        this.groupBox1.Controls.Add(this.rbCategorias);
        this.groupBox1.Controls.Add(this.groupBox2);
        this.groupBox1.Controls.Add(this.btnConfirmar);
        this.groupBox1.Controls.Add(this.tbNumero);
        this.groupBox1.Controls.Add(this.rbAtleta);
        this.groupBox1.Controls.Add(this.cbCorridas);
        this.groupBox1.Controls.Add(this.rbCorridas);
        this.groupBox1.ForeColor = System.Drawing.Color.Black;
        this.groupBox1.Location = new System.Drawing.Point(5, 2);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(264, 253);
        this.groupBox1.TabIndex = 130;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Ajustar os tempos por:";
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.rbSubtrair);
        this.groupBox2.Controls.Add(this.rbAcrescentar);
        this.groupBox2.Controls.Add(this.mtbTempo);
        this.groupBox2.Controls.Add(this.label1);
        this.groupBox2.Location = new System.Drawing.Point(29, 127);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new System.Drawing.Size(188, 65);
        this.groupBox2.TabIndex = 139;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "Tempo a acrescentar ou a subtrair:";
        // 
        // rbSubtrair
        // 
        this.rbSubtrair.AutoSize = true;
        this.rbSubtrair.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rbSubtrair.Location = new System.Drawing.Point(151, 24);
        this.rbSubtrair.Name = "rbSubtrair";
        this.rbSubtrair.Size = new System.Drawing.Size(31, 20);
        this.rbSubtrair.TabIndex = 140;
        this.rbSubtrair.Text = "-";
        this.rbSubtrair.UseVisualStyleBackColor = true;
        // 
        // rbAcrescentar
        // 
        this.rbAcrescentar.AutoSize = true;
        this.rbAcrescentar.Checked = true;
        this.rbAcrescentar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rbAcrescentar.Location = new System.Drawing.Point(8, 22);
        this.rbAcrescentar.Name = "rbAcrescentar";
        this.rbAcrescentar.Size = new System.Drawing.Size(34, 20);
        this.rbAcrescentar.TabIndex = 139;
        this.rbAcrescentar.TabStop = true;
        this.rbAcrescentar.Text = "+";
        this.rbAcrescentar.UseVisualStyleBackColor = true;
        // 
        // mtbTempo
        // 
        this.mtbTempo.Location = new System.Drawing.Point(42, 22);
        this.mtbTempo.Mask = "00:00:00";
        this.mtbTempo.Name = "mtbTempo";
        this.mtbTempo.Size = new System.Drawing.Size(105, 20);
        this.mtbTempo.TabIndex = 138;
        this.mtbTempo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.ForeColor = System.Drawing.Color.Gray;
        this.label1.Location = new System.Drawing.Point(49, 45);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(89, 13);
        this.label1.TabIndex = 137;
        this.label1.Text = "formato hh:mm:ss";
        // 
        // btnConfirmar
        // 
        this.btnConfirmar.BackColor = System.Drawing.Color.Silver;
        this.btnConfirmar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnConfirmar.Image = racecontrol.Properties.Resources.tick;
        this.btnConfirmar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnConfirmar.Location = new System.Drawing.Point(29, 207);
        this.btnConfirmar.Name = "btnConfirmar";
        this.btnConfirmar.Size = new System.Drawing.Size(188, 36);
        this.btnConfirmar.TabIndex = 138;
        this.btnConfirmar.Text = "Confirmar";
        this.btnConfirmar.UseVisualStyleBackColor = false;
        this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
        // 
        // tbNumero
        // 
        this.tbNumero.BackColor = System.Drawing.SystemColors.Info;
        this.tbNumero.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.tbNumero.Enabled = false;
        this.tbNumero.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tbNumero.Location = new System.Drawing.Point(98, 87);
        this.tbNumero.MaxLength = 5;
        this.tbNumero.Name = "tbNumero";
        this.tbNumero.Size = new System.Drawing.Size(147, 22);
        this.tbNumero.TabIndex = 109;
        this.tbNumero.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumero_KeyPress);
        // 
        // rbAtleta
        // 
        this.rbAtleta.AutoSize = true;
        this.rbAtleta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rbAtleta.Location = new System.Drawing.Point(18, 88);
        this.rbAtleta.Name = "rbAtleta";
        this.rbAtleta.Size = new System.Drawing.Size(58, 19);
        this.rbAtleta.TabIndex = 108;
        this.rbAtleta.Text = "Atleta:";
        this.rbAtleta.UseVisualStyleBackColor = true;
        this.rbAtleta.CheckedChanged += new System.EventHandler(this.rbAtleta_CheckedChanged);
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
        this.cbCorridas.Location = new System.Drawing.Point(98, 27);
        this.cbCorridas.Name = "cbCorridas";
        this.cbCorridas.Size = new System.Drawing.Size(147, 24);
        this.cbCorridas.TabIndex = 107;
        // 
        // rbCorridas
        // 
        this.rbCorridas.AutoSize = true;
        this.rbCorridas.Checked = true;
        this.rbCorridas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rbCorridas.Location = new System.Drawing.Point(18, 28);
        this.rbCorridas.Name = "rbCorridas";
        this.rbCorridas.Size = new System.Drawing.Size(68, 19);
        this.rbCorridas.TabIndex = 106;
        this.rbCorridas.TabStop = true;
        this.rbCorridas.Text = "Corrida:";
        this.rbCorridas.UseVisualStyleBackColor = true;
        this.rbCorridas.CheckedChanged += new System.EventHandler(this.rbCorridas_CheckedChanged);
        // 
        // cbCategorias
        // 
        this.cbCategorias.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbCategorias.Enabled = false;
        this.cbCategorias.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cbCategorias.FormattingEnabled = true;
        this.cbCategorias.Items.AddRange(new object[] {
        "",
        "01",
        "02",
        "03",
        "04",
        "05",
        "06"});
        this.cbCategorias.Location = new System.Drawing.Point(98, 57);
        this.cbCategorias.Name = "cbCategorias";
        this.cbCategorias.Size = new System.Drawing.Size(147, 24);
        this.cbCategorias.TabIndex = 141;
        // 
        // rbCategorias
        // 
        this.rbCategorias.AutoSize = true;
        this.rbCategorias.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rbCategorias.Location = new System.Drawing.Point(18, 58);
        this.rbCategorias.Name = "rbCategorias";
        this.rbCategorias.Size = new System.Drawing.Size(81, 19);
        this.rbCategorias.TabIndex = 140;
        this.rbCategorias.Text = "Categoria:";
        this.rbCategorias.UseVisualStyleBackColor = true;
        this.rbCategorias.CheckedChanged += new System.EventHandler(this.rbCategorias_CheckedChanged);
        // 
        // AjusteTempos
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
        this.ClientSize = new System.Drawing.Size(275, 260);
        this.Controls.Add(this.groupBox1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "AjusteTempos";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Ajuste de Tempos";
        this.Load += new System.EventHandler(this.AjusteTempos_Load);
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.ResumeLayout(false);
    }

    public AjusteTempos()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Reads chegada on one connection and computes the new time. Only after that connection is
    /// closed does it write the result back on a second one, so a failed read writes nothing.
    /// Unlike the group methods, an athlete with an empty time is included.
    /// </summary>
    private void acrescentaSubtraiTempoIndividual(string numero)
    {
        string query = "SELECT chegada FROM Atletas WHERE numero=@numero";
        DateTime soma;

        try
        {
            using (SQLiteConnection db = new SQLiteConnection(aux.strConexao()))
            {
                var command = new SQLiteCommand(query, db);
                command.Parameters.AddWithValue("@numero", numero);
                db.Open();

                // Executa a consulta 
                object result = command.ExecuteScalar();
                // ExecuteScalar returns null when no row has this number, and ToString on it
                // throws into the catch below; a NULL chegada comes back as DBNull, whose text is
                // empty.
                String tempo = result.ToString();
                // Offsets 0, 3 and 6 follow the 00:00:00 mask, whose colons sit at positions 2 and
                // 5; btnConfirmar_Click has already matched the text to dd:dd:dd.
                String hora = mtbTempo.Text.Substring(0, 2);
                String minutos = mtbTempo.Text.Substring(3, 2);
                String segundos = mtbTempo.Text.Substring(6, 2);
                // For example 01:02:03 gives 1*3600 + 2*60 + 3 = 3723 seconds; after validation
                // the largest amount is 23:59:59, or 86399 seconds.
                int tempoResgate =  Convert.ToInt16(hora) * 3600 +  Convert.ToInt16(minutos)*60 + Convert.ToInt16(segundos);

                // An empty time counts as midnight, so adding 00:05:00 to an athlete with no
                // arrival stores 00:05:00.
                if (tempo == "") tempo = "00:00:00";
                    
                // Convert.ToDateTime on a bare time yields that time on the current date.
                // AddSeconds may cross into another day, but only HH:mm:ss is written, so 00:10:00
                // minus 00:20:00 stores 23:50:00.
                if (rbAcrescentar.Checked)
                    soma = Convert.ToDateTime(tempo).AddSeconds(tempoResgate);
                else
                    soma = Convert.ToDateTime(tempo).AddSeconds(-tempoResgate);
            }

            String updateQuery = "UPDATE atletas SET chegada=@chegada WHERE numero=@numero";
            using (SQLiteConnection conexao = new SQLiteConnection(aux.strConexao()))
            {
                var command = new SQLiteCommand(updateQuery, conexao);
                command.Parameters.AddWithValue("@chegada", soma.ToString("HH:mm:ss"));
                command.Parameters.AddWithValue("@numero", numero);
                conexao.Open();

                // Executa a consulta 
                command.ExecuteScalar();

                conexao.Close();
             
            }

            // Success is told only once the new time is written.
            if (rbAcrescentar.Checked)
                 MessageBox.Show("Tempo acrescentado com sucesso!", "Ajustes de cronometragem",
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Asterisk);
            else MessageBox.Show("Tempo subtraido com sucesso!", "Ajustes de cronometragem",
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Asterisk);
        }
        catch (Exception ex)
        {
            // Concatenating ex shows its full ToString text, stack trace included, not just
            // Message as the group methods do.
            MessageBox.Show("Error: " + ex);
        }
    }

    /// <summary>
    /// Every row is read into memory, and the reader and connection closed, before any update opens
    /// its own connection through atualizaTempos. With no transaction, if one update fails the rows
    /// already written stay shifted and the catch reports the error.
    /// </summary>
    private void acrescentaSubtraiTempoCorrida(string corrida)
    {
        // Rows with an empty chegada are left out, and NULL ones too, because a comparison with
        // NULL is never true in SQL.
        string query = "SELECT numero, chegada FROM Atletas WHERE corrida=@corrida AND chegada <> ''";

        // These run before the try, relying on btnConfirmar_Click having matched the text to
        // dd:dd:dd; anything thrown here reaches that method's own catch.
        string hora = mtbTempo.Text.Substring(0, 2);
        string minutos = mtbTempo.Text.Substring(3, 2);
        string segundos = mtbTempo.Text.Substring(6, 2);

        try
        {
            var resultados = new List<KeyValuePair<string, string>>();

            using (SQLiteConnection conn = new SQLiteConnection(aux.strConexao()))
            {
                conn.Open();

                using (SQLiteCommand cmd = new SQLiteCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("@corrida", corrida);

                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string numero = reader[0].ToString();
                            string chegada = reader[1].ToString();

                            resultados.Add(new KeyValuePair<string, string>(numero, chegada));
                        }
                    }
                }
            }

            foreach (var atleta in resultados)
            {
                string numero = atleta.Key;
                string tempo = string.IsNullOrEmpty(atleta.Value) ? "00:00:00" : atleta.Value;

                int tempoResgate = Convert.ToInt16(hora) * 3600 +
                                   Convert.ToInt16(minutos) * 60 +
                                   Convert.ToInt16(segundos);

                // As in the individual case only HH:mm:ss is kept, so 23:58:00 plus 00:05:00
                // stores 00:03:00.
                DateTime novoTempo = rbAcrescentar.Checked
                    ? Convert.ToDateTime(tempo).AddSeconds(tempoResgate)
                    : Convert.ToDateTime(tempo).AddSeconds(-tempoResgate);

                atualizaTempos(numero, novoTempo.ToString("HH:mm:ss"));
            }

            // Shown once for the whole race, also when every matching athlete had an empty time
            // and nothing changed.
            MessageBox.Show(rbAcrescentar.Checked
                                ? "Tempos acrescentados com sucesso!"
                                : "Tempos subtraídos com sucesso!",
                            "Ajustes de cronometragem",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
        }
        catch (Exception ex)
        {
            MessageBox.Show("Erro: " + ex.Message);
        }
    }

    /// <summary>
    /// Same read-then-update steps as acrescentaSubtraiTempoCorrida, filtered on categoria. The
    /// value comes from cbCategorias, bound to categorias.descricao, so only athletes whose
    /// categoria text equals that description are shifted.
    /// </summary>
    private void acrescentaSubtraiTempoCategorias(string categoria)
    {
        string query = "SELECT numero, chegada FROM Atletas WHERE categoria=@categoria AND chegada <> ''";

        string hora = mtbTempo.Text.Substring(0, 2);
        string minutos = mtbTempo.Text.Substring(3, 2);
        string segundos = mtbTempo.Text.Substring(6, 2);

        try
        {
            var resultados = new List<KeyValuePair<string, string>>();

            using (SQLiteConnection conn = new SQLiteConnection(aux.strConexao()))
            {
                conn.Open();

                using (SQLiteCommand cmd = new SQLiteCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("@categoria", categoria);

                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string numero = reader[0].ToString();
                            string chegada = reader[1].ToString();

                            resultados.Add(new KeyValuePair<string, string>(numero, chegada));
                        }
                    }
                }
            }

            foreach (var atleta in resultados)
            {
                string numero = atleta.Key;
                string tempo = string.IsNullOrEmpty(atleta.Value) ? "00:00:00" : atleta.Value;

                int tempoResgate = Convert.ToInt16(hora) * 3600 +
                                   Convert.ToInt16(minutos) * 60 +
                                   Convert.ToInt16(segundos);

                DateTime novoTempo = rbAcrescentar.Checked
                    ? Convert.ToDateTime(tempo).AddSeconds(tempoResgate)
                    : Convert.ToDateTime(tempo).AddSeconds(-tempoResgate);

                atualizaTempos(numero, novoTempo.ToString("HH:mm:ss"));
            }

            MessageBox.Show(rbAcrescentar.Checked
                                ? "Tempos acrescentados com sucesso!"
                                : "Tempos subtraídos com sucesso!",
                            "Ajustes de cronometragem",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
        }
        catch (Exception ex)
        {
            MessageBox.Show("Erro: " + ex.Message);
        }
    }

    /// <summary>
    /// Loads the whole result of sql into a DataTable and binds cb to it, with campo as both value
    /// and display member. If campo is not a result column, it shows an error and binds nothing.
    /// </summary>
    private void preencheCB(string sql, string campo, ComboBox cb)
    {
        if (cb == null)
        {
            MessageBox.Show("Categoria inválida.", "Erro!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }
        try
        {
            using (var connection = new SQLiteConnection(aux.strConexao()))
            {
                connection.Open();
                using (var command = new SQLiteCommand(sql, connection))
                {
                    using (var reader = command.ExecuteReader())
                    {
                        var dataTable = new DataTable();
                        dataTable.Load(reader);
                        if (!dataTable.Columns.Contains(campo)) 
                        {
                            MessageBox.Show($"Valor não encontrado.", "Erro!", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                            return;
                        }
                        // A blank row at index 0 gives the list an empty first entry, like the
                        // blank first item of the designer lists; only campo is set in that row.
                        DataRow dr = dataTable.NewRow();
                        dr[campo] = "";
                        dataTable.Rows.InsertAt(dr, 0);
                        cb.DataSource = dataTable;
                        cb.ValueMember = campo;
                        cb.DisplayMember = campo;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show("Não foi possível preencher o ComboBox\n\nErro:" + ex, "Erro!", MessageBoxButtons.OK, MessageBoxIcon.Error); 
        }
    }

    /// <summary>
    /// Opens a fresh connection per call and has no catch, so errors reach the caller; a number
    /// matching no row simply updates nothing.
    /// </summary>
    public void atualizaTempos(string numero, string tempo)
    {  
        string updateQuery = "UPDATE atletas SET chegada = @tempo WHERE numero = @numero";

        using (var conexao = new SQLiteConnection(aux.strConexao()))
        {
            conexao.Open();
            using (var cmd = new SQLiteCommand(updateQuery, conexao))
            {
                cmd.Parameters.AddWithValue("@tempo", tempo);
                cmd.Parameters.AddWithValue("@numero", numero);
                cmd.ExecuteNonQuery();
            }
        }        
    }


    //------------- Métodos e eventos ---------

    private void AjustesTempos_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Wired to Load in InitializeComponent; only the category list comes from the database, while
    /// cbCorridas keeps its designer items.
    /// </summary>
    private void AjusteTempos_Load(object sender, EventArgs e)
    {
                preencheCB("SELECT * FROM categorias", "descricao", cbCategorias);
    }

    /// <summary>
    /// Requires two digits per part, then hours 0–23 and minutes and seconds 0–59, so 24:00:00 or
    /// 12:60:00 fails and an incomplete entry fails the pattern.
    /// </summary>
    private static bool ValidarTempo(string tempo)
    {
        // Formato HH:mm:ss
        var regex = new Regex(@"^\d{2}:\d{2}:\d{2}$");

        if (!regex.IsMatch(tempo))
            return false;

        // Separar as partes
        var partes = tempo.Split(':');

        int horas = int.Parse(partes[0]);
        int minutos = int.Parse(partes[1]);
        int segundos = int.Parse(partes[2]);

        // Validar valores
        return horas >= 0 && horas <= 23 &&
               minutos >= 0 && minutos <= 59 &&
               segundos >= 0 && segundos <= 59;
    }

    /// <summary>
    /// Checks run in order and at most one branch runs: length, then format and range, then zero,
    /// then the chosen mode. Each mode shifts only when aux.verificaRegistros returns non-zero for
    /// its column and value, and shows a notice otherwise.
    /// </summary>
    private void btnConfirmar_Click(object sender, EventArgs e)
    {
        try
        {
            // Text this short is cleared; longer text must still pass ValidarTempo, which needs
            // all eight characters.
            if (mtbTempo.Text.Length < 5)
            {
                MessageBox.Show("Tempo inválido.", "Aviso",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                mtbTempo.Clear();
            }
            else if (!ValidarTempo(mtbTempo.Text))
            {
                MessageBox.Show("Tempo inválido.", "Aviso",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                return;
            }
            else if (mtbTempo.Text == "00:00:00")
            {
                MessageBox.Show("O tempo não pode ser igual a zero.", "Aviso",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
            else if (rbCorridas.Checked == true)
            {
                tbNumero.Enabled = false;
                cbCorridas.Enabled = true;

                if (aux.verificaRegistros("atletas", "corrida", cbCorridas.Text) != 0)
                {
                    // The shift methods catch their own database errors and return, so the default
                    // cursor is restored after them.
                    Cursor = Cursors.WaitCursor;
                    acrescentaSubtraiTempoCorrida(cbCorridas.Text);
                    Cursor = Cursors.Default;
                }
                else
                {
                    MessageBox.Show("Corrida não realizada.", "Aviso",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }
            }
            else if (rbCategorias.Checked == true)
            {
                tbNumero.Enabled = false;
                cbCategorias.Enabled = true;

                if (aux.verificaRegistros("atletas", "categoria", cbCategorias.Text) != 0)
                {
                    Cursor = Cursors.WaitCursor;
                    acrescentaSubtraiTempoCategorias(cbCategorias.Text);
                    Cursor = Cursors.Default;
                }
                else
                {
                    MessageBox.Show("Categoria inexistente.", "Aviso",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }
            }
            else if (rbAtleta.Checked == true)
            {
                tbNumero.Enabled = true;
                cbCorridas.Enabled = false;

                if (aux.verificaRegistros("atletas", "numero", tbNumero.Text) != 0)
                {
                    Cursor = Cursors.WaitCursor;
                    acrescentaSubtraiTempoIndividual(tbNumero.Text);
                    Cursor = Cursors.Default;
                }
                else
                {
                    MessageBox.Show("Atleta inexistente ou não registrado.", "Aviso",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }
            }
        }
        catch (Exception)
        {
            // Any exception reaching this catch gets the same time-format hint, whatever its
            // cause.
            MessageBox.Show("Verifique se você digitou o tempo corretamente (formato 00:00:00).",
               "Alteração de tempos",
               MessageBoxButtons.OK,
               MessageBoxIcon.Information);
        }
    }

    /// <summary>
    /// Does not read rbAtleta.Checked, so it sets the same state on check and uncheck: only the
    /// number box enabled.
    /// </summary>
    private void rbAtleta_CheckedChanged(object sender, EventArgs e)
    {
        cbCorridas.Enabled = false;
        cbCategorias.Enabled = false;
        tbNumero.Enabled = true;
    }

    /// <summary>
    /// Unlike the other two mode handlers, it leaves cbCategorias as it is.
    /// </summary>
    private void rbCorridas_CheckedChanged(object sender, EventArgs e)
    {
        cbCorridas.Enabled = true;
        tbNumero.Enabled = false;
    }

    private void tbNumero_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Aceita somente números, além do Backspace e do espaço
        string caracteresAceitos = "0123456789"; //Somente os valores na string serão aceitos.

        // (char)Keys.Back and (char)Keys.Space equal the backspace and space characters, codes 8
        // and 32.
        if (!caracteresAceitos.Contains(e.KeyChar.ToString().ToUpper()) && e.KeyChar != (char)Keys.Back && e.KeyChar != (char)Keys.Space)
        {
            e.Handled = true; //O sistema para e enventuais caracteres diferentes de[0123456789] são descartados
        }
    }

    /// <summary>
    /// Like rbAtleta_CheckedChanged, it runs the same on check and uncheck, leaving only the
    /// category list enabled.
    /// </summary>
    private void rbCategorias_CheckedChanged(object sender, EventArgs e)
    {
        cbCorridas.Enabled = false;
        cbCategorias.Enabled = true;
        tbNumero.Enabled = false;
    }
}
