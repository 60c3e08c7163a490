/*
 * Turns the accounting entries in the first table of a DataSet into an export file for one company
 * and month, in one of five layouts. Every method follows the same path. It builds the folder from
 * the system directory, the CNPJ text and the year-month, and stops if the target file already
 * exists. It then walks the rows while advancing the progress bar, appends each record to the
 * caller's strDados, and finally creates the folder and writes the text through RemoverAcentos.
 * Limber, Logix and MGE produce identical fixed-width records, while Mega_Sistema and Senior_Mega
 * produce semicolon-terminated fields. Errors are caught and reported through cls.Log_Registra
 * rather than rethrown.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;

namespace velviza
{
    partial class clsExportacaoContabil
    {
        #region Contabil

        #region LAYOUT - LIMBER
        /// <summary>
        /// Writes the fixed-width layout. The caller gives the file name in strFile and gets back
        /// the folder in strCaminho and the full text in strDados. strDados is appended to and
        /// never cleared, so any text it already holds is written ahead of these rows.
        /// </summary>
        protected void Layout_Limber(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref System.Windows.Forms.ProgressBar pgStatus)
        {
            //verifica se arquivo já existe

            try
            {
                // The folder is <system dir>\intg\Contabil\Lancamentos\<CNPJ>\<yyyyMM>\, e.g. mes
                // 3 and ano 2024 give ...\202403\. An existing file is not overwritten, so a rerun
                // only logs and returns before any row is read.
                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                if (File.Exists((strCaminho + "" + strFile)))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + "" + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                int intRows = 0;
                // Failures here are swallowed so the export can go on. The foreach below reads
                // Tables[0] again, and any failure there reaches the outer catch instead.
                try
                {
                    intRows = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (intRows > 0) cls.Log_Registra("Exportação Limber - " + mes.ToString() + "/" + ano.ToString() + " | " + intRows.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);

                    pgStatus.Maximum = intRows;
                    pgStatus.Value = 0;
                }
                catch (Exception) { }

                //preenche aquivo contabil 
                foreach (DataRow dw in dsRegistroArquivos.Tables[0].Rows)
                {

                    // Maximum is reset on every row and Value grows by one per row. DoEvents lets
                    // the window repaint and take input during the loop, which is one reason the
                    // file's existence is checked again before writing.
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    Application.DoEvents();

                    // Keeps the last two of four year digits, e.g. "2024" becomes "24". A year
                    // shorter than four characters throws and ends the whole export through the
                    // outer catch.
                    string strAno = dw["Ano"].ToString().Substring(2, 2);
                    string strHistorico = dw["Historico"].ToString();
                    string strLinha = dw["Linha"].ToString();
                    string strSimbolo = dw["Simbolo"].ToString();
                    // The symbol field is always written as two spaces, whatever the row holds.
                    strSimbolo = "  ";
                    string strDocumento = dw["Documento"].ToString().Replace(" ", "");
                    // Spaces are stripped and the document number is right-aligned in nine
                    // characters, e.g. "1234" becomes five spaces plus "1234". More than nine
                    // characters makes the Substring length negative, which throws and ends the
                    // export.
                    strDocumento = "         ".Substring(0, 9 - strDocumento.Length) + strDocumento;
                    string strOrdem = dw["Ordem"].ToString().Replace(" ", "");
                    // Order and standard-history numbers are right-aligned the same way in five
                    // characters. Anything longer than five characters throws.
                    strOrdem = "         ".Substring(0, 5 - strOrdem.Length) + strOrdem;
                    string strHisPadrao = dw["Historico_Padrao"].ToString().Replace(" ", "");
                    strHisPadrao = "         ".Substring(0, 5 - strHisPadrao.Length) + strHisPadrao;

                    // A short history is padded with spaces to exactly 29 characters, so every
                    // history of 29 or fewer characters takes the single-record branch below.
                    if (strHistorico.Length < 29)
                    {
                        strHistorico = (strHistorico + "                              ").Substring(0, 29);
                    }

                    if (strHistorico.Length <= 29)
                    {
                        // One record is built from the accounts, symbol, padded numbers, the row's
                        // Linha value and the 29-character history. The amount and the remaining
                        // columns follow, copied as stored with no padding or trimming, and the
                        // record ends in CRLF.
                        strDados += dw["Devedora"] + "" + dw["Credora"] + "" + strSimbolo + strDocumento + strOrdem + strHisPadrao + strLinha + strHistorico + "" + dw["Valor"] + "" + dw["Dia"] + "" + dw["Mes"] + "" + strAno + "" + dw["Historico_Flexivel"] + "" + dw["Origem"] + "" + dw["Tipo"] + "" + dw["CNPJ_CPF"] + "" + dw["Nomenclatura"] + "" + dw["Centro_Custo_Devedor"] + "" + dw["Centro_Custo_Credor"] + "" + dw["Agrupamento_Devedor"] + "" + dw["Agrupamento_Credor"] + "" + "\r\n";
                    }
                    else
                    {
                        // A longer history is split into 29-character pieces, and the piece count
                        // is the ceiling of length/29. For example, 70 characters give 70/29 = 2
                        // with remainder 12, so three pieces.
                        int int1 = strHistorico.Length % 29;
                        int int2 = strHistorico.Length / 29;
                        int2 = int2 + (int1 == 0 ? 0 : 1);
                        string strNovaLinha = "";
                        // Each piece becomes its own record, and its sequence number i takes the
                        // place of the Linha column. i is not padded, so from the tenth piece on
                        // it takes two characters.
                        for (int i = 1; i <= int2; i++)
                        {
                            if (strHistorico.Length > 29)
                            {
                                strNovaLinha = strHistorico.Substring(0, 29);
                                // Replace removes every occurrence of the 29-character piece from
                                // the text, not only the leading one, and what is left goes to the
                                // next pass.
                                strHistorico = strHistorico.Replace(strNovaLinha, "");
                            }
                            else
                            {
                                // The last piece is padded to 29 characters. In the 70-character
                                // example, its 12 characters get 17 spaces.
                                strNovaLinha = strHistorico + "                                   ";
                                strNovaLinha = strNovaLinha.Substring(0, 29);
                            }

                            // Only the last piece carries the row's Valor. Earlier pieces write
                            // twelve zeros in that position, so the amount appears once per entry.
                            if (i == int2)
                            {
                                strDados += dw["Devedora"] + "" + dw["Credora"] + "" + strSimbolo + strDocumento + strOrdem + strHisPadrao + "" + i + strNovaLinha + "" + dw["Valor"] + "" + dw["Dia"] + "" + dw["Mes"] + "" + strAno + "" + dw["Historico_Flexivel"] + "" + dw["Origem"] + "" + dw["Tipo"] + "" + dw["CNPJ_CPF"] + "" + dw["Nomenclatura"] + "" + dw["Centro_Custo_Devedor"] + "" + dw["Centro_Custo_Credor"] + "" + dw["Agrupamento_Devedor"] + "" + dw["Agrupamento_Credor"] + "" + "\r\n";
                            }
                            else
                            {
                                strDados += dw["Devedora"] + "" + dw["Credora"] + "" + strSimbolo + strDocumento + strOrdem + strHisPadrao + "" + i + strNovaLinha + "" + "000000000000" + dw["Dia"] + "" + dw["Mes"] + "" + strAno + "" + dw["Historico_Flexivel"] + "" + dw["Origem"] + "" + dw["Tipo"] + "" + dw["CNPJ_CPF"] + "" + dw["Nomenclatura"] + "" + dw["Centro_Custo_Devedor"] + "" + dw["Centro_Custo_Credor"] + "" + dw["Agrupamento_Devedor"] + "" + dw["Agrupamento_Credor"] + "" + "\r\n";
                            }
                        }
                    }

                }

                //salva o arquivo
                if (strDados != "")
                {
                    // The path is rebuilt the same way. Nothing is written, and nothing is logged,
                    // when strDados is empty, for example with no rows and no text from the
                    // caller.
                    strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                    // A failure to create the folder is ignored here. WriteAllText then throws and
                    // the outer catch logs it as ERRO.
                    try { if (!Directory.Exists(strCaminho)) Directory.CreateDirectory(strCaminho); } catch (Exception) { }


                    // The check is repeated because the file may have appeared while DoEvents
                    // yielded. In that case the built text is not saved, though it stays in
                    // strDados for the caller.
                    if (!File.Exists((strCaminho + "" + strFile)))
                    {
                        // The whole text is passed through RemoverAcentos, then written with
                        // WriteAllText's default UTF-8 encoding.
                        File.WriteAllText((strCaminho + "" + strFile), RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + "" + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + "" + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception above, including the padding and year failures, ends this export
                // and logs only the message. Rows already appended stay in strDados.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }
        #endregion

        #region LAYOUT - LOGIX
        /// <summary>
        /// Produces the same records and file handling as Layout_Limber; only the log label
        /// differs. A change to the record format therefore has to be made in Layout_Limber,
        /// Layout_Logix and Layout_MGE alike.
        /// </summary>
        protected void Layout_Logix(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref System.Windows.Forms.ProgressBar pgStatus)
        {
            //verifica se arquivo já existe

            try
            {
                // Same folder rule and no-overwrite check as Layout_Limber: an existing file stops
                // the run before any row is read.
                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                if (File.Exists((strCaminho + "" + strFile)))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + "" + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                int intRows = 0;
                try
                {
                    intRows = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (intRows > 0) cls.Log_Registra("Exportação Logix - " + mes.ToString() + "/" + ano.ToString() + " | " + intRows.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);

                    pgStatus.Maximum = intRows;
                    pgStatus.Value = 0;
                }
                catch (Exception) { }

                //preenche aquivo contabil 
                foreach (DataRow dw in dsRegistroArquivos.Tables[0].Rows)
                {
                    // Progress and DoEvents work as in Layout_Limber, one step per row.
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    Application.DoEvents();

                    // A year shorter than four characters throws here and ends the export.
                    string strAno = dw["Ano"].ToString().Substring(2, 2);
                    string strHistorico = dw["Historico"].ToString();
                    string strLinha = dw["Linha"].ToString();
                    string strSimbolo = dw["Simbolo"].ToString();
                    strSimbolo = "  ";
                    string strDocumento = dw["Documento"].ToString().Replace(" ", "");
                    // Right-aligns in nine characters; a longer document number throws, as do
                    // order or standard-history values longer than five.
                    strDocumento = "         ".Substring(0, 9 - strDocumento.Length) + strDocumento;
                    string strOrdem = dw["Ordem"].ToString().Replace(" ", "");
                    strOrdem = "         ".Substring(0, 5 - strOrdem.Length) + strOrdem;
                    string strHisPadrao = dw["Historico_Padrao"].ToString().Replace(" ", "");
                    strHisPadrao = "         ".Substring(0, 5 - strHisPadrao.Length) + strHisPadrao;

                    // Padding to 29 sends every history of up to 29 characters to the
                    // single-record branch.
                    if (strHistorico.Length < 29)
                    {
                        strHistorico = (strHistorico + "                              ").Substring(0, 29);
                    }

                    if (strHistorico.Length <= 29)
                    {
                        strDados += dw["Devedora"] + "" + dw["Credora"] + "" + strSimbolo + strDocumento + strOrdem + strHisPadrao + strLinha + strHistorico + "" + dw["Valor"] + "" + dw["Dia"] + "" + dw["Mes"] + "" + strAno + "" + dw["Historico_Flexivel"] + "" + dw["Origem"] + "" + dw["Tipo"] + "" + dw["CNPJ_CPF"] + "" + dw["Nomenclatura"] + "" + dw["Centro_Custo_Devedor"] + "" + dw["Centro_Custo_Credor"] + "" + dw["Agrupamento_Devedor"] + "" + dw["Agrupamento_Credor"] + "" + "\r\n";
                    }
                    else
                    {
                        // Piece count is the ceiling of length/29, e.g. 58 characters give exactly
                        // 2 pieces with remainder 0.
                        int int1 = strHistorico.Length % 29;
                        int int2 = strHistorico.Length / 29;
                        int2 = int2 + (int1 == 0 ? 0 : 1);
                        string strNovaLinha = "";
                        for (int i = 1; i <= int2; i++)
                        {
                            if (strHistorico.Length > 29)
                            {
                                strNovaLinha = strHistorico.Substring(0, 29);
                                strHistorico = strHistorico.Replace(strNovaLinha, "");
                            }
                            else
                            {
                                strNovaLinha = strHistorico + "                                   ";
                                strNovaLinha = strNovaLinha.Substring(0, 29);
                            }

                            // Only the final piece carries Valor; earlier pieces carry twelve
                            // zeros.
                            if (i == int2)
                            {
                                strDados += dw["Devedora"] + "" + dw["Credora"] + "" + strSimbolo + strDocumento + strOrdem + strHisPadrao + "" + i + strNovaLinha + "" + dw["Valor"] + "" + dw["Dia"] + "" + dw["Mes"] + "" + strAno + "" + dw["Historico_Flexivel"] + "" + dw["Origem"] + "" + dw["Tipo"] + "" + dw["CNPJ_CPF"] + "" + dw["Nomenclatura"] + "" + dw["Centro_Custo_Devedor"] + "" + dw["Centro_Custo_Credor"] + "" + dw["Agrupamento_Devedor"] + "" + dw["Agrupamento_Credor"] + "" + "\r\n";
                            }
                            else
                            {
                                strDados += dw["Devedora"] + "" + dw["Credora"] + "" + strSimbolo + strDocumento + strOrdem + strHisPadrao + "" + i + strNovaLinha + "" + "000000000000" + dw["Dia"] + "" + dw["Mes"] + "" + strAno + "" + dw["Historico_Flexivel"] + "" + dw["Origem"] + "" + dw["Tipo"] + "" + dw["CNPJ_CPF"] + "" + dw["Nomenclatura"] + "" + dw["Centro_Custo_Devedor"] + "" + dw["Centro_Custo_Credor"] + "" + dw["Agrupamento_Devedor"] + "" + dw["Agrupamento_Credor"] + "" + "\r\n";
                            }

                        }
                    }

                }

                //salva o arquivo
                if (strDados != "")
                {
                    strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                    // Folder creation errors are ignored; a missing folder then fails in
                    // WriteAllText and is logged as ERRO.
                    try { if (!Directory.Exists(strCaminho)) Directory.CreateDirectory(strCaminho); } catch (Exception) { }



                    // Rechecked after the DoEvents loop; an existing file keeps its contents and
                    // only a log line is written.
                    if (!File.Exists((strCaminho + "" + strFile)))
                    {
                        File.WriteAllText((strCaminho + "" + strFile), RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + "" + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + "" + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure ends the export for this file and logs the exception message only.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }
        #endregion

        #region LAYOUT - MEGA SISTEMA - LANÇAMENTO CONTABIL
        /// <summary>
        /// Writes a semicolon-terminated layout with one line per row and no history splitting.
        /// Every field, including the last, is followed by ';' before the CRLF.
        /// </summary>
        protected void Layout_Mega_Sistema(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref System.Windows.Forms.ProgressBar pgStatus)
        {
            try
            {
                // Same folder rule and early return on an existing file as the fixed-width
                // layouts.
                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                if (File.Exists((strCaminho + "" + strFile)))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + "" + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                int intRows = 0;
                try
                {
                    intRows = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (intRows > 0) cls.Log_Registra("Exportação Mega Sistema - " + mes.ToString() + "/" + ano.ToString() + " | " + intRows.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);

                    pgStatus.Maximum = intRows;
                    pgStatus.Value = 0;
                }
                catch (Exception) { }

                //preenche aquivo contabil  
                foreach (DataRow dw in dsRegistroArquivos.Tables[0].Rows)
                {
                    // One progress step per row, with DoEvents keeping the window responsive.
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    Application.DoEvents();

                    // Valor is read as whole cents: a comma goes before its last two characters
                    // and the text is converted with the current culture. For example, "12345"
                    // becomes "123,45", which is 123.45 where the comma is the decimal separator;
                    // where '.' is the decimal separator the same text does not give 123.45. A
                    // value shorter than two characters throws and ends the export.
                    double dblValor = Convert.ToDouble(dw["valor"].ToString().Substring(0, dw["valor"].ToString().Length - 2) + "," + dw["valor"].ToString().Substring(dw["valor"].ToString().Length - 2, 2));
                    // Fields are identified only by position, so each empty or constant entry
                    // below holds a place in the line.
                    strDados += ";";
                    strDados += "0;";
                    // The date is Dia/Mes/Ano as stored, with the full year, not the two-digit
                    // year of the fixed-width layouts.
                    strDados += dw["Dia"] + "/" + dw["Mes"] + "/" + dw["Ano"] + ";";
                    strDados += ";";
                    strDados += dw["Devedora"] + ";";
                    strDados += dw["Credora"] + ";";
                    // The same amount is written three times, each with two decimals in the
                    // current culture, e.g. "123,45" under pt-BR.
                    strDados += dblValor.ToString("0.00") + ";";
                    strDados += dw["Dia"] + "/" + dw["Mes"] + "/" + dw["Ano"] + ";";
                    // Documento is written twice, with its spaces kept and no padding, unlike the
                    // fixed-width layouts.
                    strDados += dw["Documento"] + ";";
                    strDados += dw["Documento"] + ";";
                    strDados += ";";
                    strDados += "|;";
                    strDados += ";";
                    strDados += dblValor.ToString("0.00") + ";";
                    strDados += "100;";
                    strDados += "|;";
                    strDados += ";";
                    strDados += dblValor.ToString("0.00") + ";";
                    strDados += "100;";
                    strDados += ";";
                    // Historico is written unquoted, so any ';' in its text becomes an extra
                    // separator and shifts the fields after it.
                    strDados += dw["Historico"] + ";";
                    strDados += "\r\n";
                }

                //salva o arquivo
                if (strDados != "")
                {
                    // The path is rebuilt the same way; an empty strDados writes nothing and logs
                    // nothing.
                    strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                    try { if (!Directory.Exists(strCaminho)) Directory.CreateDirectory(strCaminho); } catch (Exception) { }

                    // Rechecked after the loop; an existing file is left as it is and only logged.
                    if (!File.Exists((strCaminho + "" + strFile)))
                    {
                        // Text goes through RemoverAcentos before being written.
                        File.WriteAllText((strCaminho + "" + strFile), RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + "" + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + "" + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception, including a short Valor or a failed conversion, ends this export
                // and logs only its message.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }
        #endregion

        #region LAYOUT - SENIOR/MEGA SISTEMA - LANÇAMENTO CONTABIL
        /// <summary>
        /// Builds the same kind of semicolon-terminated line as Layout_Mega_Sistema from the same
        /// columns, but with a different field set and constant values. It logs under the same
        /// "Exportação Mega Sistema" label.
        /// </summary>
        protected void Layout_Senior_Mega(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref System.Windows.Forms.ProgressBar pgStatus)
        {
            try
            {
                // Same folder rule and early return when the file is already there.
                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                if (File.Exists((strCaminho + "" + strFile)))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + "" + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                int intRows = 0;
                try
                {
                    intRows = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (intRows > 0) cls.Log_Registra("Exportação Mega Sistema - " + mes.ToString() + "/" + ano.ToString() + " | " + intRows.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);

                    pgStatus.Maximum = intRows;
                    pgStatus.Value = 0;
                }
                catch (Exception) { }
                //preenche aquivo contabil  
                foreach (DataRow dw in dsRegistroArquivos.Tables[0].Rows)
                {
                    // One progress step per row, with DoEvents during the loop.
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    Application.DoEvents();

                    // Same cents conversion as Layout_Mega_Sistema, with the same culture
                    // dependence and the same failure on values shorter than two characters.
                    double dblValor = Convert.ToDouble(dw["valor"].ToString().Substring(0, dw["valor"].ToString().Length - 2) + "," + dw["valor"].ToString().Substring(dw["valor"].ToString().Length - 2, 2));
                    // Constants are written as literal text in fixed positions. Reading the line
                    // by position, the Dia/Mes/Ano date is the third field and the debit and
                    // credit accounts are the fifth and sixth.
                    strDados += "3;";
                    strDados += "12020;";
                    strDados += dw["Dia"] + "/" + dw["Mes"] + "/" + dw["Ano"] + ";";
                    strDados += "0;";
                    strDados += dw["Devedora"] + ";";
                    strDados += dw["Credora"] + ";";
                    strDados += dblValor.ToString("0.00") + ";";
                    // Historico follows the first amount, unquoted, so a ';' in it shifts every
                    // later field.
                    strDados += dw["Historico"] + ";";
                    strDados += ";";
                    strDados += "0036;";
                    // The amount is repeated twice more further on, each copy followed by a
                    // constant field.
                    strDados += dblValor.ToString("0.00") + ";";
                    strDados += "100;";
                    strDados += "33;";
                    strDados += dblValor.ToString("0.00") + ";";
                    strDados += "100;";
                    strDados += "\r\n";
                }

                //salva o arquivo
                if (strDados != "")
                {
                    // Path is rebuilt the same way; an empty strDados writes nothing and logs
                    // nothing.
                    strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                    try { if (!Directory.Exists(strCaminho)) Directory.CreateDirectory(strCaminho); } catch (Exception) { }

                    // An existing file found at this point is left untouched and only logged.
                    if (!File.Exists((strCaminho + "" + strFile)))
                    {
                        File.WriteAllText((strCaminho + "" + strFile), RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + "" + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + "" + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure ends this export and logs just the exception message.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }
        #endregion

        #region LAYOUT - MGE
        /// <summary>
        /// Identical to Layout_Limber in record format, history splitting and file handling; only
        /// the log label differs.
        /// </summary>
        protected void Layout_MGE(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref System.Windows.Forms.ProgressBar pgStatus)
        {
            //verifica se arquivo já existe

            try
            {
                // Same folder rule; an existing file stops the run before any row is read.
                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                if (File.Exists((strCaminho + "" + strFile)))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + "" + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                int intRows = 0;
                try
                {
                    intRows = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (intRows > 0) cls.Log_Registra("Exportação MGE - " + mes.ToString() + "/" + ano.ToString() + " | " + intRows.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);

                    pgStatus.Maximum = intRows;
                    pgStatus.Value = 0;
                }
                catch (Exception) { }

                //preenche aquivo contabil 
                foreach (DataRow dw in dsRegistroArquivos.Tables[0].Rows)
                {
                    // Progress and DoEvents behave as in Layout_Limber, one step per row.
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    Application.DoEvents();

                    // Two-digit year from a four-character value; shorter values throw and end the
                    // export.
                    string strAno = dw["Ano"].ToString().Substring(2, 2);
                    string strHistorico = dw["Historico"].ToString();
                    string strLinha = dw["Linha"].ToString();
                    string strSimbolo = dw["Simbolo"].ToString();
                    strSimbolo = "  ";
                    string strDocumento = dw["Documento"].ToString().Replace(" ", "");
                    // Nine-character right alignment for the document; longer values throw, as do
                    // order or standard-history values over five characters.
                    strDocumento = "         ".Substring(0, 9 - strDocumento.Length) + strDocumento;
                    string strOrdem = dw["Ordem"].ToString().Replace(" ", "");
                    strOrdem = "         ".Substring(0, 5 - strOrdem.Length) + strOrdem;
                    string strHisPadrao = dw["Historico_Padrao"].ToString().Replace(" ", "");
                    strHisPadrao = "         ".Substring(0, 5 - strHisPadrao.Length) + strHisPadrao;

                    // Histories of up to 29 characters are padded and written as one record.
                    if (strHistorico.Length < 29)
                    {
                        strHistorico = (strHistorico + "                              ").Substring(0, 29);
                    }

                    if (strHistorico.Length <= 29)
                    {
                        strDados += dw["Devedora"] + "" + dw["Credora"] + "" + strSimbolo + strDocumento + strOrdem + strHisPadrao + strLinha + strHistorico + "" + dw["Valor"] + "" + dw["Dia"] + "" + dw["Mes"] + "" + strAno + "" + dw["Historico_Flexivel"] + "" + dw["Origem"] + "" + dw["Tipo"] + "" + dw["CNPJ_CPF"] + "" + dw["Nomenclatura"] + "" + dw["Centro_Custo_Devedor"] + "" + dw["Centro_Custo_Credor"] + "" + dw["Agrupamento_Devedor"] + "" + dw["Agrupamento_Credor"] + "" + "\r\n";
                    }
                    else
                    {
                        // Longer histories become ceiling(length/29) records, e.g. 30 characters
                        // give two pieces of 29 and 1.
                        int int1 = strHistorico.Length % 29;
                        int int2 = strHistorico.Length / 29;
                        int2 = int2 + (int1 == 0 ? 0 : 1);
                        string strNovaLinha = "";
                        for (int i = 1; i <= int2; i++)
                        {
                            if (strHistorico.Length > 29)
                            {
                                strNovaLinha = strHistorico.Substring(0, 29);
                                // Every occurrence of the removed piece disappears from the
                                // remaining text.
                                strHistorico = strHistorico.Replace(strNovaLinha, "");
                            }
                            else
                            {
                                strNovaLinha = strHistorico + "                                   ";
                                strNovaLinha = strNovaLinha.Substring(0, 29);
                            }

                            // Only the last piece writes Valor; earlier pieces write twelve zeros.
                            if (i == int2)
                            {
                                strDados += dw["Devedora"] + "" + dw["Credora"] + "" + strSimbolo + strDocumento + strOrdem + strHisPadrao + "" + i + strNovaLinha + "" + dw["Valor"] + "" + dw["Dia"] + "" + dw["Mes"] + "" + strAno + "" + dw["Historico_Flexivel"] + "" + dw["Origem"] + "" + dw["Tipo"] + "" + dw["CNPJ_CPF"] + "" + dw["Nomenclatura"] + "" + dw["Centro_Custo_Devedor"] + "" + dw["Centro_Custo_Credor"] + "" + dw["Agrupamento_Devedor"] + "" + dw["Agrupamento_Credor"] + "" + "\r\n";
                            }
                            else
                            {
                                strDados += dw["Devedora"] + "" + dw["Credora"] + "" + strSimbolo + strDocumento + strOrdem + strHisPadrao + "" + i + strNovaLinha + "" + "000000000000" + dw["Dia"] + "" + dw["Mes"] + "" + strAno + "" + dw["Historico_Flexivel"] + "" + dw["Origem"] + "" + dw["Tipo"] + "" + dw["CNPJ_CPF"] + "" + dw["Nomenclatura"] + "" + dw["Centro_Custo_Devedor"] + "" + dw["Centro_Custo_Credor"] + "" + dw["Agrupamento_Devedor"] + "" + dw["Agrupamento_Credor"] + "" + "\r\n";
                            }
                        }
                    }

                }

                //salva o arquivo
                if (strDados != "")
                {
                    // The path is rebuilt the same way; nothing happens when strDados is empty.
                    strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                    try { if (!Directory.Exists(strCaminho)) Directory.CreateDirectory(strCaminho); } catch (Exception) { }


                    // Checked again after the DoEvents loop; an existing file is left untouched.
                    if (!File.Exists((strCaminho + "" + strFile)))
                    {
                        File.WriteAllText((strCaminho + "" + strFile), RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + "" + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + "" + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure ends this export; rows already appended stay in strDados.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }
        #endregion
        #endregion
    }
}
