/*
 * Builds a month's accounting entries into a fixed-column text file, writing one or more lines per
 * row of the first table in a DataSet. Each of the four methods builds a folder path from the
 * system folder text box, the CNPJ string and the year and month. It stops if the target file
 * already exists, otherwise it resets the progress bar, formats each row, appends the lines to the
 * caller's strDados and writes the file once the text is non-empty. The methods share the same
 * record-building steps and differ mainly in the label of the count message. Status, success and
 * error messages all go through cls.Log_Registra.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Management;
using System.IO;
using System.Data;
using System.Net.Security;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Xml.XPath;

namespace velviza
{
    partial class clsExportacaoContabil
    {

        /// <summary>
        /// Produces the export for the given month and year. Its output goes to the ref strDados
        /// and strCaminho parameters and to a file named by strFile. Any exception inside the outer
        /// try is logged as ERRO and not rethrown, so callers see failure only through the log.
        /// </summary>
        protected void Layout_Regente(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref ProgressBar pgStatus)
        {

            try
            {
                // Path shape is <system folder>\intg\Contabil\Lancamentos\<CNPJ>\<yyyyMM>\. With
                // ano 2023 and mes 7 the last folder is "202307", because of the "0000" and "00"
                // formats.
                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";

                // An existing file is never overwritten. The method logs that it already exists
                // and returns before touching the progress bar or strDados.
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                // The count and progress setup sit in their own try so a failure there is
                // swallowed. The foreach below still reads Tables[0], so a missing table ends up
                // in the outer catch instead.
                int intContar = 0;
                try
                {
                    intContar = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (intContar > 0)
                        cls.Log_Registra("Exportação Regente - " + mes.ToString() + "/" + ano.ToString() + " | " + intContar.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);

                    // Starts the bar at zero with one step per row. The count message is logged
                    // only when there is at least one row.
                    pgStatus.Maximum = intContar;
                    pgStatus.Value = 0;
                }
                catch (Exception)
                {

                }

                // Each row adds at least one CRLF-terminated line to strDados. Since strDados is
                // ref and only appended to, any text the caller passed in stays at the front of
                // the file.
                foreach (DataRow row in dsRegistroArquivos.Tables[0].Rows)
                {
                    //Barra de Processamento
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    // Advances the bar by one per row, and DoEvents lets the form repaint during a
                    // long export. This runs on the UI thread, so other UI events can run during
                    // this call.
                    pgStatus.Value = pgStatus.Value + 1;
                    Application.DoEvents();

                    // Keeps the two characters after the first two, so "2023" becomes "23". A
                    // value shorter than four characters throws here and aborts the whole export
                    // through the outer catch.
                    string strAno = row["Ano"].ToString().Substring(2, 2);
                    string strHistorico = row["Historico"].ToString();
                    string strLinha = row["Linha"].ToString();
                    string strSimbolo = row["Simbolo"].ToString();
                    // The value read from the Simbolo column is replaced, so every line carries
                    // two spaces in this position.
                    strSimbolo = "  ";
                    string strDocumento = row["Documento"].ToString().Replace(" ", "");
                    // Right-aligns Documento in 9 characters after removing all spaces. "A 12"
                    // becomes "A12", padded to "      A12". More than 9 characters gives a
                    // negative Substring length, which throws and aborts the export.
                    strDocumento = "         ".Substring(0, 9 - strDocumento.Length) + strDocumento;
                    string strOrdem = row["Ordem"].ToString().Replace(" ", "");
                    // Ordem gets the same treatment with a width of 5, for example "42" becomes "
                    // 42". Six or more characters after removing spaces throws.
                    strOrdem = "         ".Substring(0, 5 - strOrdem.Length) + strOrdem;
                    string strHistoricoPadrao = row["Historico_Padrao"].ToString().Replace(" ", "");
                    // Historico_Padrao is also right-aligned to 5 characters. Only the first 5
                    // characters of the 9-space literal are ever used.
                    strHistoricoPadrao = "         ".Substring(0, 5 - strHistoricoPadrao.Length) + strHistoricoPadrao;

                    // Pads short history text with spaces to exactly 29 characters. After this
                    // step, a history at or under 29 characters is always exactly 29 long.
                    if (strHistorico.Length < 29)
                    {
                        strHistorico = (strHistorico + "                              ").Substring(0, 29);
                    }

                    // This branch covers every history of 29 characters or less. It writes a
                    // single line that uses the row's own Linha value and real Valor.
                    if (strHistorico.Length <= 29)
                    {
                        // Field order of the line is Devedora, Credora, symbol, document, order,
                        // standard history, line number, 29-character history, Valor, Dia, Mes,
                        // two-digit year, then the remaining columns. Apart from the padded
                        // fields, each column is written exactly as its ToString text, so the
                        // column widths depend on the data.
                        strDados = strDados + row["Devedora"]?.ToString() + row["Credora"]?.ToString() + strSimbolo + strDocumento + strOrdem + strHistoricoPadrao + strLinha + strHistorico + row["Valor"]?.ToString() + row["Dia"]?.ToString() + row["Mes"]?.ToString() + strAno + row["Historico_Flexivel"]?.ToString() + row["Origem"]?.ToString() + row["Tipo"]?.ToString() + row["CNPJ_CPF"]?.ToString() + row["Nomenclatura"]?.ToString() + row["Centro_Custo_Devedor"]?.ToString() + row["Centro_Custo_Credor"]?.ToString() + row["Agrupamento_Devedor"]?.ToString() + row["Agrupamento_Credor"]?.ToString() + "\r\n";
                    }
                    else
                    {
                        // The history is longer than 29 characters, so it is split across several
                        // lines. The line count is the ceiling of length / 29. For 65 characters,
                        // 65 / 29 = 2 with remainder 7, which adds one more line, giving 3.
                        int intResto = strHistorico.Length % 29;
                        int intResultado = strHistorico.Length / 29;
                        int intTotalLinha;

                        if (intResto == 0)
                            intTotalLinha = 0;
                        else
                            intTotalLinha = 1;

                        // A history of exactly 58 characters gives remainder 0 and 2 lines with no
                        // extra line. A history of 59 characters gives 3 lines, the last holding
                        // one character plus padding.
                        int intNumeroDeLinhas = intResultado + intTotalLinha;
                        string strParcialHistorico = "";

                        // intX runs from 1 to the line count. On these lines it is written in
                        // place of the row's Linha value, so the sequence numbers are 1, 2, 3.
                        for (int intX = 1; intX <= intNumeroDeLinhas; intX++)
                        {
                            // While more than 29 characters remain, the first 29 are taken as this
                            // line's chunk.
                            if (strHistorico.Length > 29)
                            {
                                strParcialHistorico = strHistorico.Substring(0, 29);
                                // Removes the taken chunk from the remaining text so that the next
                                // pass continues with what follows.
                                strHistorico = strHistorico.Replace(strParcialHistorico, "");
                            }
                            else
                            {
                                // The final part, at most 29 characters, is padded with spaces to
                                // exactly 29 so the fixed columns after it stay aligned.
                                strParcialHistorico = strHistorico + "                                   ";
                                strParcialHistorico = strParcialHistorico.Substring(0, 29);
                            }
                            // Only the last line of a split history carries the row's real Valor.
                            if (intX == intNumeroDeLinhas)
                            {
                                strDados = strDados + row["Devedora"]?.ToString() + row["Credora"]?.ToString() + strSimbolo + strDocumento + strOrdem + strHistoricoPadrao + intX.ToString() + strParcialHistorico + row["Valor"]?.ToString() + row["Dia"]?.ToString() + row["Mes"]?.ToString() + strAno + row["Historico_Flexivel"]?.ToString() + row["Origem"]?.ToString() + row["Tipo"]?.ToString() + row["CNPJ_CPF"]?.ToString() + row["Nomenclatura"]?.ToString() + row["Centro_Custo_Devedor"]?.ToString() + row["Centro_Custo_Credor"]?.ToString() + row["Agrupamento_Devedor"]?.ToString() + row["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }
                            else
                            {
                                // Earlier lines of a split history put twelve zeros in the value
                                // position. The entry amount therefore appears once, on the last
                                // line.
                                strDados = strDados + row["Devedora"]?.ToString() + row["Credora"]?.ToString() + strSimbolo + strDocumento + strOrdem + strHistoricoPadrao + intX.ToString() + strParcialHistorico + "000000000000" + row["Dia"]?.ToString() + row["Mes"]?.ToString() + strAno + row["Historico_Flexivel"]?.ToString() + row["Origem"]?.ToString() + row["Tipo"]?.ToString() + row["CNPJ_CPF"]?.ToString() + row["Nomenclatura"]?.ToString() + row["Centro_Custo_Devedor"]?.ToString() + row["Centro_Custo_Credor"]?.ToString() + row["Agrupamento_Devedor"]?.ToString() + row["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }
                        }
                    }
                }

                // No file is written when no text was built, for example with zero rows and an
                // empty strDados from the caller. No message is logged in that case either.
                if (strDados != "")
                {

                    // Rebuilds the same path as at the start, so strCaminho reflects the computed
                    // folder even if the caller's variable was shared.
                    strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";

                    try
                    {
                        // Creates the month folder if it is missing. A failure here is ignored,
                        // and the write below then throws and is logged as ERRO.
                        if (!Directory.Exists(strCaminho))
                            Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception)
                    {
                    }

                    // The existence check is repeated right before writing. If the file is there
                    // by now, the second message is logged and nothing is overwritten.
                    if (!File.Exists(strCaminho + strFile))
                    {

                        // The whole accumulated text is written in a single call after passing
                        // through RemoverAcentos. A success line with the full path is logged
                        // afterwards.
                        File.WriteAllText((strCaminho + strFile), RemoverAcentos(strDados));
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

                // Any exception not caught locally ends the export here. This includes short Ano
                // values, overlong document or order fields, missing columns and write failures.
                // Partial text may remain in strDados, but no file is created unless the write
                // itself completed.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }

        }

        /// <summary>
        /// Follows the same steps as Layout_Regente, labelled "Exportação RP Informatica" in the
        /// count message. It fills the same ref parameters and writes to the same folder layout.
        /// </summary>
        protected void Layout_RP_Informatica(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref ProgressBar pgStatus)
        {

            try
            {
                // The folder name uses four-digit year and two-digit month, so mes 12 and ano 2024
                // give "202412".
                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";

                // Returning here leaves strDados untouched, so the caller can tell no new text was
                // built.
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                int intContar = 0;
                try
                {
                    // Reading Rows.Count on Tables[0] throws when the DataSet has no tables. That
                    // exception is swallowed here, but the loop below then fails in the outer try.
                    intContar = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (intContar > 0)
                        cls.Log_Registra("Exportação RP Informatica - " + mes.ToString() + "/" + ano.ToString() + " | " + intContar.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);

                    pgStatus.Maximum = intContar;
                    pgStatus.Value = 0;
                }
                catch (Exception)
                {

                }

                // Rows are processed in table order, and the output lines follow that order.
                foreach (DataRow row in dsRegistroArquivos.Tables[0].Rows)
                {
                    //Barra de Processamento
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    // Maximum is set again on every pass to the current row count, so the
                    // increment stays in range while the row count is unchanged.
                    pgStatus.Value = pgStatus.Value + 1;
                    Application.DoEvents();

                    // Two-digit year taken from characters 3 and 4 of the Ano text, for example
                    // "2024" becomes "24".
                    string strAno = row["Ano"].ToString().Substring(2, 2);
                    string strHistorico = row["Historico"].ToString();
                    string strLinha = row["Linha"].ToString();
                    string strSimbolo = row["Simbolo"].ToString();
                    // The Simbolo column is read but overwritten with two spaces before use.
                    strSimbolo = "  ";
                    string strDocumento = row["Documento"].ToString().Replace(" ", "");
                    // Nine-character right-aligned document field: "123" becomes six spaces plus
                    // "123", and an empty value becomes nine spaces.
                    strDocumento = "         ".Substring(0, 9 - strDocumento.Length) + strDocumento;
                    string strOrdem = row["Ordem"].ToString().Replace(" ", "");
                    strOrdem = "         ".Substring(0, 5 - strOrdem.Length) + strOrdem;
                    string strHistoricoPadrao = row["Historico_Padrao"].ToString().Replace(" ", "");
                    strHistoricoPadrao = "         ".Substring(0, 5 - strHistoricoPadrao.Length) + strHistoricoPadrao;

                    // A history of 10 characters gets 19 spaces appended, making it 29.
                    if (strHistorico.Length < 29)
                    {
                        strHistorico = (strHistorico + "                              ").Substring(0, 29);
                    }

                    // Because short values were padded above, the single-line case applies to
                    // lengths 0 through 29. Longer values fall into the splitting branch.
                    if (strHistorico.Length <= 29)
                    {
                        strDados = strDados + row["Devedora"]?.ToString() + row["Credora"]?.ToString() + strSimbolo + strDocumento + strOrdem + strHistoricoPadrao + strLinha + strHistorico + row["Valor"]?.ToString() + row["Dia"]?.ToString() + row["Mes"]?.ToString() + strAno + row["Historico_Flexivel"]?.ToString() + row["Origem"]?.ToString() + row["Tipo"]?.ToString() + row["CNPJ_CPF"]?.ToString() + row["Nomenclatura"]?.ToString() + row["Centro_Custo_Devedor"]?.ToString() + row["Centro_Custo_Credor"]?.ToString() + row["Agrupamento_Devedor"]?.ToString() + row["Agrupamento_Credor"]?.ToString() + "\r\n";
                    }
                    else
                    {
                        // Integer division and remainder give whole 29-character chunks and
                        // whether a partial chunk is left over. For 30 characters that is 1 chunk
                        // and remainder 1, so 2 lines.
                        int intResto = strHistorico.Length % 29;
                        int intResultado = strHistorico.Length / 29;
                        int intTotalLinha;

                        if (intResto == 0)
                            intTotalLinha = 0;
                        else
                            intTotalLinha = 1;

                        int intNumeroDeLinhas = intResultado + intTotalLinha;
                        string strParcialHistorico = "";

                        // Each pass emits one line for one chunk of the history, repeating all
                        // other fields of the row.
                        for (int intX = 1; intX <= intNumeroDeLinhas; intX++)
                        {
                            if (strHistorico.Length > 29)
                            {
                                strParcialHistorico = strHistorico.Substring(0, 29);
                                // Shortens the remaining history by the chunk just emitted before
                                // the next pass.
                                strHistorico = strHistorico.Replace(strParcialHistorico, "");
                            }
                            else
                            {
                                strParcialHistorico = strHistorico + "                                   ";
                                // Substring(0, 29) cuts the space-padded tail back to the fixed
                                // width.
                                strParcialHistorico = strParcialHistorico.Substring(0, 29);
                            }
                            if (intX == intNumeroDeLinhas)
                            {
                                // On the last line the counter is the total number of lines. With
                                // 3 chunks, intX is 3 here and the real Valor is written.
                                strDados = strDados + row["Devedora"]?.ToString() + row["Credora"]?.ToString() + strSimbolo + strDocumento + strOrdem + strHistoricoPadrao + intX.ToString() + strParcialHistorico + row["Valor"]?.ToString() + row["Dia"]?.ToString() + row["Mes"]?.ToString() + strAno + row["Historico_Flexivel"]?.ToString() + row["Origem"]?.ToString() + row["Tipo"]?.ToString() + row["CNPJ_CPF"]?.ToString() + row["Nomenclatura"]?.ToString() + row["Centro_Custo_Devedor"]?.ToString() + row["Centro_Custo_Credor"]?.ToString() + row["Agrupamento_Devedor"]?.ToString() + row["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }
                            else
                            {
                                // Lines before the last carry "000000000000" instead of Valor
                                // while keeping the same date and account fields.
                                strDados = strDados + row["Devedora"]?.ToString() + row["Credora"]?.ToString() + strSimbolo + strDocumento + strOrdem + strHistoricoPadrao + intX.ToString() + strParcialHistorico + "000000000000" + row["Dia"]?.ToString() + row["Mes"]?.ToString() + strAno + row["Historico_Flexivel"]?.ToString() + row["Origem"]?.ToString() + row["Tipo"]?.ToString() + row["CNPJ_CPF"]?.ToString() + row["Nomenclatura"]?.ToString() + row["Centro_Custo_Devedor"]?.ToString() + row["Centro_Custo_Credor"]?.ToString() + row["Agrupamento_Devedor"]?.ToString() + row["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }
                        }
                    }
                }

                // Writing is skipped entirely when strDados is still empty.
                if (strDados != "")
                {
                    // Folder path recomputed from the same inputs before creating it.
                    strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";

                    try
                    {
                        // Only a missing folder is created. Errors creating it are ignored here
                        // and surface at the write.
                        if (!Directory.Exists(strCaminho))
                            Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception)
                    {
                    }

                    // Last check before writing. An existing file leads to a log message instead
                    // of an overwrite.
                    if (!File.Exists(strCaminho + strFile))
                    {

                        // Writes the complete text at once, so no file appears if an exception
                        // occurs while building lines.
                        File.WriteAllText((strCaminho + strFile), RemoverAcentos(strDados));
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

                // Logs the exception message with the file name and swallows it.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }

        }

        /// <summary>
        /// Same record layout and flow as the other methods in this class, with "Exportação SAIB"
        /// in the count message.
        /// </summary>
        protected void Layout_SAIB(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref ProgressBar pgStatus)
        {

            try
            {
                // Target folder is built per CNPJ and per month under intg\Contabil\Lancamentos.
                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";

                // A file from an earlier run blocks this export until it is deleted. The message
                // says so.
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                int intContar = 0;
                try
                {
                    intContar = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (intContar > 0)
                        cls.Log_Registra("Exportação SAIB - " + mes.ToString() + "/" + ano.ToString() + " | " + intContar.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);

                    // Progress range equals the number of rows. With zero rows the loop does not
                    // run and the bar stays at 0.
                    pgStatus.Maximum = intContar;
                    pgStatus.Value = 0;
                }
                catch (Exception)
                {

                }

                // Each iteration formats one accounting entry. A split history makes it emit
                // several lines.
                foreach (DataRow row in dsRegistroArquivos.Tables[0].Rows)
                {
                    //Barra de Processamento
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    Application.DoEvents();

                    // Throws on an Ano text shorter than four characters, which stops the export.
                    string strAno = row["Ano"].ToString().Substring(2, 2);
                    string strHistorico = row["Historico"].ToString();
                    string strLinha = row["Linha"].ToString();
                    string strSimbolo = row["Simbolo"].ToString();
                    strSimbolo = "  ";
                    string strDocumento = row["Documento"].ToString().Replace(" ", "");
                    // Right-aligns to 9 characters. A 10-character document makes the Substring
                    // length -1 and aborts the export.
                    strDocumento = "         ".Substring(0, 9 - strDocumento.Length) + strDocumento;
                    string strOrdem = row["Ordem"].ToString().Replace(" ", "");
                    // Right-aligns to width 5 after stripping spaces, so "1 2" becomes "   12".
                    strOrdem = "         ".Substring(0, 5 - strOrdem.Length) + strOrdem;
                    string strHistoricoPadrao = row["Historico_Padrao"].ToString().Replace(" ", "");
                    strHistoricoPadrao = "         ".Substring(0, 5 - strHistoricoPadrao.Length) + strHistoricoPadrao;

                    // Guarantees the short history is exactly 29 characters before the length test
                    // below.
                    if (strHistorico.Length < 29)
                    {
                        strHistorico = (strHistorico + "                              ").Substring(0, 29);
                    }

                    if (strHistorico.Length <= 29)
                    {
                        // One line per row when the history fits. The Linha column supplies the
                        // sequence number in this case.
                        strDados = strDados + row["Devedora"]?.ToString() + row["Credora"]?.ToString() + strSimbolo + strDocumento + strOrdem + strHistoricoPadrao + strLinha + strHistorico + row["Valor"]?.ToString() + row["Dia"]?.ToString() + row["Mes"]?.ToString() + strAno + row["Historico_Flexivel"]?.ToString() + row["Origem"]?.ToString() + row["Tipo"]?.ToString() + row["CNPJ_CPF"]?.ToString() + row["Nomenclatura"]?.ToString() + row["Centro_Custo_Devedor"]?.ToString() + row["Centro_Custo_Credor"]?.ToString() + row["Agrupamento_Devedor"]?.ToString() + row["Agrupamento_Credor"]?.ToString() + "\r\n";
                    }
                    else
                    {
                        // Ceiling division of the history length by 29 decides how many lines the
                        // entry needs.
                        int intResto = strHistorico.Length % 29;
                        int intResultado = strHistorico.Length / 29;
                        int intTotalLinha;

                        if (intResto == 0)
                            intTotalLinha = 0;
                        else
                            intTotalLinha = 1;

                        int intNumeroDeLinhas = intResultado + intTotalLinha;
                        string strParcialHistorico = "";

                        // Repeats once per chunk and builds the line number from intX.
                        for (int intX = 1; intX <= intNumeroDeLinhas; intX++)
                        {
                            if (strHistorico.Length > 29)
                            {
                                strParcialHistorico = strHistorico.Substring(0, 29);
                                strHistorico = strHistorico.Replace(strParcialHistorico, "");
                            }
                            else
                            {
                                // Remaining text of 29 characters or less is padded and cut to 29.
                                strParcialHistorico = strHistorico + "                                   ";
                                strParcialHistorico = strParcialHistorico.Substring(0, 29);
                            }
                            // Distinguishes the closing line, which carries the amount, from
                            // continuation lines.
                            if (intX == intNumeroDeLinhas)
                            {
                                strDados = strDados + row["Devedora"]?.ToString() + row["Credora"]?.ToString() + strSimbolo + strDocumento + strOrdem + strHistoricoPadrao + intX.ToString() + strParcialHistorico + row["Valor"]?.ToString() + row["Dia"]?.ToString() + row["Mes"]?.ToString() + strAno + row["Historico_Flexivel"]?.ToString() + row["Origem"]?.ToString() + row["Tipo"]?.ToString() + row["CNPJ_CPF"]?.ToString() + row["Nomenclatura"]?.ToString() + row["Centro_Custo_Devedor"]?.ToString() + row["Centro_Custo_Credor"]?.ToString() + row["Agrupamento_Devedor"]?.ToString() + row["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }
                            else
                            {
                                // Continuation line with a zero value in twelve characters.
                                strDados = strDados + row["Devedora"]?.ToString() + row["Credora"]?.ToString() + strSimbolo + strDocumento + strOrdem + strHistoricoPadrao + intX.ToString() + strParcialHistorico + "000000000000" + row["Dia"]?.ToString() + row["Mes"]?.ToString() + strAno + row["Historico_Flexivel"]?.ToString() + row["Origem"]?.ToString() + row["Tipo"]?.ToString() + row["CNPJ_CPF"]?.ToString() + row["Nomenclatura"]?.ToString() + row["Centro_Custo_Devedor"]?.ToString() + row["Centro_Custo_Credor"]?.ToString() + row["Agrupamento_Devedor"]?.ToString() + row["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }
                        }
                    }
                }

                // The file is only produced when there is text to write.
                if (strDados != "")
                {
                    strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";

                    try
                    {
                        // Creates the <yyyyMM> folder on first export for that month.
                        if (!Directory.Exists(strCaminho))
                            Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception)
                    {
                    }

                    if (!File.Exists(strCaminho + strFile))
                    {

                        // The written content is RemoverAcentos applied to the whole accumulated
                        // text.
                        File.WriteAllText((strCaminho + strFile), RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);

                    }
                    else
                    {
                        // Logged when the file exists at write time. The new text stays only in
                        // strDados.
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);

                    }

                }
            }
            catch (Exception ex)
            {

                // Reports the failure through the shared log call instead of throwing to the
                // caller.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }

        }

        /// <summary>
        /// Same layout as the other three methods, labelled "Exportação SAP B1". It also calls
        /// DoEvents after logging an existing file so the message can display before returning.
        /// </summary>
        protected void Layout_SAP_B1(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref ProgressBar pgStatus)
        {

            try
            {
                // yyyyMM folder under the CNPJ folder, for example
                // "...\Lancamentos\<CNPJ>\202401\".
                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";

                // When the file already exists, the method logs, lets the UI process pending
                // events and returns without building any lines.
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    Application.DoEvents();
                    return;
                }

                int intContar = 0;
                try
                {
                    // The row count drives both the logged entry count and the progress maximum.
                    intContar = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (intContar > 0)
                        cls.Log_Registra("Exportação SAP B1 - " + mes.ToString() + "/" + ano.ToString() + " | " + intContar.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);

                    pgStatus.Maximum = intContar;
                    pgStatus.Value = 0;
                }
                catch (Exception)
                {

                }

                // Builds the lines for each entry in turn and appends them to strDados.
                foreach (DataRow row in dsRegistroArquivos.Tables[0].Rows)
                {
                    //Barra de Processamento
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    Application.DoEvents();

                    // Year reduced to its last two digits for the date field that follows Dia and
                    // Mes.
                    string strAno = row["Ano"].ToString().Substring(2, 2);
                    string strHistorico = row["Historico"].ToString();
                    string strLinha = row["Linha"].ToString();
                    string strSimbolo = row["Simbolo"].ToString();
                    strSimbolo = "  ";
                    string strDocumento = row["Documento"].ToString().Replace(" ", "");
                    // Document field always ends up 9 characters wide when it fits, aligned to the
                    // right.
                    strDocumento = "         ".Substring(0, 9 - strDocumento.Length) + strDocumento;
                    string strOrdem = row["Ordem"].ToString().Replace(" ", "");
                    strOrdem = "         ".Substring(0, 5 - strOrdem.Length) + strOrdem;
                    string strHistoricoPadrao = row["Historico_Padrao"].ToString().Replace(" ", "");
                    strHistoricoPadrao = "         ".Substring(0, 5 - strHistoricoPadrao.Length) + strHistoricoPadrao;

                    // Pads to 29 characters. The 30-space literal is always long enough for this.
                    if (strHistorico.Length < 29)
                    {
                        strHistorico = (strHistorico + "                              ").Substring(0, 29);
                    }

                    if (strHistorico.Length <= 29)
                    {
                        // Single-line form, which writes the full Valor and the row's Linha.
                        strDados = strDados + row["Devedora"]?.ToString() + row["Credora"]?.ToString() + strSimbolo + strDocumento + strOrdem + strHistoricoPadrao + strLinha + strHistorico + row["Valor"]?.ToString() + row["Dia"]?.ToString() + row["Mes"]?.ToString() + strAno + row["Historico_Flexivel"]?.ToString() + row["Origem"]?.ToString() + row["Tipo"]?.ToString() + row["CNPJ_CPF"]?.ToString() + row["Nomenclatura"]?.ToString() + row["Centro_Custo_Devedor"]?.ToString() + row["Centro_Custo_Credor"]?.ToString() + row["Agrupamento_Devedor"]?.ToString() + row["Agrupamento_Credor"]?.ToString() + "\r\n";
                    }
                    else
                    {
                        // For 87 characters: 87 / 29 = 3 with remainder 0, so exactly 3 lines and
                        // no partial one.
                        int intResto = strHistorico.Length % 29;
                        int intResultado = strHistorico.Length / 29;
                        int intTotalLinha;

                        if (intResto == 0)
                            intTotalLinha = 0;
                        else
                            intTotalLinha = 1;

                        int intNumeroDeLinhas = intResultado + intTotalLinha;
                        string strParcialHistorico = "";

                        // Emits the lines of a split history numbered from 1.
                        for (int intX = 1; intX <= intNumeroDeLinhas; intX++)
                        {
                            if (strHistorico.Length > 29)
                            {
                                strParcialHistorico = strHistorico.Substring(0, 29);
                                // Removes the chunk just taken from the remaining history.
                                strHistorico = strHistorico.Replace(strParcialHistorico, "");
                            }
                            else
                            {
                                // Pads the last piece with spaces, then cuts it to 29 so the value
                                // column starts at a fixed offset.
                                strParcialHistorico = strHistorico + "                                   ";
                                strParcialHistorico = strParcialHistorico.Substring(0, 29);
                            }
                            if (intX == intNumeroDeLinhas)
                            {
                                // Final line of the split. This is the only line of the entry that
                                // carries the row's Valor.
                                strDados = strDados + row["Devedora"]?.ToString() + row["Credora"]?.ToString() + strSimbolo + strDocumento + strOrdem + strHistoricoPadrao + intX.ToString() + strParcialHistorico + row["Valor"]?.ToString() + row["Dia"]?.ToString() + row["Mes"]?.ToString() + strAno + row["Historico_Flexivel"]?.ToString() + row["Origem"]?.ToString() + row["Tipo"]?.ToString() + row["CNPJ_CPF"]?.ToString() + row["Nomenclatura"]?.ToString() + row["Centro_Custo_Devedor"]?.ToString() + row["Centro_Custo_Credor"]?.ToString() + row["Agrupamento_Devedor"]?.ToString() + row["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }
                            else
                            {
                                // Zero amount on all but the last line.
                                strDados = strDados + row["Devedora"]?.ToString() + row["Credora"]?.ToString() + strSimbolo + strDocumento + strOrdem + strHistoricoPadrao + intX.ToString() + strParcialHistorico + "000000000000" + row["Dia"]?.ToString() + row["Mes"]?.ToString() + strAno + row["Historico_Flexivel"]?.ToString() + row["Origem"]?.ToString() + row["Tipo"]?.ToString() + row["CNPJ_CPF"]?.ToString() + row["Nomenclatura"]?.ToString() + row["Centro_Custo_Devedor"]?.ToString() + row["Centro_Custo_Credor"]?.ToString() + row["Agrupamento_Devedor"]?.ToString() + row["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }
                        }
                    }
                }

                // An empty result, with no rows and no caller text, produces neither a file nor a
                // log line.
                if (strDados != "")
                {

                    strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";

                    try
                    {
                        // Missing folders are created. Any error here shows up when the file is
                        // written.
                        if (!Directory.Exists(strCaminho))
                            Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception)
                    {
                    }

                    // Checks again for an existing file just before writing.
                    if (!File.Exists(strCaminho + strFile))
                    {

                        // Writes the file and then logs OK with the full path.
                        File.WriteAllText((strCaminho + strFile), RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);

                    }
                    else
                    {
                        // Existing-file message. Nothing is written in this branch.
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);

                    }

                }
            }
            catch (Exception ex)
            {

                // Any error during path, formatting or writing is logged as ERRO with the
                // exception message.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }

        }
    }
}
