using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace velviza.Tests
{
    // %windir% of every test: a temp folder, so the program's INI, logs and SyncOFF stay out of the machine's. So is
    // $XDG_CONFIG_HOME, where Mono keeps the X509 stores and key pairs (each path fixed at its first use in the process).
    public static class Ambiente
    {
        public static readonly string Windir = Preparar();

        // Under Mono a web-service call waits on the thread's WinForms context, which a blocked test thread never
        // pumps: no test thread gets one, before any control is made.
        [ModuleInitializer]
        internal static void Iniciar()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            _ = Windir;
        }

        static string Preparar()
        {
            string dir = Path.Combine(Path.GetTempPath(), "velviza_testes_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Bririzo", "velviza"));
            Environment.SetEnvironmentVariable("windir", dir);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(dir, "xdg"));
            return dir;
        }

        // listBoxIntegradas as login fills it, with this company selected
        public static ListBox Lista(string cnpj)
        {
            var t = new System.Data.DataTable();
            t.Columns.Add("ent_cpf_cnpj");
            t.Rows.Add(cnpj);
            var lb = new ListBox { BindingContext = new BindingContext(), DataSource = t, ValueMember = "ent_cpf_cnpj", DisplayMember = "ent_cpf_cnpj" };
            lb.SelectedIndex = 0;
            return lb;
        }

        // the server's rows of a select, each as its values joined by "|"
        internal static string[] Linhas(clsWS ws, string empresa, string chave, string sql)
        {
            string erro = "";
            DataSet ds = ws.Mobile_Select_DS(empresa, "u", "s", chave, sql, ref erro, 0);
            Assert.True(ds != null, erro);
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
        }

        public static string NovaPasta(string nome)
        {
            string dir = Path.Combine(Windir, nome + "_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    sealed class ModuleInitializerAttribute : Attribute { }
}
