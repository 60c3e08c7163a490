/*
 * Builds fixed-column text files of accounting entries from the rows of the first table of a
 * DataSet, with one method per target layout; the four method bodies differ only in the layout
 * name in the start log message. Each method works out the month folder under the local system
 * path and stops if the target file is already there. It then resets the progress bar and appends
 * one or more lines per row to the caller's strDados, and finally creates the folder and writes
 * all the text in one call. Results and errors are reported through cls.Log_Registra on the shared
 * log, combo and label controls instead of being thrown.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.XPath;

namespace velviza
{
    partial class clsExportacaoContabil
    {
        #region HIST.¨PAD.¨CONTABIL.P/¨LAYOUT.¨MICROSIGA.¨MODELO.2
        /// <summary>
        /// Writes strFile for month mes of year ano from dsRegistroArquivos.Tables[0]. Every
        /// parameter is passed by ref, but this method changes only strDados (appended to) and
        /// strCaminho (reassigned); the controls serve only for progress and logging. Text already
        /// in strDados on entry is kept and written ahead of the new lines.
        /// </summary>
        protected void Layout_Microsiga_Modelo2(Int32 mes, Int32 ano, ref DataSet dsRegistroArquivos, ref String strDados, ref String strCaminho, ref TextBox txtLocalSistema, ref String strCNPJ, ref String strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref ProgressBar pgStatus)
        {
            // Any exception the inner blocks do not swallow, such as a missing column or an
            // over-long field, ends the method with an ERRO log line, and no file is written
            // because the write is the last step.
            try
            {

                // Folder example: local path C:\Sys, CNPJ X, ano 2024 and mes 3 give
                // C:\Sys\intg\Contabil\Lancamentos\X\202403\, since the formats zero-pad the year
                // to four digits and the month to two.
                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";

                // Checked before any work, so an existing export is not rebuilt or overwritten;
                // the user has to delete the file to produce it again.
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                //conta registros para pb
                int intCount = 0;
                // Progress setup is best effort: if the DataSet has no table this block swallows
                // the exception, and the foreach below then fails the same way into the outer
                // catch.
                try
                {
                    intCount = dsRegistroArquivos.Tables[0].Rows.Count;

                    // With zero rows no start message is logged and nothing is appended.
                    if (intCount > 0)
                        cls.Log_Registra("Exportação Microsiga Modelo2 - " + mes.ToString() + "/" + ano.ToString() + " | " + intCount.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);

                    pgStatus.Maximum = intCount;
                    pgStatus.Value = 0;
                }
                catch (Exception)
                {

                }

                foreach (DataRow row in dsRegistroArquivos.Tables[0].Rows)
                {
                    // Maximum is set to the row count on each pass and Value grows by one per row,
                    // so Value reaches Maximum on the last row and does not pass it.
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value += 1;
                    // Lets the form handle pending window messages so the progress bar repaints
                    // while the loop runs on the UI thread.
                    Application.DoEvents();

                    // Two-digit year from the third and fourth characters of the Ano text, so 2024
                    // becomes 24; an Ano shorter than four characters makes Substring throw.
                    String AnoLancamento = row["Ano"].ToString().Substring(2, 2);
                    String Historico = row["Historico"].ToString();
                    String Linha = row["Linha"].ToString();
                    String Simbolo = row["Simbolo"].ToString();
                    Simbolo = "  ";
                    // Spaces are removed, then the value is right-aligned in nine columns by
                    // prefixing spaces cut from the nine-space literal: 1234 gets five spaces in
                    // front. Over nine characters the length goes negative, Substring throws and
                    // the whole export ends in the outer catch.
                    String Documento = row["Documento"].ToString().Replace(" ", "");
                    Documento = "         ".Substring(0, 9 - Documento.Length) + Documento;
                    String Ordem = row["Ordem"].ToString().Replace(" ", "");
                    // Right-aligned to five columns the same way, e.g. 42 becomes three spaces
                    // then 42; more than five characters throws.
                    Ordem = "         ".Substring(0, 5 - Ordem.Length) + Ordem;
                    String HistoricoPadrao = row["Historico_Padrao"].ToString().Replace(" ", "");
                    // Also right-aligned to five columns from the nine-space literal, so it also
                    // accepts at most five characters.
                    HistoricoPadrao = "         ".Substring(0, 5 - HistoricoPadrao.Length) + HistoricoPadrao;

                    // Short text is padded on the right to exactly 29 characters, so from here
                    // Historico is at least 29 long and the next test holds only at exactly 29.
                    if (Historico.Length < 29)
                    {
                        Historico = (Historico + "                              ").Substring(0, 29);
                    }
                    // Single-line case: the row's own Linha value is written as the line number.
                    if (Historico.Length <= 29)
                    {
                        // Fields are joined with no separators or padding of their own, so
                        // Devedora, Credora, Valor and the trailing columns must already hold
                        // their final widths; a DBNull column becomes an empty string.
                        strDados += row["Devedora"]?.ToString() + row["Credora"]?.ToString() + Simbolo + Documento + Ordem + HistoricoPadrao + Linha + Historico + row["Valor"]?.ToString() + row["Dia"]?.ToString() + row["Mes"]?.ToString() + AnoLancamento + row["Historico_Flexivel"]?.ToString() + row["Origem"]?.ToString() + row["Tipo"]?.ToString() + row["CNPJ_CPF"]?.ToString() + row["Nomenclatura"]?.ToString() + row["Centro_Custo_Devedor"]?.ToString() + row["Centro_Custo_Credor"]?.ToString() + row["Agrupamento_Devedor"]?.ToString() + row["Agrupamento_Credor"]?.ToString() + "\r\n";
                    }
                    else
                    {
                        //verifica se sobra lixo
                        Int32 intSobraLixo = Historico.Length % 29;
                        // Lines needed, rounded up: for 70 characters 70 / 29 is 2 with remainder
                        // 12, so one more line gives 3; for 58 the remainder is 0 and the count
                        // stays 2.
                        Int32 intTam = Historico.Length / 29;
                        Int32 intCalculo;

                        if (intSobraLixo == 0)
                            intCalculo = 0;
                        else
                            intCalculo = 1;

                        Int32 intQtdLinhasComplemento = intTam + intCalculo;

                        String strLinhaU = "";
                        // Each pass takes the next 29-character slice of Historico, and delta,
                        // counted from 1, is written where the single-line case writes Linha.
                        for (int delta = 1; delta <= intQtdLinhasComplemento; delta++)
                        {
                            // Trace for 70 characters: pass 1 cuts 29 leaving 41, pass 2 cuts 29
                            // leaving 12, pass 3 pads those 12 to 29 with spaces.
                            if (Historico.Length > 29)
                            {
                                strLinhaU = Historico.Substring(0, 29);
                                // The slice is taken out with Replace on its text, not by
                                // position, so the next pass reads from the start of what remains.
                                Historico = Historico.Replace(strLinhaU, "");
                            }
                            else
                            {
                                // correcao de layout da quebra de linha
                                strLinhaU = Historico + "                                   ";
                                // With exactly 29 left, as in the 58-character case, the slice is
                                // the text itself and the added spaces are cut off again.
                                strLinhaU = strLinhaU.Substring(0, 29);
                            }

                            // Only the last line carries the entry's Valor; earlier lines put
                            // twelve zeros in that slot, so the amount appears once however many
                            // lines the history fills.
                            if (delta == intQtdLinhasComplemento)
                            {
                                strDados += row["Devedora"]?.ToString() + row["Credora"]?.ToString() + Simbolo + Documento + Ordem + HistoricoPadrao + delta.ToString() + strLinhaU + row["Valor"]?.ToString() + row["Dia"]?.ToString() + row["Mes"]?.ToString() + AnoLancamento + row["Historico_Flexivel"]?.ToString() + row["Origem"]?.ToString() + row["Tipo"]?.ToString() + row["CNPJ_CPF"]?.ToString() + row["Nomenclatura"]?.ToString() + row["Centro_Custo_Devedor"]?.ToString() + row["Centro_Custo_Credor"]?.ToString() + row["Agrupamento_Devedor"]?.ToString() + row["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }
                            else
                            {
                                strDados += row["Devedora"]?.ToString() + row["Credora"]?.ToString() + Simbolo + Documento + Ordem + HistoricoPadrao + delta.ToString() + strLinhaU + "000000000000" + row["Dia"]?.ToString() + row["Mes"]?.ToString() + AnoLancamento + row["Historico_Flexivel"]?.ToString() + row["Origem"]?.ToString() + row["Tipo"]?.ToString() + row["CNPJ_CPF"]?.ToString() + row["Nomenclatura"]?.ToString() + row["Centro_Custo_Devedor"]?.ToString() + row["Centro_Custo_Credor"]?.ToString() + row["Agrupamento_Devedor"]?.ToString() + row["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }

                        }

                    }

                }

                // An empty strDados, which occurs when there are no rows and none came in by ref,
                // means no folder, no file and no log line.
                if (strDados != "")
                {

                    // Rebuilt from the same inputs, so it names the same folder as at the start;
                    // the caller also receives it through the ref parameter.
                    strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                    try
                    {
                        // A failure to create the folder is ignored here; the write below then
                        // fails and is logged as ERRO by the outer catch.
                        if (!Directory.Exists(strCaminho))
                            Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception)
                    {

                    }

                   
                    // Checked again after the row loop, during which DoEvents let other UI events
                    // run; a file that appeared meanwhile is left as it is and the existing-file
                    // message is logged.
                    if (!File.Exists(strCaminho + strFile))
                    {
                        // All lines are written in one call after passing through RemoverAcentos;
                        // WriteAllText with no encoding argument writes UTF-8 without a byte order
                        // mark.
                        File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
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
                // Only the exception message is logged; whatever was appended to strDados before
                // the failure stays in the caller's variable.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }

        }
        #endregion

        #region HIST.¨PAD.¨CONTABIL.P/¨LAYOUT.¨MICROWORK
        /// <summary>
        /// Same steps, checks and line format as Layout_Microsiga_Modelo2, apart from the layout
        /// name in the start message; a change to the record format has to be repeated in each of
        /// the four methods for their output to stay alike.
        /// </summary>
        protected void Layout_Microwork(Int32 mes, Int32 ano, ref DataSet dsRegistroArquivos, ref String strDados, ref String strCaminho, ref TextBox txtLocalSistema, ref String strCNPJ, ref String strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref ProgressBar pgStatus)
        {
            try
            {

                // Same folder rule, year then month: ano 2023 and mes 11 give the folder 202311.
                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";

                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                //conta registros para pb
                int intCount = 0;
                // Runs before the loop so the bar starts from zero for this export even if an
                // earlier export left it full.
                try
                {
                    intCount = dsRegistroArquivos.Tables[0].Rows.Count;

                    if (intCount > 0)
                        cls.Log_Registra("Exportação Microwork - " + mes.ToString() + "/" + ano.ToString() + " | " + intCount.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);

                    pgStatus.Maximum = intCount;
                    pgStatus.Value = 0;
                }
                catch (Exception)
                {

                }

                foreach (DataRow row in dsRegistroArquivos.Tables[0].Rows)
                {
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    // Counts entries, not output lines: a row whose history spans three lines
                    // still moves the bar by one.
                    pgStatus.Value += 1;
                    Application.DoEvents();

                    // Ano 2023 gives 23 here.
                    String AnoLancamento = row["Ano"].ToString().Substring(2, 2);
                    String Historico = row["Historico"].ToString();
                    String Linha = row["Linha"].ToString();
                    String Simbolo = row["Simbolo"].ToString();
                    Simbolo = "  ";
                    String Documento = row["Documento"].ToString().Replace(" ", "");
                    // Example: document A 12 loses its space to become A12 and is written as six
                    // spaces then A12.
                    Documento = "         ".Substring(0, 9 - Documento.Length) + Documento;
                    String Ordem = row["Ordem"].ToString().Replace(" ", "");
                    Ordem = "         ".Substring(0, 5 - Ordem.Length) + Ordem;
                    String HistoricoPadrao = row["Historico_Padrao"].ToString().Replace(" ", "");
                    HistoricoPadrao = "         ".Substring(0, 5 - HistoricoPadrao.Length) + HistoricoPadrao;

                    // Appends 30 spaces and keeps 29 characters, so a 10-character history gets 19
                    // trailing spaces.
                    if (Historico.Length < 29)
                    {
                        Historico = (Historico + "                              ").Substring(0, 29);
                    }
                    if (Historico.Length <= 29)
                    {
                        strDados += row["Devedora"]?.ToString() + row["Credora"]?.ToString() + Simbolo + Documento + Ordem + HistoricoPadrao + Linha + Historico + row["Valor"]?.ToString() + row["Dia"]?.ToString() + row["Mes"]?.ToString() + AnoLancamento + row["Historico_Flexivel"]?.ToString() + row["Origem"]?.ToString() + row["Tipo"]?.ToString() + row["CNPJ_CPF"]?.ToString() + row["Nomenclatura"]?.ToString() + row["Centro_Custo_Devedor"]?.ToString() + row["Centro_Custo_Credor"]?.ToString() + row["Agrupamento_Devedor"]?.ToString() + row["Agrupamento_Credor"]?.ToString() + "\r\n";
                    }
                    else
                    {
                        //verifica se sobra lixo
                        Int32 intSobraLixo = Historico.Length % 29;
                        // An exact multiple such as 87 characters gives 3 with remainder 0, so
                        // three full lines and no padded one.
                        Int32 intTam = Historico.Length / 29;
                        Int32 intCalculo;

                        if (intSobraLixo == 0)
                            intCalculo = 0;
                        else
                            intCalculo = 1;

                        Int32 intQtdLinhasComplemento = intTam + intCalculo;

                        String strLinhaU = "";
                        // Each output line repeats every column of the entry except the line
                        // number, the history slice and, on lines before the last, the value.
                        for (int delta = 1; delta <= intQtdLinhasComplemento; delta++)
                        {
                            if (Historico.Length > 29)
                            {
                                strLinhaU = Historico.Substring(0, 29);
                                Historico = Historico.Replace(strLinhaU, "");
                            }
                            else
                            {
                                // correcao de layout da quebra de linha
                                strLinhaU = Historico + "                                   ";
                                strLinhaU = strLinhaU.Substring(0, 29);
                            }

                            if (delta == intQtdLinhasComplemento)
                            {
                                strDados += row["Devedora"]?.ToString() + row["Credora"]?.ToString() + Simbolo + Documento + Ordem + HistoricoPadrao + delta.ToString() + strLinhaU + row["Valor"]?.ToString() + row["Dia"]?.ToString() + row["Mes"]?.ToString() + AnoLancamento + row["Historico_Flexivel"]?.ToString() + row["Origem"]?.ToString() + row["Tipo"]?.ToString() + row["CNPJ_CPF"]?.ToString() + row["Nomenclatura"]?.ToString() + row["Centro_Custo_Devedor"]?.ToString() + row["Centro_Custo_Credor"]?.ToString() + row["Agrupamento_Devedor"]?.ToString() + row["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }
                            else
                            {
                                strDados += row["Devedora"]?.ToString() + row["Credora"]?.ToString() + Simbolo + Documento + Ordem + HistoricoPadrao + delta.ToString() + strLinhaU + "000000000000" + row["Dia"]?.ToString() + row["Mes"]?.ToString() + AnoLancamento + row["Historico_Flexivel"]?.ToString() + row["Origem"]?.ToString() + row["Tipo"]?.ToString() + row["CNPJ_CPF"]?.ToString() + row["Nomenclatura"]?.ToString() + row["Centro_Custo_Devedor"]?.ToString() + row["Centro_Custo_Credor"]?.ToString() + row["Agrupamento_Devedor"]?.ToString() + row["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }

                        }

                    }

                }

                // Nothing is written when the loop added nothing and strDados was empty on entry.
                if (strDados != "")
                {

                    strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                    try
                    {
                        if (!Directory.Exists(strCaminho))
                            Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception)
                    {

                    }


                    // Second check guards against overwriting a file that appeared while rows were
                    // processed.
                    if (!File.Exists(strCaminho + strFile))
                    {
                        File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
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
                // Errors end this export only; the caller can still go on to other layouts or
                // months.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }

        }
        #endregion

        #region HIST.¨PAD.¨CONTABIL.P/¨LAYOUT.¨NBS
        /// <summary>
        /// Same steps and record format as the two methods above, apart from the log wording. All
        /// four use the same folder scheme, so two layouts given the same strFile for one month
        /// would find each other's file and stop.
        /// </summary>
        protected void Layout_NBS(Int32 mes, Int32 ano, ref DataSet dsRegistroArquivos, ref String strDados, ref String strCaminho, ref TextBox txtLocalSistema, ref String strCNPJ, ref String strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref ProgressBar pgStatus)
        {
            try
            {

                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";

                // Returning here also skips the progress reset, so the bar keeps the state the
                // previous export left.
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                //conta registros para pb
                int intCount = 0;
                try
                {
                    intCount = dsRegistroArquivos.Tables[0].Rows.Count;

                    if (intCount > 0)
                        cls.Log_Registra("Exportação NBS - " + mes.ToString() + "/" + ano.ToString() + " | " + intCount.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);

                    pgStatus.Maximum = intCount;
                    pgStatus.Value = 0;
                }
                catch (Exception)
                {

                }

                foreach (DataRow row in dsRegistroArquivos.Tables[0].Rows)
                {
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value += 1;
                    Application.DoEvents();

                    String AnoLancamento = row["Ano"].ToString().Substring(2, 2);
                    String Historico = row["Historico"].ToString();
                    String Linha = row["Linha"].ToString();
                    String Simbolo = row["Simbolo"].ToString();
                    Simbolo = "  ";
                    String Documento = row["Documento"].ToString().Replace(" ", "");
                    // An empty document becomes nine spaces.
                    Documento = "         ".Substring(0, 9 - Documento.Length) + Documento;
                    String Ordem = row["Ordem"].ToString().Replace(" ", "");
                    Ordem = "         ".Substring(0, 5 - Ordem.Length) + Ordem;
                    String HistoricoPadrao = row["Historico_Padrao"].ToString().Replace(" ", "");
                    HistoricoPadrao = "         ".Substring(0, 5 - HistoricoPadrao.Length) + HistoricoPadrao;

                    if (Historico.Length < 29)
                    {
                        // An empty history becomes 29 spaces and takes the single-line branch.
                        Historico = (Historico + "                              ").Substring(0, 29);
                    }
                    if (Historico.Length <= 29)
                    {
                        // The row's Linha text goes straight into the line-number slot here, while
                        // split histories use 1, 2, 3 and so on.
                        strDados += row["Devedora"]?.ToString() + row["Credora"]?.ToString() + Simbolo + Documento + Ordem + HistoricoPadrao + Linha + Historico + row["Valor"]?.ToString() + row["Dia"]?.ToString() + row["Mes"]?.ToString() + AnoLancamento + row["Historico_Flexivel"]?.ToString() + row["Origem"]?.ToString() + row["Tipo"]?.ToString() + row["CNPJ_CPF"]?.ToString() + row["Nomenclatura"]?.ToString() + row["Centro_Custo_Devedor"]?.ToString() + row["Centro_Custo_Credor"]?.ToString() + row["Agrupamento_Devedor"]?.ToString() + row["Agrupamento_Credor"]?.ToString() + "\r\n";
                    }
                    else
                    {
                        //verifica se sobra lixo
                        Int32 intSobraLixo = Historico.Length % 29;
                        Int32 intTam = Historico.Length / 29;
                        Int32 intCalculo;

                        if (intSobraLixo == 0)
                            intCalculo = 0;
                        else
                            intCalculo = 1;

                        // At least 2 in this branch, since Historico is longer than 29.
                        Int32 intQtdLinhasComplemento = intTam + intCalculo;

                        String strLinhaU = "";
                        for (int delta = 1; delta <= intQtdLinhasComplemento; delta++)
                        {
                            if (Historico.Length > 29)
                            {
                                strLinhaU = Historico.Substring(0, 29);
                                Historico = Historico.Replace(strLinhaU, "");
                            }
                            else
                            {
                                // correcao de layout da quebra de linha
                                strLinhaU = Historico + "                                   ";
                                strLinhaU = strLinhaU.Substring(0, 29);
                            }

                            // The final line holds the remaining text padded to 29 and the real
                            // Valor.
                            if (delta == intQtdLinhasComplemento)
                            {
                                strDados += row["Devedora"]?.ToString() + row["Credora"]?.ToString() + Simbolo + Documento + Ordem + HistoricoPadrao + delta.ToString() + strLinhaU + row["Valor"]?.ToString() + row["Dia"]?.ToString() + row["Mes"]?.ToString() + AnoLancamento + row["Historico_Flexivel"]?.ToString() + row["Origem"]?.ToString() + row["Tipo"]?.ToString() + row["CNPJ_CPF"]?.ToString() + row["Nomenclatura"]?.ToString() + row["Centro_Custo_Devedor"]?.ToString() + row["Centro_Custo_Credor"]?.ToString() + row["Agrupamento_Devedor"]?.ToString() + row["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }
                            else
                            {
                                // Lines before the last put the literal 000000000000 in the value
                                // slot.
                                strDados += row["Devedora"]?.ToString() + row["Credora"]?.ToString() + Simbolo + Documento + Ordem + HistoricoPadrao + delta.ToString() + strLinhaU + "000000000000" + row["Dia"]?.ToString() + row["Mes"]?.ToString() + AnoLancamento + row["Historico_Flexivel"]?.ToString() + row["Origem"]?.ToString() + row["Tipo"]?.ToString() + row["CNPJ_CPF"]?.ToString() + row["Nomenclatura"]?.ToString() + row["Centro_Custo_Devedor"]?.ToString() + row["Centro_Custo_Credor"]?.ToString() + row["Agrupamento_Devedor"]?.ToString() + row["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }

                        }

                    }

                }

                if (strDados != "")
                {

                    strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                    try
                    {
                        // Creates any missing parent folders too, so the CNPJ and month levels
                        // appear in one call.
                        if (!Directory.Exists(strCaminho))
                            Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception)
                    {

                    }


                    if (!File.Exists(strCaminho + strFile))
                    {
                        // One file per call: rows are not written as they are processed, so an
                        // error in any row leaves no file.
                        File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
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
                // The message carries strFile, so the log shows which export failed.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }

        }
        #endregion

        #region HIST.¨PAD.¨CONTABIL.P/¨LAYOUT.¨PROENIX
        /// <summary>
        /// Same steps and record format as the three methods above, apart from the layout name in
        /// the start message.
        /// </summary>
        protected void Layout_Proenix(Int32 mes, Int32 ano, ref DataSet dsRegistroArquivos, ref String strDados, ref String strCaminho, ref TextBox txtLocalSistema, ref String strCNPJ, ref String strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref ProgressBar pgStatus)
        {
            try
            {

                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";

                // An existing file stops this method before any row is read, and nothing is logged
                // about the row count.
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                //conta registros para pb
                int intCount = 0;
                try
                {
                    intCount = dsRegistroArquivos.Tables[0].Rows.Count;

                    if (intCount > 0)
                        cls.Log_Registra("Exportação Proenix - " + mes.ToString() + "/" + ano.ToString() + " | " + intCount.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);

                    pgStatus.Maximum = intCount;
                    pgStatus.Value = 0;
                }
                catch (Exception)
                {

                }

                foreach (DataRow row in dsRegistroArquivos.Tables[0].Rows)
                {
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value += 1;
                    Application.DoEvents();

                    // Ano must have at least four characters; 2022 gives 22.
                    String AnoLancamento = row["Ano"].ToString().Substring(2, 2);
                    String Historico = row["Historico"].ToString();
                    String Linha = row["Linha"].ToString();
                    String Simbolo = row["Simbolo"].ToString();
                    Simbolo = "  ";
                    String Documento = row["Documento"].ToString().Replace(" ", "");
                    Documento = "         ".Substring(0, 9 - Documento.Length) + Documento;
                    String Ordem = row["Ordem"].ToString().Replace(" ", "");
                    // Ordem must be five characters or fewer once spaces are removed, or Substring
                    // throws and no file is written.
                    Ordem = "         ".Substring(0, 5 - Ordem.Length) + Ordem;
                    String HistoricoPadrao = row["Historico_Padrao"].ToString().Replace(" ", "");
                    HistoricoPadrao = "         ".Substring(0, 5 - HistoricoPadrao.Length) + HistoricoPadrao;

                    if (Historico.Length < 29)
                    {
                        // After this, lengths under 29 no longer occur, so the split branch is
                        // entered only for text longer than 29.
                        Historico = (Historico + "                              ").Substring(0, 29);
                    }
                    if (Historico.Length <= 29)
                    {
                        strDados += row["Devedora"]?.ToString() + row["Credora"]?.ToString() + Simbolo + Documento + Ordem + HistoricoPadrao + Linha + Historico + row["Valor"]?.ToString() + row["Dia"]?.ToString() + row["Mes"]?.ToString() + AnoLancamento + row["Historico_Flexivel"]?.ToString() + row["Origem"]?.ToString() + row["Tipo"]?.ToString() + row["CNPJ_CPF"]?.ToString() + row["Nomenclatura"]?.ToString() + row["Centro_Custo_Devedor"]?.ToString() + row["Centro_Custo_Credor"]?.ToString() + row["Agrupamento_Devedor"]?.ToString() + row["Agrupamento_Credor"]?.ToString() + "\r\n";
                    }
                    else
                    {
                        //verifica se sobra lixo
                        Int32 intSobraLixo = Historico.Length % 29;
                        Int32 intTam = Historico.Length / 29;
                        Int32 intCalculo;

                        if (intSobraLixo == 0)
                            intCalculo = 0;
                        else
                            intCalculo = 1;

                        // Example: 30 characters gives 1 plus 1 for the remainder, so two lines,
                        // the second holding one character and 28 spaces.
                        Int32 intQtdLinhasComplemento = intTam + intCalculo;

                        String strLinhaU = "";
                        for (int delta = 1; delta <= intQtdLinhasComplemento; delta++)
                        {
                            if (Historico.Length > 29)
                            {
                                strLinhaU = Historico.Substring(0, 29);
                                // Removing the slice shortens Historico, which moves the loop
                                // toward the padded final slice.
                                Historico = Historico.Replace(strLinhaU, "");
                            }
                            else
                            {
                                // correcao de layout da quebra de linha
                                strLinhaU = Historico + "                                   ";
                                strLinhaU = strLinhaU.Substring(0, 29);
                            }

                            // delta equals the computed count only on the final pass, which is the
                            // one that carries Valor.
                            if (delta == intQtdLinhasComplemento)
                            {
                                strDados += row["Devedora"]?.ToString() + row["Credora"]?.ToString() + Simbolo + Documento + Ordem + HistoricoPadrao + delta.ToString() + strLinhaU + row["Valor"]?.ToString() + row["Dia"]?.ToString() + row["Mes"]?.ToString() + AnoLancamento + row["Historico_Flexivel"]?.ToString() + row["Origem"]?.ToString() + row["Tipo"]?.ToString() + row["CNPJ_CPF"]?.ToString() + row["Nomenclatura"]?.ToString() + row["Centro_Custo_Devedor"]?.ToString() + row["Centro_Custo_Credor"]?.ToString() + row["Agrupamento_Devedor"]?.ToString() + row["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }
                            else
                            {
                                strDados += row["Devedora"]?.ToString() + row["Credora"]?.ToString() + Simbolo + Documento + Ordem + HistoricoPadrao + delta.ToString() + strLinhaU + "000000000000" + row["Dia"]?.ToString() + row["Mes"]?.ToString() + AnoLancamento + row["Historico_Flexivel"]?.ToString() + row["Origem"]?.ToString() + row["Tipo"]?.ToString() + row["CNPJ_CPF"]?.ToString() + row["Nomenclatura"]?.ToString() + row["Centro_Custo_Devedor"]?.ToString() + row["Centro_Custo_Credor"]?.ToString() + row["Agrupamento_Devedor"]?.ToString() + row["Agrupamento_Credor"]?.ToString() + "\r\n";
                            }

                        }

                    }

                }

                // Without rows and without incoming text the method ends silently here.
                if (strDados != "")
                {

                    strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                    try
                    {
                        // A failure here is swallowed; the write below then reports the problem
                        // through the outer catch.
                        if (!Directory.Exists(strCaminho))
                            Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception)
                    {

                    }


                    if (!File.Exists(strCaminho + strFile))
                    {
                        // Written through RemoverAcentos, like the other three layouts, then
                        // logged as OK with the full path.
                        File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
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
                // The error line carries the exception message and strFile; nothing is rethrown to
                // the caller.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }

        }
        #endregion
    }
}
