/*
 * Starts the Python TDS server script on a free port with a new data folder, creates two tables
 * and seeds two receivable titles through SqlClient. It exposes the server's address and
 * credentials to SqlServerTests. xUnit gives all tests of the class one shared ServidorSQL but a
 * fresh test class instance, and so a fresh empresa, per test. The tests run the application's
 * classes against that server: the connection check, the Dados grid form, receivables sync in SQL
 * mode and clsMetaposto's ledger run. They judge results by the log text in the RichTextBox and by
 * rows read back from the SOAP server.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace velviza.Tests
{
    // The company's SQL Server replacement (stubs/tds_server/server.py) on a free port with a fresh data folder,
    // holding a small ERP: customers and their receivables.
    public sealed class ServidorSQL : IDisposable
    {
        public const string Usuario = "erp", Senha = "Erp#2024", Banco = "erp";
        public readonly string Servidor;
        readonly Process processo;

        public ServidorSQL()
        {
            processo = Process.Start(new ProcessStartInfo("python3", "\"" + Script() + "\" --port 0 --data \"" + Ambiente.NovaPasta("tds") +
                "\" --user " + Usuario + " --password " + Senha + " --pai " + Process.GetCurrentProcess().Id)
            { UseShellExecute = false, RedirectStandardOutput = true });
            Servidor = "127.0.0.1," + Regex.Match(processo.StandardOutput.ReadLine() ?? "", @":(\d+) ").Groups[1].Value;
            Executar("create table cliente (id integer primary key, cnpj varchar(18), nome varchar(60))");
            Executar("create table titulo (id integer primary key, cliente int, numero varchar(20), parcela varchar(5), emissao datetime, " +
                     "vencimento datetime, recebimento datetime, valor decimal(18,2), historico varchar(100))");
            // The first customer has a punctuated CNPJ and a name ending in a period. The second
            // has a CPF. The sync test expects digits only and no trailing period.
            Executar("insert into cliente (id, cnpj, nome) values (@p0, @p1, @p2)", 1, "12.345.678/0001-90", "Posto Ábc Ltda.");
            Executar("insert into cliente (id, cnpj, nome) values (@p0, @p1, @p2)", 2, "987.654.321-00", "Fulano");
            Executar("insert into titulo (cliente, numero, parcela, emissao, vencimento, recebimento, valor, historico) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                     1, "NF 101", "1", new DateTime(2024, 3, 1), new DateTime(2024, 3, 10), new DateTime(2024, 3, 15), 150.5m, "Venda à prazo");
            // The second title leaves recebimento and historico null. They come back as empty
            // fields both in the grid and in the rows sent to the SOAP server.
            Executar("insert into titulo (cliente, numero, parcela, emissao, vencimento, recebimento, valor, historico) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                     2, "NF 102", "2", new DateTime(2024, 3, 2), new DateTime(2024, 4, 10), null, 80m, null);
        }

        static string Script([CallerFilePath] string arquivo = "")
        {
            for (string d = Path.GetDirectoryName(arquivo); d != null; d = Path.GetDirectoryName(d))
                if (File.Exists(Path.Combine(d, "stubs", "tds_server", "server.py"))) return Path.Combine(d, "stubs", "tds_server", "server.py");
            throw new FileNotFoundException("stubs/tds_server/server.py");
        }

        void Executar(string sql, params object[] valores)
        {
            // Each statement opens its own connection with SQL login, so no connection state
            // carries between calls.
            using (var c = new SqlConnection("Data Source=" + Servidor + ";User ID=" + Usuario + ";Password=" + Senha + ";Initial Catalog=" + Banco))
            using (var cmd = new SqlCommand(sql, c))
            {
                // Values map to @p0, @p1 … by position. A null is sent as DBNull.Value, because a
                // parameter whose value is null is not sent as SQL NULL.
                for (int i = 0; i < valores.Length; i++) cmd.Parameters.AddWithValue("@p" + i, valores[i] ?? DBNull.Value);
                c.Open();
                cmd.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            try { if (!processo.HasExited) { processo.Kill(); processo.WaitForExit(5000); } } catch (InvalidOperationException) { }
        }
    }

    // SQL mode, "Testar SQL", the connection test and Metaposto, reaching the company's SQL Server by the name typed on the tab.
    [Collection("ws")]
    public class SqlServerTests : IClassFixture<ServidorSQL>
    {
        const string U = ServidorSQL.Usuario, S = ServidorSQL.Senha, B = ServidorSQL.Banco;
        /// <summary>
        /// The aliases become the column names the callers read. Ordering by numero puts NF 101
        /// before NF 102, which the expected row arrays rely on.
        /// </summary>
        const string Receber = "select c.cnpj as [*CNPJ / CPF], t.vencimento as [*Data Vencimento], t.numero as [*Numero], t.valor as [*Valor], " +
            "t.emissao as [Data Emissão], t.recebimento as [Data Recebimento], t.historico as [Histórico], c.nome as [Nome], t.parcela as [Serie/Parcela] " +
            "from erp.dbo.titulo t inner join dbo.cliente c on c.id = t.cliente order by t.numero";

        readonly ServidorSQL sql;
        /// <summary>
        /// Fourteen characters: "8" followed by 13 digits of the clock ticks from index 5. Each
        /// test instance gets a different company id, so rows it reads back belong only to its own
        /// run.
        /// </summary>
        readonly string empresa = "8" + DateTime.Now.Ticks.ToString().Substring(5, 13);
        clsGeral cls = new clsGeral();
        clsWS ws = new clsWS();
        RichTextBox rt = new RichTextBox();
        ComboBox mask = new ComboBox(), qtd = new ComboBox();
        Label lbl = new Label();
        ProgressBar pg = new ProgressBar();

        public SqlServerTests(ServidorSQL sql) { this.sql = sql; }

        /// <summary>
        /// Runs a select for this company under the given key on the SOAP server through
        /// Ambiente.Linhas. Each returned string is one row with its fields joined by '|'.
        /// </summary>
        string[] Servidor(string chave, string select) => Ambiente.Linhas(ws, empresa, chave, select);

        [Fact]
        public void TestaConexao_SenhaCertaEErrada()
        {
            string erro = "";
            Assert.True(new clsConexao().SQL_TestaConexao(sql.Servidor, U, S, B, ref erro, clsConexao.TipoBanco.SQL_Server), erro);
            Assert.True(new clsMetaposto().VerificaConexao(sql.Servidor, U, S, B, ref erro), erro);
            Assert.Equal("", erro);

            // erro is reused from the successful calls, which left it empty. The failing call
            // fills it with the server's login failure message.
            Assert.False(new clsConexao().SQL_TestaConexao(sql.Servidor, U, "errada", B, ref erro, clsConexao.TipoBanco.SQL_Server));
            Assert.StartsWith("Login failed for user 'erp'.", erro);
        }

        [Fact]
        public void TestarSQL_MostraATabela()
        {
            using (var tela = new Dados())
            {
                tela.Show();
                string erro = "";
                tela.carregarTela(sql.Servidor, U, S, B, Receber, "Contas a Receber", ref erro);

                Assert.Equal("", erro);
                // The window title is the caption given to carregarTela followed by the number of
                // rows the query returned.
                Assert.Equal("Contas a Receber | 2 Registros", tela.Text);
                var grade = tela.Controls.OfType<DataGridView>().Single();
                Assert.True(grade.Visible);
                var t = (DataTable)((BindingSource)grade.DataSource).DataSource;
                Assert.Equal(new[] { typeof(string), typeof(DateTime), typeof(string), typeof(decimal) }, t.Columns.Cast<DataColumn>().Take(4).Select(c => c.DataType));
                // The expected strings assume a culture with a comma decimal separator and
                // day-first dates. DBNull fields join as empty text.
                Assert.Equal(new[] {
                    "12.345.678/0001-90|10/03/2024 00:00:00|NF 101|150,5|01/03/2024 00:00:00|15/03/2024 00:00:00|Venda à prazo|Posto Ábc Ltda.|1",
                    "987.654.321-00|10/04/2024 00:00:00|NF 102|80,0|02/03/2024 00:00:00|||Fulano|2" },
                    t.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
            }
        }

        [Fact]
        public void ContasReceber_ModoSQL_EnviaOsTitulosDoBanco()
        {
            var lb = Ambiente.Lista(empresa);
            var caminho = new TextBox();
            CheckBox chk = new CheckBox { Checked = true }, pula = new CheckBox();
            NotifyIcon ni = new NotifyIcon();
            GroupBox gb = new GroupBox();
            // "SQL:" together with the server name and credentials makes Sincronizar read titles
            // through the Receber query instead of a file.
            new clsContasReceber().Sincronizar("01/01/2020", ref caminho, ref chk, "velviza", ref cls, ref rt, ref mask, ref ni, ref pula, ref qtd, ref lb, "u", "s", ref ws, ref lbl, ref gb,
                Receber, "SQL:", sql.Servidor, U, S, B, 0, ref pg);
            ni.Dispose();

            Assert.Contains("Encontrados 2 Registros", rt.Text);
            // The sent rows show CNPJ/CPF reduced to digits, the trailing period dropped from the
            // name, dates in year-month-day form, and null payment date and history sent as empty.
            Assert.Equal(new[] {
                "CR|12345678000190|Posto Ábc Ltda|NF 101|2024-03-01 00:00:00|2024-03-10 00:00:00|2024-03-15 00:00:00|150,5|Venda à prazo",
                "CR|98765432100|Fulano|NF 102|2024-03-02 00:00:00|2024-04-10 00:00:00||80|" },
                Servidor("RENTELIO_integracao", "select r.rp_tipo, r.rp_cnpj_cpf, r.rp_nome, r.rp_numero, r.rp_data_emissao, i.rpi_vencimento, i.rpi_pagamento, " +
                    "i.rpi_valor, r.rp_obs from recpag r join recpag_itens i on i.rpi_rp_id = r.rp_id order by r.rp_numero"));

            // a query the server can't run: nothing is sent
            string antes = rt.Text;
            // Same call with a query naming a table that does not exist. Only the log text after
            // antes is checked, so the first run's messages cannot satisfy the assertion.
            new clsContasReceber().Sincronizar("01/01/2020", ref caminho, ref chk, "velviza", ref cls, ref rt, ref mask, ref ni, ref pula, ref qtd, ref lb, "u", "s", ref ws, ref lbl, ref gb,
                "select * from erp.dbo.nao_existe", "SQL:", sql.Servidor, U, S, B, 0, ref pg);
            Assert.Contains("Erro ao Ler Banco de Dados Parceiro - Erro: Invalid object name", rt.Text.Substring(antes.Length));
            // Still two rows, so the failed read sent nothing new.
            Assert.Equal(2, Servidor("RENTELIO_integracao", "select rp_id from recpag").Length);
        }

        [Fact]
        public void Metaposto_LicencaRecusada_NaoChegaAoBanco()
        {
            // The start date comes from the licence database, which the replacement refuses: the run stops there.
            string erro = "";
            // The start date is requested from the licence database first. When that is refused,
            // the run logs the missing start date and never checks the connection to the given
            // database.
            new clsMetaposto().LancamentosContabeis(sql.Servidor, U, S, B, ref erro, ref ws, empresa, "u", "s", 0, ref pg, ref cls, ref rt, ref mask, ref lbl,
                new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), "base");
            Assert.Contains("*** Não foi identificado data inicial", rt.Text);
            Assert.DoesNotContain("Verificando conexão com Base Dados - Metaposto", rt.Text);
            // No ledger rows for this company reached the destination table.
            Assert.Empty(Servidor("RENTELIO_MetaPosto", "select id_lanc from RENTELIO.dbo.conciliacao_contabil where tabela = 'Metaposto'"));
        }
    }
}
