/*
 * Shows the athletes that already have a finish time, read from atletas and ordered by that time.
 * A WinForms timer refreshes the grid every 3000 ms. Load fills the grid once and then starts the
 * timer, and FormClosing stops it so no tick reruns the query on a closing form.
 */
using System;
using System.Windows.Forms;

namespace racecontrol
{
    /// <summary>
    /// Classificação parcial: os atletas que já chegaram, pela ordem de chegada, relida a cada
    /// tique do timer enquanto a janela está aberta. A janela principal a encontra e fecha pelo
    /// Name "ResultadosParciais" (Application.OpenForms).
    /// </summary>
    public class frmResultadosParciais : Form
    {
        private DataGridView dgvResultados;
        private Timer timerAtualizacao;
        private Label lblAtualizacao;

        private System.ComponentModel.IContainer components = null;

        private Auxiliar aux = new Auxiliar();

        public frmResultadosParciais()
        {
            InitializeComponent();
        }

        private void atualizaResultados()
        {
            try
            {
                // chegada is stored as zero-padded hh:mm:ss text, so ascending text order is also
                // time order: "00:39:50" sorts before "00:41:05". Rows whose chegada is empty are
                // left out.
                aux.populaDataGridView(aux.strConexao(), dgvResultados,
                    "SELECT chegada AS Tempo, numero AS Número, nome AS Nome, categoria AS Categoria, prova AS Prova, corrida AS Corrida " +
                    "FROM atletas WHERE chegada <> '' ORDER BY chegada ASC");
                lblAtualizacao.Text = "Atualizado às " + DateTime.Now.ToLongTimeString();
            }
            catch (Exception)
            {
                // Um erro de leitura deixa a lista anterior; o próximo tique tenta de novo.
            }
        }

        private void frmResultadosParciais_Load(object sender, EventArgs e)
        {
            // Filling the grid before Start makes the first rows appear at once instead of after
            // the first 3 s interval.
            atualizaResultados();
            timerAtualizacao.Start();
        }

        private void timerAtualizacao_Tick(object sender, EventArgs e)
        {
            atualizaResultados();
        }

        private void frmResultadosParciais_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerAtualizacao.Stop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvResultados = new System.Windows.Forms.DataGridView();
            this.timerAtualizacao = new System.Windows.Forms.Timer(this.components);
            this.lblAtualizacao = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResultados)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvResultados
            // 
            this.dgvResultados.AllowUserToAddRows = false;
            this.dgvResultados.AllowUserToDeleteRows = false;
            this.dgvResultados.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvResultados.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvResultados.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvResultados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvResultados.Location = new System.Drawing.Point(12, 12);
            this.dgvResultados.MultiSelect = false;
            this.dgvResultados.Name = "dgvResultados";
            this.dgvResultados.ReadOnly = true;
            this.dgvResultados.RowHeadersVisible = false;
            this.dgvResultados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvResultados.Size = new System.Drawing.Size(660, 400);
            this.dgvResultados.TabIndex = 0;
            // 
            // timerAtualizacao
            // 
            this.timerAtualizacao.Interval = 3000;
            this.timerAtualizacao.Tick += new System.EventHandler(this.timerAtualizacao_Tick);
            // 
            // lblAtualizacao
            // 
            this.lblAtualizacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAtualizacao.AutoSize = true;
            this.lblAtualizacao.ForeColor = System.Drawing.Color.Gray;
            this.lblAtualizacao.Location = new System.Drawing.Point(12, 420);
            this.lblAtualizacao.Name = "lblAtualizacao";
            this.lblAtualizacao.Size = new System.Drawing.Size(16, 13);
            this.lblAtualizacao.TabIndex = 1;
            this.lblAtualizacao.Text = "...";
            // 
            // frmResultadosParciais
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 442);
            this.Controls.Add(this.lblAtualizacao);
            this.Controls.Add(this.dgvResultados);
            this.Name = "ResultadosParciais";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Resultados parciais";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmResultadosParciais_FormClosing);
            this.Load += new System.EventHandler(this.frmResultadosParciais_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvResultados)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
