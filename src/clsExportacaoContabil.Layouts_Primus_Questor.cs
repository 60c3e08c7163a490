/*
 * Turns the rows of the first table of a DataSet of accounting entries into one text file per
 * layout, stored under <local folder>\intg\Contabil\Lancamentos\<CNPJ>\<year><month>\. Every
 * Layout_ method follows the same path: build the target path, stop with a log line if the file
 * already exists, log the entry count and reset the progress bar, append one or more lines per row
 * to the caller's strDados, then create the folder and write the text after passing it through
 * RemoverAcentos. Layout_Primus, Layout_Procenge and Layout_Procyon build identical fixed-width
 * lines and differ only in the label of the count log. Layout_Protheus writes a different
 * fixed-width line, and Layout_Questor writes a semicolon-separated one. Results and errors are
 * reported through cls.Log_Registra rather than returned, while strDados and strCaminho are ref
 * parameters, so the caller sees the built text and the path afterwards.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;


namespace velviza
{


    partial class clsExportacaoContabil
    {
        #region Layout_Primus

        /// <summary>
        /// Builds the Primus file. strDados is appended to and never cleared, so any text the
        /// caller passes in ends up at the start of the file. Any exception not swallowed by the
        /// inner blocks ends the method and is logged as ERRO, with no file written.
        /// </summary>
        protected void Layout_Primus(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ,
                                     ref Label lblStatus, ref ProgressBar pgStatus)
        {
            try
            {
                #region layout

                // Year is padded to four digits and month to two, so mes = 3 becomes "03" and the
                // last folder name is the four-digit year followed by it.
                strCaminho = txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + strCNPJ + @"\" + ano.ToString("0000") + mes.ToString("00") + @"\";
                // An existing file is never overwritten. The method logs how to regenerate it and
                // returns before any row is read, leaving strDados untouched.
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);

                    return;
                }

                int intcont = 0;
                // Counting is guarded on its own, so a DataSet without tables only skips the log
                // and progress setup here. The foreach below then throws on Tables[0], and the
                // outer catch logs it.
                try
                {
                    intcont = dsRegistroArquivos.Tables[0].Rows.Count;
                    // The count line is logged only when there are rows. With zero rows the loop
                    // adds nothing, and unless strDados already held text, no file is written.
                    if (intcont > 0)
                        cls.Log_Registra("Exportação Primus - " + mes.ToString() + "/" + ano.ToString() + " | " + intcont.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);

                    pgStatus.Maximum = intcont;
                    pgStatus.Value = 0;
                }
                catch (Exception ex)
                {
                }

                foreach (DataRow dr in dsRegistroArquivos.Tables[0].Rows)
                {
                    // Maximum is reassigned on every row with the same count, and Value advances
                    // by one per row, so the bar reaches Maximum on the last row.
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    // Lets the form repaint the progress bar and log while the export runs on the
                    // UI thread.
                    Application.DoEvents();
                    // Takes characters 3 and 4 of Ano, which are the last two digits of a
                    // four-digit year. A value shorter than four characters makes Substring throw,
                    // which aborts the whole export.
                    String strAno = dr["Ano"].ToString().Substring(2, 2);
                    string strHistorico = dr["Historico"].ToString();
                    String strLinha = dr["Linha"].ToString();
                    String strSimbolo = dr["Simbolo"].ToString();
                    // The symbol field is written as two spaces for every row, whatever the row
                    // holds.
                    strSimbolo = "  ";
                    // The document number has its spaces removed and is right-aligned to 9
                    // characters with leading spaces, so "123" becomes six spaces plus "123". A
                    // value longer than 9 makes Substring throw, which ends the export through the
                    // outer catch.
                    String strDocumento = dr["Documento"].ToString().Replace(" ", "");
                    strDocumento = "         ".Substring(0, 9 - strDocumento.Length) + strDocumento;
                    // Ordem and Historico_Padrao are right-aligned the same way, but to 5
                    // characters, and take their padding from the same nine-space literal.
                    String strOrdem = dr["Ordem"].ToString().Replace(" ", "");
                    strOrdem = "         ".Substring(0, 5 - strOrdem.Length) + strOrdem;
                    String strHistoricoPadrao = dr["Historico_Padrao"].ToString().Replace(" ", "");
                    strHistoricoPadrao = "         ".Substring(0, 5 - strHistoricoPadrao.Length) + strHistoricoPadrao;

                    // A short description is padded with spaces to exactly 29 characters, so it
                    // always takes the single-line branch below.
                    if (strHistorico.Length < 29)
                    {
                        strHistorico = (strHistorico + "                              ").Substring(0, 29);
                    }


                    // A description of at most 29 characters produces one line that uses the row's
                    // own Linha value. Longer ones are split into 29-character lines below, each
                    // numbered by the loop counter.
                    if (strHistorico.Length <= 29)
                    {


                        // Field order of the line: debit account, credit account, symbol,
                        // document, order, standard history code, line number, description, value,
                        // day, month, two-digit year, then the remaining columns as stored. Only
                        // the document, order, standard history, description and year are reshaped
                        // here, so every other column must already arrive at the width the layout
                        // expects.
                        strDados = strDados + dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + strSimbolo + strDocumento + strOrdem + strHistoricoPadrao + strLinha + strHistorico + dr["Valor"]?.ToString()
                                       + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + strAno + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() +
                                       dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString()
                                       + dr["Agrupamento_Credor"]?.ToString() + "\r\n";

                    }

                    else
                    {


                        // The number of lines is the description length divided by 29, rounded up.
                        // A 70-character description gives 70 / 29 = 2 with remainder 12, so parte
                        // is 1 and iLoops is 3.
                        int iResto = strHistorico.Length % 29;
                        int iTamanho = strHistorico.Length / 29;

                        int parte;
                        if (iResto == 0)
                            parte = 0;
                        else
                            parte = 1;


                        int iLoops = iTamanho + parte;

                        string strHistoricoAux = "";

                        // Lines are numbered from 1, and this counter takes the place of the row's
                        // Linha value in every line of a split entry.
                        for (int i = 1; i <= iLoops; i++)
                        {
                            // While more than 29 characters remain, the next 29 are taken as this
                            // line's text, and Replace removes that chunk wherever it occurs in
                            // the remaining text.
                            if (strHistorico.Length > 29)
                            {
                                strHistoricoAux = strHistorico.Substring(0, 29);
                                strHistorico = strHistorico.Replace(strHistoricoAux, "");
                            }
                            else
                            {
                                // The last piece is padded with spaces and cut to 29, so every
                                // line keeps the same width.
                                strHistoricoAux = strHistorico + "                                   ";
                                strHistoricoAux = strHistoricoAux.Substring(0, 29);
                            }

                            if (i == iLoops)
                            {



                                strDados = strDados + dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + strSimbolo + strDocumento + strOrdem + strHistoricoPadrao + i.ToString() + strHistoricoAux + dr["Valor"]?.ToString()
                                        + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + strAno + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() +
                                        dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString()
                                        + dr["Agrupamento_Credor"]?.ToString() + "\r\n";

                            }


                            else
                            {

                                // Continuation line with the same fields as the final one, but
                                // with "000000000000" where the value goes.
                                strDados = strDados + dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + strSimbolo + strDocumento + strOrdem + strHistoricoPadrao + i.ToString() + strHistoricoAux + "000000000000"
                                             + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + strAno + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() +
                                             dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString()
                                             + dr["Agrupamento_Credor"]?.ToString() + "\r\n";



                            }



                        }

                    }

                }


                // Writes only when some text was built. The path is recomputed from the same
                // inputs used at the start.
                if (strDados != "")
                {
                    strCaminho = txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + strCNPJ + @"\" + ano.ToString("0000") + mes.ToString("00") + @"\";
                    try
                    {

                        // A failure to create the folder is ignored here. If the folder is still
                        // missing, WriteAllText throws and the outer catch logs the error.
                        if (!System.IO.Directory.Exists(strCaminho))
                            System.IO.Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception ex)
                    {


                    }

                    // Second existence check, made just before writing. If the file is there by
                    // now, the built text is discarded and only the existing-file message is
                    // logged.
                    if (!File.Exists(strCaminho + strFile))
                    {
                        // File.WriteAllText without an encoding argument writes UTF-8, and the
                        // text first passes through RemoverAcentos.
                        File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }





                }





                #endregion


            }
            catch (Exception ex)
            {

                // Any failure lands here, such as a missing column, a too-short Ano or an overlong
                // padded field. strDados keeps whatever was appended before the failure, because
                // it is a ref parameter.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }

        }
        #endregion

        #region Layout_Procenge

        /// <summary>
        /// Same fixed-width layout and the same steps as Layout_Primus, line for line; only the
        /// label in the count log differs. A change to the line format has to be repeated in all
        /// three copies.
        /// </summary>
        protected void Layout_Procenge(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ,
                                       ref Label lblStatus, ref ProgressBar pgStatus)
        {
            try
            {
                #region layout
                strCaminho = txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + strCNPJ + @"\" + ano.ToString("0000") + mes.ToString("00") + @"\";
                // An existing file stops the export before any row is read, and only a log line is
                // produced.
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);

                    return;
                }
                int intcont = 0;
                // Errors while counting are swallowed. Missing tables surface at the foreach and
                // are logged by the outer catch.
                try
                {
                    intcont = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (intcont > 0)
                        cls.Log_Registra("Exportação Procenge - " + mes.ToString() + "/" + ano.ToString() + " | " + intcont.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);

                    pgStatus.Maximum = intcont;
                    pgStatus.Value = 0;
                }
                catch (Exception ex)
                {
                }
                // Each row adds one line, or several when its description exceeds 29 characters.
                foreach (DataRow dr in dsRegistroArquivos.Tables[0].Rows)
                {

                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    Application.DoEvents();
                    // Two-digit year taken from characters 3 and 4 of Ano.
                    String strAno = dr["Ano"].ToString().Substring(2, 2);
                    string strHistorico = dr["Historico"].ToString();
                    String strLinha = dr["Linha"].ToString();
                    String strSimbolo = dr["Simbolo"].ToString();
                    strSimbolo = "  ";
                    String strDocumento = dr["Documento"].ToString().Replace(" ", "");
                    // Right-aligns Documento to 9 characters, and Ordem and Historico_Padrao to 5.
                    // A longer value throws and aborts the export.
                    strDocumento = "         ".Substring(0, 9 - strDocumento.Length) + strDocumento;
                    String strOrdem = dr["Ordem"].ToString().Replace(" ", "");
                    strOrdem = "         ".Substring(0, 5 - strOrdem.Length) + strOrdem;
                    String strHistoricoPadrao = dr["Historico_Padrao"].ToString().Replace(" ", "");
                    strHistoricoPadrao = "         ".Substring(0, 5 - strHistoricoPadrao.Length) + strHistoricoPadrao;

                    if (strHistorico.Length < 29)
                    {
                        // Padding to 29 sends every short description to the single-line branch.
                        strHistorico = (strHistorico + "                              ").Substring(0, 29);
                    }


                    if (strHistorico.Length <= 29)
                    {


                        // Single line keeping the row's Linha. The fields follow the same order as
                        // in Layout_Primus.
                        strDados = strDados + dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + strSimbolo + strDocumento + strOrdem + strHistoricoPadrao + strLinha + strHistorico + dr["Valor"]?.ToString()
                                       + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + strAno + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() +
                                       dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString()
                                       + dr["Agrupamento_Credor"]?.ToString() + "\r\n";

                    }

                    else
                    {


                        // Line count is ceil(length / 29). A description of exactly 58 characters
                        // gives remainder 0, so parte is 0 and there are 2 lines.
                        int iResto = strHistorico.Length % 29;
                        int iTamanho = strHistorico.Length / 29;

                        int parte;
                        if (iResto == 0)
                            parte = 0;
                        else
                            parte = 1;


                        int iLoops = iTamanho + parte;

                        string strHistoricoAux = "";

                        // For each 29-character piece, the counter i becomes the line number
                        // written in place of Linha.
                        for (int i = 1; i <= iLoops; i++)
                        {
                            if (strHistorico.Length > 29)
                            {
                                strHistoricoAux = strHistorico.Substring(0, 29);
                                strHistorico = strHistorico.Replace(strHistoricoAux, "");
                            }
                            else
                            {
                                strHistoricoAux = strHistorico + "                                   ";
                                strHistoricoAux = strHistoricoAux.Substring(0, 29);
                            }

                            // The row's Valor goes only on the last line, and earlier lines get
                            // twelve zeros.
                            if (i == iLoops)
                            {



                                strDados = strDados + dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + strSimbolo + strDocumento + strOrdem + strHistoricoPadrao + i.ToString() + strHistoricoAux + dr["Valor"]?.ToString()
                                        + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + strAno + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() +
                                        dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString()
                                        + dr["Agrupamento_Credor"]?.ToString() + "\r\n";

                            }


                            else
                            {

                                strDados = strDados + dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + strSimbolo + strDocumento + strOrdem + strHistoricoPadrao + i.ToString() + strHistoricoAux + "000000000000"
                                             + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + strAno + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() +
                                             dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString()
                                             + dr["Agrupamento_Credor"]?.ToString() + "\r\n";



                            }



                        }

                    }

                }


                // A file is written only when strDados is not empty, under the same per-CNPJ,
                // per-period folder.
                if (strDados != "")
                {
                    strCaminho = txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + strCNPJ + @"\" + ano.ToString("0000") + mes.ToString("00") + @"\";
                    try
                    {

                        // Folder creation errors are ignored, and a resulting write failure is
                        // logged by the outer catch.
                        if (!System.IO.Directory.Exists(strCaminho))
                            System.IO.Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception ex)
                    {


                    }

                    // A file that now exists is left unchanged, and the built text is not written.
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





                #endregion


            }
            catch (Exception ex)
            {

                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }

        }
        #endregion

        #region Layout_Procyon

        /// <summary>
        /// Third copy of the Primus fixed-width builder, differing only in the "Procyon" label of
        /// the count log. Everything else, including the 29-character split of long descriptions
        /// and the zero-valued continuation lines, matches Layout_Primus.
        /// </summary>
        protected void Layout_Procyon(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ,
                                      ref Label lblStatus, ref ProgressBar pgStatus)
        {
            try
            {
                #region layout
                strCaminho = txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + strCNPJ + @"\" + ano.ToString("0000") + mes.ToString("00") + @"\";
                // Returns early with a log entry when the target file is already present.
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);

                    return;
                }
                int intcont = 0;
                try
                {
                    intcont = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (intcont > 0)
                        cls.Log_Registra("Exportação Procyon - " + mes.ToString() + "/" + ano.ToString() + " | " + intcont.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);

                    pgStatus.Maximum = intcont;
                    pgStatus.Value = 0;
                }
                catch (Exception ex)
                {
                }
                // Progress advances once per row, not once per written line, so split entries do
                // not move the bar further.
                foreach (DataRow dr in dsRegistroArquivos.Tables[0].Rows)
                {
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    Application.DoEvents();
                    String strAno = dr["Ano"].ToString().Substring(2, 2);
                    string strHistorico = dr["Historico"].ToString();
                    String strLinha = dr["Linha"].ToString();
                    String strSimbolo = dr["Simbolo"].ToString();
                    // The symbol field is always two spaces.
                    strSimbolo = "  ";
                    String strDocumento = dr["Documento"].ToString().Replace(" ", "");
                    // Leading-space padding to 9 characters; a document longer than 9 throws.
                    strDocumento = "         ".Substring(0, 9 - strDocumento.Length) + strDocumento;
                    String strOrdem = dr["Ordem"].ToString().Replace(" ", "");
                    strOrdem = "         ".Substring(0, 5 - strOrdem.Length) + strOrdem;
                    String strHistoricoPadrao = dr["Historico_Padrao"].ToString().Replace(" ", "");
                    strHistoricoPadrao = "         ".Substring(0, 5 - strHistoricoPadrao.Length) + strHistoricoPadrao;

                    if (strHistorico.Length < 29)
                    {
                        strHistorico = (strHistorico + "                              ").Substring(0, 29);
                    }


                    // Short descriptions go straight to one line, and long ones are cut into
                    // 29-character lines.
                    if (strHistorico.Length <= 29)
                    {


                        strDados = strDados + dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + strSimbolo + strDocumento + strOrdem + strHistoricoPadrao + strLinha + strHistorico + dr["Valor"]?.ToString()
                                       + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + strAno + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() +
                                       dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString()
                                       + dr["Agrupamento_Credor"]?.ToString() + "\r\n";

                    }

                    else
                    {


                        int iResto = strHistorico.Length % 29;
                        int iTamanho = strHistorico.Length / 29;

                        int parte;
                        if (iResto == 0)
                            parte = 0;
                        else
                            parte = 1;


                        // Example: a 30-character description gives 30 / 29 = 1 with remainder 1,
                        // so iLoops is 2. The second line holds the single leftover character
                        // padded to 29.
                        int iLoops = iTamanho + parte;

                        string strHistoricoAux = "";

                        for (int i = 1; i <= iLoops; i++)
                        {
                            if (strHistorico.Length > 29)
                            {
                                strHistoricoAux = strHistorico.Substring(0, 29);
                                strHistorico = strHistorico.Replace(strHistoricoAux, "");
                            }
                            else
                            {
                                strHistoricoAux = strHistorico + "                                   ";
                                strHistoricoAux = strHistoricoAux.Substring(0, 29);
                            }

                            // The last line carries the value, and the others carry
                            // "000000000000".
                            if (i == iLoops)
                            {



                                strDados = strDados + dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + strSimbolo + strDocumento + strOrdem + strHistoricoPadrao + i.ToString() + strHistoricoAux + dr["Valor"]?.ToString()
                                        + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + strAno + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() +
                                        dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString()
                                        + dr["Agrupamento_Credor"]?.ToString() + "\r\n";

                            }


                            else
                            {

                                strDados = strDados + dr["Devedora"]?.ToString() + dr["Credora"]?.ToString() + strSimbolo + strDocumento + strOrdem + strHistoricoPadrao + i.ToString() + strHistoricoAux + "000000000000"
                                             + dr["Dia"]?.ToString() + dr["Mes"]?.ToString() + strAno + dr["Historico_Flexivel"]?.ToString() + dr["Origem"]?.ToString() +
                                             dr["Tipo"]?.ToString() + dr["CNPJ_CPF"]?.ToString() + dr["Nomenclatura"]?.ToString() + dr["Centro_Custo_Devedor"]?.ToString() + dr["Centro_Custo_Credor"]?.ToString() + dr["Agrupamento_Devedor"]?.ToString()
                                             + dr["Agrupamento_Credor"]?.ToString() + "\r\n";



                            }



                        }

                    }

                }


                // Writing happens only after all rows are appended, so a failure on any row leaves
                // no file.
                if (strDados != "")
                {
                    strCaminho = txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + strCNPJ + @"\" + ano.ToString("0000") + mes.ToString("00") + @"\";
                    try
                    {

                        if (!System.IO.Directory.Exists(strCaminho))
                            System.IO.Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception ex)
                    {


                    }

                    if (!File.Exists(strCaminho + strFile))
                    {
                        // The text passes through RemoverAcentos before it is written.
                        File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }





                }





                #endregion


            }
            catch (Exception ex)
            {

                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }

        }
        #endregion

        #region Layout_Protheus

        /// <summary>
        /// Builds one fixed-width line per row: "001 X ", debit account, a space, credit account,
        /// three spaces, a 16-digit value, a 40-character description, then Dia, Mes and Ano joined
        /// without separators. Unlike the Primus family, descriptions are never split, and text
        /// past 40 characters is dropped.
        /// </summary>
        protected void Layout_Protheus(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ,
                                       ref Label lblStatus, ref ProgressBar pgStatus)
        {
            try
            {
                #region layout


                strCaminho = txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + strCNPJ + @"\" + ano.ToString("0000") + mes.ToString("00") + @"\";
                // Stops before reading rows when the file already exists.
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);

                    return;
                }
                int intcont = 0;
                try
                {
                    intcont = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (intcont > 0)
                        cls.Log_Registra("Exportação Protheus - " + mes.ToString() + "/" + ano.ToString() + " | " + intcont.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);

                    pgStatus.Maximum = intcont;
                    pgStatus.Value = 0;
                }
                catch (Exception ex)
                {
                }
                foreach (DataRow dr in dsRegistroArquivos.Tables[0].Rows)
                {
                    // Progress advances once per row, and DoEvents keeps the form responsive.
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    Application.DoEvents();


                    // Constant prefix written at the start of every line.
                    strDados = strDados + @"001";
                    strDados = strDados + " ";
                    strDados = strDados + @"X";
                    strDados = strDados + " ";

                    // Account codes are written as stored, with no padding, so their width comes
                    // from the data.
                    strDados = strDados + dr["Devedora"].ToString();
                    strDados = strDados + " ";
                    strDados = strDados + dr["Credora"].ToString();
                    strDados = strDados + @"   ";

                    // The length test uses the raw text, separators included. Values of up to 16
                    // characters go to the zero-padding branch.
                    if (dr["Valor"].ToString().Length > 16)
                    {

                        strDados = strDados + dr["Valor"].ToString().Replace(".", "").Replace(",", "").Substring(((dr["Valor"].ToString().Length) - 16), 16);
                    }
                    else
                    {
                        // Removes separators, then zero-pads the remaining digits to 16, so
                        // "1.234,56" gets 10 zeros and ends up exactly 16 digits wide.
                        strDados = strDados + @"0000000000000000".Substring(0, (16 - dr["Valor"].ToString().Replace(".", "").Replace(",", "").Length)) + dr["Valor"].ToString().Replace(".", "").Replace(",", "");
                    }




                    // The description is padded with spaces, or cut, to exactly 40 characters.
                    strDados = strDados + (dr["Historico"].ToString() + @"                                        ").Substring(0, 40);
                    // The date keeps the full Ano value, unlike the two-digit year of the Primus
                    // family, and the line ends with CRLF.
                    strDados = strDados + dr["Dia"].ToString() + dr["Mes"].ToString() + dr["Ano"].ToString() + "\r\n";



                }


                // A file is created only when at least one line was built or the caller passed
                // text in.
                if (strDados != "")
                {
                    strCaminho = txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + strCNPJ + @"\" + ano.ToString("0000") + mes.ToString("00") + @"\";
                    try
                    {

                        if (!System.IO.Directory.Exists(strCaminho))
                            System.IO.Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception ex)
                    {


                    }

                    if (!File.Exists(strCaminho + strFile))
                    {
                        // The file is written once, after all rows, and the text passes through
                        // RemoverAcentos.
                        File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }





                }





                #endregion


            }
            catch (Exception ex)
            {

                // Errors from any row end the export here, and no file is written.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }

        }
        #endregion

        #region Layout_Questor

        /// <summary>
        /// Builds one semicolon-separated line per row and reads columns by position rather than by
        /// name, so the query feeding the DataSet must keep its column order.
        /// </summary>
        protected void Layout_Questor(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, DataTable dt_Layout_Expor,
                                      ref Label lblStatus, ref ProgressBar pgStatus)
        {
            try
            {
                #region layout
                strCaminho = txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + strCNPJ + @"\" + ano.ToString("0000") + mes.ToString("00") + @"\";
                // An existing file is left untouched, and the method returns after logging.
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);

                    return;
                }
                int intcont = 0;
                try
                {
                    intcont = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (intcont > 0)
                        cls.Log_Registra("Exportação Questor - " + mes.ToString() + "/" + ano.ToString() + " | " + intcont.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);

                    pgStatus.Maximum = intcont;
                    pgStatus.Value = 0;
                }
                catch (Exception ex)
                {
                }
                // Each row becomes exactly one line of the form
                // C;<CNPJ>;<day>/<month>/<year>;;<debit>;<credit>;<column 9>;0;"<description>";
                foreach (DataRow dr in dsRegistroArquivos.Tables[0].Rows)
                {
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    Application.DoEvents();
                    string aux1 = "";
                    string auxVariavel = "";
                    // Every line starts with the record type C and the CNPJ passed in, not a value
                    // from the row.
                    strDados = strDados + @"C;" + strCNPJ + @";";

                    // Data
                    aux1 = dr[10].ToString();
                    auxVariavel = aux1;
                    // Columns 10, 11 and 12 are joined as day/month/year exactly as stored, with
                    // no padding, so a day of 5 stays "5".
                    strDados = strDados + auxVariavel + "/";
                    //MES
                    aux1 = dr[11].ToString();
                    auxVariavel = aux1;
                    strDados = strDados + auxVariavel + "/";
                    //Ano
                    aux1 = dr[12].ToString();
                    auxVariavel = aux1;
                    strDados = strDados + auxVariavel + ";";

                    //Hoje vazio
                    strDados = strDados + @";";
                    //COD CONTA DEBITO
                    aux1 = dr[1].ToString();
                    auxVariavel = aux1;
                    strDados = strDados + auxVariavel + ";";
                    //COD CONTA CREDITO
                    aux1 = dr[2].ToString();
                    auxVariavel = aux1;
                    strDados = strDados + auxVariavel + ";";

                    // Column 9 fills the field after the credit account and is followed by a
                    // constant 0 field.
                    aux1 = dr[9].ToString();
                    auxVariavel = aux1;
                    strDados = strDados + auxVariavel + ";";
                    strDados = strDados + @"0;";
                    //DESCRIÇÃO LANÇAMENTO
                    aux1 = dr[8].ToString();
                    // The description is the only field wrapped in double quotes.
                    auxVariavel = @"""" + aux1 + @"""";
                    strDados = strDados + auxVariavel + ";";

                    // Every field, the last one included, ends with a semicolon before the CRLF.
                    strDados = strDados + "\r\n";



                }


                // Writing follows the same rules as the other layouts: the folder is created if
                // needed, and an existing file is never overwritten.
                if (strDados != "")
                {
                    strCaminho = txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + strCNPJ + @"\" + ano.ToString("0000") + mes.ToString("00") + @"\";
                    try
                    {

                        if (!System.IO.Directory.Exists(strCaminho))
                            System.IO.Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception ex)
                    {


                    }

                    if (!File.Exists(strCaminho + strFile))
                    {
                        // The whole text is written in one call after all rows, passed through
                        // RemoverAcentos.
                        File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }





                }





                #endregion


            }
            catch (Exception ex)
            {

                // Same error handling as the other layouts: the message is logged, and any text
                // already appended stays in strDados.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO  | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }

        }
        #endregion

    }
}
