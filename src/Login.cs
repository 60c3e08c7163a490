/*
 * Lets the user switch the account the program runs under. The form shows CNPJ, user and password
 * boxes, and prefills the CNPJ and user from the general INI. Gravar checks the three values and
 * stores them. A successful Entrar restarts the program so it starts over with the new values.
 * Closing the form without entering shows the hidden main form again, if there is one.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace velviza
{
    /// <summary>
    /// Trocar usuário: CNPJ, usuário e senha conferidos como validaLogin confere, gravados no velviza.ini
    /// como Gravar grava (senha codificada) e o programa reiniciado com eles.
    /// </summary>
    public class Login : Form
    {
        private clsGeral cls = new clsGeral();
        internal TextBox maksCNPJ = new TextBox(), txtUsuario = new TextBox(), txtSenha = new TextBox { UseSystemPasswordChar = true };

        public Login()
        {
            Text = "velviza | Login";
            Size = new System.Drawing.Size(360, 200);
            StartPosition = FormStartPosition.CenterScreen;
            // Each label and box pair takes a 30-pixel row, so the boxes sit at y 15, 45 and 75
            // and the button lands at y 110.
            int y = 15;
            foreach (var campo in new[] { Tuple.Create("CNPJ:", maksCNPJ), Tuple.Create("Usuário:", txtUsuario), Tuple.Create("Senha:", txtSenha) })
            {
                Controls.Add(new Label { Text = campo.Item1, Location = new System.Drawing.Point(15, y + 3), AutoSize = true });
                campo.Item2.Location = new System.Drawing.Point(100, y);
                campo.Item2.Width = 220;
                Controls.Add(campo.Item2);
                y += 30;
            }
            // An empty CNPJ argument makes LerINI read the general velviza.ini, the same file
            // Gravar writes; the password is never prefilled.
            maksCNPJ.Text = cls.LerINI("Dados_Cliente", "CNPJ", "");
            txtUsuario.Text = cls.LerINI("Dados_Cliente", "usuario", "");
            Button btnEntrar = new Button { Text = "Entrar", Location = new System.Drawing.Point(245, y + 5) };
            // Both handlers share this flag, so FormClosed knows the close came from a successful
            // entry and does not show the main form again.
            bool entrou = false;
            btnEntrar.Click += (s, e) =>
            {
                if (Gravar())
                {
                    entrou = true;
                    // o Restart do Mono abre a nova cópia mas deixa esta rodando (a tela principal escondida cancela o Exit)
                    Application.Restart();
                    Environment.Exit(0);
                }
            };
            Controls.Add(btnEntrar);
            AcceptButton = btnEntrar;
            // fechada sem entrar: volta a tela principal que Trocar Usuário escondeu
            FormClosed += (s, e) =>
            {
                Form principal = Application.OpenForms.OfType<frmPrincipal>().FirstOrDefault();
                if (!entrou && principal != null) principal.Show();
                else if (Application.OpenForms.Count == 1) Application.Exit();
            };
        }

        internal bool Gravar()
        {
            // The point form and the comma form of an all-zero masked CNPJ both count as empty, as
            // do a blank user or password; nothing is written in that case.
            if ((maksCNPJ.Text == "") || (maksCNPJ.Text == "00.000.000/0000-00") || (maksCNPJ.Text == "00,000,000/0000-00") || (txtUsuario.Text == "") || (txtSenha.Text == ""))
            {
                MessageBox.Show("Informar CNPJ, Usuário e Senha!", "velviza | Login", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            string ini = Path.Combine(Environment.GetEnvironmentVariable("windir"), "Bririzo", "velviza", "velviza.ini");
            cls.WriteINI(ini, "Dados_Cliente", "CNPJ", maksCNPJ.Text);
            cls.WriteINI(ini, "Dados_Cliente", "usuario", txtUsuario.Text);
            cls.WriteINI(ini, "Dados_Cliente", "senha", cls.Criptografa_WS(txtSenha.Text));
            return true;
        }
    }
}
