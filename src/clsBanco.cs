/*
 * Imports bank statement files from a local folder into a remote database through the web service
 * object `ws`, and reports progress to WinForms controls passed in by reference. `Sincronizar`
 * first loads three lookup tables: banks, existing conciliation keys, and statement histories. It
 * then processes spreadsheet files row by row, inserting only rows whose computed key is not
 * already present. Next it sends each OFX file whole to the service. A file is moved to an
 * "Enviada" subfolder only after it succeeds, so failed files stay behind and are retried on the
 * next run.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace velviza
{
    /// <summary>
    /// Holds the bank-statement synchronization plus two string helpers; it has no fields, so each
    /// call to Sincronizar works only with its arguments and its own locals.
    /// </summary>
    class clsBanco
    {
        /// <summary>
        /// Maps each character in the first string to the one at the same index in the second, for
        /// example "Conciliação" becomes "Conciliacao". Both strings hold 46 characters, so an edit
        /// to one must keep the other aligned. A null texto throws on the first Replace.
        /// </summary>
        public static string removerAcentos(string texto)
        {
            string[] array = { "ÄÅÁÂÀÃäáâàãÉÊËÈéêëèÍÎÏÌíîïìÖÓÔÒÕöóôòõÜÚÛüúûùÇç", "AAAAAAaaaaaEEEEeeeeIIIIiiiiOOOOOoooooUUUuuuuCc" };
            for (int i = 0; i < array[0].Length; i++)
            {
                texto = texto.Replace(array[0][i].ToString(), array[1][i].ToString());
            }
            return texto;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted literal, both in
        /// DataTable.Select filters and in the SQL text sent to ws. For example, "D'Ávila" becomes
        /// "D''Ávila". Null passes through as null, and string concatenation then renders it as
        /// empty.
        /// </summary>
        private static string escaparTexto(string texto)
        {
            return texto == null ? null : texto.Replace("'", "''");
        }

        /// <summary>
        /// Runs only when a folder path is set and chkExtrato is checked. Any failure loading the
        /// three lookup tables returns at once, before the progress bar is reset at the end. Errors
        /// in one file are logged and do not stop the files after it. The start and end log lines
        /// are skipped when the window title is "velviza Escritório".
        /// </summary>
        public void Sincronizar(string dt_ini_sinc, ref clsGeral cls, ref clsWS ws, string Text, 
            ref TextBox txtCaminhoExtratoBancarioOFX, ref CheckBox chkExtrato, ref RichTextBox rtLog, 
            ref ComboBox maksCNPJ, ref NotifyIcon notifyIcon1, ref ListBox listBoxIntegradas, 
            string usuario, string senha, ref Label lblStatus, bool SubstituiCaracteresEspeciais, 
            ref CheckBox chkBancoXLS, int tWS, ref ProgressBar pgStatus)
        {
            if (txtCaminhoExtratoBancarioOFX.Text != "" && chkExtrato.Checked)
            {
                if (Text != "velviza Escritório")
                {
                    cls.Log_Registra("Banco - Inicio", ref rtLog, ref maksCNPJ, ref lblStatus);
                }
                try
                {
                    // Directory.GetFiles throws if the folder does not exist; that is caught by
                    // the outer catch and logged as "Banco - " plus the message.
                    string[] xFiles = Directory.GetFiles(txtCaminhoExtratoBancarioOFX.Text, "*.*");
                    int i = 0;
                    // The maximum counts every file in the folder, including those neither loop
                    // picks up, so the bar may not reach its end.
                    pgStatus.Maximum = (xFiles.Length);
                    pgStatus.Value = i;
                    Application.DoEvents();

                    DataSet pesquisaConciliacao;
                    DataSet dadosBanco;
                    DataSet pesquisaHistoricoExtratoBanco;

                    #region pesquisa inicial
                    // Mobile_Select_DS reports failure through this by-ref string rather than only
                    // by throwing. A non-empty value after any query aborts the whole sync.
                    string verrotina = "";
                    try
                    {
                        cls.Log_Registra("Consultando Banco!", ref rtLog, ref maksCNPJ, ref lblStatus);
                        dadosBanco = ws.Mobile_Select_DS(listBoxIntegradas.SelectedValue.ToString(), usuario, senha,"RENTELIO_velviza", "select * from RENTELIO.dbo.banco", ref verrotina, tWS);
                        if (verrotina != "")
                        {
                            cls.Log_Registra("Erro ao Consultar Banco! | Erro: " + verrotina, ref rtLog, ref maksCNPJ, ref lblStatus);
                            return;
                        }
                        
                    }
                    catch (Exception ex)
                    {
                        cls.Log_Registra("Erro ao Consultar Banco! | Erro: " + verrotina + " | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                        return;
                    }
                    Application.DoEvents();

                    try
                    {
                        cls.Log_Registra("Consultando Conciliação Banco!", ref rtLog, ref maksCNPJ, ref lblStatus);
                        pesquisaConciliacao = ws.Mobile_Select_DS(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, "RENTELIO_velviza", "select chave FROM RENTELIO.dbo.conciliacao ", ref verrotina, tWS);
                        if (verrotina != "")
                        {
                            cls.Log_Registra("Erro ao Conciliação Banco! | Erro: " + verrotina, ref rtLog, ref maksCNPJ, ref lblStatus);
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        cls.Log_Registra("Erro ao Conciliação Banco! | Erro: " + verrotina + " | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                        return;
                    }
                    Application.DoEvents();

                    try
                    {
                        cls.Log_Registra("Consultando Historico Extrato  Banco!", ref rtLog, ref maksCNPJ, ref lblStatus);
                        pesquisaHistoricoExtratoBanco = ws.Mobile_Select_DS(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, "RENTELIO_velviza", "select id, id_banco, historico FROM RENTELIO.dbo.Banco_HistoricoExtrato ", ref verrotina, tWS);
                        if (verrotina != "")
                        {
                            cls.Log_Registra("Erro ao Historico Extrato Banco! | Erro: " + verrotina, ref rtLog, ref maksCNPJ, ref lblStatus);
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        cls.Log_Registra("Erro ao Historico Extrato  Banco! | Erro: " + verrotina + " | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                        return;
                    }
                    Application.DoEvents();

                    #endregion

                    #region loop

                    // The extension match is case-sensitive for whole words only: ".xls" and
                    // ".XLS" match, but a mixed form such as ".Xls" is not processed.
                    foreach (string s in xFiles.Where(s => s.EndsWith(".xls") || s.EndsWith(".xlsx") || s.EndsWith(".XLS") || s.EndsWith(".XLSX")))
                    {
                        pgStatus.Value = (i++);
                        Application.DoEvents();
                        try
                        {
                            // Padding with spaces before Substring(0, 63) keeps Substring from
                            // throwing on short names and caps the text at the 63-character limit
                            // of NotifyIcon.Text.
                            notifyIcon1.Text = ("velviza | Sinc... " + s.Replace(txtCaminhoExtratoBancarioOFX.Text + "\\Extrato", "") + "                                                                                ").Substring(0, 63);

                            // tbanco and aux go by ref so LerBancoXLS can replace the array and
                            // set the row count the loop below uses. A true return means reading
                            // failed, and the file is then left untouched.
                            clsGeral.Banco[] tbanco = new clsGeral.Banco[1];
                            bool verro = false;
                            int aux = 1;
                            verro = cls.LerBancoXLS(dt_ini_sinc, s, ref tbanco, ref aux, "Banco", ref listBoxIntegradas, ref cls, ref rtLog, ref maksCNPJ, ref lblStatus);
                            if (!verro)
                            {
                                // Declared outside the row loop, so when a row matches no bank,
                                // idbanco keeps the value found for an earlier row of the same
                                // file. It stays empty only if no earlier row matched.
                                string idbanco = "";
                                for (int x = 0; x < aux; x++)
                                {
                                    lblStatus.Text = x.ToString() + "/" + aux.ToString();
                                    Application.DoEvents();

                                    string strRetorno = "";
                                    string Valor = "0,00";
                                    string TipoLanc = "";

                                    if (Convert.ToDouble(tbanco[x].Valor) > 0)
                                    {
                                        Valor = tbanco[x].Valor;
                                        TipoLanc = "CREDIT";
                                    }
                                    else
                                    {
                                        Valor = tbanco[x].Valor;
                                        TipoLanc = "DEBIT";
                                    }


                                    verrotina = "";
                                    try
                                    {
                                        // If several bank rows share the agency and account, the
                                        // last one wins. Exceptions from Select, such as a missing
                                        // column, are swallowed and leave idbanco as it was.
                                        DataRow[] foundRows = dadosBanco.Tables[0].Select(" ban_Agencia='" + escaparTexto(tbanco[x].Agencia) + "' and ban_ContaNum='" + escaparTexto(tbanco[x].Conta) + "' ");
                                        for (int i1 = 0; i1 < foundRows.Length; i1++)
                                        {
                                            idbanco = foundRows[i1]["ban_id"].ToString();
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }

                                    // The deduplication key concatenates bank id, the literal
                                    // "748", agency, account, type, date, description, document
                                    // and the raw value string. For example, "12" + "748" + "0101"
                                    // + "5555" + "DEBIT" + "05/03/2024" + "TARIFA" + "" + "-10,50"
                                    // gives one string. Any change in how LerBancoXLS formats
                                    // these fields yields new keys and re-imports old rows.
                                    string chk = idbanco + "748" + tbanco[x].Agencia + tbanco[x].Conta + TipoLanc + tbanco[x].Data + tbanco[x].Descricao + tbanco[x].Documento + Valor;
                                    string valChav = "";

                                    try
                                    {
                                        DataRow[] foundRows = pesquisaConciliacao.Tables[0].Select(" chave='" + escaparTexto(chk) + "' ");
                                        for (int i2 = 0; i2 < foundRows.Length; i2++)
                                        {
                                            valChav = foundRows[i2]["chave"].ToString();
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }

                                    // A row whose key is already in the loaded conciliation table
                                    // is skipped silently through continue below. This is why
                                    // rerunning a partly failed file does not duplicate rows that
                                    // succeeded.
                                    if (valChav == "")
                                    {
                                        // The value is rewritten from comma-decimal to dot-decimal
                                        // for SQL, so "1.234,56" becomes 1234.56. The date is
                                        // parsed with style 103, which is dd/mm/yyyy, so
                                        // tbanco[x].Data must be in that form.
                                        strRetorno = ws.Mobile_SQL(listBoxIntegradas.SelectedValue.ToString(), usuario, senha,"RENTELIO_velviza", "insert into RENTELIO.dbo.conciliacao (chave, banco, AgenciaConta, tipo, data, valor, historico, usuario, registro, conciliado, documento) VALUES ('" + escaparTexto(chk) + "', '748', '" + escaparTexto(tbanco[x].Agencia + tbanco[x].Conta) + "', '" + TipoLanc + "', convert(datetime,'" + escaparTexto(tbanco[x].Data) + "',103), " + Valor.Replace(".", "").Replace(",", ".") + ", '" + escaparTexto(tbanco[x].Descricao) + "', 1, getdate(), 0, '" + escaparTexto(tbanco[x].Documento) + "')", ref verrotina, tWS);
                                    }
                                    else
                                    {
                                        continue;
                                    }

                                    // Success requires both an empty return from Mobile_SQL and an
                                    // empty error string. Any other outcome marks the file as
                                    // failed but keeps processing its remaining rows.
                                    if (strRetorno == "" && verrotina == "")
                                    {
                                        cls.Log_Registra("Banco |  OK  | " + tbanco[x].Data + " | " + tbanco[x].Documento + " | " + tbanco[x].Descricao + " | " + tbanco[x].Valor, ref rtLog, ref maksCNPJ, ref lblStatus);
                                        string idexistente = "";

                                        try
                                        {
                                            // Looks for an existing history entry for this bank
                                            // and description; the last match's id wins, and
                                            // lookup exceptions are ignored.
                                            DataRow[] foundRows = pesquisaHistoricoExtratoBanco.Tables[0].Select(" id_banco='" + escaparTexto(idbanco) + "' and historico='" + escaparTexto(tbanco[x].Descricao) + "' ");
                                            for (int i3 = 0; i3 < foundRows.Length; i3++)
                                            {
                                                idexistente = foundRows[i3]["id"].ToString();
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                        if (idexistente == "")
                                        {
                                            strRetorno = ws.Mobile_SQL(listBoxIntegradas.SelectedValue.ToString(), usuario, senha,"RENTELIO_velviza", "insert into RENTELIO.dbo.Banco_HistoricoExtrato (id_banco, historico, regra_contabil, coringa, regra_contabil_negativa) VALUES ('" + escaparTexto(idbanco) + "', '" + escaparTexto(tbanco[x].Descricao) + "', 0, 0, 0)", ref verrotina, tWS);
                                            // The local copy gets the new entry, in column order
                                            // id, id_banco, historico, so later rows in this run
                                            // with the same bank and description do not insert it
                                            // again. The id of 0 is only a placeholder in the
                                            // in-memory table.
                                            pesquisaHistoricoExtratoBanco.Tables[0].Rows.Add(0, idbanco, tbanco[x].Descricao);
                                        }
                                    }
                                    else
                                    {
                                        verro = true;
                                        cls.Log_Registra("Banco | ERRO | " + tbanco[x].Data + " | " + tbanco[x].Documento + " | " + tbanco[x].Descricao + " | " + tbanco[x].Valor + " | ERRO: " + verrotina + " | " + strRetorno, ref rtLog, ref maksCNPJ, ref lblStatus);
                                    }
                                }
                                cls.Log_Registra("Banco - comunincando com WS e gravando dados...", ref rtLog, ref maksCNPJ, ref lblStatus);
                                // On any row failure the file is not moved, so it is picked up
                                // again on the next sync. Rows already inserted are then skipped
                                // by the conciliation key check.
                                if (verro)
                                {
                                    cls.Log_Registra("Banco - desfazendo os lançamentos realizados - realize as correções e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                }
                                else
                                {
                                    try
                                    {
                                        // File.Move throws if the "Enviada" subfolder is missing
                                        // or a file of the same name is already there. The catch
                                        // only logs this, so the statement stays in the source
                                        // folder.
                                        File.Move(s, Path.Combine(txtCaminhoExtratoBancarioOFX.Text, "Enviada", Path.GetFileName(s)));
                                        cls.Log_Registra("Banco - finalizado com sucesso", ref rtLog, ref maksCNPJ, ref lblStatus);
                                    }
                                    catch (Exception ex)
                                    {
                                        cls.Log_Registra("Banco | ERRO | " + s + " | " + ex.Message + " | Não foi possivel mover o arquivo para pasta enviada será necessário move-lo ou exclui-lo manualmente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                        cls.Log_Registra("Banco - processo abortado!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            cls.Log_Registra(s + " " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                        }
                        Application.DoEvents();
                    }

                    foreach (string s in xFiles.Where(s => s.EndsWith(".ofx") || s.EndsWith(".OFX")))
                    {
                        // The counter i continues from the spreadsheet loop, so the bar advances
                        // across both file types.
                        pgStatus.Value = (i++);
                        Application.DoEvents();
                        try
                        {
                            notifyIcon1.Text = ("velviza | Sinc... " + s.Replace(txtCaminhoExtratoBancarioOFX.Text + "\\Extrato", "") + "                                                                                ").Substring(0, 63);
                            // The default is File.ReadAllText with its encoding detection. When
                            // SubstituiCaracteresEspeciais is set, this text is discarded and the
                            // file is re-read as UTF-7, then stripped of accents with
                            // removerAcentos.
                            string myXMLfile = File.ReadAllText(s);
                            if (SubstituiCaracteresEspeciais)
                            {
                                StreamReader Read_File1 = new StreamReader(s, Encoding.UTF7);
                                string ReadThis1 = Read_File1.ReadToEnd();
                                myXMLfile = removerAcentos(ReadThis1);
                                Read_File1.Close();
                            }

                            verrotina = "";

                            // The whole OFX text goes to the service in one call. The boolean
                            // result decides success, and verrotina carries the service's message
                            // in both outcomes, so it appears in both the OK and the ERRO log
                            // lines.
                            if (ws.Extrato_Bancario_OFX(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, myXMLfile, ref verrotina, tWS))
                            {
                                try
                                {
                                    File.Move(s, Path.Combine(txtCaminhoExtratoBancarioOFX.Text, "Enviada", Path.GetFileName(s)));
                                    cls.Log_Registra("Banco |  OK  | " + s + " | " + verrotina, ref rtLog, ref maksCNPJ, ref lblStatus);
                                    cls.Log_Registra("* Seu extrato pode ser acessado pelo Cadastro do Banco na aba Arquivos OFX!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                }
                                catch (Exception)
                                {
                                    cls.Log_Registra("Banco | ERRO | " + s + " | " + verrotina + " | Não foi possivel mover o arquivo para pasta enviada será necessário move-lo ou exclui-lo manualmente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                }
                            }
                            else
                            {
                                cls.Log_Registra("Banco | ERRO | " + s + " | " + verrotina, ref rtLog, ref maksCNPJ, ref lblStatus);
                            }
                        }
                        catch (Exception ex)
                        {
                            cls.Log_Registra(s + " " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                        }
                        Application.DoEvents();
                    }

                    // This runs only when the loops finish without an unhandled exception.
                    // Per-file errors are caught inside each loop and do not reach the outer
                    // catch.
                    if (Text != "velviza Escritório")
                    {
                        cls.Log_Registra("Banco - Concluido", ref rtLog, ref maksCNPJ, ref lblStatus);
                        cls.Log_Registra("", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    #endregion loop
                }
                catch (Exception ex)
                {
                    if (Text != "velviza Escritório")
                    {
                        cls.Log_Registra("Banco - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                        cls.Log_Registra("", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
                // The bar is reset after a normal finish or an outer exception, but not after an
                // early return from a failed lookup query.
                pgStatus.Maximum = (100);
                pgStatus.Value = 0;
                Application.DoEvents();
            }
        }

    }

}
