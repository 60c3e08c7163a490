/*
 * Turns the rows of the DataSet's first table into fixed-layout accounting entry lines and writes
 * them, with accents removed, to one text file per CNPJ and year-month under the system folder.
 * The four methods run the same steps and differ only in the label of the count message. Each one
 * builds the target path, stops if the file exists, sets up the progress bar, appends one or more
 * records per row to strDados, then creates the folder and writes the file in a single call.
 * Progress, results and errors go through cls.Log_Registra to the passed-in form controls. An
 * exception raised while the text is being built ends the method with an ERRO log line and leaves
 * no file.
 */
using System;

namespace velviza
{
    partial class clsExportacaoContabil
    {
        #region "Layout Tasy"
        /// <summary>
        /// Exports one month's rows. strCaminho and strDados are written here and the caller sees
        /// both after the call. strDados is appended to, so any text it holds on entry ends up at
        /// the start of the file.
        /// </summary>
        protected void Layout_Tasy(int mes, int ano, ref System.Data.DataSet dsRegistroArquivos, ref string strDados
            , ref string strCaminho, ref System.Windows.Forms.TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls
            , ref System.Windows.Forms.RichTextBox rtLog, ref System.Windows.Forms.ComboBox maksCNPJ, ref System.Windows.Forms.Label lblStatus, ref System.Windows.Forms.ProgressBar pgStatus)
        {
            try
            {
                // Target folder is <system path>\intg\Contabil\Lancamentos\<CNPJ>\<yyyyMM>\. The
                // formats pad the year to four digits and the month to two, e.g. mes 3, ano 2024
                // gives ...\202403\.
                strCaminho = txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + strCNPJ + @"\" + ano.ToString("0000") + mes.ToString("00") + @"\";

                // An existing file is kept. The method logs and returns before reading any row, so
                // a re-export needs the file deleted first. strCaminho is already set for the
                // caller at this point.
                if (System.IO.File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                int nCount = 0;
                // Counting is wrapped on its own so that a failure here is ignored. A missing
                // table still fails in the foreach below and is reported by the outer catch. The
                // count line is logged only when there is at least one row.
                try
                {
                    nCount = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (nCount > 0) cls.Log_Registra("Exportação Tasy - " + mes.ToString() + "/" + ano.ToString() + " | " + nCount.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
                    pgStatus.Maximum = nCount;
                    pgStatus.Value = 0;
                }
                catch (Exception)
                {

                }


                foreach (System.Data.DataRow dr in dsRegistroArquivos.Tables[0].Rows)
                {
                    // Maximum is reset on every row and Value grows by one per row, so the bar is
                    // full after the last row.
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    // DoEvents lets the form repaint and handle queued events during a long
                    // export, so other event handlers can run in the middle of this loop.
                    System.Windows.Forms.Application.DoEvents();

                    // Two-digit year from characters 3–4 of Ano, e.g. "2024" gives "24". An Ano
                    // shorter than four characters throws, and the export ends in the ERRO log.
                    string yy = dr["Ano"].ToString().Substring(2, 2);

                    // The history text is padded or split into 29-character pieces below. Linha
                    // (aa) is written only when the text fits in one record.
                    string ccc = dr["Historico"].ToString();
                    string aa = dr["Linha"].ToString();
                    string simb = dr["Simbolo"].ToString();
                    // The symbol slot of every record is written as two blanks, whatever the
                    // Simbolo column holds.
                    simb = "  ";

                    // Documento loses its spaces and is right-aligned in 9 characters by prefixing
                    // blanks from the nine-blank literal, e.g. "1234" gets five blanks. More than
                    // nine characters makes the Substring length negative, which throws and aborts
                    // the whole export.
                    string dc = dr["Documento"].ToString().Replace(" ", "");
                    dc = "         ".Substring(0, 9 - dc.Length) + dc;

                    // Ordem is right-aligned in 5 characters the same way, e.g. "12" gets three
                    // blanks. Six or more characters throw.
                    string or = dr["Ordem"].ToString().Replace(" ", "");
                    or = "         ".Substring(0, 5 - or.Length) + or;

                    // Historico_Padrao is also right-aligned in 5 characters, with the same limit.
                    string hp = dr["Historico_Padrao"].ToString().Replace(" ", "");
                    hp = "         ".Substring(0, 5 - hp.Length) + hp;

                    // A shorter history is padded with blanks to exactly 29, e.g. "PAGTO" (5
                    // chars) plus 24 blanks. As a result, every text of 29 characters or fewer
                    // takes the single-record branch below.
                    if (ccc.Length < 29)
                    {
                        ccc = (ccc + "                              ").Substring(0, 29);
                    }
                    if (ccc.Length <= 29)
                    {
                        // Single record: the fields are joined in this fixed order with no
                        // separators. Apart from the padded fields and the history, values are
                        // written as ToString gives them (DBNull gives empty), so their widths
                        // come from the data. Valor is written in full.
                        strDados += dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + simb + dc + or + hp + aa + ccc + dr["Valor"]?.ToString() + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + yy + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() + dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString() + dr["Agrupamento_Credor"]?.ToString() + "\r\n";
                    }
                    else
                    {
                        // A longer history is split into rt = ceiling(length / 29) records. For 70
                        // characters: rr = 12, rr1 = 2, rr2 = 1, rt = 3. For exactly 58: rr = 0,
                        // rt = 2.
                        var rr = ccc.Length % 29;
                        var rr1 = ccc.Length / 29;
                        var rr2 = (rr == 0 ? 0 : 1);
                        var rt = rr1 + rr2;

                        string rs = "";

                        for (int i = 1; i <= rt; i++)
                        {
                            if (ccc.Length > 29)
                            {
                                // While more than 29 characters remain, the next piece is the
                                // first 29.
                                rs = ccc.Substring(0, 29);
                                // Replace removes every occurrence of that 29-character piece from
                                // the remaining text, not only the leading one.
                                ccc = ccc.Replace(rs, "");
                            }
                            else
                            {
                                // The final piece is padded with blanks and cut to 29. In the
                                // 70-character case, the third piece is 12 characters plus 17
                                // blanks.
                                rs = ccc + "                                   ";
                                rs = rs.Substring(0, 29);
                            }

                            // The piece number i takes the place of Linha (1, 2, 3 in the
                            // 70-character case). Only the last record of a split row carries
                            // Valor, so the amount appears once per row.
                            if (i == rt)
                            {
                                strDados += dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + simb + dc + or + hp + i.ToString() + rs + dr["Valor"]?.ToString() + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + yy + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() + dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString() + dr["Agrupamento_Credor"]?.ToString()  + "\r\n";
                            }
                            else
                            {
                                // Records before the last carry twelve zeros in the value slot;
                                // all other fields repeat the row's values.
                                strDados += dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + simb + dc + or + hp + i.ToString() + rs + "000000000000" + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + yy + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() + dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString() + dr["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }
                            
                        }
                    }
                }

                // With no rows and nothing passed in, no folder or file is created and nothing
                // more is logged.
                if (strDados != "")
                {
                    strCaminho = txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + strCNPJ + @"\" + ano.ToString("0000") + mes.ToString("00") + @"\";

                    // Errors from folder creation are ignored here. If the folder is still
                    // missing, WriteAllText throws and the outer catch logs ERRO.
                    try
                    {
                        if (!System.IO.Directory.Exists(strCaminho)) System.IO.Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception)
                    { }
                    // Checked again because events run by DoEvents during the loop may have
                    // created the file. An existing file is left untouched and only logged.
                    if (!System.IO.File.Exists(strCaminho + strFile))
                    {
                        // The whole text is written in one call after RemoverAcentos. WriteAllText
                        // without an encoding argument writes UTF-8 without a byte order mark.
                        System.IO.File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
            }
            catch (Exception Ex1)
            {
                // Any exception from path building to writing, such as an over-long Documento or a
                // short Ano, ends here. strDados keeps whatever had been appended before the
                // failure.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + Ex1.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }
        #endregion
        #region "Layout Viasoft"
        /// <summary>
        /// Same steps and record layout as Layout_Tasy; only the "Exportação Viasoft" label in the
        /// count message differs. A layout change has to be repeated in all four methods for their
        /// output to stay alike.
        /// </summary>
        protected void Layout_ViaSoft(int mes, int ano, ref System.Data.DataSet dsRegistroArquivos, ref string strDados
            , ref string strCaminho, ref System.Windows.Forms.TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls
            , ref System.Windows.Forms.RichTextBox rtLog, ref System.Windows.Forms.ComboBox maksCNPJ, ref System.Windows.Forms.Label lblStatus, ref System.Windows.Forms.ProgressBar pgStatus)
        {
            try
            {

                // Same folder scheme, e.g. mes 11, ano 2023 gives ...\<CNPJ>\202311\.
                strCaminho = txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + strCNPJ + @"\" + ano.ToString("0000") + mes.ToString("00") + @"\";

                // Returns early without touching the rows when the month's file is already there.
                if (System.IO.File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                int nCount = 0;
                try
                {
                    nCount = dsRegistroArquivos.Tables[0].Rows.Count;
                    // The count is logged only when rows exist. Errors in this block are swallowed
                    // and the loop still runs.
                    if (nCount > 0) cls.Log_Registra("Exportação Viasoft - " + mes.ToString() + "/" + ano.ToString() + " | " + nCount.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
                    pgStatus.Maximum = nCount;
                    pgStatus.Value = 0;
                }
                catch (Exception)
                {

                }

                foreach (System.Data.DataRow dr in dsRegistroArquivos.Tables[0].Rows)
                {
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    // Keeps the form responsive; the progress bar advances one step per row.
                    System.Windows.Forms.Application.DoEvents();

                    string yy = dr["Ano"].ToString().Substring(2, 2);

                    string ccc = dr["Historico"].ToString();
                    string aa = dr["Linha"].ToString();
                    string simb = dr["Simbolo"].ToString();
                    simb = "  ";

                    string dc = dr["Documento"].ToString().Replace(" ", "");
                    // A Documento of exactly nine characters, e.g. "000123456", gets no blanks
                    // (Substring(0, 0)). Ten characters throw.
                    dc = "         ".Substring(0, 9 - dc.Length) + dc;

                    string or = dr["Ordem"].ToString().Replace(" ", "");
                    or = "         ".Substring(0, 5 - or.Length) + or;

                    string hp = dr["Historico_Padrao"].ToString().Replace(" ", "");
                    hp = "         ".Substring(0, 5 - hp.Length) + hp;

                    if (ccc.Length < 29)
                    {
                        // Pads to 29 so that any history of 29 characters or fewer is written as a
                        // single record with Linha.
                        ccc = (ccc + "                              ").Substring(0, 29);
                    }
                    if (ccc.Length <= 29)
                    {
                        strDados += dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + simb + dc + or + hp + aa + ccc + dr["Valor"]?.ToString() + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + yy + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() + dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString() + dr["Agrupamento_Credor"]?.ToString() + "\r\n";
                    }
                    else
                    {
                        // For 87 characters: rr = 0, rr1 = 3, rr2 = 0, rt = 3. Three full pieces
                        // and no padded remainder.
                        var rr = ccc.Length % 29;
                        var rr1 = ccc.Length / 29;
                        var rr2 = (rr == 0 ? 0 : 1);
                        var rt = rr1 + rr2;

                        string rs = "";

                        for (int i = 1; i <= rt; i++)
                        {
                            if (ccc.Length > 29)
                            {
                                rs = ccc.Substring(0, 29);
                                ccc = ccc.Replace(rs, "");
                            }
                            else
                            {
                                rs = ccc + "                                   ";
                                rs = rs.Substring(0, 29);
                            }

                            // Valor is written on the last piece; earlier pieces get
                            // "000000000000" in its place.
                            if (i == rt)
                            {
                                strDados += dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + simb + dc + or + hp + i.ToString() + rs + dr["Valor"]?.ToString() + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + yy + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() + dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString() + dr["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }
                            else
                            {
                                strDados += dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + simb + dc + or + hp + i.ToString() + rs + "000000000000" + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + yy + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() + dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString() + dr["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }

                        }
                    }
                }

                if (strDados != "")
                {
                    strCaminho = txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + strCNPJ + @"\" + ano.ToString("0000") + mes.ToString("00") + @"\";

                    try
                    {
                        // A failed CreateDirectory is not logged here; the write below then fails
                        // and reaches the outer catch.
                        if (!System.IO.Directory.Exists(strCaminho)) System.IO.Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception)
                    { }
                    if (!System.IO.File.Exists(strCaminho + strFile))
                    {

                        // Accents are removed from the full text just before the single write.
                        System.IO.File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
            }
            catch (Exception Ex1)
            {
                // Logs the exception message with ERRO; no file exists unless the write itself
                // succeeded.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + Ex1.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }
        #endregion        
        #region "Layout Volpe"
        /// <summary>
        /// Same steps and record layout as Layout_Tasy; only the "Exportação Volpe" label in the
        /// count message differs.
        /// </summary>
        protected void Layout_Volpe(int mes, int ano, ref System.Data.DataSet dsRegistroArquivos, ref string strDados
            , ref string strCaminho, ref System.Windows.Forms.TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls
            , ref System.Windows.Forms.RichTextBox rtLog, ref System.Windows.Forms.ComboBox maksCNPJ, ref System.Windows.Forms.Label lblStatus, ref System.Windows.Forms.ProgressBar pgStatus)
        {
            try
            {
                // Path depends only on the system folder text, CNPJ, year and month, so one file
                // is made per company per month.
                strCaminho = txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + strCNPJ + @"\" + ano.ToString("0000") + mes.ToString("00") + @"\";

                // An existing file stops the export with a log line telling the user to delete it
                // first.
                if (System.IO.File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                int nCount = 0;
                try
                {
                    nCount = dsRegistroArquivos.Tables[0].Rows.Count;
                    // The log line shows month and year without padding, e.g. "3/2024", unlike the
                    // folder name.
                    if (nCount > 0) cls.Log_Registra("Exportação Volpe - " + mes.ToString() + "/" + ano.ToString() + " | " + nCount.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
                    pgStatus.Maximum = nCount;
                    pgStatus.Value = 0;
                }
                catch (Exception)
                {

                }

                foreach (System.Data.DataRow dr in dsRegistroArquivos.Tables[0].Rows)
                {
                    // Value is raised by one per row against the row count, so the bar is full at
                    // the last row.
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    System.Windows.Forms.Application.DoEvents();

                    // Uses characters 3–4 of Ano; "2024" gives "24".
                    string yy = dr["Ano"].ToString().Substring(2, 2);

                    string ccc = dr["Historico"].ToString();
                    string aa = dr["Linha"].ToString();
                    string simb = dr["Simbolo"].ToString();
                    simb = "  ";

                    string dc = dr["Documento"].ToString().Replace(" ", "");
                    dc = "         ".Substring(0, 9 - dc.Length) + dc;

                    string or = dr["Ordem"].ToString().Replace(" ", "");
                    // Ordem right-aligned in five, e.g. "7" gets four blanks.
                    or = "         ".Substring(0, 5 - or.Length) + or;

                    string hp = dr["Historico_Padrao"].ToString().Replace(" ", "");
                    hp = "         ".Substring(0, 5 - hp.Length) + hp;

                    if (ccc.Length < 29)
                    {
                        // The 30-blank literal covers any length below 29, including an empty
                        // history, which becomes 29 blanks.
                        ccc = (ccc + "                              ").Substring(0, 29);
                    }
                    if (ccc.Length <= 29)
                    {
                        strDados += dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + simb + dc + or + hp + aa + ccc + dr["Valor"]?.ToString() + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + yy + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() + dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString() + dr["Agrupamento_Credor"]?.ToString() + "\r\n";
                    }
                    else
                    {
                        // For 30 characters: rr = 1, rr1 = 1, rt = 2. The second piece is 1
                        // character plus 28 blanks.
                        var rr = ccc.Length % 29;
                        var rr1 = ccc.Length / 29;
                        var rr2 = (rr == 0 ? 0 : 1);
                        var rt = rr1 + rr2;

                        string rs = "";

                        for (int i = 1; i <= rt; i++)
                        {
                            if (ccc.Length > 29)
                            {
                                rs = ccc.Substring(0, 29);
                                ccc = ccc.Replace(rs, "");
                            }
                            else
                            {
                                rs = ccc + "                                   ";
                                rs = rs.Substring(0, 29);
                            }

                            // Last piece: the real amount goes in the value slot.
                            if (i == rt)
                            {
                                strDados += dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + simb + dc + or + hp + i.ToString() + rs + dr["Valor"]?.ToString() + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + yy + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() + dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString() + dr["Agrupamento_Credor"]?.ToString() + "\r\n";

                            }
                            else
                            {
                                // Earlier pieces: twelve zeros keep the amount out of all but the
                                // last record.
                                strDados += dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + simb + dc + or + hp + i.ToString() + rs + "000000000000" + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + yy + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() + dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString() + dr["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }

                        }
                    }
                }

                // A run with no rows leaves strDados empty and writes nothing.
                if (strDados != "")
                {
                    strCaminho = txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + strCNPJ + @"\" + ano.ToString("0000") + mes.ToString("00") + @"\";

                    try
                    {
                        if (!System.IO.Directory.Exists(strCaminho)) System.IO.Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception)
                    { }
                    if (!System.IO.File.Exists(strCaminho + strFile))
                    {
                        // Text is written once, accent-free, as UTF-8 without a byte order mark.
                        System.IO.File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
            }
            catch (Exception Ex1)
            {
                // Errors during building or writing end here with the exception message in the
                // log.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + Ex1.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }
        #endregion
        #region "Layout Winthor"
        /// <summary>
        /// Same steps and record layout as Layout_Tasy; only the "Exportação Winthor" label in the
        /// count message differs.
        /// </summary>
        protected void Layout_Winthor(int mes, int ano, ref System.Data.DataSet dsRegistroArquivos, ref string strDados
            , ref string strCaminho, ref System.Windows.Forms.TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls
            , ref System.Windows.Forms.RichTextBox rtLog, ref System.Windows.Forms.ComboBox maksCNPJ, ref System.Windows.Forms.Label lblStatus, ref System.Windows.Forms.ProgressBar pgStatus)
        {
            try
            {
                // Folder per CNPJ and yyyyMM, e.g. ano 2025, mes 1 gives 202501.
                strCaminho = txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + strCNPJ + @"\" + ano.ToString("0000") + mes.ToString("00") + @"\";

                // The early exit leaves strDados unchanged and reads no rows.
                if (System.IO.File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                int nCount = 0;
                try
                {
                    nCount = dsRegistroArquivos.Tables[0].Rows.Count;
                    // Logged only when the table has rows. An exception here is ignored, and the
                    // loop below decides whether the export fails.
                    if (nCount > 0) cls.Log_Registra("Exportação Winthor - " + mes.ToString() + "/" + ano.ToString() + " | " + nCount.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
                    pgStatus.Maximum = nCount;
                    pgStatus.Value = 0;
                }
                catch (Exception)
                {

                }


                foreach (System.Data.DataRow dr in dsRegistroArquivos.Tables[0].Rows)
                {
                    // Maximum follows the table's row count on each pass; Value counts processed
                    // rows.
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    // Other UI events may run here while the text is built.
                    System.Windows.Forms.Application.DoEvents();

                    string yy = dr["Ano"].ToString().Substring(2, 2);

                    string ccc = dr["Historico"].ToString();
                    string aa = dr["Linha"].ToString();
                    string simb = dr["Simbolo"].ToString();
                    simb = "  ";

                    string dc = dr["Documento"].ToString().Replace(" ", "");
                    // Spaces are removed before padding, so "12 34" becomes "1234" with five
                    // leading blanks.
                    dc = "         ".Substring(0, 9 - dc.Length) + dc;

                    string or = dr["Ordem"].ToString().Replace(" ", "");
                    or = "         ".Substring(0, 5 - or.Length) + or;

                    string hp = dr["Historico_Padrao"].ToString().Replace(" ", "");
                    hp = "         ".Substring(0, 5 - hp.Length) + hp;

                    if (ccc.Length < 29)
                    {
                        // After this step the history is at least 29 characters long, which
                        // decides between one record and several.
                        ccc = (ccc + "                              ").Substring(0, 29);
                    }
                    if (ccc.Length <= 29)
                    {
                        strDados += dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + simb + dc + or + hp + aa + ccc + dr["Valor"]?.ToString() + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + yy + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() + dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString() + dr["Agrupamento_Credor"]?.ToString() + "\r\n";
                    }
                    else
                    {
                        // Piece count is the ceiling of length over 29, e.g. 59 characters: rr =
                        // 1, rr1 = 2, rt = 3.
                        var rr = ccc.Length % 29;
                        var rr1 = ccc.Length / 29;
                        var rr2 = (rr == 0 ? 0 : 1);
                        var rt = rr1 + rr2;

                        string rs = "";

                        for (int i = 1; i <= rt; i++)
                        {
                            if (ccc.Length > 29)
                            {
                                rs = ccc.Substring(0, 29);
                                // Takes out the 29-character piece just written from every place
                                // it occurs in the remaining text.
                                ccc = ccc.Replace(rs, "");
                            }
                            else
                            {
                                rs = ccc + "                                   ";
                                rs = rs.Substring(0, 29);
                            }

                            // The value appears only on the record where i equals rt; the others
                            // carry twelve zeros.
                            if (i == rt)
                            {
                                strDados += dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + simb + dc + or + hp + i.ToString() + rs + dr["Valor"]?.ToString() + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + yy + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() + dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString() + dr["Agrupamento_Credor"]?.ToString() + "\r\n";

                            }
                            else
                            {
                                strDados += dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + simb + dc + or + hp + i.ToString() + rs + "000000000000" + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + yy + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() + dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString() + dr["Agrupamento_Credor"]?.ToString()  + "\r\n";
                            }

                        }
                    }
                }

                // Writing happens only when at least one record was built or strDados arrived
                // non-empty.
                if (strDados != "")
                {
                    strCaminho = txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + strCNPJ + @"\" + ano.ToString("0000") + mes.ToString("00") + @"\";

                    try
                    {
                        // Creation errors are ignored; a missing folder then makes the write throw
                        // into the outer catch.
                        if (!System.IO.Directory.Exists(strCaminho)) System.IO.Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception)
                    { }
                    if (!System.IO.File.Exists(strCaminho + strFile))
                    {

                        // Only reached when the file is still absent, so an existing file is never
                        // overwritten.
                        System.IO.File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
            }
            catch (Exception Ex1)
            {
                // Reports the failure message with the file name and ERRO; partial text is not
                // written.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + Ex1.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }
        #endregion
    }
}
