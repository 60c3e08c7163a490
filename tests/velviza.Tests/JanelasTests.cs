using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace velviza.Tests
{
    // The Login window and the main window's small jobs (company selection, portal shortcuts, logout) on the
    // replacement server. The main window is not shown: its start-up (login, other-instance check) is no part of these.
    [Collection("ws")]
    public class JanelasTests
    {
        const BindingFlags NP = BindingFlags.NonPublic | BindingFlags.Instance;
        const string Usuario = "joana", Senha = "s3nh@ Ç1";
        readonly string empresa = "6" + DateTime.Now.Ticks.ToString().Substring(5, 13);
        clsGeral cls = new clsGeral();
        clsWS ws = new clsWS();

        static frmPrincipal Formulario()
        {
            var f = new frmPrincipal();
            foreach (Form s in Application.OpenForms.OfType<splash>().ToList()) s.Close();
            return f;
        }

        static T C<T>(frmPrincipal f, string nome) => (T)typeof(frmPrincipal).GetField(nome, NP).GetValue(f);

        static void Clicar(frmPrincipal f, string metodo) => typeof(frmPrincipal).GetMethod(metodo, NP).Invoke(f, new object[2]);

        // What the desktop's opener is given: a stand-in xdg-open, first on PATH, writes down its argument.
        static string Aberto(Action acao)
        {
            string dir = Ambiente.NovaPasta("xdg"), saida = Path.Combine(dir, "aberto.txt"), script = Path.Combine(dir, "xdg-open");
            File.WriteAllText(script, "#!/bin/sh\nprintf '%s' \"$1\" > \"$0.tmp\" && mv \"$0.tmp\" '" + saida + "'\n");
            Process.Start(new ProcessStartInfo("chmod", "+x \"" + script + "\"") { UseShellExecute = false }).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try { acao(); } finally { Environment.SetEnvironmentVariable("PATH", path); }
            for (int i = 0; i < 200 && !File.Exists(saida); i++) Thread.Sleep(50);
            return File.ReadAllText(saida);
        }

        string Select(string sql, string campo)
        {
            string erro = "";
            return ws.Mobile_Select(empresa, "", "", "RENTELIO_integracao", sql, campo, ref erro, 0) + erro;
        }

        [Fact]
        public void LoginGrava_EmpresaSelecionadaAtrasDaLicenca_PortalComUsuarioESenhaCodificados()
        {
            // Login: what was typed goes to velviza.ini as Gravar writes it, the password encoded
            using (var login = new Login())
            {
                login.maksCNPJ.Text = empresa;
                login.txtUsuario.Text = Usuario;
                login.txtSenha.Text = Senha;
                Assert.True(login.Gravar());
            }
            Assert.Equal(new[] { empresa, Usuario, cls.Criptografa_WS(Senha) },
                new[] { "CNPJ", "usuario", "senha" }.Select(k => cls.LerINI("Dados_Cliente", k, "")));

            // the company list as Login(ref ws_servidor) fills it from velviza_Busca_DadosCliente
            string erro = "";
            ws.Mobile_SQL(empresa, "", "", "RENTELIO_integracao", "insert into RENTELIO.dbo.empresa (empRazao, empemail) values ('Padaria Sol', 'sol@example.com')", ref erro, 0);
            string nome = "", email = "", url = "", escritorio = "", emailEscritorio = "";
            DataSet empresas = new DataSet();
            Assert.True(ws.velviza_Busca_DadosCliente(empresa, Usuario, Senha, ref nome, ref email, ref url, ref escritorio, ref emailEscritorio, ref empresas, ref erro, 0), erro);
            string pastaEmpresa = Path.Combine(Ambiente.Windir, "Bririzo", "velviza", empresa);
            Directory.CreateDirectory(pastaEmpresa);
            cls.WriteINI(Path.Combine(pastaEmpresa, "velviza.ini"), "Dados_Cliente", "local_arquivos_CP", "/dados/cp");

            using (frmPrincipal f = Formulario())
            {
                C<TextBox>(f, "txtUsuario").Text = cls.LerINI("Dados_Cliente", "usuario", "");
                ListBox lista = C<ListBox>(f, "listBoxIntegradas");
                lista.DataSource = empresas.Tables[0];
                lista.SelectedValue = empresa;   // listBoxIntegradas_SelectedIndexChanged -> CarregarTabelasINI

                string texto = "Padaria Sol [velviza-local-" + empresa + "]", portal = "https://portal-web.example/" + empresa;
                Assert.Equal("CNPJ/CPF: " + empresa + " - " + texto, C<Label>(f, "lblEmp").Text);
                Assert.Equal(portal, C<LinkLabel>(f, "lnkAcessoWebArqCad").Text);
                // the licence refuses: sync off, and the company's INI settings stay unread
                Assert.Contains("Validação CNPJ - Licença recusada", C<RichTextBox>(f, "rtLog").Text);
                Assert.False(C<Button>(f, "btnSincronizar").Enabled || C<CheckBox>(f, "chkContabil").Checked);
                Assert.Equal("", C<TextBox>(f, "txtCaminhoCP").Text);

                // web buttons -> AcessoWeb, and the link's own menu: user and saved password encoded, base from the link
                string u = "?u=" + cls.Criptografa_WS(Usuario) + "&s=" + cls.Criptografa_WS(Senha) + "&cliente_base=" + empresa + "&cliente_empresa=" + texto;
                Assert.Equal(portal + "/prj/Formularios/FRMLSCAIXAEBANCO.ASPX" + u + "&nome_tela=Sistema%20Vip/Financeiro/Cadastro/Caixa%20e%20Banco",
                    Aberto(() => Clicar(f, "button62_Click")));
                Assert.Equal(portal + "/prj/Menu.aspx" + u, Aberto(() => Clicar(f, "lnkAcessoWebArqCad_LinkClicked")));
            }
        }

        [Fact]
        public void Sair_EnviaLogoutAoServidor()
        {
            using (frmPrincipal f = Formulario())
            {
                C<ComboBox>(f, "maksCNPJ").Text = empresa;
                C<TextBox>(f, "txtUsuario").Text = Usuario;
                C<TextBox>(f, "txtSenha").Text = Senha;
                C<TextBox>(f, "txtTempoSincronizacao").Text = "1440";
                C<ToolStripStatusLabel>(f, "toolStripStatusLabeleSTACAO").Text = "EST-07";
                // FecharPrograma's logout after its question; its end (Application.Exit, then the kill of every
                // process of this name) can't run inside the test host
                string ip = "";
                cls.Registro_ws("Logout", C<ComboBox>(f, "maksCNPJ").Text, C<TextBox>(f, "txtUsuario").Text, C<TextBox>(f, "txtSenha").Text,
                    C<ToolStripStatusLabel>(f, "toolStripStatusLabeleSTACAO").Text + ";" + C<TextBox>(f, "txtTempoSincronizacao").Text + ";", ref ws, 0, ref ip);
            }
            Assert.Equal("Logout|joana|EST-07;1440;|velviza|" + Environment.MachineName,
                Select("select sistema || '|' || usuario || '|' || info || '|' || nome_navegador || '|' || nome_computador as r from registro_log", "r"));
        }
    }
}
