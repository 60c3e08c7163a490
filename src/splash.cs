/*
 * Shows a borderless, topmost, centered wait window from its constructor. Status can be called
 * again to replace the title and message, and it repaints at once through Refresh and DoEvents
 * because the caller's thread stays busy meanwhile.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace velviza
{
    /// <summary>
    /// Tela de aguarde: aparece ao ser criada e mostra o que está sendo feito até Close().
    /// p é a opacidade em porcentagem.
    /// </summary>
    public class splash : Form
    {
        private Label lblTitulo;
        private Label lblMensagem;
        public Label lblVersao;

        public splash(int p, string titulo, string mensagem)
        {
            InitializeComponent();
            // Dividing by 100.0 avoids integer division: p = 80 gives 0.8, where p / 100 would
            // give 0.
            this.Opacity = p / 100.0;
            lblVersao.Text = "Versão " + Application.ProductVersion;
            this.Show();
            Status(mensagem, titulo);
        }

        public void Status(string mensagem, string titulo)
        {
            lblTitulo.Text = titulo;
            lblMensagem.Text = mensagem;
            this.Refresh();
            Application.DoEvents();
        }

        private void InitializeComponent()
        {
            this.lblTitulo = new System.Windows.Forms.Label();
            this.lblMensagem = new System.Windows.Forms.Label();
            this.lblVersao = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitulo.Location = new System.Drawing.Point(12, 12);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(436, 24);
            this.lblTitulo.TabIndex = 0;
            // 
            // lblMensagem
            // 
            this.lblMensagem.Location = new System.Drawing.Point(12, 44);
            this.lblMensagem.Name = "lblMensagem";
            this.lblMensagem.Size = new System.Drawing.Size(436, 60);
            this.lblMensagem.TabIndex = 1;
            // 
            // lblVersao
            // 
            this.lblVersao.Location = new System.Drawing.Point(12, 112);
            this.lblVersao.Name = "lblVersao";
            this.lblVersao.Size = new System.Drawing.Size(436, 16);
            this.lblVersao.TabIndex = 2;
            // 
            // splash
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(460, 140);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.lblMensagem);
            this.Controls.Add(this.lblVersao);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "splash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "velviza";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
