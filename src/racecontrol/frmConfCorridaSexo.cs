/*
 * Asks which sex a per-race classification covers; the caller shows the form and, once it closes,
 * reads Sexo as "m", "f" or "a" for both.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using racecontrol.Properties;

namespace racecontrol
{
	/// <summary>
	/// Pergunta o sexo da classificação por corrida: "m", "f" ou "a" para ambos.
	/// </summary>
	public class frmConfCorridaSexo : Form
	{
		private System.ComponentModel.IContainer components = null;

		private GroupBox groupBox2;

		private RadioButton rbFem;

		private RadioButton rbMasc;

		private RadioButton rbAmbos;

		private Button btnConfirmar;

		private string _Sexo;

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

		public frmConfCorridaSexo()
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfCorridaSexo));
			groupBox2 = new System.Windows.Forms.GroupBox();
			rbAmbos = new System.Windows.Forms.RadioButton();
			rbFem = new System.Windows.Forms.RadioButton();
			rbMasc = new System.Windows.Forms.RadioButton();
			btnConfirmar = new System.Windows.Forms.Button();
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
			btnConfirmar.Location = new System.Drawing.Point(97, 52);
			btnConfirmar.Name = "btnConfirmar";
			btnConfirmar.Size = new System.Drawing.Size(148, 33);
			btnConfirmar.TabIndex = 89;
			btnConfirmar.Text = "&Confirmar";
			btnConfirmar.UseVisualStyleBackColor = true;
			btnConfirmar.Click += new System.EventHandler(btnConfirmar_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(342, 95);
			base.Controls.Add(btnConfirmar);
			base.Controls.Add(groupBox2);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			base.Name = "frmConfCorridaSexo";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// Masculino starts checked, so an untouched form yields "m"; closing the form any other
		/// way leaves Sexo unset, which is null on a new form.
		/// </summary>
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
			Close();
		}
	}
}
