/*
 * A fixed-size progress window: the constructor starts the bar at 0 of 100 with a preparing
 * message, and callers report later steps through Atualizar.
 */
using System;
using System.Windows.Forms;

namespace racecontrol;

public class FrmImportacaoProgresso : Form
{
    private ProgressBar progressBar1;
    private Label lblStatus;
    private System.ComponentModel.IContainer components = null;

    public FrmImportacaoProgresso()
    {
        InitializeComponent();

        progressBar1.Minimum = 0;
        progressBar1.Maximum = 100;
        progressBar1.Value = 0;

        lblStatus.Text = "Preparando importação...";
    }

    private void FrmImportacaoProgresso_Load(object sender, EventArgs e)
    {

    }

    public void Atualizar(int percentual, string mensagem)
    {
        // Clamping keeps Value within 0 to 100, outside which ProgressBar throws; e.g. 130 shows
        // as 100 and -5 as 0.
        if (percentual < 0) percentual = 0;
        if (percentual > 100) percentual = 100;

        progressBar1.Value = percentual;
        lblStatus.Text = mensagem;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.progressBar1 = new System.Windows.Forms.ProgressBar();
        this.lblStatus = new System.Windows.Forms.Label();
        this.SuspendLayout();
        // 
        // progressBar1
        // 
        this.progressBar1.Location = new System.Drawing.Point(22, 23);
        this.progressBar1.Name = "progressBar1";
        this.progressBar1.Size = new System.Drawing.Size(324, 23);
        this.progressBar1.TabIndex = 0;
        // 
        // lblStatus
        // 
        this.lblStatus.AutoSize = true;
        this.lblStatus.Location = new System.Drawing.Point(19, 49);
        this.lblStatus.Name = "lblStatus";
        this.lblStatus.Size = new System.Drawing.Size(35, 13);
        this.lblStatus.TabIndex = 1;
        this.lblStatus.Text = "label1";
        // 
        // FrmImportacaoProgresso
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(371, 101);
        this.Controls.Add(this.lblStatus);
        this.Controls.Add(this.progressBar1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FrmImportacaoProgresso";
        this.ShowIcon = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Importação de cadastros";
        this.Load += new System.EventHandler(this.FrmImportacaoProgresso_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

}
