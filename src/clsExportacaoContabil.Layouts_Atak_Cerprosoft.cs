/*
 * Four methods turn the rows of a DataSet's first table into fixed-width accounting entry records
 * and write them once to a folder chosen by CNPJ, year and month. Their bodies are identical
 * except for the name in the row-count log message. Each one builds the folder path and returns
 * early if the target file already exists. Otherwise it sets up the progress bar, appends one or
 * more text lines per row to the shared ref string strDados, and writes the whole text through
 * RemoverAcentos. Status and errors go through cls.Log_Registra together with the caller's log,
 * combo box and label controls.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace velviza
{
    partial class clsExportacaoContabil
    {
        /// <summary>
        /// Builds the export for one month and writes it to strCaminho + strFile. It appends to the
        /// caller's strDados and leaves the folder path in strCaminho. Any exception raised in the
        /// body is caught by the outer catch and logged as ERRO, not propagated.
        /// </summary>
        protected void Layout_Atak(int mes, int ano, ref System.Data.DataSet dsRegistroArquivos, ref string strDados,
                                                                   ref string strCaminho,
                                                                   ref TextBox txtLocalSistema,
                                                                   ref string strCNPJ,
                                                                   ref string strFile, ref clsGeral cls,
                                                                   ref RichTextBox rtLog,
                                                                   ref ComboBox maksCNPJ,
                                                                   ref Label lblStatus,
                                                                   ref ProgressBar pgStatus)
        {
            try
            {


                // The folder is the base path from the text box, the fixed subpath, the CNPJ, then
                // the year as four digits and the month as two. For example, mes 3 becomes "03",
                // so year and month form one six-character folder name.
                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                // An existing file stops the export before any row is read, so a delivered file is
                // never overwritten; the user must delete it to regenerate.
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                int x = 0;
                // If the DataSet has no tables, Tables[0] throws here and is swallowed. The
                // foreach below reads Tables[0] again, and that exception then reaches the outer
                // catch.
                try
                {
                    x = dsRegistroArquivos.Tables[0].Rows.Count;
                    // The count is logged only when there are rows; an empty table logs nothing at
                    // this point.
                    if (x > 0)
                        cls.Log_Registra("Exportação Atak - " + mes.ToString() + "/" + ano.ToString() + " | " + x.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);

                    pgStatus.Maximum = x;
                    pgStatus.Value = 0;
                }
                catch (Exception)
                {
                }

                foreach (System.Data.DataRow rw in dsRegistroArquivos.Tables[0].Rows)
                {
                    // Maximum is reassigned on every row to the row count, so incrementing Value
                    // by one per row stays within range.
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    // Lets the form process pending messages so the progress bar and log repaint
                    // while the loop runs.
                    Application.DoEvents();

                    // Takes the characters at positions 2 and 3 of the year text, so a four-digit
                    // year yields its last two digits. Text shorter than four characters throws,
                    // and the outer catch ends the whole export.
                    string ano2 = rw["Ano"].ToString().Substring(2, 2);
                    string hist = rw["Historico"].ToString();
                    string linha = rw["Linha"].ToString();
                    string simbolo = rw["Simbolo"].ToString();
                    // The Simbolo column is read, but the output field is always two spaces.
                    simbolo = "  ";
                    string documento = rw["Documento"].ToString().Replace(" ", "");
                    // Spaces are removed, then the value is right-aligned in 9 columns by
                    // prefixing part of a 9-space string. For example, "1234" gets 5 spaces. More
                    // than 9 characters gives a negative length, so Substring throws, nothing is
                    // written and an ERRO line is logged.
                    documento = "         ".Substring(0, 9 - documento.Length) + documento;
                    string ordem = rw["Ordem"].ToString().Replace(" ", "");
                    // Ordem and Historico_Padrao use the same padding trick for 5 columns, taking
                    // only the first 5 spaces of the 9-space string. More than 5 characters throws
                    // in the same way.
                    ordem = "         ".Substring(0, 5 - ordem.Length) + ordem;
                    string histPadrao = rw["Historico_Padrao"].ToString().Replace(" ", "");
                    histPadrao = "         ".Substring(0, 5 - histPadrao.Length) + histPadrao;

                    // Short histories are padded to exactly 29 characters. After this step hist is
                    // never shorter than 29, so only the two branches below can run.
                    if (hist.Length < 29)
                    {
                        hist = (hist + "                              ").Substring(0, 29);
                    }

                    // A history of exactly 29 characters yields one record that uses the row's own
                    // Linha value. Fields are concatenated in a fixed order, and a DBNull value
                    // concatenates as empty text, which makes the record narrower.
                    if (hist.Length <= 29)
                    {
                        strDados = strDados + rw["Devedora"] + rw["Credora"] + simbolo + documento + ordem + histPadrao + linha + hist + rw["Valor"] + rw["Dia"] + rw["Mes"] + ano2 + rw["Historico_Flexivel"] + rw["Origem"] + rw["Tipo"] + rw["CNPJ_CPF"] + rw["Nomenclatura"] + rw["Centro_Custo_Devedor"] + rw["Centro_Custo_Credor"] + rw["Agrupamento_Devedor"] + rw["Agrupamento_Credor"] + Environment.NewLine;
                    }
                    else
                    {
                        // t is the number of 29-character segments, rounded up. For a length of
                        // 70: i is 12, j is 2, n is 1, so t is 3. For a length of 58: i is 0, so t
                        // is 2.
                        int i = hist.Length % 29;
                        int j = hist.Length / 29;
                        int n;
                        if (i == 0) n = 0; else n = 1;
                        int t = j + n;
                        string histFracionado = "";
                        // Tracing a length of 70: a=1 takes characters 0 to 28 and leaves 41; a=2
                        // takes the next 29 and leaves 12; a=3 pads those 12 to 29 with spaces.
                        for (int a = 1; a <= t; a++)
                        {
                            if (hist.Length > 29)
                            {
                                histFracionado = hist.Substring(0, 29);
                                // Replace removes every occurrence of the chunk's text from hist,
                                // not only the leading one.
                                hist = hist.Replace(histFracionado, "");
                            }
                            else
                            {
                                histFracionado = hist + "                                   ";
                                histFracionado = histFracionado.Substring(0, 29);
                            }
                            // Only the last segment carries Valor; earlier segments put twelve
                            // zeros in the value position, so the amount appears once across the
                            // continuation records. The line field here is the segment number a
                            // rather than Linha, and from 10 onward it is two characters wide.
                            if (a == t)
                            {
                                strDados = strDados + rw["Devedora"] + rw["Credora"] + simbolo + documento + ordem + histPadrao + a.ToString() + histFracionado + rw["Valor"] + rw["Dia"] + rw["Mes"] + ano2 + rw["Historico_Flexivel"] + rw["Origem"] + rw["Tipo"] + rw["CNPJ_CPF"] + rw["Nomenclatura"] + rw["Centro_Custo_Devedor"] + rw["Centro_Custo_Credor"] + rw["Agrupamento_Devedor"] + rw["Agrupamento_Credor"] + Environment.NewLine;
                            }
                            else
                            {
                                strDados = strDados + rw["Devedora"] + rw["Credora"] + simbolo + documento + ordem + histPadrao + a.ToString() + histFracionado + "000000000000" + rw["Dia"] + rw["Mes"] + ano2 + rw["Historico_Flexivel"] + rw["Origem"] + rw["Tipo"] + rw["CNPJ_CPF"] + rw["Nomenclatura"] + rw["Centro_Custo_Devedor"] + rw["Centro_Custo_Credor"] + rw["Agrupamento_Devedor"] + rw["Agrupamento_Credor"] + Environment.NewLine;
                            }
                        }
                    }
                }

                // strDados is a ref parameter and is not cleared here, so any text the caller
                // passed in is written too. If both that text and the table are empty, nothing is
                // written or logged.
                if (strDados != "")
                {
                    // Rebuilt with the same expression as before, so it gives the same folder.
                    strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                    // Folder-creation failures are swallowed. If the folder is still missing,
                    // WriteAllText throws and the outer catch logs ERRO.
                    try
                    {
                        if (!Directory.Exists(strCaminho))
                            Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception)
                    {
                    }

                    // This second existence check covers a file appearing while the loop yielded
                    // through DoEvents. The text passes through RemoverAcentos before it is
                    // written.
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
                // The message of any exception above becomes a single ERRO line. strDados may
                // already hold lines from the rows processed before the failure.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }

        /// <summary>
        /// Same steps, record layout, folder and skip rule as Layout_Atak; only the count message
        /// names Atena. Text in strDados is appended to and written under the same conditions, and
        /// exceptions end in one ERRO log line.
        /// </summary>
        protected void Layout_Atena(int mes, int ano, ref System.Data.DataSet dsRegistroArquivos, ref string strDados,
                                                                   ref string strCaminho,
                                                                   ref TextBox txtLocalSistema,
                                                                   ref string strCNPJ,
                                                                   ref string strFile, ref clsGeral cls,
                                                                   ref RichTextBox rtLog,
                                                                   ref ComboBox maksCNPJ,
                                                                   ref Label lblStatus,
                                                                   ref ProgressBar pgStatus)
        {
            try
            {


                // The folder name uses the four-digit year and two-digit month of the given
                // values; an existing file ends the method with only a log line.
                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                int x = 0;
                try
                {
                    // An empty table sets the progress maximum to 0 and logs no count.
                    x = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (x > 0)
                        cls.Log_Registra("Exportação Atena - " + mes.ToString() + "/" + ano.ToString() + " | " + x.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);

                    pgStatus.Maximum = x;
                    pgStatus.Value = 0;
                }
                catch (Exception)
                {
                }

                foreach (System.Data.DataRow rw in dsRegistroArquivos.Tables[0].Rows)
                {
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    Application.DoEvents();

                    // The same year, symbol and padding rules apply: Documento must fit 9
                    // characters, Ordem and Historico_Padrao 5, and the year text at least 4, or
                    // the export aborts.
                    string ano2 = rw["Ano"].ToString().Substring(2, 2);
                    string hist = rw["Historico"].ToString();
                    string linha = rw["Linha"].ToString();
                    string simbolo = rw["Simbolo"].ToString();
                    simbolo = "  ";
                    string documento = rw["Documento"].ToString().Replace(" ", "");
                    documento = "         ".Substring(0, 9 - documento.Length) + documento;
                    string ordem = rw["Ordem"].ToString().Replace(" ", "");
                    ordem = "         ".Substring(0, 5 - ordem.Length) + ordem;
                    string histPadrao = rw["Historico_Padrao"].ToString().Replace(" ", "");
                    histPadrao = "         ".Substring(0, 5 - histPadrao.Length) + histPadrao;

                    // After padding, hist is at least 29 characters; exactly 29 gives one record
                    // with Linha.
                    if (hist.Length < 29)
                    {
                        hist = (hist + "                              ").Substring(0, 29);
                    }

                    if (hist.Length <= 29)
                    {
                        strDados = strDados + rw["Devedora"] + rw["Credora"] + simbolo + documento + ordem + histPadrao + linha + hist + rw["Valor"] + rw["Dia"] + rw["Mes"] + ano2 + rw["Historico_Flexivel"] + rw["Origem"] + rw["Tipo"] + rw["CNPJ_CPF"] + rw["Nomenclatura"] + rw["Centro_Custo_Devedor"] + rw["Centro_Custo_Credor"] + rw["Agrupamento_Devedor"] + rw["Agrupamento_Credor"] + Environment.NewLine;
                    }
                    else
                    {
                        // For a length of 87: i is 0 and j is 3, so t is 3 segments with no
                        // partial one; the third segment is the last 29 characters unchanged.
                        int i = hist.Length % 29;
                        int j = hist.Length / 29;
                        int n;
                        if (i == 0) n = 0; else n = 1;
                        int t = j + n;
                        string histFracionado = "";
                        for (int a = 1; a <= t; a++)
                        {
                            if (hist.Length > 29)
                            {
                                histFracionado = hist.Substring(0, 29);
                                // Every occurrence of the chunk text is removed from the remaining
                                // history.
                                hist = hist.Replace(histFracionado, "");
                            }
                            else
                            {
                                histFracionado = hist + "                                   ";
                                histFracionado = histFracionado.Substring(0, 29);
                            }
                            // Only the final segment gets Valor; the others get twelve zeros, and
                            // each carries its segment number as the line field.
                            if (a == t)
                            {
                                strDados = strDados + rw["Devedora"] + rw["Credora"] + simbolo + documento + ordem + histPadrao + a.ToString() + histFracionado + rw["Valor"] + rw["Dia"] + rw["Mes"] + ano2 + rw["Historico_Flexivel"] + rw["Origem"] + rw["Tipo"] + rw["CNPJ_CPF"] + rw["Nomenclatura"] + rw["Centro_Custo_Devedor"] + rw["Centro_Custo_Credor"] + rw["Agrupamento_Devedor"] + rw["Agrupamento_Credor"] + Environment.NewLine;
                            }
                            else
                            {
                                strDados = strDados + rw["Devedora"] + rw["Credora"] + simbolo + documento + ordem + histPadrao + a.ToString() + histFracionado + "000000000000" + rw["Dia"] + rw["Mes"] + ano2 + rw["Historico_Flexivel"] + rw["Origem"] + rw["Tipo"] + rw["CNPJ_CPF"] + rw["Nomenclatura"] + rw["Centro_Custo_Devedor"] + rw["Centro_Custo_Credor"] + rw["Agrupamento_Devedor"] + rw["Agrupamento_Credor"] + Environment.NewLine;
                            }
                        }
                    }
                }

                // Writes only when strDados, including any text from the caller, is not empty.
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

                    // A file that appeared since the first check is left untouched and only
                    // logged.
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
                // Errors anywhere above, including padding or year exceptions, end up here as a
                // single ERRO log entry.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }

        /// <summary>
        /// Same export as Layout_Atak with Benner in the count message. It keeps the skip-if-exists
        /// rule, the fixed field order and the splitting of long histories into 29-character
        /// segments.
        /// </summary>
        protected void Layout_Benner(int mes, int ano, ref System.Data.DataSet dsRegistroArquivos, ref string strDados,
                                                                   ref string strCaminho,
                                                                   ref TextBox txtLocalSistema,
                                                                   ref string strCNPJ,
                                                                   ref string strFile, ref clsGeral cls,
                                                                   ref RichTextBox rtLog,
                                                                   ref ComboBox maksCNPJ,
                                                                   ref Label lblStatus,
                                                                   ref ProgressBar pgStatus)
        {
            try
            {


                // The per-CNPJ, year-and-month folder path is also returned to the caller through
                // strCaminho.
                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                int x = 0;
                try
                {
                    // A missing table throws here and is ignored; the loop below then fails on the
                    // same access and is logged by the outer catch.
                    x = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (x > 0)
                        cls.Log_Registra("Exportação Benner - " + mes.ToString() + "/" + ano.ToString() + " | " + x.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);

                    pgStatus.Maximum = x;
                    pgStatus.Value = 0;
                }
                catch (Exception)
                {
                }

                foreach (System.Data.DataRow rw in dsRegistroArquivos.Tables[0].Rows)
                {
                    // The progress maximum tracks the row count on every iteration, keeping the
                    // per-row increment in range.
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    Application.DoEvents();

                    string ano2 = rw["Ano"].ToString().Substring(2, 2);
                    string hist = rw["Historico"].ToString();
                    string linha = rw["Linha"].ToString();
                    string simbolo = rw["Simbolo"].ToString();
                    simbolo = "  ";
                    string documento = rw["Documento"].ToString().Replace(" ", "");
                    // Right-aligns Documento in 9 columns after removing spaces; an 11-character
                    // value makes the Substring length -2 and throws.
                    documento = "         ".Substring(0, 9 - documento.Length) + documento;
                    string ordem = rw["Ordem"].ToString().Replace(" ", "");
                    ordem = "         ".Substring(0, 5 - ordem.Length) + ordem;
                    string histPadrao = rw["Historico_Padrao"].ToString().Replace(" ", "");
                    histPadrao = "         ".Substring(0, 5 - histPadrao.Length) + histPadrao;

                    if (hist.Length < 29)
                    {
                        hist = (hist + "                              ").Substring(0, 29);
                    }

                    if (hist.Length <= 29)
                    {
                        strDados = strDados + rw["Devedora"] + rw["Credora"] + simbolo + documento + ordem + histPadrao + linha + hist + rw["Valor"] + rw["Dia"] + rw["Mes"] + ano2 + rw["Historico_Flexivel"] + rw["Origem"] + rw["Tipo"] + rw["CNPJ_CPF"] + rw["Nomenclatura"] + rw["Centro_Custo_Devedor"] + rw["Centro_Custo_Credor"] + rw["Agrupamento_Devedor"] + rw["Agrupamento_Credor"] + Environment.NewLine;
                    }
                    else
                    {
                        // t is the length divided by 29, plus one when there is a remainder; a
                        // length of 30 gives 2 segments, the second being one character plus 28
                        // spaces.
                        int i = hist.Length % 29;
                        int j = hist.Length / 29;
                        int n;
                        if (i == 0) n = 0; else n = 1;
                        int t = j + n;
                        string histFracionado = "";
                        for (int a = 1; a <= t; a++)
                        {
                            if (hist.Length > 29)
                            {
                                histFracionado = hist.Substring(0, 29);
                                hist = hist.Replace(histFracionado, "");
                            }
                            else
                            {
                                histFracionado = hist + "                                   ";
                                histFracionado = histFracionado.Substring(0, 29);
                            }
                            // Continuation records use twelve zeros for the value, and the last
                            // one carries the row's Valor.
                            if (a == t)
                            {
                                strDados = strDados + rw["Devedora"] + rw["Credora"] + simbolo + documento + ordem + histPadrao + a.ToString() + histFracionado + rw["Valor"] + rw["Dia"] + rw["Mes"] + ano2 + rw["Historico_Flexivel"] + rw["Origem"] + rw["Tipo"] + rw["CNPJ_CPF"] + rw["Nomenclatura"] + rw["Centro_Custo_Devedor"] + rw["Centro_Custo_Credor"] + rw["Agrupamento_Devedor"] + rw["Agrupamento_Credor"] + Environment.NewLine;
                            }
                            else
                            {
                                strDados = strDados + rw["Devedora"] + rw["Credora"] + simbolo + documento + ordem + histPadrao + a.ToString() + histFracionado + "000000000000" + rw["Dia"] + rw["Mes"] + ano2 + rw["Historico_Flexivel"] + rw["Origem"] + rw["Tipo"] + rw["CNPJ_CPF"] + rw["Nomenclatura"] + rw["Centro_Custo_Devedor"] + rw["Centro_Custo_Credor"] + rw["Agrupamento_Devedor"] + rw["Agrupamento_Credor"] + Environment.NewLine;
                            }
                        }
                    }
                }

                // An empty strDados means no rows and no caller text, so no file or folder is
                // created.
                if (strDados != "")
                {
                    strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                    try
                    {
                        // Any error here is ignored; a missing folder surfaces when the file is
                        // written.
                        if (!Directory.Exists(strCaminho))
                            Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception)
                    {
                    }

                    // Writes the text after RemoverAcentos only if the file is still absent;
                    // otherwise the existing file is kept and a message is logged.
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
                // Rows processed before a failure remain in strDados for the caller, but no file
                // is written.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }

        /// <summary>
        /// Same export as Layout_Atak with Cerprosoft in the count message. It writes a file only
        /// when strDados is not empty and the target file does not exist.
        /// </summary>
        protected void Layout_Cerprosoft(int mes, int ano, ref System.Data.DataSet dsRegistroArquivos, ref string strDados,
                                                                   ref string strCaminho,
                                                                   ref TextBox txtLocalSistema,
                                                                   ref string strCNPJ,
                                                                   ref string strFile, ref clsGeral cls,
                                                                   ref RichTextBox rtLog,
                                                                   ref ComboBox maksCNPJ,
                                                                   ref Label lblStatus,
                                                                   ref ProgressBar pgStatus)
        {
            try
            {


                // Year is formatted as four digits and month as two to name the folder under the
                // CNPJ.
                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                int x = 0;
                try
                {
                    // Row count drives both the log message and the progress bar range.
                    x = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (x > 0)
                        cls.Log_Registra("Exportação Cerprosoft - " + mes.ToString() + "/" + ano.ToString() + " | " + x.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);

                    pgStatus.Maximum = x;
                    pgStatus.Value = 0;
                }
                catch (Exception)
                {
                }

                foreach (System.Data.DataRow rw in dsRegistroArquivos.Tables[0].Rows)
                {
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    // Pending UI messages are processed on each row so the form stays responsive
                    // during long exports.
                    Application.DoEvents();

                    // Needs a year text of at least four characters; otherwise the whole export
                    // aborts.
                    string ano2 = rw["Ano"].ToString().Substring(2, 2);
                    string hist = rw["Historico"].ToString();
                    string linha = rw["Linha"].ToString();
                    string simbolo = rw["Simbolo"].ToString();
                    simbolo = "  ";
                    string documento = rw["Documento"].ToString().Replace(" ", "");
                    documento = "         ".Substring(0, 9 - documento.Length) + documento;
                    string ordem = rw["Ordem"].ToString().Replace(" ", "");
                    ordem = "         ".Substring(0, 5 - ordem.Length) + ordem;
                    string histPadrao = rw["Historico_Padrao"].ToString().Replace(" ", "");
                    histPadrao = "         ".Substring(0, 5 - histPadrao.Length) + histPadrao;

                    // Short histories are padded to 29 characters so a single record keeps a fixed
                    // width for that field.
                    if (hist.Length < 29)
                    {
                        hist = (hist + "                              ").Substring(0, 29);
                    }

                    if (hist.Length <= 29)
                    {
                        strDados = strDados + rw["Devedora"] + rw["Credora"] + simbolo + documento + ordem + histPadrao + linha + hist + rw["Valor"] + rw["Dia"] + rw["Mes"] + ano2 + rw["Historico_Flexivel"] + rw["Origem"] + rw["Tipo"] + rw["CNPJ_CPF"] + rw["Nomenclatura"] + rw["Centro_Custo_Devedor"] + rw["Centro_Custo_Credor"] + rw["Agrupamento_Devedor"] + rw["Agrupamento_Credor"] + Environment.NewLine;
                    }
                    else
                    {
                        // A 29-character history never reaches this branch; any longer one splits
                        // into ceil(length/29) segments, each numbered from 1.
                        int i = hist.Length % 29;
                        int j = hist.Length / 29;
                        int n;
                        if (i == 0) n = 0; else n = 1;
                        int t = j + n;
                        string histFracionado = "";
                        for (int a = 1; a <= t; a++)
                        {
                            if (hist.Length > 29)
                            {
                                histFracionado = hist.Substring(0, 29);
                                // Every occurrence of the chunk text is removed from the remaining
                                // history.
                                hist = hist.Replace(histFracionado, "");
                            }
                            else
                            {
                                histFracionado = hist + "                                   ";
                                histFracionado = histFracionado.Substring(0, 29);
                            }
                            // The last segment carries Valor; earlier ones carry twelve zeros so
                            // the amount is not repeated.
                            if (a == t)
                            {
                                strDados = strDados + rw["Devedora"] + rw["Credora"] + simbolo + documento + ordem + histPadrao + a.ToString() + histFracionado + rw["Valor"] + rw["Dia"] + rw["Mes"] + ano2 + rw["Historico_Flexivel"] + rw["Origem"] + rw["Tipo"] + rw["CNPJ_CPF"] + rw["Nomenclatura"] + rw["Centro_Custo_Devedor"] + rw["Centro_Custo_Credor"] + rw["Agrupamento_Devedor"] + rw["Agrupamento_Credor"] + Environment.NewLine;
                            }
                            else
                            {
                                strDados = strDados + rw["Devedora"] + rw["Credora"] + simbolo + documento + ordem + histPadrao + a.ToString() + histFracionado + "000000000000" + rw["Dia"] + rw["Mes"] + ano2 + rw["Historico_Flexivel"] + rw["Origem"] + rw["Tipo"] + rw["CNPJ_CPF"] + rw["Nomenclatura"] + rw["Centro_Custo_Devedor"] + rw["Centro_Custo_Credor"] + rw["Agrupamento_Devedor"] + rw["Agrupamento_Credor"] + Environment.NewLine;
                            }
                        }
                    }
                }

                // Nothing is written when there is no text to export.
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

                    // The second existence check keeps any file that appeared since the start of
                    // the method.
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
                // Logs the exception message as ERRO for this file name.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }
    }
}
