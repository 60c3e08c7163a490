/*
 * Turns the rows of the first table of a DataSet into a fixed-column text file of ledger entries,
 * with one method per accounting layout. Layout_Dealernet, Layout_FlexDB, Layout_Hercules_WK and
 * Layout_IniFlex run the same steps and differ only in the label of their opening log line. Each
 * one builds the target folder from the system path, the CNPJ text, the year and the month, and
 * stops if the file is already there. It then walks the rows while advancing a progress bar,
 * adding one text line to the ref string strDados per row, or several lines when the row's
 * Historico is longer than 29 characters. When strDados ends up non-empty, the folder is created
 * and the text, passed through RemoverAcentos, is written once; successes, skips and errors are
 * all reported through cls.Log_Registra.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace velviza
{
    partial class clsExportacaoContabil
    {

        /// <summary>
        /// Builds the Dealernet export for one month. strCaminho and strDados are ref parameters,
        /// so the caller sees the folder path and the accumulated text after return. strDados is
        /// appended to and never cleared here, so any text it holds on entry ends up at the start
        /// of the file. Nothing is thrown back to the caller: every failure inside the outer try
        /// becomes one ERRO log line.
        /// </summary>
        protected void Layout_Dealernet(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref ProgressBar pgStatus)
        {

            // Any exception from here on, including bad cell values met inside the row loop, jumps
            // to the final catch. Lines already appended stay in strDados, but the write step is
            // skipped, so no file is produced for that run.
            try
            {

                // The folder is the system path, then intg\Contabil\Lancamentos, then the CNPJ
                // text, then a six-digit period: the year padded to four digits followed by the
                // month padded to two. For example, mes 3 contributes "03" after the year's
                // digits.
                strCaminho = txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + strCNPJ + @"\" + ano.ToString("0000") + mes.ToString("00") + @"\";

                // An existing file is never overwritten. The method logs and returns before
                // touching the progress bar or strDados, and the user has to delete the file to
                // export it again.
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                // Used only for the log message and the progress bar's range, not to control the
                // loop.
                int contagemTotal = 0;

                #region Progressbar
                // Exceptions while preparing the bar are swallowed so the export goes on. If the
                // DataSet has no first table, the foreach below then throws and the outer catch
                // logs it.
                try
                {
                    contagemTotal = dsRegistroArquivos.Tables[0].Rows.Count;
                    
                    // With zero rows there is no log line here. If strDados was empty on entry, no
                    // file is written and no message at all is produced.
                    if (contagemTotal > 0) cls.Log_Registra("Exportação Dealernet - " + mes.ToString() + "/" + ano.ToString() + " | " + contagemTotal.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
                    // Maximum is set before Value is reset to 0. The bar then finishes exactly at
                    // Maximum after one step per row.
                    pgStatus.Maximum = contagemTotal;
                    pgStatus.Value = 0;

                }
                catch (Exception erro)
                {

                }
                #endregion

                foreach (DataRow dr in dsRegistroArquivos.Tables[0].Rows)
                {

                    #region Progressbar
                    // Reassigned on every row with the same count, so the range stays equal to the
                    // number of rows being walked.
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    // One step per source row, not per output line. A row whose Historico is split
                    // into several lines still advances the bar by one.
                    pgStatus.Value = pgStatus.Value + 1;
                    // The loop runs on the UI thread. DoEvents lets the form repaint the bar and
                    // handle pending input between rows, so other handlers on the form can run
                    // while the export is in progress.
                    Application.DoEvents(); // Atualiza progressbar na tela!
                    #endregion

                    // Keeps the third and fourth characters of Ano, so a four-digit year yields
                    // its last two digits for the two-character year field. A value shorter than
                    // four characters makes Substring throw, and the outer catch logs that.
                    string AnoArquivo = dr["Ano"].ToString().Substring(2, 2);
                    string Historico = dr["Historico"].ToString();
                    string Linha = dr["Linha"].ToString();
                    string Simbolo = dr["Simbolo"].ToString();
                    // The two-character Simbolo field is always written as two spaces, whatever
                    // the row holds.
                    Simbolo = "  ";
                    // Spaces are stripped and the value is right-aligned in 9 characters by
                    // prefixing 9 minus its length spaces. For example, "12 34" becomes "1234"
                    // with five leading spaces. A value longer than 9 characters gives Substring a
                    // negative length and throws.
                    String Doc = dr["Documento"].ToString().Replace(" ", "");
                    Doc = "         ".Substring(0, 9 - Doc.Length) + Doc;
                    // Same right-alignment, but to width 5, taking the first 5 minus length spaces
                    // of the 9-space literal. For example, "7" becomes four spaces followed by
                    // "7". More than 5 characters throws.
                    String ordem = dr["Ordem"].ToString().Replace(" ", "");
                    ordem = "         ".Substring(0, 5 - ordem.Length) + ordem;
                    // Historico_Padrao is right-aligned to 5 characters the same way, with the
                    // same overflow behavior.
                    String pad = dr["Historico_Padrao"].ToString().Replace(" ", "");
                    pad = "         ".Substring(0, 5 - pad.Length) + pad;

                    // A short text is padded with trailing spaces to exactly 29 characters. For
                    // example, "ABC" becomes "ABC" plus 26 spaces, and an empty value becomes 29
                    // spaces. Appending 30 spaces before cutting guarantees there is always enough
                    // to reach 29.
                    if (Historico.Length < 29)
                    {
                        Historico = (Historico + "                              ").Substring(0, 29);
                    }


                    // After the padding, this branch covers every text of up to 29 characters, and
                    // each such row produces exactly one line. Only texts longer than 29
                    // characters go to the splitting branch.
                    if (Historico.Length <= 29)
                    {
                        // The trailing comments give field widths that add up to 151 characters
                        // before CRLF. Only Simbolo, Doc, ordem, pad and Historico are sized in
                        // this method; Linha and every other column are written exactly as the
                        // cell's ToString returns them. A DBNull cell therefore shortens the line,
                        // and a missing column makes the indexer throw.
                        strDados = strDados +
                            dr["Devedora"]?.ToString() + //3
                            dr["Credora"]?.ToString() + //3
                            Simbolo + // 2
                            Doc + //9
                            ordem + //5
                            pad + //5
                            Linha + //5
                            Historico + //29
                            dr["Valor"]?.ToString() + //13
                            dr["Dia"]?.ToString() + //2
                            dr["Mes"]?.ToString() + //2
                            AnoArquivo + //2
                            dr["Historico_Flexivel"]?.ToString() + //5
                            dr["Origem"]?.ToString() + //2
                            dr["Tipo"]?.ToString() + //1
                            dr["CNPJ_CPF"]?.ToString() + //18
                            dr["Nomenclatura"]?.ToString() + //5
                            dr["Centro_Custo_Devedor"]?.ToString() + //10
                            dr["Centro_Custo_Credor"]?.ToString() + //10
                            dr["Agrupamento_Devedor"]?.ToString() + //10
                            dr["Agrupamento_Credor"]?.ToString() + //10
                            "\r\n";
                    }
                    else
                    {

                        // These three values compute the number of 29-character lines, rounding
                        // up. For 70 characters: 70 % 29 = 12 and 70 / 29 = 2, so one extra line
                        // is added and contagemFull is 3. For 58 characters the remainder is 0, so
                        // it stays at 2.
                        int diferenca = Historico.Length % 29;
                        int quantDividido = Historico.Length / 29;
                        int contagemDiferenca = 0;

                        if (diferenca == 0) contagemDiferenca = 0;
                        else contagemDiferenca = 1;

                        int contagemFull = quantDividido + contagemDiferenca;

                        // Holds the 29-character slice that goes into the text field of the
                        // current output line.
                        string retirado = "";

                        // index starts at 1 and doubles as the line number written into the
                        // 5-character field, taking the place of the row's Linha value for split
                        // texts.
                        for (int index = 1; index <= contagemFull; index++)
                        {

                            // Trace for 70 characters: pass 1 takes 29 and leaves 41, pass 2 takes
                            // 29 and leaves 12, and pass 3 takes the else branch and pads those 12
                            // to 29. With exactly 58 characters, pass 2 sees 29, which is not
                            // greater than 29, so it also goes to the else branch.
                            if (Historico.Length > 29)
                            {
                                // The leading 29 characters become this line's text and are
                                // removed from Historico, so the next pass starts at the following
                                // part.
                                retirado = Historico.Substring(0, 29);
                                Historico = Historico.Replace(retirado, "");
                            }
                            else
                            {
                                // The final remainder is padded with 35 spaces and cut back to 29
                                // characters. A remainder that is already exactly 29 characters
                                // long passes through unchanged.
                                retirado = Historico + "                                   ";
                                retirado = retirado.Substring(0, 29);
                            }

                            // Only the last line of a split entry carries the real Valor.
                            if (index == contagemFull)
                            {
                                // Same layout as a single-line entry, except the line field is
                                // index right-aligned to 5 characters; for example, 3 becomes four
                                // spaces and "3".
                                strDados = strDados +
                                    dr["Devedora"]?.ToString() + //3
                                    dr["Credora"]?.ToString() + //3
                                    Simbolo + // 2
                                    Doc + //9
                                    ordem + //5
                                    pad + //5
                                    (index).ToString().PadLeft(5) + //5
                                    retirado + //29
                                    dr["Valor"]?.ToString() + //13
                                    dr["Dia"]?.ToString() + //2
                                    dr["Mes"]?.ToString() + //2
                                    AnoArquivo + //2
                                    dr["Historico_Flexivel"]?.ToString() + //5
                                    dr["Origem"]?.ToString() + //2
                                    dr["Tipo"]?.ToString() + //1
                                    dr["CNPJ_CPF"]?.ToString() + //18
                                    dr["Nomenclatura"]?.ToString() + //5
                                    dr["Centro_Custo_Devedor"]?.ToString() + //10
                                    dr["Centro_Custo_Credor"]?.ToString() + //10
                                    dr["Agrupamento_Devedor"]?.ToString() + //10
                                    dr["Agrupamento_Credor"]?.ToString() + //10
                                    "\r\n";
                            }
                            else
                            {
                                // Continuation lines carry thirteen zeros in the value field, so
                                // the entry's amount appears only once, on its last line, while
                                // date, accounts and the other columns repeat on every line.
                                strDados = strDados +
                                    dr["Devedora"]?.ToString() + //3
                                    dr["Credora"]?.ToString() + //3
                                    Simbolo + // 2
                                    Doc + //9
                                    ordem + //5
                                    pad + //5
                                    (index).ToString().PadLeft(5) + //5
                                    retirado + //29
                                    "0000000000000" + //13
                                    dr["Dia"]?.ToString() + //2
                                    dr["Mes"]?.ToString() + //2
                                    AnoArquivo + //2
                                    dr["Historico_Flexivel"]?.ToString() + //5
                                    dr["Origem"]?.ToString() + //2
                                    dr["Tipo"]?.ToString() + //1
                                    dr["CNPJ_CPF"]?.ToString() + //18
                                    dr["Nomenclatura"]?.ToString() + //5
                                    dr["Centro_Custo_Devedor"]?.ToString() + //10
                                    dr["Centro_Custo_Credor"]?.ToString() + //10
                                    dr["Agrupamento_Devedor"]?.ToString() + //10
                                    dr["Agrupamento_Credor"]?.ToString() + //10
                                    "\r\n";
                            }

                        }
                    }
                }

                // Nothing is written when no lines were produced and strDados was empty on entry.
                if (strDados != "")
                {
                    // Rebuilt with the same formula as at the start, so it matches the path
                    // checked earlier.
                    strCaminho = txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + strCNPJ + @"\" + ano.ToString("0000") + mes.ToString("00") + @"\";

                    #region Create Directory
                    try
                    {
                        // A failure to create the folder is ignored here. The write below then
                        // fails and the outer catch reports it as ERRO.
                        if (!Directory.Exists(strCaminho)) Directory.CreateDirectory(strCaminho);
                    }
                    catch (System.Exception ex)
                    {
                    }
                    #endregion

                    // Checked once more right before writing. If the file exists now, it is left
                    // alone and the built text is not saved.
                    if (!File.Exists(strCaminho + strFile))
                    {
                        // The text is passed through RemoverAcentos before saving. WriteAllText
                        // without an encoding argument writes UTF-8 without a byte order mark.
                        File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
                        // The success message includes the full path of the written file.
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
                // The message carries only ex.Message, not the stack, together with the file name.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }

        /// <summary>
        /// FlexDB export, step for step the same as Layout_Dealernet: the same path, the same row
        /// layout and the same 29-character splitting of Historico. Only the label of the opening
        /// log line differs, so a change to the line format has to be made in each layout method.
        /// </summary>
        protected void Layout_FlexDB(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref ProgressBar pgStatus)
        {
            try
            {

                // Same folder scheme: CNPJ text, then the year in four digits followed by the
                // month in two.
                strCaminho = txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + strCNPJ + @"\" + ano.ToString("0000") + mes.ToString("00") + @"\";

                // Returns before any work when the target file is already there; the progress bar
                // keeps whatever state it had.
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                int contagemTotal = 0;

                #region Progressbar
                // The setup of the count, log and bar is guarded separately, so a failure here
                // does not stop the export.
                try
                {
                    contagemTotal = dsRegistroArquivos.Tables[0].Rows.Count;
                    
                    // The label "Exportação FlexDB" is the only text that tells this layout apart
                    // from the others in the log.
                    if (contagemTotal > 0) cls.Log_Registra("Exportação FlexDB - " + mes.ToString() + "/" + ano.ToString() + " | " + contagemTotal.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
                    pgStatus.Maximum = contagemTotal;
                    pgStatus.Value = 0;

                }
                catch (Exception erro)
                {

                }
                #endregion

                foreach (DataRow dr in dsRegistroArquivos.Tables[0].Rows)
                {

                    #region Progressbar
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    // Advances once per DataRow. When the inner setup succeeded, the bar reaches
                    // its Maximum on the last row.
                    pgStatus.Value = pgStatus.Value + 1;
                    // Yields to the UI message loop between rows so the bar is redrawn during long
                    // exports.
                    Application.DoEvents(); // Atualiza progressbar na tela!
                    #endregion

                    // Two-digit year taken from positions 2 and 3 of Ano.
                    string AnoArquivo = dr["Ano"].ToString().Substring(2, 2);
                    string Historico = dr["Historico"].ToString();
                    string Linha = dr["Linha"].ToString();
                    string Simbolo = dr["Simbolo"].ToString();
                    // The output always carries two spaces in the Simbolo position.
                    Simbolo = "  ";
                    String Doc = dr["Documento"].ToString().Replace(" ", "");
                    // Right-aligns the space-stripped document number in 9 characters. Values over
                    // 9 characters throw and abort the whole export into the ERRO log.
                    Doc = "         ".Substring(0, 9 - Doc.Length) + Doc;
                    String ordem = dr["Ordem"].ToString().Replace(" ", "");
                    // ordem and pad are both right-aligned to 5 characters using the 9-space
                    // literal. An empty value becomes five spaces.
                    ordem = "         ".Substring(0, 5 - ordem.Length) + ordem;
                    String pad = dr["Historico_Padrao"].ToString().Replace(" ", "");
                    pad = "         ".Substring(0, 5 - pad.Length) + pad;


                    if (Historico.Length < 29)
                    {
                        // Guarantees at least 29 characters, so the single-line branch below
                        // always writes a full-width text field.
                        Historico = (Historico + "                              ").Substring(0, 29);
                    }


                    if (Historico.Length <= 29)
                    {
                        // A single-line entry writes Linha as stored in the row. The 5-character
                        // width noted beside it is not enforced by this code.
                        strDados = strDados +
                            dr["Devedora"]?.ToString() + //3
                            dr["Credora"]?.ToString() + //3
                            Simbolo + // 2
                            Doc + //9
                            ordem + //5
                            pad + //5
                            Linha + //5
                            Historico + //29
                            dr["Valor"]?.ToString() + //13
                            dr["Dia"]?.ToString() + //2
                            dr["Mes"]?.ToString() + //2
                            AnoArquivo + //2
                            dr["Historico_Flexivel"]?.ToString() + //5
                            dr["Origem"]?.ToString() + //2
                            dr["Tipo"]?.ToString() + //1
                            dr["CNPJ_CPF"]?.ToString() + //18
                            dr["Nomenclatura"]?.ToString() + //5
                            dr["Centro_Custo_Devedor"]?.ToString() + //10
                            dr["Centro_Custo_Credor"]?.ToString() + //10
                            dr["Agrupamento_Devedor"]?.ToString() + //10
                            dr["Agrupamento_Credor"]?.ToString() + //10
                            "\r\n";
                    }
                    else
                    {

                        // Ceiling of length divided by 29. For example, 30 characters gives 1 full
                        // line plus 1 for the single leftover character, so 2 lines.
                        int diferenca = Historico.Length % 29;
                        int quantDividido = Historico.Length / 29;
                        int contagemDiferenca = 0;

                        if (diferenca == 0) contagemDiferenca = 0;
                        else contagemDiferenca = 1;

                        int contagemFull = quantDividido + contagemDiferenca;

                        string retirado = "";

                        // Each pass emits one output line, so a 30-character text produces lines
                        // numbered 1 and 2 in the line field.
                        for (int index = 1; index <= contagemFull; index++)
                        {

                            // While more than 29 characters remain, a full slice is cut from the
                            // front; the rest is handled by the padding branch.
                            if (Historico.Length > 29)
                            {
                                retirado = Historico.Substring(0, 29);
                                Historico = Historico.Replace(retirado, "");
                            }
                            else
                            {
                                // For the 30-character example, the second pass has 1 character
                                // left and pads it with spaces to 29.
                                retirado = Historico + "                                   ";
                                retirado = retirado.Substring(0, 29);
                            }

                            // The last pass writes the entry's Valor; every earlier pass writes
                            // zeros instead.
                            if (index == contagemFull)
                            {
                                strDados = strDados +
                                    dr["Devedora"]?.ToString() + //3
                                    dr["Credora"]?.ToString() + //3
                                    Simbolo + // 2
                                    Doc + //9
                                    ordem + //5
                                    pad + //5
                                    (index).ToString().PadLeft(5) + //5
                                    retirado + //29
                                    dr["Valor"]?.ToString() + //13
                                    dr["Dia"]?.ToString() + //2
                                    dr["Mes"]?.ToString() + //2
                                    AnoArquivo + //2
                                    dr["Historico_Flexivel"]?.ToString() + //5
                                    dr["Origem"]?.ToString() + //2
                                    dr["Tipo"]?.ToString() + //1
                                    dr["CNPJ_CPF"]?.ToString() + //18
                                    dr["Nomenclatura"]?.ToString() + //5
                                    dr["Centro_Custo_Devedor"]?.ToString() + //10
                                    dr["Centro_Custo_Credor"]?.ToString() + //10
                                    dr["Agrupamento_Devedor"]?.ToString() + //10
                                    dr["Agrupamento_Credor"]?.ToString() + //10
                                    "\r\n";
                            }
                            else
                            {
                                // Zero-valued continuation line: it keeps the same accounts,
                                // document and date as the entry so its text lines stay grouped
                                // with it.
                                strDados = strDados +
                                    dr["Devedora"]?.ToString() + //3
                                    dr["Credora"]?.ToString() + //3
                                    Simbolo + // 2
                                    Doc + //9
                                    ordem + //5
                                    pad + //5
                                    (index).ToString().PadLeft(5) + //5
                                    retirado + //29
                                    "0000000000000" + //13
                                    dr["Dia"]?.ToString() + //2
                                    dr["Mes"]?.ToString() + //2
                                    AnoArquivo + //2
                                    dr["Historico_Flexivel"]?.ToString() + //5
                                    dr["Origem"]?.ToString() + //2
                                    dr["Tipo"]?.ToString() + //1
                                    dr["CNPJ_CPF"]?.ToString() + //18
                                    dr["Nomenclatura"]?.ToString() + //5
                                    dr["Centro_Custo_Devedor"]?.ToString() + //10
                                    dr["Centro_Custo_Credor"]?.ToString() + //10
                                    dr["Agrupamento_Devedor"]?.ToString() + //10
                                    dr["Agrupamento_Credor"]?.ToString() + //10
                                    "\r\n";
                            }

                        }
                    }
                }

                // A month with no rows and an empty strDados on entry leaves the disk untouched
                // and logs nothing further.
                if (strDados != "")
                {
                    strCaminho = txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + strCNPJ + @"\" + ano.ToString("0000") + mes.ToString("00") + @"\";

                    // Criar diretorio
                    #region CreateDirectory
                    try
                    {
                        // Creates every missing level of the path in one call. Errors are ignored
                        // at this step.
                        if (!Directory.Exists(strCaminho)) Directory.CreateDirectory(strCaminho);

                    }
                    catch (Exception)
                    {

                    }
                    #endregion

                    // Guards the write the same way as the start of the method, so an existing
                    // file is never replaced.
                    if (!File.Exists(strCaminho + strFile))
                    {
                        // The file holds strDados exactly as built, after RemoverAcentos, with
                        // CRLF after every line, including the last.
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
                // Reports any failure from the path, rows, folder or write steps as a single ERRO
                // line naming the file.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }

        /// <summary>
        /// Hercules_WK export, identical in behavior to the other layout methods here apart from
        /// its log label. It fills the ref strDados and strCaminho and writes the file only if it
        /// does not already exist.
        /// </summary>
        protected void Layout_Hercules_WK(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref ProgressBar pgStatus)
        {
            try
            {

                // The path depends on the text box contents at call time, so changing
                // txtLocalSistema.Text changes where files are looked for and written.
                strCaminho = txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + strCNPJ + @"\" + ano.ToString("0000") + mes.ToString("00") + @"\";

                // The skip message tells the user to delete the file and sync again to regenerate
                // it.
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                int contagemTotal = 0;

                #region Progressbar
                try
                {
                    contagemTotal = dsRegistroArquivos.Tables[0].Rows.Count;
                    
                    // The log line shows the month and year unpadded, then the number of source
                    // rows, not the number of lines written.
                    if (contagemTotal > 0) cls.Log_Registra("Exportação Hercules_WK - " + mes.ToString() + "/" + ano.ToString() + " | " + contagemTotal.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
                    pgStatus.Maximum = contagemTotal;
                    pgStatus.Value = 0;

                }
                catch (Exception erro)
                {

                }
                #endregion

                foreach (DataRow dr in dsRegistroArquivos.Tables[0].Rows)
                {

                    #region Progressbar
                    // Keeps the bar's range tied to the current row count on every step.
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    Application.DoEvents(); // Atualiza progressbar na tela!
                    #endregion

                    // Ano must have at least four characters or Substring throws.
                    string AnoArquivo = dr["Ano"].ToString().Substring(2, 2);
                    string Historico = dr["Historico"].ToString();
                    string Linha = dr["Linha"].ToString();
                    string Simbolo = dr["Simbolo"].ToString();
                    Simbolo = "  ";
                    String Doc = dr["Documento"].ToString().Replace(" ", "");
                    // Produces a 9-character field: spaces first, then the digits or characters of
                    // Documento with inner spaces removed.
                    Doc = "         ".Substring(0, 9 - Doc.Length) + Doc;
                    String ordem = dr["Ordem"].ToString().Replace(" ", "");
                    // Width-5 fields: an input of exactly 5 characters gets no padding, and 6 or
                    // more characters throws.
                    ordem = "         ".Substring(0, 5 - ordem.Length) + ordem;
                    String pad = dr["Historico_Padrao"].ToString().Replace(" ", "");
                    pad = "         ".Substring(0, 5 - pad.Length) + pad;


                    // Texts of 29 characters or fewer end at exactly 29, which sends them to the
                    // single-line branch.
                    if (Historico.Length < 29)
                    {
                        Historico = (Historico + "                              ").Substring(0, 29);
                    }


                    if (Historico.Length <= 29)
                    {
                        // One output line per row whenever Historico fits in 29 characters, using
                        // the row's own Linha value.
                        strDados = strDados +
                            dr["Devedora"]?.ToString() + //3
                            dr["Credora"]?.ToString() + //3
                            Simbolo + // 2
                            Doc + //9
                            ordem + //5
                            pad + //5
                            Linha + //5
                            Historico + //29
                            dr["Valor"]?.ToString() + //13
                            dr["Dia"]?.ToString() + //2
                            dr["Mes"]?.ToString() + //2
                            AnoArquivo + //2
                            dr["Historico_Flexivel"]?.ToString() + //5
                            dr["Origem"]?.ToString() + //2
                            dr["Tipo"]?.ToString() + //1
                            dr["CNPJ_CPF"]?.ToString() + //18
                            dr["Nomenclatura"]?.ToString() + //5
                            dr["Centro_Custo_Devedor"]?.ToString() + //10
                            dr["Centro_Custo_Credor"]?.ToString() + //10
                            dr["Agrupamento_Devedor"]?.ToString() + //10
                            dr["Agrupamento_Credor"]?.ToString() + //10
                            "\r\n";
                    }
                    else
                    {

                        // Number of output lines is length divided by 29, plus one when there is a
                        // remainder. A text of exactly 87 characters gives 87 / 29 = 3 with
                        // remainder 0, so 3 lines.
                        int diferenca = Historico.Length % 29;
                        int quantDividido = Historico.Length / 29;
                        int contagemDiferenca = 0;

                        if (diferenca == 0) contagemDiferenca = 0;
                        else contagemDiferenca = 1;

                        int contagemFull = quantDividido + contagemDiferenca;

                        string retirado = "";

                        for (int index = 1; index <= contagemFull; index++)
                        {

                            // For 87 characters, passes 1 and 2 each cut 29, and pass 3 finds 29
                            // left and takes the padding branch without changing it.
                            if (Historico.Length > 29)
                            {
                                retirado = Historico.Substring(0, 29);
                                Historico = Historico.Replace(retirado, "");
                            }
                            else
                            {
                                // The padding literal is longer than 29 characters, so the cut to
                                // 29 never runs past the end of the string.
                                retirado = Historico + "                                   ";
                                retirado = retirado.Substring(0, 29);
                            }

                            // Marks the final line of the split entry, the one that carries Valor.
                            if (index == contagemFull)
                            {
                                // The line number field is index padded on the left to 5
                                // characters, so lines read 1, 2, 3 in order.
                                strDados = strDados +
                                    dr["Devedora"]?.ToString() + //3
                                    dr["Credora"]?.ToString() + //3
                                    Simbolo + // 2
                                    Doc + //9
                                    ordem + //5
                                    pad + //5
                                    (index).ToString().PadLeft(5) + //5
                                    retirado + //29
                                    dr["Valor"]?.ToString() + //13
                                    dr["Dia"]?.ToString() + //2
                                    dr["Mes"]?.ToString() + //2
                                    AnoArquivo + //2
                                    dr["Historico_Flexivel"]?.ToString() + //5
                                    dr["Origem"]?.ToString() + //2
                                    dr["Tipo"]?.ToString() + //1
                                    dr["CNPJ_CPF"]?.ToString() + //18
                                    dr["Nomenclatura"]?.ToString() + //5
                                    dr["Centro_Custo_Devedor"]?.ToString() + //10
                                    dr["Centro_Custo_Credor"]?.ToString() + //10
                                    dr["Agrupamento_Devedor"]?.ToString() + //10
                                    dr["Agrupamento_Credor"]?.ToString() + //10
                                    "\r\n";
                            }
                            else
                            {
                                // Earlier lines put "0000000000000" in the 13-character value
                                // field.
                                strDados = strDados +
                                    dr["Devedora"]?.ToString() + //3
                                    dr["Credora"]?.ToString() + //3
                                    Simbolo + // 2
                                    Doc + //9
                                    ordem + //5
                                    pad + //5
                                    (index).ToString().PadLeft(5) + //5
                                    retirado + //29
                                    "0000000000000" + //13
                                    dr["Dia"]?.ToString() + //2
                                    dr["Mes"]?.ToString() + //2
                                    AnoArquivo + //2
                                    dr["Historico_Flexivel"]?.ToString() + //5
                                    dr["Origem"]?.ToString() + //2
                                    dr["Tipo"]?.ToString() + //1
                                    dr["CNPJ_CPF"]?.ToString() + //18
                                    dr["Nomenclatura"]?.ToString() + //5
                                    dr["Centro_Custo_Devedor"]?.ToString() + //10
                                    dr["Centro_Custo_Credor"]?.ToString() + //10
                                    dr["Agrupamento_Devedor"]?.ToString() + //10
                                    dr["Agrupamento_Credor"]?.ToString() + //10
                                    "\r\n";
                            }

                        }
                    }
                }

                // Writing happens only after every row has been formatted; an exception in any row
                // means no partial file is written.
                if (strDados != "")
                {
                    strCaminho = txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + strCNPJ + @"\" + ano.ToString("0000") + mes.ToString("00") + @"\";

                    // Criar diretorio
                    #region CreateDirectory
                    try
                    {
                        // Ignored errors here surface later as a failed write in the ERRO log.
                        if (!Directory.Exists(strCaminho)) Directory.CreateDirectory(strCaminho);

                    }
                    catch (Exception)
                    {

                    }
                    #endregion

                    if (!File.Exists(strCaminho + strFile))
                    {
                        // Creates the file; the second existence check just before this line keeps
                        // an existing file intact.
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
                // Errors do not propagate; the caller only learns of them through the log
                // controls.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }

        /// <summary>
        /// IniFlex export, running the same path check, row formatting, Historico splitting and
        /// write steps as the other layout methods, with "Exportação IniFlex" as its log label.
        /// </summary>
        protected void Layout_IniFlex(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref ProgressBar pgStatus)
        {
            try
            {

                // The same folder layout is used by every layout method, so two layouts exported
                // with the same strFile for the same CNPJ and month compete for one file.
                strCaminho = txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + strCNPJ + @"\" + ano.ToString("0000") + mes.ToString("00") + @"\";

                // Stops immediately when the target already exists, leaving strDados as it was
                // passed in.
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                int contagemTotal = 0;

                #region Progressbar
                try
                {
                    // A DataSet with no tables makes this throw. The empty catch hides that, and
                    // the loop below raises it again.
                    contagemTotal = dsRegistroArquivos.Tables[0].Rows.Count;
                    
                    if (contagemTotal > 0) cls.Log_Registra("Exportação IniFlex - " + mes.ToString() + "/" + ano.ToString() + " | " + contagemTotal.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
                    pgStatus.Maximum = contagemTotal;
                    pgStatus.Value = 0;

                }
                catch (Exception erro)
                {

                }
                #endregion

                foreach (DataRow dr in dsRegistroArquivos.Tables[0].Rows)
                {

                    #region Progressbar
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    // Steps once per row; after the last row, Value equals the row count.
                    pgStatus.Value = pgStatus.Value + 1;
                    Application.DoEvents(); // Atualiza progressbar na tela!
                    #endregion

                    // Keeps only the last two digits of a four-digit Ano for the file's year
                    // field.
                    string AnoArquivo = dr["Ano"].ToString().Substring(2, 2);
                    string Historico = dr["Historico"].ToString();
                    string Linha = dr["Linha"].ToString();
                    string Simbolo = dr["Simbolo"].ToString();
                    Simbolo = "  ";
                    String Doc = dr["Documento"].ToString().Replace(" ", "");
                    // Leading spaces pad the document number to 9 characters; more than 9
                    // characters raises an exception and ends the run.
                    Doc = "         ".Substring(0, 9 - Doc.Length) + Doc;
                    String ordem = dr["Ordem"].ToString().Replace(" ", "");
                    // Right-aligns ordem and pad to 5 characters.
                    ordem = "         ".Substring(0, 5 - ordem.Length) + ordem;
                    String pad = dr["Historico_Padrao"].ToString().Replace(" ", "");
                    pad = "         ".Substring(0, 5 - pad.Length) + pad;


                    if (Historico.Length < 29)
                    {
                        // Short texts gain trailing spaces up to 29 characters.
                        Historico = (Historico + "                              ").Substring(0, 29);
                    }


                    if (Historico.Length <= 29)
                    {
                        // A single line per row, with the text field always exactly 29 characters
                        // wide.
                        strDados = strDados +
                            dr["Devedora"]?.ToString() + //3
                            dr["Credora"]?.ToString() + //3
                            Simbolo + // 2
                            Doc + //9
                            ordem + //5
                            pad + //5
                            Linha + //5
                            Historico + //29
                            dr["Valor"]?.ToString() + //13
                            dr["Dia"]?.ToString() + //2
                            dr["Mes"]?.ToString() + //2
                            AnoArquivo + //2
                            dr["Historico_Flexivel"]?.ToString() + //5
                            dr["Origem"]?.ToString() + //2
                            dr["Tipo"]?.ToString() + //1
                            dr["CNPJ_CPF"]?.ToString() + //18
                            dr["Nomenclatura"]?.ToString() + //5
                            dr["Centro_Custo_Devedor"]?.ToString() + //10
                            dr["Centro_Custo_Credor"]?.ToString() + //10
                            dr["Agrupamento_Devedor"]?.ToString() + //10
                            dr["Agrupamento_Credor"]?.ToString() + //10
                            "\r\n";
                    }
                    else
                    {

                        // Integer division plus one extra line for any remainder: for 100
                        // characters, 100 / 29 = 3 remainder 13, so 4 lines.
                        int diferenca = Historico.Length % 29;
                        int quantDividido = Historico.Length / 29;
                        int contagemDiferenca = 0;

                        if (diferenca == 0) contagemDiferenca = 0;
                        else contagemDiferenca = 1;

                        int contagemFull = quantDividido + contagemDiferenca;

                        string retirado = "";

                        // For 100 characters, passes 1 to 3 cut 29 each, leaving 13 characters
                        // that pass 4 pads.
                        for (int index = 1; index <= contagemFull; index++)
                        {

                            // Full 29-character slices are taken while more than 29 characters
                            // remain.
                            if (Historico.Length > 29)
                            {
                                retirado = Historico.Substring(0, 29);
                                Historico = Historico.Replace(retirado, "");
                            }
                            else
                            {
                                // Pads the final piece to 29 characters with spaces.
                                retirado = Historico + "                                   ";
                                retirado = retirado.Substring(0, 29);
                            }

                            if (index == contagemFull)
                            {
                                strDados = strDados +
                                    dr["Devedora"]?.ToString() + //3
                                    dr["Credora"]?.ToString() + //3
                                    Simbolo + // 2
                                    Doc + //9
                                    ordem + //5
                                    pad + //5
                                    (index).ToString().PadLeft(5) + //5
                                    retirado + //29
                                    dr["Valor"]?.ToString() + //13
                                    dr["Dia"]?.ToString() + //2
                                    dr["Mes"]?.ToString() + //2
                                    AnoArquivo + //2
                                    dr["Historico_Flexivel"]?.ToString() + //5
                                    dr["Origem"]?.ToString() + //2
                                    dr["Tipo"]?.ToString() + //1
                                    dr["CNPJ_CPF"]?.ToString() + //18
                                    dr["Nomenclatura"]?.ToString() + //5
                                    dr["Centro_Custo_Devedor"]?.ToString() + //10
                                    dr["Centro_Custo_Credor"]?.ToString() + //10
                                    dr["Agrupamento_Devedor"]?.ToString() + //10
                                    dr["Agrupamento_Credor"]?.ToString() + //10
                                    "\r\n";
                            }
                            else
                            {
                                // Continuation lines: same header and trailing columns as the
                                // entry, with a zero amount.
                                strDados = strDados +
                                    dr["Devedora"]?.ToString() + //3
                                    dr["Credora"]?.ToString() + //3
                                    Simbolo + // 2
                                    Doc + //9
                                    ordem + //5
                                    pad + //5
                                    (index).ToString().PadLeft(5) + //5
                                    retirado + //29
                                    "0000000000000" + //13
                                    dr["Dia"]?.ToString() + //2
                                    dr["Mes"]?.ToString() + //2
                                    AnoArquivo + //2
                                    dr["Historico_Flexivel"]?.ToString() + //5
                                    dr["Origem"]?.ToString() + //2
                                    dr["Tipo"]?.ToString() + //1
                                    dr["CNPJ_CPF"]?.ToString() + //18
                                    dr["Nomenclatura"]?.ToString() + //5
                                    dr["Centro_Custo_Devedor"]?.ToString() + //10
                                    dr["Centro_Custo_Credor"]?.ToString() + //10
                                    dr["Agrupamento_Devedor"]?.ToString() + //10
                                    dr["Agrupamento_Credor"]?.ToString() + //10
                                    "\r\n";
                            }

                        }
                    }
                }

                // The file is written only when strDados holds text.
                if (strDados != "")
                {
                    strCaminho = txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + strCNPJ + @"\" + ano.ToString("0000") + mes.ToString("00") + @"\";

                    // Criar diretorio
                    #region CreateDirectory
                    try
                    {
                        // Ensures the month folder exists before writing; a failure here is
                        // reported later by the write.
                        if (!Directory.Exists(strCaminho)) Directory.CreateDirectory(strCaminho);

                    }
                    catch (Exception)
                    {

                    }
                    #endregion

                    if (!File.Exists(strCaminho + strFile))
                    {
                        // The text goes through RemoverAcentos, then is saved in one call.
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
                // Logs the file name and exception message; the method then returns normally.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }

    }
}
