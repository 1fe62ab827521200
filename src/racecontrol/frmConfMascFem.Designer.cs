using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using Microsoft.CSharp;
using racecontrol.Properties;

namespace racecontrol
{
	public class frmConfMascFem : Form
	{
		private System.ComponentModel.IContainer components = null;

		private Auxiliar aux = new Auxiliar();

		private GroupBox groupBox2;

		private RadioButton rbFem;

		private RadioButton rbMasc;

		private Button btnConfirmar;

		private RadioButton rbAmbos;

		private ComboBox cbProvas;

		private ComboBox cbCorridas;

		private Label label3;

		private Label label1;

		private string _Sexo;

		private string _Prova;

		private string _Corrida;

		public string Sexo
		{
			get
			{
				return _Sexo;
			}
			set
			{
				_Sexo = value;
			}
		}

		public string Prova
		{
			get
			{
				return _Prova;
			}
			set
			{
				_Prova = value;
			}
		}

		public string Corrida
		{
			get
			{
				return _Corrida;
			}
			set
			{
				_Corrida = value;
			}
		}

		public frmConfMascFem()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfMascFem));
			groupBox2 = new System.Windows.Forms.GroupBox();
			rbAmbos = new System.Windows.Forms.RadioButton();
			rbFem = new System.Windows.Forms.RadioButton();
			rbMasc = new System.Windows.Forms.RadioButton();
			btnConfirmar = new System.Windows.Forms.Button();
			cbProvas = new System.Windows.Forms.ComboBox();
			cbCorridas = new System.Windows.Forms.ComboBox();
			label3 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			groupBox2.SuspendLayout();
			SuspendLayout();
			groupBox2.Controls.Add(rbAmbos);
			groupBox2.Controls.Add(rbFem);
			groupBox2.Controls.Add(rbMasc);
			groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			groupBox2.Location = new System.Drawing.Point(12, 4);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(318, 38);
			groupBox2.TabIndex = 51;
			groupBox2.TabStop = false;
			groupBox2.Text = "Sexo:";
			rbAmbos.AutoSize = true;
			rbAmbos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			rbAmbos.Location = new System.Drawing.Point(221, 12);
			rbAmbos.Name = "rbAmbos";
			rbAmbos.Size = new System.Drawing.Size(63, 19);
			rbAmbos.TabIndex = 52;
			rbAmbos.Text = "Ambos";
			rbAmbos.UseVisualStyleBackColor = true;
			rbAmbos.CheckedChanged += new System.EventHandler(radioButton1_CheckedChanged);
			rbFem.AutoSize = true;
			rbFem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			rbFem.Location = new System.Drawing.Point(139, 11);
			rbFem.Name = "rbFem";
			rbFem.Size = new System.Drawing.Size(77, 19);
			rbFem.TabIndex = 51;
			rbFem.Text = "Feminino";
			rbFem.UseVisualStyleBackColor = true;
			rbMasc.AutoSize = true;
			rbMasc.Checked = true;
			rbMasc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			rbMasc.Location = new System.Drawing.Point(53, 11);
			rbMasc.Name = "rbMasc";
			rbMasc.Size = new System.Drawing.Size(82, 19);
			rbMasc.TabIndex = 50;
			rbMasc.TabStop = true;
			rbMasc.Text = "Masculino";
			rbMasc.UseVisualStyleBackColor = true;
			btnConfirmar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			btnConfirmar.Image = Resources.tick;
			btnConfirmar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnConfirmar.Location = new System.Drawing.Point(80, 115);
			btnConfirmar.Name = "btnConfirmar";
			btnConfirmar.Size = new System.Drawing.Size(148, 33);
			btnConfirmar.TabIndex = 89;
			btnConfirmar.Text = "&Confirmar";
			btnConfirmar.UseVisualStyleBackColor = true;
			btnConfirmar.Click += new System.EventHandler(btnConfirmar_Click);
			cbProvas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbProvas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			cbProvas.FormattingEnabled = true;
			cbProvas.Location = new System.Drawing.Point(118, 51);
			cbProvas.Name = "cbProvas";
			cbProvas.Size = new System.Drawing.Size(156, 24);
			cbProvas.TabIndex = 103;
			cbCorridas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbCorridas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			cbCorridas.FormattingEnabled = true;
			cbCorridas.Items.AddRange(new object[7] { "", "01", "02", "03", "04", "05", "06" });
			cbCorridas.Location = new System.Drawing.Point(118, 81);
			cbCorridas.Name = "cbCorridas";
			cbCorridas.Size = new System.Drawing.Size(156, 24);
			cbCorridas.TabIndex = 104;
			label3.AutoSize = true;
			label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			label3.Location = new System.Drawing.Point(63, 54);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(53, 16);
			label3.TabIndex = 105;
			label3.Text = "Prova:";
			label1.AutoSize = true;
			label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			label1.Location = new System.Drawing.Point(53, 83);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(63, 16);
			label1.TabIndex = 106;
			label1.Text = "Corrida:";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(342, 157);
			base.Controls.Add(label1);
			base.Controls.Add(label3);
			base.Controls.Add(cbCorridas);
			base.Controls.Add(cbProvas);
			base.Controls.Add(btnConfirmar);
			base.Controls.Add(groupBox2);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			base.Name = "frmConfMascFem";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			base.Load += new System.EventHandler(frmConfMascFem_Load);
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		private void preencheCB(string SQL, string campo, ComboBox cb)
		{
			SQLiteConnection conexao = new SQLiteConnection(aux.strConexao());
			SQLiteCommand comando = new SQLiteCommand();
			comando.Connection = conexao;
			conexao.Open();
			try
			{
				try
				{
					comando.CommandText = SQL;
					SQLiteDataReader leitor = comando.ExecuteReader();
					DataTable tabela = new DataTable();
					tabela.Load(leitor);
					DataRow linhaVazia = tabela.NewRow();
					linhaVazia[campo] = "";
					tabela.Rows.InsertAt(linhaVazia, 0);
					cb.DataSource = tabela;
					cb.ValueMember = campo;
					cb.DisplayMember = campo;
					leitor.Close();
					leitor.Dispose();
				}
				catch (Exception ex)
				{
					MessageBox.Show("Não foi possível preencher o ComboBox\n\nErro:" + ex, "Erro!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			finally
			{
				conexao.Close();
				conexao.Dispose();
			}
		}

		private void btnConfirmar_Click(object sender, EventArgs e)
		{
			if (rbMasc.Checked)
			{
				Sexo = "m";
			}
			else if (rbFem.Checked)
			{
				Sexo = "f";
			}
			else
			{
				Sexo = "a";
			}
			if (cbProvas.Text == "" || cbCorridas.Text == "")
			{
				MessageBox.Show("Selecione a prova e a corrida.", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				cbProvas.Focus();
			}
			else
			{
				Prova = cbProvas.Text;
				Corrida = cbCorridas.Text;
				Close();
			}
		}

		private void frmConfMascFem_Load(object sender, EventArgs e)
		{
			preencheCB("SELECT * FROM provas ORDER BY descricao ASC", "descricao", cbProvas);
		}

		private void radioButton1_CheckedChanged(object sender, EventArgs e)
		{
		}
	}
}
