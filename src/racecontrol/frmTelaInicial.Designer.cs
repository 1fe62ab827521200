using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using racecontrol.Properties;

namespace racecontrol
{
	public class frmTelaInicial : Form
	{
		private System.ComponentModel.IContainer components = null;

		public frmTelaInicial()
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
			SuspendLayout();
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.BackgroundImage = Resources.logo1;
			base.BackgroundImageLayout = ImageLayout.Center;
			ClientSize = new System.Drawing.Size(352, 249);
			FormBorderStyle = FormBorderStyle.None;
			base.Name = "frmTelaInicial";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "frmTelaInicial";
			base.Load += new System.EventHandler(frmTelaInicial_Load);
			ResumeLayout(false);
		}

		private void frmTelaInicial_Load(object sender, EventArgs e)
		{
		}
	}
}
