/*
 * Drives frmPrincipal through reflection on its non-public fields and methods, and runs the built
 * program once as a separate mono process with its own windir. Formulario creates the form and
 * closes the splash windows it opens, C reads a control by field name, and Chamar invokes a
 * handler or method by name. Saved settings are checked by reading velviza.ini under
 * Ambiente.Windir back through clsGeral.LerINI. The company number comes from the clock, so each
 * run uses a company the server has not seen.
 */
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
    // The main window's start-up, saving its configuration and "Sincronizar" on the replacement server (which refuses licences).
    [Collection("ws")]
    public class InicioTests
    {
        /// <summary>
        /// Non-public instance members, because the form's controls and methods are not public.
        /// </summary>
        const BindingFlags NP = BindingFlags.NonPublic | BindingFlags.Instance;
        const string Usuario = "ana", Senha = "s3nh@ Ç1";
        /// <summary>
        /// Takes 13 digits from inside the tick count; with the leading "7" that makes 14
        /// characters that change on every run, while the other test classes use other leading
        /// digits.
        /// </summary>
        readonly string empresa = "7" + DateTime.Now.Ticks.ToString().Substring(5, 13);
        readonly string iniGeral = Path.Combine(Ambiente.Windir, "Bririzo", "velviza", "velviza.ini");
        clsGeral cls = new clsGeral();

        static frmPrincipal Formulario()
        {
            var f = new frmPrincipal();
            // The open splash forms are copied with ToList first, because closing a form changes
            // Application.OpenForms while it is being enumerated.
            foreach (Form s in Application.OpenForms.OfType<splash>().ToList()) s.Close();
            return f;
        }

        /// <summary>
        /// A wrong field name makes GetField return null and the call fail; a wrong T fails the
        /// cast.
        /// </summary>
        static T C<T>(frmPrincipal f, string nome) => (T)typeof(frmPrincipal).GetField(nome, NP).GetValue(f);

        static void Chamar(frmPrincipal f, string metodo, params object[] args) => typeof(frmPrincipal).GetMethod(metodo, NP).Invoke(f, args);

        [Fact]
        public void Exe_ComCNPJGravado_RegistraLicencaRecusadaNoLog()
        {
            // The child process gets this folder as windir, so its velviza.ini sits in the same
            // Bririzo/velviza layout as iniGeral.
            string windir = Ambiente.NovaPasta("inicio"), pasta = Path.Combine(windir, "Bririzo", "velviza"), ini = Path.Combine(pasta, "velviza.ini");
            cls.WriteINI(ini, "Dados_Cliente", "CNPJ", empresa);
            cls.WriteINI(ini, "Dados_Cliente", "usuario", Usuario);
            // The password is stored already encoded with Criptografa_WS.
            cls.WriteINI(ini, "Dados_Cliente", "senha", cls.Criptografa_WS(Senha));

            // UseShellExecute must be false for the EnvironmentVariables set below to reach the
            // child process.
            var psi = new ProcessStartInfo("mono", "\"" + typeof(frmPrincipal).Assembly.Location + "\"") { UseShellExecute = false };
            psi.EnvironmentVariables["windir"] = windir;
            psi.EnvironmentVariables["LANG"] = "pt_BR.UTF-8";
            // MONO_IOMAP=all lets Mono resolve paths whose letter case differs from the files on
            // disk.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            string log = "";
            using (Process p = Process.Start(psi))
            {
                try
                {
                    // Polls every 250 ms for up to 90 seconds, joining all Log_*.txt files, and
                    // stops early on the refusal text or when the process exits.
                    for (DateTime fim = DateTime.Now.AddSeconds(90); DateTime.Now < fim && !log.Contains("Licença recusada") && !p.HasExited; Thread.Sleep(250))
                        log = string.Concat(Directory.GetFiles(pasta, "Log_*.txt").Select(a => File.ReadAllText(a)));
                }
                finally { if (!p.HasExited) p.Kill(); }
            }
            // the saved CNPJ leads past Configuração to the login, which the server's licence check refuses
            Assert.Contains("Intervalo: ", log);
            Assert.Contains("Erro ao Conectar ao WebService | Validação CNPJ - Licença recusada", log);
            // The missing prompt shows that the saved CNPJ was accepted and Configuração was not
            // asked for.
            Assert.DoesNotContain("informar seus dados em Configuração", log);
        }

        [Fact]
        public void SalvarConfiguracao_GravaSenhaCodificada_EVoltaAoCarregar()
        {
            // A folder value that the save must leave untouched.
            cls.WriteINI(iniGeral, "Dados_Cliente", "local_arquivos_CP", "/dados/cp");
            using (frmPrincipal f = Formulario())
            {
                C<ComboBox>(f, "maksCNPJ").Text = empresa;
                C<TextBox>(f, "txtNome").Text = "Padaria Sol";
                C<TextBox>(f, "txtUsuario").Text = Usuario;
                C<TextBox>(f, "txtSenha").Text = Senha;
                C<TextBox>(f, "txtTempoSincronizacao").Text = "180";
                C<CheckBox>(f, "chkIntervalo").Checked = true;
                C<CheckBox>(f, "chkBeep").Checked = true;
                Chamar(f, "Gravar", true, false);   // what "Salvar Configuração" runs behind its splash
            }
            // The order is CNPJ, encoded password, Intervalo, Beep, TempoSincronizacao: with both
            // boxes checked, Intervalo is stored as "0" and Beep as "1".
            Assert.Equal(new[] { empresa, cls.Criptografa_WS(Senha), "0", "1", "180" },
                new[] { "CNPJ", "senha", "Intervalo" }.Select(k => cls.LerINI("Dados_Cliente", k, ""))
                .Concat(new[] { "Beep", "TempoSincronizacao" }.Select(k => cls.LerINI("Contabil", k, ""))));
            // Only the encoded form of the password may appear anywhere in the file.
            Assert.DoesNotContain(Senha, File.ReadAllText(iniGeral));
            // Contábil not licensed: its folders were not on screen and stay as they were saved
            Assert.Equal("/dados/cp", cls.LerINI("Dados_Cliente", "local_arquivos_CP", ""));

            // A second, new form, so every value shown must come from the file and not from the
            // first form's controls.
            using (frmPrincipal f = Formulario())
            {
                Chamar(f, "CarregarConfiguracao");
                Assert.Equal(new[] { empresa, "Padaria Sol", Usuario, Senha, "180" },
                    new[] { C<ComboBox>(f, "maksCNPJ").Text, C<TextBox>(f, "txtNome").Text, C<TextBox>(f, "txtUsuario").Text,
                            C<TextBox>(f, "txtSenha").Text, C<TextBox>(f, "txtTempoSincronizacao").Text });
                Assert.True(C<CheckBox>(f, "chkIntervalo").Checked && C<CheckBox>(f, "chkBeep").Checked);
                // The save records today's date, shown as dd/MM/yyyy after "Salvo em ".
                Assert.StartsWith("Salvo em " + DateTime.Now.ToString("dd/MM/yyyy"), C<Label>(f, "lblUltimoAcesso").Text);
            }
        }

        [Fact]
        public void Sincronizar_LicencaRecusada_RegistraENaoRodaModulo()
        {
            clsWS ws = new clsWS();
            string erro = "", nome = "", email = "", url = "", escritorio = "", emailEscritorio = "";
            // The company row that velviza_Busca_DadosCliente returns in the list for this CNPJ.
            ws.Mobile_SQL(empresa, "", "", "RENTELIO_integracao", "insert into RENTELIO.dbo.empresa (empRazao, empemail) values ('Padaria Sol', 'sol@example.com')", ref erro, 0);
            DataSet empresas = new DataSet();
            Assert.True(ws.velviza_Busca_DadosCliente(empresa, Usuario, Senha, ref nome, ref email, ref url, ref escritorio, ref emailEscritorio, ref empresas, ref erro, 0), erro);
            using (frmPrincipal f = Formulario())
            {
                C<TextBox>(f, "txtUsuario").Text = Usuario;
                C<TextBox>(f, "txtSenha").Text = Senha;
                ListBox lista = C<ListBox>(f, "listBoxIntegradas");
                lista.DataSource = empresas.Tables[0];
                // Binding selects the first row, and its value must be the test company for the
                // sync to run on it.
                Assert.Equal(empresa, lista.SelectedValue);
                Chamar(f, "button1_Click_1", null, EventArgs.Empty);   // btnSincronizar -> BotaoSincronizar

                string log = C<RichTextBox>(f, "rtLog").Text;
                // The log shows the sync ran its steps despite the refused licence, never reached
                // the contábil part, and put the button's text back.
                Assert.Contains("*** Não foi identificado data inicial", log);
                Assert.Contains("*** Quantidade Lançamentos Contratados:", log);
                Assert.Contains("Sincronização Finalizada..", log);
                Assert.DoesNotContain("Lançamentos Contábeis Contratados", log);
                Assert.Equal("Sincronizar", C<Button>(f, "btnSincronizar").Text);
            }
        }
    }
}
