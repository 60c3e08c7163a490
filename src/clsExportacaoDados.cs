/*
 * Runs up to five independent exports, each of which turns the rows of a read-only SQL query into
 * a plain text file. Each public method follows the same path: it returns at once if its check box
 * is off, checks that a file name, a target folder and a SQL text are filled in, rejects SQL
 * containing insert, update or delete, runs the query through ws.Mobile_Select_DS, joins each
 * row's "linha" column into one text, fills date tokens into the file name, creates the folder if
 * needed and writes the file. Every outcome, good or bad, is reported only through
 * cls.Log_Registra, which receives the log box, the combo box and the status label. The methods
 * differ only in the controls they read and the label in their log text. They share no state, so
 * the caller may run any subset in any order.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;


namespace velviza
{
    /// <summary>
    /// Declares no fields: every method works only on the arguments it receives, so a single
    /// instance can run all five exports, in any order, without one run affecting another.
    /// </summary>
    class clsExportacaoDados
    {
        /// <summary>
        /// Exports the query result chosen by the chkVelviza_Empresa, txtEmpresa_NomeArq,
        /// txtEmpresaExportarPara and txtEmpresaSQL controls. The query runs against the value
        /// selected in listBoxIntegradas, using usuario, Senha and ws_servidor. The method returns
        /// nothing. Success and each kind of failure end in exactly one log line, except two cases:
        /// an unchecked box and an empty result log nothing, and a folder-creation error is logged
        /// before the write is still attempted.
        /// </summary>
        public void Empresa(ref clsGeral cls, ref ListBox listBoxIntegradas,
             ref ComboBox maksCNPJ,
              int ws_servidor, String usuario, String Senha, ref clsWS ws, ref RichTextBox rtLog, ref Label lblStatus, CheckBox chkVelviza_Empresa, TextBox txtEmpresa_NomeArq, TextBox txtEmpresaExportarPara, TextBox txtEmpresaSQL)
        {

            // A disabled export returns silently, with no log line, so turning it off leaves no
            // trace in rtLog.
            if (chkVelviza_Empresa.Checked == false)
            {
                return;
            }

            // The three settings are tested in a fixed order: name, then folder, then SQL. Only
            // the first missing one is logged, and the method then ends without running a query.
            // The test is for exactly "", so a value made only of spaces passes.
            if (txtEmpresa_NomeArq.Text == "")
            {

                cls.Log_Registra("Exportação Empresa | falta configurar nome arquivo ", ref rtLog, ref maksCNPJ, ref lblStatus);


            }
            else if (txtEmpresaExportarPara.Text == "")
            {

                cls.Log_Registra("Exportação Empresa | falta configurar caminho para onde ira exportar  ", ref rtLog, ref maksCNPJ, ref lblStatus);


            }
            else if (txtEmpresaSQL.Text == "")
            {

                cls.Log_Registra("Exportação Empresa | falta configurar comando SQL ", ref rtLog, ref maksCNPJ, ref lblStatus);


            }
            else
            {
                // Any exception thrown below lands in the outer catch, unless an inner catch
                // handles it first. For example, if nothing is selected in listBoxIntegradas,
                // SelectedValue is null and ToString throws.
                try
                {

                    string SQL = txtEmpresaSQL.Text;

                    // The single | evaluates all three cls.intStr calls. Any return value above -1
                    // counts as a match. A matching SQL text is logged as refused and is never
                    // sent to ws.
                    if ((cls.intStr(SQL, "insert") > -1) |
                        (cls.intStr(SQL, "update") > -1) |
                        (cls.intStr(SQL, "delete") > -1))
                    {

                        cls.Log_Registra("Exportação Empresa | Comando SQL - Update, Delete e Insert não são permitidos!", ref rtLog, ref maksCNPJ, ref lblStatus);
                        return;
                    }

                    Dados dados = new Dados();
                    String erro = "";

                    // erro is passed by reference to the service call. After the call, only the
                    // returned DataSet is inspected.
                    DataSet ds = ws.Mobile_Select_DS(listBoxIntegradas.SelectedValue.ToString(), usuario, Senha, "RENTELIO_integracao", SQL, ref erro, ws_servidor);

                    // Tables[0] is indexed directly, so a DataSet with no tables throws and
                    // reaches the outer catch. A table with zero rows passes this test and leaves
                    // Arquivo empty.
                    if (ds.Tables[0] != null)
                    {

                        String Arquivo = "";
                        int fim = 0;

                        // fim counts rows as they are visited, so every row except the last is
                        // followed by the separator from cls.QuebraLinha. With three rows "a", "b"
                        // and "c", the text is a, separator, b, separator, c, with no trailing
                        // separator. Each row must have a "linha" column, or the indexer throws
                        // into the outer catch.
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            if ((++fim) < ds.Tables[0].Rows.Count)
                            {
                                Arquivo = Arquivo + row["linha"].ToString() + cls.QuebraLinha();
                            }
                            else
                            {
                                Arquivo += row["linha"].ToString();
                            }
                        }

                        // An empty text, from zero rows or rows whose "linha" values are all
                        // empty, creates no folder, writes no file and logs nothing.
                        if (Arquivo.Length > 0)
                        {

                            String NomeArquivo = txtEmpresa_NomeArq.Text == null ? "" : txtEmpresa_NomeArq.Text;
                            String exportarPara = txtEmpresaExportarPara.Text + "\\";

                            // ajustar nome arquivo
                            //AAAA Ano
                            //MM Mes
                            //DD Dia

                            try
                            {
                                // If creating the folder fails, the error is logged and the code
                                // goes on. The write below then normally fails as well and logs
                                // its own error, so two lines can appear for one run.
                                if (!System.IO.Directory.Exists(exportarPara))
                                {
                                    System.IO.Directory.CreateDirectory(exportarPara);
                                }
                            }
                            catch (Exception ex)
                            {
                                cls.Log_Registra("Exportação Empresa | Erro ao tentar verificar caminho exportação:" + ex.Message,
                                ref rtLog, ref maksCNPJ, ref lblStatus);
                            }




                            // The tokens are replaced in order and String.Replace is
                            // case-sensitive, so only the upper-case AAAA, MM and DD change. For
                            // example, in month 3 on day 5, "emp_MMDD.txt" becomes "emp_0305.txt".
                            // Letters inside other text also match: any "DD" or "MM" in a fixed
                            // part of the name is replaced too. DateTime.Now is read once per
                            // token, so a run that crosses midnight can mix two days.
                            NomeArquivo = NomeArquivo.Replace("AAAA", DateTime.Now.Year.ToString("0000"))
                                                              .Replace("MM", DateTime.Now.Month.ToString("00"))
                                                              .Replace("DD", DateTime.Now.Day.ToString("00"));

                            try
                            {

                                // File.WriteAllText replaces any file already at that path and
                                // writes the text as UTF-8. On success, the full path is logged.
                                System.IO.File.WriteAllText(exportarPara + "\\" + NomeArquivo, Arquivo);

                                cls.Log_Registra("OK | Exportação Empresa | Arquivo: " + exportarPara + "\\" + NomeArquivo,
                                            ref rtLog, ref maksCNPJ, ref lblStatus);

                            }
                            catch (Exception ex)
                            {
                                // A write failure, such as a bad name or no permission, is logged
                                // with the exception message. The return only ends the method,
                                // which has nothing left to do.
                                cls.Log_Registra("Exportação Empresa | Erro ao Gravar arquivo | Erro: " + ex.Message,
                                            ref rtLog, ref maksCNPJ, ref lblStatus);
                                return;
                            }
                        }

                    }
                    else
                    {
                        cls.Log_Registra("Exportação Empresa | Nenhum Registro localizado para comando!",
                                   ref rtLog, ref maksCNPJ, ref lblStatus);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // Every exception that reaches this point is logged with the "no record found"
                    // wording plus the exception message. The message is the only way to tell a
                    // service failure or a missing "linha" column apart from a true empty result.
                    cls.Log_Registra("Exportação Empresa | Nenhum Registro localizado para comando! | " + ex.Message,
                               ref rtLog, ref maksCNPJ, ref lblStatus);


                }
            }
        }
        /// <summary>
        /// Runs the same steps as Empresa, driven by the Produtos check box, name, folder and SQL
        /// controls. Its log lines carry the Produtos label. The query, the join, the date tokens
        /// and the write behave identically, so a change to one export's logic usually needs the
        /// same change in all five methods.
        /// </summary>
        public void Produtos(ref clsGeral cls, ref ListBox listBoxIntegradas,
             ref ComboBox maksCNPJ,
              int ws_servidor, String usuario, String Senha, ref clsWS ws, ref RichTextBox rtLog, ref Label lblStatus, CheckBox chkVelviza_Produtos, TextBox txtProdutos_NomeArq, TextBox txtProdutosExportarPara, TextBox txtProdutosSQL)
        {

            // An unchecked chkVelviza_Produtos ends the call before any setting is read, and
            // nothing is logged.
            if (chkVelviza_Produtos.Checked == false)
            {
                return;
            }

            // The settings are tested in the order name, folder, SQL. Only the first empty one is
            // reported, and no query is run.
            if (txtProdutos_NomeArq.Text == "")
            {

                cls.Log_Registra("Exportação Produtos | falta configurar nome arquivo ", ref rtLog, ref maksCNPJ, ref lblStatus);


            }
            else if (txtProdutosExportarPara.Text == "")
            {

                cls.Log_Registra("Exportação Produtos | falta configurar caminho para onde ira exportar  ", ref rtLog, ref maksCNPJ, ref lblStatus);


            }
            else if (txtProdutosSQL.Text == "")
            {

                cls.Log_Registra("Exportação Produtos | falta configurar comando SQL ", ref rtLog, ref maksCNPJ, ref lblStatus);


            }
            else
            {
                try
                {

                    string SQL = txtProdutosSQL.Text;

                    // The whole SQL text is scanned for each word before anything is sent. The
                    // refusal is logged once and the method returns, even when more than one of
                    // the words appears.
                    if ((cls.intStr(SQL, "insert") > -1) |
                        (cls.intStr(SQL, "update") > -1) |
                        (cls.intStr(SQL, "delete") > -1))
                    {

                        cls.Log_Registra("Exportação Produtos | Comando SQL - Update, Delete e Insert não são permitidos!", ref rtLog, ref maksCNPJ, ref lblStatus);
                        return;
                    }

                    Dados dados = new Dados();
                    String erro = "";

                    // The data source is the selected item of listBoxIntegradas, converted to
                    // text. The same list selection feeds all five exports, so changing it between
                    // calls changes which source each export reads.
                    DataSet ds = ws.Mobile_Select_DS(listBoxIntegradas.SelectedValue.ToString(), usuario, Senha, "RENTELIO_integracao", SQL, ref erro, ws_servidor);

                    if (ds.Tables[0] != null)
                    {

                        String Arquivo = "";
                        int fim = 0;

                        // The join works as in Empresa. A single row gives just that row's "linha"
                        // text, because fim reaches the row count at once and the else branch adds
                        // no separator.
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            if ((++fim) < ds.Tables[0].Rows.Count)
                            {
                                Arquivo = Arquivo + row["linha"].ToString() + cls.QuebraLinha();
                            }
                            else
                            {
                                Arquivo += row["linha"].ToString();
                            }
                        }

                        // No file and no log line result when the joined text is empty, so an
                        // empty export cannot overwrite a previous file.
                        if (Arquivo.Length > 0)
                        {

                            String NomeArquivo = txtProdutos_NomeArq.Text == null ? "" : txtProdutos_NomeArq.Text;
                            String exportarPara = txtProdutosExportarPara.Text + "\\";

                            // ajustar nome arquivo
                            //AAAA Ano
                            //MM Mes
                            //DD Dia

                            try
                            {
                                // The trailing backslash added to exportarPara is part of the path
                                // tested and created here. A failure is logged and the write is
                                // still attempted.
                                if (!System.IO.Directory.Exists(exportarPara))
                                {
                                    System.IO.Directory.CreateDirectory(exportarPara);
                                }
                            }
                            catch (Exception ex)
                            {
                                cls.Log_Registra("Exportação Empresa | Erro ao tentar verificar caminho exportação:" + ex.Message,
                                ref rtLog, ref maksCNPJ, ref lblStatus);
                            }




                            // The date tokens are filled as in Empresa. A name without AAAA, MM or
                            // DD is used unchanged, so the same file is overwritten on every run.
                            NomeArquivo = NomeArquivo.Replace("AAAA", DateTime.Now.Year.ToString("0000"))
                                                              .Replace("MM", DateTime.Now.Month.ToString("00"))
                                                              .Replace("DD", DateTime.Now.Day.ToString("00"));

                            try
                            {

                                // The folder text and the name are joined with backslashes, so the
                                // name may itself contain subfolder parts below the export folder.
                                // WriteAllText replaces any existing file.
                                System.IO.File.WriteAllText(exportarPara + "\\" + NomeArquivo, Arquivo);

                                cls.Log_Registra("OK | Exportação Produtos | Arquivo: " + exportarPara + "\\" + NomeArquivo,
                                            ref rtLog, ref maksCNPJ, ref lblStatus);

                            }
                            catch (Exception ex)
                            {
                                cls.Log_Registra("Exportação Produtos | Erro ao Gravar arquivo | Erro: " + ex.Message,
                                            ref rtLog, ref maksCNPJ, ref lblStatus);
                                return;
                            }
                        }

                    }
                    else
                    {
                        cls.Log_Registra("Exportação Produtos | Nenhum Registro localizado para comando!",
                                   ref rtLog, ref maksCNPJ, ref lblStatus);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // A query error, a missing "linha" column or an unselected list item all end
                    // here under the "no record found" wording, followed by the exception text.
                    cls.Log_Registra("Exportação Produtos | Nenhum Registro localizado para comando! | " + ex.Message,
                               ref rtLog, ref maksCNPJ, ref lblStatus);


                }
            }
        }
        /// <summary>
        /// Runs the same export steps for the Estoque controls: check box gate, three required
        /// settings, keyword refusal, query, join, date-token name and write. Log lines carry the
        /// Estoque label.
        /// </summary>
        public void Estoque(ref clsGeral cls, ref ListBox listBoxIntegradas,
             ref ComboBox maksCNPJ,
              int ws_servidor, String usuario, String Senha, ref clsWS ws, ref RichTextBox rtLog, ref Label lblStatus, CheckBox chkVelviza_Estoque, TextBox txtEstoque_NomeArq, TextBox txtEstoqueExportarPara, TextBox txtEstoqueSQL)
        {

            // A cleared chkVelviza_Estoque makes the call a no-op with no log output.
            if (chkVelviza_Estoque.Checked == false)
            {
                return;
            }

            // Exactly one missing setting is reported per call, the first one found in the order
            // name, folder, SQL.
            if (txtEstoque_NomeArq.Text == "")
            {

                cls.Log_Registra("Exportação Estoque | falta configurar nome arquivo ", ref rtLog, ref maksCNPJ, ref lblStatus);


            }
            else if (txtEstoqueExportarPara.Text == "")
            {

                cls.Log_Registra("Exportação Estoque | falta configurar caminho para onde ira exportar  ", ref rtLog, ref maksCNPJ, ref lblStatus);


            }
            else if (txtEstoqueSQL.Text == "")
            {

                cls.Log_Registra("Exportação Estoque | falta configurar comando SQL ", ref rtLog, ref maksCNPJ, ref lblStatus);


            }
            else
            {
                try
                {

                    string SQL = txtEstoqueSQL.Text;

                    // The refusal depends only on cls.intStr finding one of the three words in the
                    // text. A query that passes this test is sent as written.
                    if ((cls.intStr(SQL, "insert") > -1) |
                        (cls.intStr(SQL, "update") > -1) |
                        (cls.intStr(SQL, "delete") > -1))
                    {

                        cls.Log_Registra("Exportação Estoque | Comando SQL - Update, Delete e Insert não são permitidos!", ref rtLog, ref maksCNPJ, ref lblStatus);
                        return;
                    }

                    Dados dados = new Dados();
                    String erro = "";

                    // The query result is read only through its first table. Any further tables in
                    // the DataSet are ignored.
                    DataSet ds = ws.Mobile_Select_DS(listBoxIntegradas.SelectedValue.ToString(), usuario, Senha, "RENTELIO_integracao", SQL, ref erro, ws_servidor);

                    if (ds.Tables[0] != null)
                    {

                        String Arquivo = "";
                        int fim = 0;

                        // Builds the text by repeated concatenation. For example, with rows "x"
                        // and "y", the first pass adds "x" plus the separator, because fim is 1
                        // and less than 2. The second adds "y" alone, because fim equals the row
                        // count.
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            if ((++fim) < ds.Tables[0].Rows.Count)
                            {
                                Arquivo = Arquivo + row["linha"].ToString() + cls.QuebraLinha();
                            }
                            else
                            {
                                Arquivo += row["linha"].ToString();
                            }
                        }

                        // An empty joined text skips the folder check, the write and the log, and
                        // the method ends quietly.
                        if (Arquivo.Length > 0)
                        {

                            String NomeArquivo = txtEstoque_NomeArq.Text == null ? "" : txtEstoque_NomeArq.Text;
                            String exportarPara = txtEstoqueExportarPara.Text + "\\";

                            // ajustar nome arquivo
                            //AAAA Ano
                            //MM Mes
                            //DD Dia

                            try
                            {
                                // The folder is created only when missing. An existing folder is
                                // left as it is.
                                if (!System.IO.Directory.Exists(exportarPara))
                                {
                                    System.IO.Directory.CreateDirectory(exportarPara);
                                }
                            }
                            catch (Exception ex)
                            {
                                cls.Log_Registra("Exportação Empresa | Erro ao tentar verificar caminho exportação:" + ex.Message,
                                ref rtLog, ref maksCNPJ, ref lblStatus);
                            }




                            // In day 9 of month 11, "est_DD_MM.csv" becomes "est_09_11.csv", and
                            // AAAA is always four digits.
                            NomeArquivo = NomeArquivo.Replace("AAAA", DateTime.Now.Year.ToString("0000"))
                                                              .Replace("MM", DateTime.Now.Month.ToString("00"))
                                                              .Replace("DD", DateTime.Now.Day.ToString("00"));

                            try
                            {

                                // The write happens in a single call, replacing any earlier file
                                // of the same name. Success is logged with the full path.
                                System.IO.File.WriteAllText(exportarPara + "\\" + NomeArquivo, Arquivo);

                                cls.Log_Registra("OK | Exportação Estoque | Arquivo: " + exportarPara + "\\" + NomeArquivo,
                                            ref rtLog, ref maksCNPJ, ref lblStatus);

                            }
                            catch (Exception ex)
                            {
                                cls.Log_Registra("Exportação Estoque | Erro ao Gravar arquivo | Erro: " + ex.Message,
                                            ref rtLog, ref maksCNPJ, ref lblStatus);
                                return;
                            }
                        }

                    }
                    else
                    {
                        cls.Log_Registra("Exportação Estoque | Nenhum Registro localizado para comando!",
                                   ref rtLog, ref maksCNPJ, ref lblStatus);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // All uncaught errors from the query onward are reported here, with the
                    // exception message added to the "no record found" text.
                    cls.Log_Registra("Exportação Estoque | Nenhum Registro localizado para comando! | " + ex.Message,
                               ref rtLog, ref maksCNPJ, ref lblStatus);


                }
            }
        }
        /// <summary>
        /// Runs the shared export steps for the Clientes controls, using the same list selection,
        /// credentials and server index as the other exports. Log lines carry the Clientes label.
        /// </summary>
        public void Clientes(ref clsGeral cls, ref ListBox listBoxIntegradas,
             ref ComboBox maksCNPJ,
              int ws_servidor, String usuario, String Senha, ref clsWS ws, ref RichTextBox rtLog, ref Label lblStatus, CheckBox chkVelviza_Clientes, TextBox txtClientes_NomeArq, TextBox txtClientesExportarPara, TextBox txtClientesSQL)
        {

            // With chkVelviza_Clientes unchecked, the method returns before validation and logs
            // nothing.
            if (chkVelviza_Clientes.Checked == false)
            {
                return;
            }

            // Only a completely empty text counts as missing. The first missing setting, in the
            // order name, folder, SQL, is logged and the method ends.
            if (txtClientes_NomeArq.Text == "")
            {

                cls.Log_Registra("Exportação Clientes | falta configurar nome arquivo ", ref rtLog, ref maksCNPJ, ref lblStatus);


            }
            else if (txtClientesExportarPara.Text == "")
            {

                cls.Log_Registra("Exportação Clientes | falta configurar caminho para onde ira exportar  ", ref rtLog, ref maksCNPJ, ref lblStatus);


            }
            else if (txtClientesSQL.Text == "")
            {

                cls.Log_Registra("Exportação Clientes | falta configurar comando SQL ", ref rtLog, ref maksCNPJ, ref lblStatus);


            }
            else
            {
                try
                {

                    string SQL = txtClientesSQL.Text;

                    // The word check runs before the service is contacted, so a refused query
                    // never reaches ws.
                    if ((cls.intStr(SQL, "insert") > -1) |
                        (cls.intStr(SQL, "update") > -1) |
                        (cls.intStr(SQL, "delete") > -1))
                    {

                        cls.Log_Registra("Exportação Clientes | Comando SQL - Update, Delete e Insert não são permitidos!", ref rtLog, ref maksCNPJ, ref lblStatus);
                        return;
                    }

                    Dados dados = new Dados();
                    String erro = "";

                    DataSet ds = ws.Mobile_Select_DS(listBoxIntegradas.SelectedValue.ToString(), usuario, Senha, "RENTELIO_integracao", SQL, ref erro, ws_servidor);

                    // Zero rows passes this test, and the later length check then skips the write.
                    if (ds.Tables[0] != null)
                    {

                        String Arquivo = "";
                        int fim = 0;

                        // Each row contributes its "linha" value as text. A row whose "linha" is
                        // DBNull contributes an empty string but still gets a separator unless it
                        // is the last row.
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            if ((++fim) < ds.Tables[0].Rows.Count)
                            {
                                Arquivo = Arquivo + row["linha"].ToString() + cls.QuebraLinha();
                            }
                            else
                            {
                                Arquivo += row["linha"].ToString();
                            }
                        }

                        if (Arquivo.Length > 0)
                        {

                            String NomeArquivo = txtClientes_NomeArq.Text == null ? "" : txtClientes_NomeArq.Text;
                            String exportarPara = txtClientesExportarPara.Text + "\\";

                            // ajustar nome arquivo
                            //AAAA Ano
                            //MM Mes
                            //DD Dia

                            try
                            {
                                // A folder-creation error is logged and not rethrown, so the file
                                // write below still runs.
                                if (!System.IO.Directory.Exists(exportarPara))
                                {
                                    System.IO.Directory.CreateDirectory(exportarPara);
                                }
                            }
                            catch (Exception ex)
                            {
                                cls.Log_Registra("Exportação Empresa | Erro ao tentar verificar caminho exportação:" + ex.Message,
                                ref rtLog, ref maksCNPJ, ref lblStatus);
                            }




                            // The name tokens use the local clock at the moment of export, not any
                            // date taken from the data.
                            NomeArquivo = NomeArquivo.Replace("AAAA", DateTime.Now.Year.ToString("0000"))
                                                              .Replace("MM", DateTime.Now.Month.ToString("00"))
                                                              .Replace("DD", DateTime.Now.Day.ToString("00"));

                            try
                            {

                                // This replaces an existing file with the new text. The path is
                                // logged only when the write succeeds.
                                System.IO.File.WriteAllText(exportarPara + "\\" + NomeArquivo, Arquivo);

                                cls.Log_Registra("OK | Exportação Clientes | Arquivo: " + exportarPara + "\\" + NomeArquivo,
                                            ref rtLog, ref maksCNPJ, ref lblStatus);

                            }
                            catch (Exception ex)
                            {
                                // Logs the write error with the exception message. No partial
                                // state is kept, and the next export method can still run.
                                cls.Log_Registra("Exportação Clientes | Erro ao Gravar arquivo | Erro: " + ex.Message,
                                            ref rtLog, ref maksCNPJ, ref lblStatus);
                                return;
                            }
                        }

                    }
                    else
                    {
                        cls.Log_Registra("Exportação Clientes | Nenhum Registro localizado para comando!",
                                   ref rtLog, ref maksCNPJ, ref lblStatus);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception not handled earlier is logged with the "no record found"
                    // wording plus its message.
                    cls.Log_Registra("Exportação Clientes | Nenhum Registro localizado para comando! | " + ex.Message,
                               ref rtLog, ref maksCNPJ, ref lblStatus);


                }
            }
        }
        /// <summary>
        /// Runs the shared export steps for the Vendas controls. Log lines carry the Vendas label.
        /// Like the other methods, it reports through cls.Log_Registra and throws nothing to the
        /// caller, because the outer catch covers the query and the processing, and inner catches
        /// cover folder creation and the write.
        /// </summary>
        public void Vendas(ref clsGeral cls, ref ListBox listBoxIntegradas,
             ref ComboBox maksCNPJ,
              int ws_servidor, String usuario, String Senha, ref clsWS ws, ref RichTextBox rtLog, ref Label lblStatus, CheckBox chkVelviza_Vendas, TextBox txtVendas_NomeArq, TextBox txtVendasExportarPara, TextBox txtVendasSQL)
        {

            // A disabled Vendas export ends here without a log line.
            if (chkVelviza_Vendas.Checked == false)
            {
                return;
            }

            // Each call reports at most one missing setting, tested in the order name, folder,
            // SQL. The other settings are not checked until the first one is filled in.
            if (txtVendas_NomeArq.Text == "")
            {

                cls.Log_Registra("Exportação Vendas | falta configurar nome arquivo ", ref rtLog, ref maksCNPJ, ref lblStatus);


            }
            else if (txtVendasExportarPara.Text == "")
            {

                cls.Log_Registra("Exportação Vendas | falta configurar caminho para onde ira exportar  ", ref rtLog, ref maksCNPJ, ref lblStatus);


            }
            else if (txtVendasSQL.Text == "")
            {

                cls.Log_Registra("Exportação Vendas | falta configurar comando SQL ", ref rtLog, ref maksCNPJ, ref lblStatus);


            }
            else
            {
                try
                {

                    string SQL = txtVendasSQL.Text;

                    // Any cls.intStr result above -1 for insert, update or delete blocks the query
                    // and logs the refusal.
                    if ((cls.intStr(SQL, "insert") > -1) |
                        (cls.intStr(SQL, "update") > -1) |
                        (cls.intStr(SQL, "delete") > -1))
                    {

                        cls.Log_Registra("Exportação Vendas | Comando SQL - Update, Delete e Insert não são permitidos!", ref rtLog, ref maksCNPJ, ref lblStatus);
                        return;
                    }

                    Dados dados = new Dados();
                    String erro = "";

                    // The request goes to ws.Mobile_Select_DS with the selected source, the
                    // credentials, a fixed name, the SQL text and the server index.
                    DataSet ds = ws.Mobile_Select_DS(listBoxIntegradas.SelectedValue.ToString(), usuario, Senha, "RENTELIO_integracao", SQL, ref erro, ws_servidor);

                    if (ds.Tables[0] != null)
                    {

                        String Arquivo = "";
                        int fim = 0;

                        // The join adds the QuebraLinha separator between rows only. Four rows
                        // give three separators, and the order follows the order of rows in the
                        // table.
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            if ((++fim) < ds.Tables[0].Rows.Count)
                            {
                                Arquivo = Arquivo + row["linha"].ToString() + cls.QuebraLinha();
                            }
                            else
                            {
                                Arquivo += row["linha"].ToString();
                            }
                        }

                        // Nothing is written or logged when the rows produce no text.
                        if (Arquivo.Length > 0)
                        {

                            String NomeArquivo = txtVendas_NomeArq.Text == null ? "" : txtVendas_NomeArq.Text;
                            String exportarPara = txtVendasExportarPara.Text + "\\";

                            // ajustar nome arquivo
                            //AAAA Ano
                            //MM Mes
                            //DD Dia

                            try
                            {
                                // Creates the export folder when it does not exist. Errors are
                                // logged, and the method carries on to the write.
                                if (!System.IO.Directory.Exists(exportarPara))
                                {
                                    System.IO.Directory.CreateDirectory(exportarPara);
                                }
                            }
                            catch (Exception ex)
                            {
                                cls.Log_Registra("Exportação Empresa | Erro ao tentar verificar caminho exportação:" + ex.Message,
                                ref rtLog, ref maksCNPJ, ref lblStatus);
                            }




                            // Replaces AAAA with the four-digit year and MM and DD with the
                            // two-digit month and day. Other letters in the name stay as typed.
                            NomeArquivo = NomeArquivo.Replace("AAAA", DateTime.Now.Year.ToString("0000"))
                                                              .Replace("MM", DateTime.Now.Month.ToString("00"))
                                                              .Replace("DD", DateTime.Now.Day.ToString("00"));

                            try
                            {

                                // Writes the whole text in one call, overwriting any file of that
                                // name. The log line then shows the path used.
                                System.IO.File.WriteAllText(exportarPara + "\\" + NomeArquivo, Arquivo);

                                cls.Log_Registra("OK | Exportação Vendas | Arquivo: " + exportarPara + "\\" + NomeArquivo,
                                            ref rtLog, ref maksCNPJ, ref lblStatus);

                            }
                            catch (Exception ex)
                            {
                                cls.Log_Registra("Exportação Vendas | Erro ao Gravar arquivo | Erro: " + ex.Message,
                                            ref rtLog, ref maksCNPJ, ref lblStatus);
                                return;
                            }
                        }

                    }
                    else
                    {
                        cls.Log_Registra("Exportação Vendas | Nenhum Registro localizado para comando!",
                                   ref rtLog, ref maksCNPJ, ref lblStatus);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // Catches every exception not handled inside, so a failed Vendas export is
                    // reported in the log but never stops the caller.
                    cls.Log_Registra("Exportação Vendas | Nenhum Registro localizado para comando! | " + ex.Message,
                               ref rtLog, ref maksCNPJ, ref lblStatus);


                }
            }
        }

    }

}
