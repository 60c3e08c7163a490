/*
 * Builds one month's accounting-entry export file from the rows of the first table in a DataSet,
 * in one of five layouts, and writes it under the system folder in
 * intg\Contabil\Lancamentos\<CNPJ>\<yyyyMM>\. Each layout method takes the same path: it stops
 * early if the target file already exists, sets up the progress bar, walks the rows appending text
 * to the caller's strDados, then creates the folder and writes the text through RemoverAcentos,
 * reporting each outcome through cls.Log_Registra. Four methods emit an identical fixed-width
 * record whose history is split into 29-character pieces. Layout_Cordilheira emits
 * semicolon-separated fields instead. strDados is appended to and never reset, so any text the
 * caller passes in is written ahead of the new records.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace velviza
{
    partial class clsExportacaoContabil
    {
        /// <summary>
        /// Writes the fixed-width layout. Each row becomes one or more CRLF-terminated lines. The
        /// ref parameters let the caller see the final path in strCaminho and the accumulated text
        /// in strDados, which holds partial output when an exception interrupts the loop.
        /// </summary>
        protected void Layout_ContabiMilenium(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref ProgressBar pgStatus)
        {
            try
            {
                // The folder is built from the system path, the CNPJ and a year-month pair
                // zero-padded by the "0000" and "00" formats, so mes 3 gives "03". The same
                // expression is rebuilt before writing, so both existence checks look at the same
                // file.
                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                // An existing file is never overwritten. The method logs a message asking the user
                // to delete it and returns before reading any row, leaving strDados untouched.
                if (System.IO.File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }
                int registroAtual = 0;
                // Errors here are swallowed. If the DataSet has no table, Tables[0] throws again
                // in the foreach below, and the outer handler logs that second error.
                try
                {
                    registroAtual = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (registroAtual > 0)
                        cls.Log_Registra("Exportação Milenium - " + mes.ToString() + "/" + ano.ToString() + " | " + registroAtual.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
                    // The bar starts at zero with one step per row. A table with no rows sets
                    // Maximum to 0, and the loop body never runs.
                    pgStatus.Maximum = registroAtual;
                    pgStatus.Value = 0;
                }
                catch (Exception)
                {
                }
                foreach (DataRow rowRegArq in dsRegistroArquivos.Tables[0].Rows)
                {
                    // Maximum is reassigned to the same row count on every pass, and Value grows
                    // by one per row up to that count. DoEvents lets the form repaint the bar and
                    // log while this long loop runs on the UI thread.
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    Application.DoEvents();
                    // Keeps characters 3 and 4 of the Ano text, so a four-character value "abcd"
                    // gives "cd". A value shorter than four characters throws
                    // ArgumentOutOfRangeException, which the outer catch logs; no file is written
                    // and the export stops.
                    string anoString = rowRegArq["Ano"].ToString().Substring(2, 2);
                    string strHistorico = rowRegArq["Historico"].ToString();
                    string strLinha = rowRegArq["Linha"].ToString();
                    string strsimbolo = rowRegArq["Simbolo"].ToString();
                    // Whatever Simbolo holds, the symbol field written is always two spaces.
                    strsimbolo = "  ";
                    // Spaces are stripped, then the value is right-aligned in 9 characters by
                    // taking that many leading blanks from a 9-space string. "12 34" becomes
                    // "1234" and then five spaces + "1234". A value longer than 9 gives a negative
                    // length, which throws and aborts the export through the outer catch.
                    string strDocumento = rowRegArq["Documento"].ToString().Replace(" ", "");
                    strDocumento = "         ".Substring(0, 9 - strDocumento.Length) + strDocumento;
                    // Ordem and Historico_Padrao get the same strip-and-right-align treatment at
                    // width 5. They take their blanks from the same 9-space string, so "7" becomes
                    // four spaces + "7", and more than 5 characters throws.
                    string strOrdem = rowRegArq["Ordem"].ToString().Replace(" ", "");
                    strOrdem = "         ".Substring(0, 5 - strOrdem.Length) + strOrdem;
                    string strHistoricoPadrao = rowRegArq["Historico_Padrao"].ToString().Replace(" ", "");
                    strHistoricoPadrao = "         ".Substring(0, 5 - strHistoricoPadrao.Length) + strHistoricoPadrao;
                    // A short history is padded with spaces to exactly 29 characters. For example,
                    // "ABC" gets 26 trailing spaces. A history of exactly 29 is left alone, and a
                    // longer one is not truncated here.
                    if (strHistorico.Length < 29)
                    {
                        strHistorico = (strHistorico + "                              ").Substring(0, 29);
                    }
                    // Only histories of 29 characters or fewer reach this branch, and each
                    // produces a single line. In this single-line record the line-number slot
                    // takes the Linha column as stored.
                    if (strHistorico.Length <= 29)
                    {
                        // Field order: Devedora, Credora, symbol, document(9), order(5), standard
                        // history(5), line, history(29), Valor, Dia, Mes, two-digit year, then the
                        // remaining columns. Every column except those prepared above is appended
                        // as stored, so each must already hold its final fixed width for the line
                        // to align.
                        strDados = strDados + rowRegArq["Devedora"]?.ToString() + rowRegArq["Credora"]?.ToString() + strsimbolo + strDocumento + strOrdem + strHistoricoPadrao + strLinha + strHistorico + rowRegArq["Valor"]?.ToString() + rowRegArq["Dia"]?.ToString() + rowRegArq["Mes"]?.ToString() + anoString + rowRegArq["Historico_Flexivel"]?.ToString() + rowRegArq["Origem"]?.ToString() + rowRegArq["Tipo"]?.ToString() + rowRegArq["CNPJ_CPF"]?.ToString() + rowRegArq["Nomenclatura"]?.ToString() + rowRegArq["Centro_Custo_Devedor"]?.ToString() + rowRegArq["Centro_Custo_Credor"]?.ToString() + rowRegArq["Agrupamento_Devedor"]?.ToString() + rowRegArq["Agrupamento_Credor"]?.ToString() + "\r\n";
                    }
                    else
                    {
                        // The number of pieces is the length divided by 29, rounded up. A
                        // 70-character history gives divisor 2 and resto 12, so totDiv is 3. A
                        // 58-character one gives divisor 2 and resto 0, so totDiv is 2.
                        int resto = strHistorico.Length % 29;
                        int divisor = strHistorico.Length / 29;
                        int adic = resto == 0 ? 0 : 1;
                        int totDiv = divisor + adic;
                        string strSubString = "";
                        // Emits one line per piece, numbered from 1 by i. In this branch the Linha
                        // column is not used, and i takes its place in the line-number slot.
                        for (int i = 1; i <= totDiv; i++)
                        {
                            // While more than 29 characters remain, the first 29 are taken as this
                            // piece. Replace then deletes that text from strHistorico, so the next
                            // pass starts on what follows. With 70 characters, passes 1 and 2 each
                            // take 29 and leave 12 for pass 3.
                            if (strHistorico.Length > 29)
                            {
                                strSubString = strHistorico.Substring(0, 29);
                                strHistorico = strHistorico.Replace(strSubString, "");
                            }
                            else
                            {
                                // The last piece is padded with spaces and cut to 29. The 12
                                // characters left in the 70-character example get 17 trailing
                                // spaces.
                                strSubString = strHistorico + "                                   ";
                                strSubString = strSubString.Substring(0, 29);
                            }
                            if (i == totDiv)
                            {
                                // i.ToString() fills the line-number slot. It is one character for
                                // pieces 1 to 9 and grows to two from piece 10, which happens once
                                // a history exceeds 261 characters.
                                strDados = strDados + rowRegArq["Devedora"]?.ToString() + rowRegArq["Credora"]?.ToString() + strsimbolo + strDocumento + strOrdem + strHistoricoPadrao + i.ToString() + strSubString + rowRegArq["Valor"]?.ToString() + rowRegArq["Dia"]?.ToString() + rowRegArq["Mes"]?.ToString() + anoString + rowRegArq["Historico_Flexivel"]?.ToString() + rowRegArq["Origem"]?.ToString() + rowRegArq["Tipo"]?.ToString() + rowRegArq["CNPJ_CPF"]?.ToString() + rowRegArq["Nomenclatura"]?.ToString() + rowRegArq["Centro_Custo_Devedor"]?.ToString() + rowRegArq["Centro_Custo_Credor"]?.ToString() + rowRegArq["Agrupamento_Devedor"]?.ToString() + rowRegArq["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }
                            else
                            {
                                // The twelve zeros fill the amount slot on continuation lines; all
                                // other fields repeat those of the final line.
                                strDados = strDados + rowRegArq["Devedora"]?.ToString() + rowRegArq["Credora"]?.ToString() + strsimbolo + strDocumento + strOrdem + strHistoricoPadrao + i.ToString() + strSubString + "000000000000" + rowRegArq["Dia"]?.ToString() + rowRegArq["Mes"]?.ToString() + anoString + rowRegArq["Historico_Flexivel"]?.ToString() + rowRegArq["Origem"]?.ToString() + rowRegArq["Tipo"]?.ToString() + rowRegArq["CNPJ_CPF"]?.ToString() + rowRegArq["Nomenclatura"]?.ToString() + rowRegArq["Centro_Custo_Devedor"]?.ToString() + rowRegArq["Centro_Custo_Credor"]?.ToString() + rowRegArq["Agrupamento_Devedor"]?.ToString() + rowRegArq["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }
                        }
                    }
                }

                // The file is written only if there is text. An empty table with an empty incoming
                // strDados writes nothing and logs nothing after the count step.
                if (strDados != "")
                {
                    strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                    // A failure to create the folder is ignored here. WriteAllText then throws for
                    // the missing folder, and the outer catch logs that error.
                    try
                    {
                        if (!System.IO.Directory.Exists(strCaminho))
                            System.IO.Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception)
                    {
                    }
                    // A second existence check right before writing, because WriteAllText replaces
                    // an existing file without asking.
                    if (!System.IO.File.Exists(strCaminho + strFile))
                    {
                        // The accumulated text passes through RemoverAcentos and is written in one
                        // call. WriteAllText without an encoding argument writes UTF-8 without a
                        // byte-order mark.
                        System.IO.File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the whole method ends up here, including malformed Ano,
                // Documento, Ordem or Historico_Padrao values in a single row. It logs only the
                // message, and no file is written, because the write step comes last.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }
        /// <summary>
        /// Produces exactly the same fixed-width lines as Layout_ContabiMilenium, with the same
        /// padding, 29-character history split and existence checks. Only the label in the
        /// row-count log line differs.
        /// </summary>
        protected void Layout_Contimatic(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref ProgressBar pgStatus)
        {
            try
            {
                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                // Returns without building anything when the month's file is already present,
                // leaving the user to delete it first.
                if (System.IO.File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }
                int registroAtual = 0;
                try
                {
                    registroAtual = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (registroAtual > 0)
                        cls.Log_Registra("Exportação Contimatic - " + mes.ToString() + "/" + ano.ToString() + " | " + registroAtual.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
                    pgStatus.Maximum = registroAtual;
                    pgStatus.Value = 0;
                }
                catch (Exception)
                {
                }
                foreach (DataRow rowRegArq in dsRegistroArquivos.Tables[0].Rows)
                {
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    Application.DoEvents();
                    // As in the other fixed-width layouts, only the third and fourth characters of
                    // Ano are written, and a shorter Ano throws before the row is appended.
                    string anoString = rowRegArq["Ano"].ToString().Substring(2, 2);
                    string strHistorico = rowRegArq["Historico"].ToString();
                    string strLinha = rowRegArq["Linha"].ToString();
                    string strsimbolo = rowRegArq["Simbolo"].ToString();
                    strsimbolo = "  ";
                    string strDocumento = rowRegArq["Documento"].ToString().Replace(" ", "");
                    // A Documento of exactly 9 characters takes zero leading blanks. Ten or more
                    // make the Substring length negative and abort the export.
                    strDocumento = "         ".Substring(0, 9 - strDocumento.Length) + strDocumento;
                    string strOrdem = rowRegArq["Ordem"].ToString().Replace(" ", "");
                    strOrdem = "         ".Substring(0, 5 - strOrdem.Length) + strOrdem;
                    string strHistoricoPadrao = rowRegArq["Historico_Padrao"].ToString().Replace(" ", "");
                    strHistoricoPadrao = "         ".Substring(0, 5 - strHistoricoPadrao.Length) + strHistoricoPadrao;
                    if (strHistorico.Length < 29)
                    {
                        strHistorico = (strHistorico + "                              ").Substring(0, 29);
                    }
                    // After the padding above, any history of length 29 or less is one line with
                    // the Linha column in the line slot. Longer ones go to the split below.
                    if (strHistorico.Length <= 29)
                    {
                        strDados = strDados + rowRegArq["Devedora"]?.ToString() + rowRegArq["Credora"]?.ToString() + strsimbolo + strDocumento + strOrdem + strHistoricoPadrao + strLinha + strHistorico + rowRegArq["Valor"]?.ToString() + rowRegArq["Dia"]?.ToString() + rowRegArq["Mes"]?.ToString() + anoString + rowRegArq["Historico_Flexivel"]?.ToString() + rowRegArq["Origem"]?.ToString() + rowRegArq["Tipo"]?.ToString() + rowRegArq["CNPJ_CPF"]?.ToString() + rowRegArq["Nomenclatura"]?.ToString() + rowRegArq["Centro_Custo_Devedor"]?.ToString() + rowRegArq["Centro_Custo_Credor"]?.ToString() + rowRegArq["Agrupamento_Devedor"]?.ToString() + rowRegArq["Agrupamento_Credor"]?.ToString() + "\r\n";
                    }
                    else
                    {
                        int resto = strHistorico.Length % 29;
                        int divisor = strHistorico.Length / 29;
                        int adic = resto == 0 ? 0 : 1;
                        // totDiv is ceil(length / 29). An 87-character history gives exactly 3
                        // pieces with no padding on the last one.
                        int totDiv = divisor + adic;
                        string strSubString = "";
                        for (int i = 1; i <= totDiv; i++)
                        {
                            if (strHistorico.Length > 29)
                            {
                                strSubString = strHistorico.Substring(0, 29);
                                strHistorico = strHistorico.Replace(strSubString, "");
                            }
                            else
                            {
                                strSubString = strHistorico + "                                   ";
                                strSubString = strSubString.Substring(0, 29);
                            }
                            // Because the real amount is written on the last piece only, a reader
                            // of the file sums one value per entry no matter how many history
                            // lines it spans.
                            if (i == totDiv)
                            {
                                strDados = strDados + rowRegArq["Devedora"]?.ToString() + rowRegArq["Credora"]?.ToString() + strsimbolo + strDocumento + strOrdem + strHistoricoPadrao + i.ToString() + strSubString + rowRegArq["Valor"]?.ToString() + rowRegArq["Dia"]?.ToString() + rowRegArq["Mes"]?.ToString() + anoString + rowRegArq["Historico_Flexivel"]?.ToString() + rowRegArq["Origem"]?.ToString() + rowRegArq["Tipo"]?.ToString() + rowRegArq["CNPJ_CPF"]?.ToString() + rowRegArq["Nomenclatura"]?.ToString() + rowRegArq["Centro_Custo_Devedor"]?.ToString() + rowRegArq["Centro_Custo_Credor"]?.ToString() + rowRegArq["Agrupamento_Devedor"]?.ToString() + rowRegArq["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }
                            else
                            {
                                strDados = strDados + rowRegArq["Devedora"]?.ToString() + rowRegArq["Credora"]?.ToString() + strsimbolo + strDocumento + strOrdem + strHistoricoPadrao + i.ToString() + strSubString + "000000000000" + rowRegArq["Dia"]?.ToString() + rowRegArq["Mes"]?.ToString() + anoString + rowRegArq["Historico_Flexivel"]?.ToString() + rowRegArq["Origem"]?.ToString() + rowRegArq["Tipo"]?.ToString() + rowRegArq["CNPJ_CPF"]?.ToString() + rowRegArq["Nomenclatura"]?.ToString() + rowRegArq["Centro_Custo_Devedor"]?.ToString() + rowRegArq["Centro_Custo_Credor"]?.ToString() + rowRegArq["Agrupamento_Devedor"]?.ToString() + rowRegArq["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }
                        }
                    }
                }
                // Nothing is written unless at least one row or an incoming strDados produced
                // text.
                if (strDados != "")
                {
                    strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                    try
                    {
                        if (!System.IO.Directory.Exists(strCaminho))
                            System.IO.Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception)
                    {
                    }
                    // Re-checked before writing so an existing file is reported, not replaced.
                    if (!System.IO.File.Exists(strCaminho + strFile))
                    {
                        System.IO.File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the exception message with the file name. strDados keeps whatever was
                // appended before the failure.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }
        /// <summary>
        /// Writes a semicolon-separated layout with one line per row: date, debit account, credit
        /// account, amount, four empty fields, and document plus history. It does not pad, split or
        /// truncate any field.
        /// </summary>
        protected void Layout_Cordilheira(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref ProgressBar pgStatus)
        {
            try
            {
                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                if (System.IO.File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }
                int registroAtual = 0;
                try
                {
                    registroAtual = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (registroAtual > 0)
                        cls.Log_Registra("Exportação Cordilheira - " + mes.ToString() + "/" + ano.ToString() + " | " + registroAtual.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
                    pgStatus.Maximum = registroAtual;
                    pgStatus.Value = 0;
                }
                catch (Exception)
                {
                }
                // Same progress handling as the fixed-width layouts: one step per row, with
                // DoEvents keeping the form responsive.
                foreach (DataRow rowRegArq in dsRegistroArquivos.Tables[0].Rows)
                {
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    Application.DoEvents();
                    // The date is assembled as Dia/Mes/Ano using the stored text, so it keeps
                    // whatever zero-padding those columns have.
                    strDados = strDados + rowRegArq["Dia"]?.ToString() + "/" + rowRegArq["Mes"]?.ToString() + "/" + rowRegArq["Ano"]?.ToString() + ";";
                    strDados = strDados + rowRegArq["Devedora"]?.ToString() + ";";
                    strDados = strDados + rowRegArq["Credora"]?.ToString() + ";";
                    double dblValor = Convert.ToDouble(rowRegArq["valor"].ToString().Substring(0, rowRegArq["valor"].ToString().Length - 2) + "," + rowRegArq["valor"].ToString().Substring(rowRegArq["valor"].ToString().Length - 2, 2));
                    // The double is formatted with the current culture and drops trailing zeros,
                    // so "12300" becomes 123 and is written as "123".
                    strDados = strDados + dblValor.ToString() + ";";
                    // Four empty fields keep the positions of the columns between the amount and
                    // the description.
                    strDados = strDados + ";";
                    strDados = strDados + ";";
                    strDados = strDados + ";";
                    strDados = strDados + ";";
                    // Document and history are joined by one space. They are written as stored, so
                    // a semicolon inside either shifts the following fields.
                    strDados = strDados + rowRegArq["Documento"].ToString() + " " + rowRegArq["Historico"].ToString() + ";";
                    // Each record ends with a trailing semicolon followed by CRLF.
                    strDados = strDados + "\r\n";
                }
                // An empty table with an empty incoming strDados skips the write step entirely.
                if (strDados != "")
                {
                    strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                    try
                    {
                        // As in the other layouts, a folder-creation error is ignored and surfaces
                        // as a write error below.
                        if (!System.IO.Directory.Exists(strCaminho))
                            System.IO.Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception)
                    {
                    }
                    if (!System.IO.File.Exists(strCaminho + strFile))
                    {
                        // The semicolon text goes through the same RemoverAcentos step as the
                        // fixed-width layouts before it is saved.
                        System.IO.File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
            }
            catch (Exception ex)
            {
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }
        /// <summary>
        /// Emits the same fixed-width lines as Layout_ContabiMilenium, row by row. The count log
        /// line is the only place the layout name appears.
        /// </summary>
        protected void Layout_Datacoper(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref ProgressBar pgStatus)
        {
            try
            {
                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                // Early exit on an existing file happens before the progress bar is touched.
                if (System.IO.File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }
                int registroAtual = 0;
                try
                {
                    registroAtual = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (registroAtual > 0)
                        cls.Log_Registra("Exportação Datacoper - " + mes.ToString() + "/" + ano.ToString() + " | " + registroAtual.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
                    pgStatus.Maximum = registroAtual;
                    pgStatus.Value = 0;
                }
                catch (Exception)
                {
                }
                foreach (DataRow rowRegArq in dsRegistroArquivos.Tables[0].Rows)
                {
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    Application.DoEvents();
                    // The two-digit year, padded document, order and standard-history fields
                    // follow the same rules and fail the same way as in the other fixed-width
                    // layouts.
                    string anoString = rowRegArq["Ano"].ToString().Substring(2, 2);
                    string strHistorico = rowRegArq["Historico"].ToString();
                    string strLinha = rowRegArq["Linha"].ToString();
                    string strsimbolo = rowRegArq["Simbolo"].ToString();
                    strsimbolo = "  ";
                    string strDocumento = rowRegArq["Documento"].ToString().Replace(" ", "");
                    strDocumento = "         ".Substring(0, 9 - strDocumento.Length) + strDocumento;
                    string strOrdem = rowRegArq["Ordem"].ToString().Replace(" ", "");
                    strOrdem = "         ".Substring(0, 5 - strOrdem.Length) + strOrdem;
                    string strHistoricoPadrao = rowRegArq["Historico_Padrao"].ToString().Replace(" ", "");
                    strHistoricoPadrao = "         ".Substring(0, 5 - strHistoricoPadrao.Length) + strHistoricoPadrao;
                    if (strHistorico.Length < 29)
                    {
                        strHistorico = (strHistorico + "                              ").Substring(0, 29);
                    }
                    // A history of exactly 29 characters skips the padding and still takes this
                    // single-line path.
                    if (strHistorico.Length <= 29)
                    {
                        strDados = strDados + rowRegArq["Devedora"]?.ToString() + rowRegArq["Credora"]?.ToString() + strsimbolo + strDocumento + strOrdem + strHistoricoPadrao + strLinha + strHistorico + rowRegArq["Valor"]?.ToString() + rowRegArq["Dia"]?.ToString() + rowRegArq["Mes"]?.ToString() + anoString + rowRegArq["Historico_Flexivel"]?.ToString() + rowRegArq["Origem"]?.ToString() + rowRegArq["Tipo"]?.ToString() + rowRegArq["CNPJ_CPF"]?.ToString() + rowRegArq["Nomenclatura"]?.ToString() + rowRegArq["Centro_Custo_Devedor"]?.ToString() + rowRegArq["Centro_Custo_Credor"]?.ToString() + rowRegArq["Agrupamento_Devedor"]?.ToString() + rowRegArq["Agrupamento_Credor"]?.ToString() + "\r\n";
                    }
                    else
                    {
                        int resto = strHistorico.Length % 29;
                        int divisor = strHistorico.Length / 29;
                        int adic = resto == 0 ? 0 : 1;
                        int totDiv = divisor + adic;
                        string strSubString = "";
                        for (int i = 1; i <= totDiv; i++)
                        {
                            if (strHistorico.Length > 29)
                            {
                                strSubString = strHistorico.Substring(0, 29);
                                strHistorico = strHistorico.Replace(strSubString, "");
                            }
                            else
                            {
                                strSubString = strHistorico + "                                   ";
                                strSubString = strSubString.Substring(0, 29);
                            }
                            // Only the last piece of the split receives the row's Valor.
                            if (i == totDiv)
                            {
                                strDados = strDados + rowRegArq["Devedora"]?.ToString() + rowRegArq["Credora"]?.ToString() + strsimbolo + strDocumento + strOrdem + strHistoricoPadrao + i.ToString() + strSubString + rowRegArq["Valor"]?.ToString() + rowRegArq["Dia"]?.ToString() + rowRegArq["Mes"]?.ToString() + anoString + rowRegArq["Historico_Flexivel"]?.ToString() + rowRegArq["Origem"]?.ToString() + rowRegArq["Tipo"]?.ToString() + rowRegArq["CNPJ_CPF"]?.ToString() + rowRegArq["Nomenclatura"]?.ToString() + rowRegArq["Centro_Custo_Devedor"]?.ToString() + rowRegArq["Centro_Custo_Credor"]?.ToString() + rowRegArq["Agrupamento_Devedor"]?.ToString() + rowRegArq["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }
                            else
                            {
                                // Continuation lines write twelve zeros where the amount belongs.
                                strDados = strDados + rowRegArq["Devedora"]?.ToString() + rowRegArq["Credora"]?.ToString() + strsimbolo + strDocumento + strOrdem + strHistoricoPadrao + i.ToString() + strSubString + "000000000000" + rowRegArq["Dia"]?.ToString() + rowRegArq["Mes"]?.ToString() + anoString + rowRegArq["Historico_Flexivel"]?.ToString() + rowRegArq["Origem"]?.ToString() + rowRegArq["Tipo"]?.ToString() + rowRegArq["CNPJ_CPF"]?.ToString() + rowRegArq["Nomenclatura"]?.ToString() + rowRegArq["Centro_Custo_Devedor"]?.ToString() + rowRegArq["Centro_Custo_Credor"]?.ToString() + rowRegArq["Agrupamento_Devedor"]?.ToString() + rowRegArq["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }
                        }
                    }
                }
                // The write step runs only when some text was built.
                if (strDados != "")
                {
                    strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                    try
                    {
                        if (!System.IO.Directory.Exists(strCaminho))
                            System.IO.Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception)
                    {
                    }
                    // The file is checked again before writing so an existing one is never
                    // replaced.
                    if (!System.IO.File.Exists(strCaminho + strFile))
                    {
                        System.IO.File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the failure; the caller's strDados keeps the text built before the
                // exception.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }
        /// <summary>
        /// Emits the same fixed-width lines as Layout_ContabiMilenium; only the "Exportação
        /// DataSul" label in the count log differs.
        /// </summary>
        protected void Layout_DataSul(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref ProgressBar pgStatus)
        {
            try
            {
                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                // Returns early without touching the rows when the month's file already exists.
                if (System.IO.File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }
                int registroAtual = 0;
                try
                {
                    registroAtual = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (registroAtual > 0)
                        cls.Log_Registra("Exportação DataSul - " + mes.ToString() + "/" + ano.ToString() + " | " + registroAtual.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
                    pgStatus.Maximum = registroAtual;
                    pgStatus.Value = 0;
                }
                catch (Exception)
                {
                }
                foreach (DataRow rowRegArq in dsRegistroArquivos.Tables[0].Rows)
                {
                    // One progress step per row, with DoEvents so the form stays responsive.
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    Application.DoEvents();
                    string anoString = rowRegArq["Ano"].ToString().Substring(2, 2);
                    string strHistorico = rowRegArq["Historico"].ToString();
                    string strLinha = rowRegArq["Linha"].ToString();
                    string strsimbolo = rowRegArq["Simbolo"].ToString();
                    strsimbolo = "  ";
                    string strDocumento = rowRegArq["Documento"].ToString().Replace(" ", "");
                    // Document, order and standard-history values are right-aligned in 9, 5 and 5
                    // characters. A longer value throws and aborts the export through the outer
                    // catch.
                    strDocumento = "         ".Substring(0, 9 - strDocumento.Length) + strDocumento;
                    string strOrdem = rowRegArq["Ordem"].ToString().Replace(" ", "");
                    strOrdem = "         ".Substring(0, 5 - strOrdem.Length) + strOrdem;
                    string strHistoricoPadrao = rowRegArq["Historico_Padrao"].ToString().Replace(" ", "");
                    strHistoricoPadrao = "         ".Substring(0, 5 - strHistoricoPadrao.Length) + strHistoricoPadrao;
                    if (strHistorico.Length < 29)
                    {
                        strHistorico = (strHistorico + "                              ").Substring(0, 29);
                    }
                    if (strHistorico.Length <= 29)
                    {
                        strDados = strDados + rowRegArq["Devedora"]?.ToString() + rowRegArq["Credora"]?.ToString() + strsimbolo + strDocumento + strOrdem + strHistoricoPadrao + strLinha + strHistorico + rowRegArq["Valor"]?.ToString() + rowRegArq["Dia"]?.ToString() + rowRegArq["Mes"]?.ToString() + anoString + rowRegArq["Historico_Flexivel"]?.ToString() + rowRegArq["Origem"]?.ToString() + rowRegArq["Tipo"]?.ToString() + rowRegArq["CNPJ_CPF"]?.ToString() + rowRegArq["Nomenclatura"]?.ToString() + rowRegArq["Centro_Custo_Devedor"]?.ToString() + rowRegArq["Centro_Custo_Credor"]?.ToString() + rowRegArq["Agrupamento_Devedor"]?.ToString() + rowRegArq["Agrupamento_Credor"]?.ToString() + "\r\n";
                    }
                    else
                    {
                        int resto = strHistorico.Length % 29;
                        int divisor = strHistorico.Length / 29;
                        int adic = resto == 0 ? 0 : 1;
                        // Pieces needed are ceil(length / 29). For example, 100 characters give 3
                        // full pieces plus 13 leftover, so 4 lines.
                        int totDiv = divisor + adic;
                        string strSubString = "";
                        for (int i = 1; i <= totDiv; i++)
                        {
                            if (strHistorico.Length > 29)
                            {
                                strSubString = strHistorico.Substring(0, 29);
                                strHistorico = strHistorico.Replace(strSubString, "");
                            }
                            else
                            {
                                strSubString = strHistorico + "                                   ";
                                strSubString = strSubString.Substring(0, 29);
                            }
                            // The real Valor goes on the final piece; earlier pieces carry twelve
                            // zeros.
                            if (i == totDiv)
                            {
                                strDados = strDados + rowRegArq["Devedora"]?.ToString() + rowRegArq["Credora"]?.ToString() + strsimbolo + strDocumento + strOrdem + strHistoricoPadrao + i.ToString() + strSubString + rowRegArq["Valor"]?.ToString() + rowRegArq["Dia"]?.ToString() + rowRegArq["Mes"]?.ToString() + anoString + rowRegArq["Historico_Flexivel"]?.ToString() + rowRegArq["Origem"]?.ToString() + rowRegArq["Tipo"]?.ToString() + rowRegArq["CNPJ_CPF"]?.ToString() + rowRegArq["Nomenclatura"]?.ToString() + rowRegArq["Centro_Custo_Devedor"]?.ToString() + rowRegArq["Centro_Custo_Credor"]?.ToString() + rowRegArq["Agrupamento_Devedor"]?.ToString() + rowRegArq["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }
                            else
                            {
                                strDados = strDados + rowRegArq["Devedora"]?.ToString() + rowRegArq["Credora"]?.ToString() + strsimbolo + strDocumento + strOrdem + strHistoricoPadrao + i.ToString() + strSubString + "000000000000" + rowRegArq["Dia"]?.ToString() + rowRegArq["Mes"]?.ToString() + anoString + rowRegArq["Historico_Flexivel"]?.ToString() + rowRegArq["Origem"]?.ToString() + rowRegArq["Tipo"]?.ToString() + rowRegArq["CNPJ_CPF"]?.ToString() + rowRegArq["Nomenclatura"]?.ToString() + rowRegArq["Centro_Custo_Devedor"]?.ToString() + rowRegArq["Centro_Custo_Credor"]?.ToString() + rowRegArq["Agrupamento_Devedor"]?.ToString() + rowRegArq["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }
                        }
                    }
                }
                // No text means no file and no success log.
                if (strDados != "")
                {
                    strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                    try
                    {
                        if (!System.IO.Directory.Exists(strCaminho))
                            System.IO.Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception)
                    {
                    }
                    // A final existence check prevents WriteAllText from overwriting the file.
                    if (!System.IO.File.Exists(strCaminho + strFile))
                    {
                        System.IO.File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error from row parsing, folder creation or writing is reported here with the
                // file name and the exception message.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }

        }
    }
}
