using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace velviza
{
    /// <summary>
    /// Balcão Offline: works from the tables that clsBalcao.Sincronizar keeps as XML and leaves the
    /// cash entries (*_l.xml) and sales (*_f.xml with *_i.xml) in SyncOFF for the next sync.
    /// </summary>
    public class frmBalcao : Form
    {
        private clsGeral cls = new clsGeral();
        internal DataTable dtCaixa, dtProduto, dtTipoMovimento;
        /// <summary>
        /// Every column is a string, so totals are parsed back from the formatted text.
        /// </summary>
        internal DataTable dtItens = NovaTabela("itens", "numero", "prod_id", "prod_descricao", "quantidade", "valor_unitario", "valor_total");
        internal ComboBox cboCaixa = new ComboBox(), cboProduto = new ComboBox(), cboPagamento = new ComboBox();
        internal RadioButton rdoEntrada = new RadioButton(), rdoSaida = new RadioButton();
        internal TextBox txtValor = new TextBox(), txtHistorico = new TextBox(), txtQuantidade = new TextBox();
        private DataGridView dgvItens = new DataGridView();
        private Label lblTotal = new Label();

        public frmBalcao()
        {
            Text = "Balcão Offline";
            Size = new System.Drawing.Size(640, 480);
            string strErro = "";
            dtCaixa = cls.XML_to_DataTableEx(ref strErro, "caixa", Path.Combine(Pasta(""), "caixa.xml"));
            dtProduto = cls.XML_to_DataTableEx(ref strErro, "produto", Path.Combine(Pasta(""), "produto.xml"));
            dtTipoMovimento = cls.XML_to_DataTableEx(ref strErro, "tipo_movimento", Path.Combine(Pasta(""), "tipo_movimento.xml"));

            Adicionar(new Label { Text = "Caixa:", AutoSize = true }, 10, 12);
            Adicionar(cboCaixa, 120, 10, 250);
            // Lista leaves the combo empty when a table is null or lacks its display column, so a
            // missing XML does not stop the form from opening.
            Lista(cboCaixa, dtCaixa, "cx_descricao", "sigla");

            Adicionar(new Label { Text = "Lançamento:", AutoSize = true }, 10, 45);
            rdoEntrada.Text = "Entrada"; rdoEntrada.Checked = true; rdoSaida.Text = "Saída";
            Adicionar(rdoEntrada, 120, 42, 80);
            Adicionar(rdoSaida, 200, 42, 80);
            Adicionar(new Label { Text = "Valor:", AutoSize = true }, 10, 75);
            Adicionar(txtValor, 120, 72, 100);
            Adicionar(new Label { Text = "Histórico:", AutoSize = true }, 230, 75);
            Adicionar(txtHistorico, 300, 72, 200);
            Button btnLancar = new Button { Text = "Lançar" };
            btnLancar.Click += (s, e) => Executar(() => GravarLancamento(cboCaixa.SelectedValue?.ToString(), rdoEntrada.Checked, Convert.ToDouble(txtValor.Text), txtHistorico.Text));
            Adicionar(btnLancar, 510, 70, 100);

            Adicionar(new Label { Text = "Produto:", AutoSize = true }, 10, 115);
            Adicionar(cboProduto, 120, 112, 250);
            Lista(cboProduto, dtProduto, "prod_descricao", "prod_id");
            Adicionar(new Label { Text = "Qtd:", AutoSize = true }, 380, 115);
            txtQuantidade.Text = "1";
            Adicionar(txtQuantidade, 420, 112, 60);
            Button btnAdicionar = new Button { Text = "Adicionar" };
            btnAdicionar.Click += (s, e) => Executar(() => AdicionarItem(cboProduto.SelectedValue?.ToString(), Convert.ToDouble(txtQuantidade.Text)));
            Adicionar(btnAdicionar, 510, 110, 100);
            dgvItens.DataSource = dtItens;
            dgvItens.ReadOnly = true;
            dgvItens.AllowUserToAddRows = false;
            Adicionar(dgvItens, 10, 145, 600);
            dgvItens.Height = 220;
            Adicionar(lblTotal, 10, 375, 250);
            Adicionar(new Label { Text = "Pagamento:", AutoSize = true }, 10, 405);
            Adicionar(cboPagamento, 120, 402, 250);
            Lista(cboPagamento, dtTipoMovimento, "descricao", "tipo");
            Button btnFinalizar = new Button { Text = "Finalizar Venda" };
            btnFinalizar.Click += (s, e) => Executar(() => GravarVenda(cboCaixa.SelectedValue?.ToString(), cboPagamento.Text));
            Adicionar(btnFinalizar, 510, 400, 100);

            // Closing this form shows frmPrincipal again, if it is open.
            FormClosed += (s, e) => Application.OpenForms["frmPrincipal"]?.Show();
        }

        private static DataTable NovaTabela(string nome, params string[] colunas)
        {
            DataTable dt = new DataTable(nome);
            foreach (string coluna in colunas)
                dt.Columns.Add(coluna, typeof(string));
            return dt;
        }

        private static string Pasta(string nome)
        {
            string pasta = Path.Combine(Environment.GetEnvironmentVariable("windir"), "Bririzo", "velviza", nome);
            // CreateDirectory builds every missing level and does nothing if the folder exists, so
            // each call also makes sure the folder is there.
            Directory.CreateDirectory(pasta);
            return pasta;
        }

        private void Adicionar(Control c, int x, int y, int largura = 0)
        {
            c.Location = new System.Drawing.Point(x, y);
            if (largura > 0) c.Width = largura;
            Controls.Add(c);
        }

        private static void Lista(ComboBox cbo, DataTable dt, string texto, string valor)
        {
            cbo.DropDownStyle = ComboBoxStyle.DropDownList;
            if (dt == null || !dt.Columns.Contains(texto)) return;
            cbo.DisplayMember = texto;
            cbo.ValueMember = valor;
            cbo.DataSource = dt;
        }

        private void Executar(Action acao)
        {
            try
            {
                acao();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Balcão Offline", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private string Gravar(DataTable dt, string numero, string sufixo)
        {
            Pasta("SyncON");
            string arquivo = Path.Combine(Pasta("SyncOFF"), numero + sufixo + ".xml");
            dt.WriteXml(arquivo, XmlWriteMode.WriteSchema);
            return arquivo;
        }

        private static string Numero()
        {
            // This millisecond timestamp is both the file name base and the sale number. Two saves
            // in the same millisecond get the same name.
            return DateTime.Now.ToString("yyyyMMddHHmmssfff");
        }

        /// <summary>A cash entry: positive in, negative out, as clsBalcao reads "valor".</summary>
        internal string GravarLancamento(string caixa, bool entrada, double valor, string historico)
        {
            if (string.IsNullOrEmpty(caixa) || valor <= 0)
                throw new ArgumentException("Informe o caixa e um valor maior que zero!");
            DataTable dt = NovaTabela("lançamento", "caixa", "data", "hora", "valor", "historico", "usuario");
            // An Entrada of 25 is written as "25.00" and a Saída as "-25.00", with the current
            // culture's decimal separator.
            dt.Rows.Add(caixa, DateTime.Now.ToString("dd/MM/yyyy"), DateTime.Now.ToString("HH:mm:ss"),
                (entrada ? valor : -valor).ToString("0.00"), historico, cls.LerINI("Dados_Cliente", "usuario", ""));
            txtValor.Text = ""; txtHistorico.Text = "";
            return Gravar(dt, Numero(), "_l");
        }

        internal void AdicionarItem(string prod_id, double quantidade)
        {
            // Quotes are doubled for the DataTable.Select filter.
            DataRow[] produto = dtProduto == null ? new DataRow[0] : dtProduto.Select("prod_id = '" + (prod_id ?? "").Replace("'", "''") + "'");
            if (produto.Length == 0 || quantidade <= 0)
                throw new ArgumentException("Informe o produto e a quantidade!");
            // 3 units at 2.50 give a valor_total of "7.50".
            double unitario = Convert.ToDouble(produto[0]["prod_vlr_unit_venda"].ToString());
            // The numero column stays blank until GravarVenda fills in the sale number.
            dtItens.Rows.Add("", prod_id, produto[0]["prod_descricao"].ToString(), quantidade.ToString(),
                unitario.ToString("0.00"), (unitario * quantidade).ToString("0.00"));
            lblTotal.Text = "Total: " + Total().ToString("0.00");
        }

        private double Total()
        {
            double total = 0;
            foreach (DataRow item in dtItens.Rows)
                total += Convert.ToDouble(item["valor_total"].ToString());
            return total;
        }

        /// <summary>A sale: the items of the grid in *_i.xml and its payment in *_f.xml.</summary>
        internal string GravarVenda(string caixa, string pagamento)
        {
            if (string.IsNullOrEmpty(caixa) || dtItens.Rows.Count == 0)
                throw new ArgumentException("Informe o caixa e adicione os produtos!");
            // The shared numero links the _i file to its _f file.
            string numero = Numero();
            foreach (DataRow item in dtItens.Rows)
                item["numero"] = numero;
            DataTable dt = NovaTabela("financeiro", "numero", "caixa", "data", "hora", "valor", "pagamento", "usuario");
            dt.Rows.Add(numero, caixa, DateTime.Now.ToString("dd/MM/yyyy"), DateTime.Now.ToString("HH:mm:ss"),
                Total().ToString("0.00"), pagamento, cls.LerINI("Dados_Cliente", "usuario", ""));
            Gravar(dtItens, numero, "_i");
            string arquivo = Gravar(dt, numero, "_f");
            // The grid is cleared only after both files are written, so an exception leaves the
            // items in place for another try.
            dtItens.Rows.Clear();
            lblTotal.Text = "";
            return arquivo;
        }
    }
}
