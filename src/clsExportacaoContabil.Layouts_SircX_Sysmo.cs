/*
 * Builds a fixed-column text file of accounting entries for one company and month from the rows of
 * a DataSet's first table, in four layouts (Sirc_X, SisBR, SPK, Sysmo) that share one body of code
 * and differ in the label of their row-count log message. Each method first derives the month
 * folder from the form's system path, the CNPJ and the year and month. It stops early if the
 * target file is already there. Otherwise it walks the rows, normalising a few fields and
 * splitting long history text into 29-character continuation lines, and appends everything to the
 * caller's strDados. If any text was collected, it creates the folder, writes the text through
 * RemoverAcentos and reports each outcome through clsGeral.Log_Registra, which also receives the
 * form's log box, CNPJ combo and status label.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;

namespace velviza
{
    partial class clsExportacaoContabil
    {
        /// <summary>
        /// Writes the Sirc_X entries file for mes/ano into the CNPJ's month folder. Of the ref
        /// parameters, only strDados and strCaminho are assigned here. strDados is appended to and
        /// never cleared, so any text the caller left in it is written ahead of the rows. The
        /// table's rows must supply every column read below. Rows already processed stay in
        /// strDados even when a later row fails.
        /// </summary>
        protected void Layout_Sirc_X(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref ProgressBar pgStatus)
        {
            try
            {

                //Sirc_X
                strCaminho = (txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\");

                // The folder is "<system path>\intg\Contabil\Lancamentos\<CNPJ>\" plus four-digit
                // year and two-digit month; ano 2018 and mes 7 give "...\201807\". An existing
                // file is never replaced: the method logs and returns before reading any row,
                // leaving strDados untouched.
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }
                // Rows.Count is read inside its own try so a DataSet with no table does not stop
                // here. The empty catch hides that error, and the foreach below then throws the
                // same IndexOutOfRangeException into the outer catch. The count message is only
                // logged when there is at least one row.
                int registros = 0;
                try
                {
                    registros = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (registros > 0)
                        cls.Log_Registra("Exportação Sirc_X - " + mes.ToString() + "/" + ano.ToString() + " | " + registros.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
                    pgStatus.Maximum = registros;
                    pgStatus.Value = 0;
                }
                catch (Exception) { }

                // Each row adds one line when its history fits in 29 characters, or one line per
                // 29-character piece when it is longer.
                foreach (DataRow dsAux in dsRegistroArquivos.Tables[0].Rows)
                {
                    // Maximum is reset to the same count on every pass. Value rises by one per row
                    // and ends equal to Maximum, so it never passes the bar's limit.
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    // The loop runs on the thread that owns the controls, so DoEvents lets the
                    // form repaint the bar and the log between rows.
                    Application.DoEvents();

                    // The last two digits of a four-character year: "2018" gives "18". An Ano text
                    // shorter than four characters makes Substring throw, and the outer catch then
                    // ends the export with nothing written.
                    string ano2 = dsAux["Ano"].ToString().Substring(2, 2);
                    string strHistorico = dsAux["Historico"].ToString();
                    // The row's Linha is written only when the history fits in one line.
                    // Continuation lines number themselves from the loop counter instead.
                    string linha = dsAux["Linha"].ToString();
                    string simbolo = dsAux["Simbolo"].ToString();
                    
                    // The value read from Simbolo is discarded, so the currency-symbol field is
                    // always two blanks.
                    simbolo = "  ";
                    string documento = dsAux["Documento"].ToString();
                    documento = documento.Replace(" ", "");
                    // Inner spaces are removed, then the document is right-aligned in 9 columns:
                    // "12 34" becomes "1234" and then five spaces plus "1234". Text longer than 9
                    // gives Substring a negative length, which throws into the outer catch.
                    documento = "         ".Substring(0, 9 - documento.Length) + documento;

                    string ordem = dsAux["Ordem"].ToString();
                    ordem = ordem.Replace(" ", "");
                    // Same right-alignment, in 5 columns cut from the 9-space literal: "12"
                    // becomes three spaces plus "12". More than 5 characters throws.
                    ordem = "         ".Substring(0, 5 - ordem.Length) + ordem;

                    string strHistorico_Padrao = dsAux["Historico_Padrao"].ToString();
                    strHistorico_Padrao = strHistorico_Padrao.Replace(" ", "");
                    // The standard-history code is right-aligned in 5 columns the same way: "7"
                    // becomes four spaces plus "7".
                    strHistorico_Padrao = "         ".Substring(0, 5 - strHistorico_Padrao.Length) + strHistorico_Padrao;

                    

                    
                    //conta devedora
                    //conta credora
                    //Simbolo moeda
                    //num documento
                    //ordem
                    //historico padrao
                    //Linha
                    //Historico (Preecher com espacos em branco a direita para ter 29 posicoes)
                    //Valor
                    //Dia (Ex.: 03/07/2018 = 03)
                    //Mes (Ex.: 03/07/2018 = 07)
                    //Ano (Ex.: 03/07/2018 = 18)
                    //Historico_Flexivel
                    //Origem
                    //Tipo
                    //CNPJ_CPF
                    //Nomenclatura
                    //Centro_Custo_Devedor
                    //Centro_Custo_Credor
                    //Agrupamento_Devedor
                    //Agrupamento_Credor

                    if (strHistorico.Length < 29)
                    {
                        // Short history is padded on the right to exactly 29 columns by appending
                        // 30 spaces and cutting. "PAGTO" (5 characters) gets 24 trailing spaces,
                        // and an empty history becomes 29 spaces.
                        strHistorico = (strHistorico + "                              ").Substring(0, 29);
                    }

                    // After the padding above, every history of up to 29 characters is exactly 29
                    // long, so only longer text reaches the else branch. Only documento, ordem,
                    // Historico_Padrao and the history are normalised here; the other columns are
                    // written exactly as their ToString gives them, and a DBNull column adds
                    // nothing to the line.
                    if (strHistorico.Length <= 29)
                    {
                        //--------- (Historico normal)_1
                        strDados = strDados + dsAux["Devedora"]
                                            + dsAux["Credora"]
                                            + simbolo
                                            + documento
                                            + ordem
                                            + strHistorico_Padrao
                                            + linha
                                            + strHistorico
                                            + dsAux["Valor"]
                                            + dsAux["Dia"]
                                            + dsAux["Mes"]
                                            + ano2
                                            + dsAux["Historico_Flexivel"]
                                            + dsAux["Origem"]
                                            + dsAux["Tipo"]
                                            + dsAux["CNPJ_CPF"]
                                            + dsAux["Nomenclatura"]
                                            + dsAux["Centro_Custo_Devedor"]
                                            + dsAux["Centro_Custo_Credor"]
                                            + dsAux["Agrupamento_Devedor"]
                                            + dsAux["Agrupamento_Credor"] + "\r\n";
                    }

                    else
                    {

                        // linhasAux is the length divided by 29 and rounded up. A 70-character
                        // history gives 70 / 29 = 2 with remainder 12, so 3 lines. A 58-character
                        // history has remainder 0, so 2 lines.
                        int numLinhas = strHistorico.Length % 29;
                        int linhasAux = (strHistorico.Length / 29) + ((numLinhas == 0) ? 0 : 1);
                        string strHistorico_Aux = "";


                        // linha_hist runs from 1 to linhasAux and becomes the line-number field of
                        // each continuation line.
                        for (int linha_hist = 1; linha_hist <= linhasAux; linha_hist++)
                        {
                            if (strHistorico.Length > 29)
                            {
                                // The next 29 characters become this line's text. Replace then
                                // cuts that chunk out of strHistorico, so the next pass starts on
                                // the text after it; for 70 characters this leaves 41, then 12.
                                strHistorico_Aux = strHistorico.Substring(0, 29);
                                strHistorico = strHistorico.Replace(strHistorico_Aux, "");
                            }
                            else
                            {
                                // The final piece of 29 characters or fewer is padded with spaces
                                // and cut to 29. The 12 characters left from a 70-character
                                // history get 17 trailing spaces. A piece of exactly 29, as on the
                                // second pass of a 58-character history, also comes here
                                // unchanged.
                                strHistorico_Aux = strHistorico + "                                   ";
                                strHistorico_Aux = strHistorico_Aux.Substring(0, 29);
                            }

                            if (linha_hist == linhasAux)
                            {
                                //--------- (Historico maior que 29)
                                strDados = strDados + dsAux["Devedora"]
                                                    + dsAux["Credora"]
                                                    + simbolo
                                                    + documento
                                                    + ordem
                                                    + strHistorico_Padrao
                                                    + linha_hist.ToString()
                                                    + strHistorico_Aux
                                                    + dsAux["Valor"]
                                                    + dsAux["Dia"]
                                                    + dsAux["Mes"]
                                                    + ano2
                                                    + dsAux["Historico_Flexivel"]
                                                    + dsAux["Origem"]
                                                    + dsAux["Tipo"]
                                                    + dsAux["CNPJ_CPF"]
                                                    + dsAux["Nomenclatura"]
                                                    + dsAux["Centro_Custo_Devedor"]
                                                    + dsAux["Centro_Custo_Credor"]
                                                    + dsAux["Agrupamento_Devedor"]
                                                    + dsAux["Agrupamento_Credor"] + "\r\n";
                            }
                            else
                            {
                                //--------- (Historico maior que 29)
                                strDados = strDados + dsAux["Devedora"]
                                                    + dsAux["Credora"]
                                                    + simbolo
                                                    + documento
                                                    + ordem
                                                    + strHistorico_Padrao
                                                    + linha_hist.ToString()
                                                    + strHistorico_Aux
                                                    + "000000000000"
                                                    + dsAux["Dia"]
                                                    + dsAux["Mes"]
                                                    + ano2
                                                    + dsAux["Historico_Flexivel"]
                                                    + dsAux["Origem"]
                                                    + dsAux["Tipo"]
                                                    + dsAux["CNPJ_CPF"]
                                                    + dsAux["Nomenclatura"]
                                                    + dsAux["Centro_Custo_Devedor"]
                                                    + dsAux["Centro_Custo_Credor"]
                                                    + dsAux["Agrupamento_Devedor"]
                                                    + dsAux["Agrupamento_Credor"] + "\r\n";
                            }
                        }
                    }
                }

                // No file is written, and nothing is logged, when the table had no rows and the
                // caller passed an empty strDados.
                if (strDados != "")
                {
                    // Rebuilt from the same inputs as at the start, so it names the same folder.
                    strCaminho = (txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\");
                    try
                    {
                        // A failure to create the folder is swallowed here. WriteAllText then
                        // throws for the missing path, and the outer catch logs it.
                        if (!Directory.Exists(strCaminho)) Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception) { }
                    // The file is checked again just before writing. Between the first check and
                    // this one, DoEvents has let the form handle events.
                    if (!File.Exists(strCaminho + strFile))
                    {
                        // The accumulated text goes through RemoverAcentos before WriteAllText
                        // creates the file, using its default UTF-8 encoding. Every line already
                        // ends in CRLF, including the last.
                        File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
            }
            catch (Exception err)
            {
                // Any exception from a row, a missing column, a field that is too long or short,
                // or the file system ends the export here with an ERRO line that carries the
                // message. No file is written unless WriteAllText itself already succeeded.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + err.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }

        /// <summary>
        /// Writes the SisBR entries file with the same steps as Layout_Sirc_X: it checks the month
        /// folder, builds lines row by row into the caller's strDados, then writes it. Only the
        /// count message's label differs. strDados is appended to, not cleared.
        /// </summary>
        protected void Layout_SisBR(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref ProgressBar pgStatus)
        {

            // As in the other layouts, a failure here is logged with its message by the catch at
            // the end of this method.
            try
            {

                //SisBR
                strCaminho = (txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\");

                // For ano 2019 and mes 12 the folder ends in "\201912\". If the file is there, the
                // method logs and returns without touching strDados or the progress bar.
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }
                int registros = 0;
                try
                {
                    // If the DataSet has no table, the empty catch hides the error here and the
                    // foreach below fails into the outer catch. With zero rows, the bar is set to
                    // 0/0 and no count is logged.
                    registros = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (registros > 0)
                        cls.Log_Registra("Exportação SisBR - " + mes.ToString() + "/" + ano.ToString() + " | " + registros.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
                    pgStatus.Maximum = registros;
                    pgStatus.Value = 0;
                }
                catch (Exception) { }

                foreach (DataRow dsAux in dsRegistroArquivos.Tables[0].Rows)
                {
                    // Maximum stays equal to the row count and Value counts processed rows.
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    // Lets the form repaint and respond while rows are processed on its thread.
                    Application.DoEvents();

                    // Requires an Ano text of at least four characters; "2019" gives "19".
                    string ano2 = dsAux["Ano"].ToString().Substring(2, 2);
                    string strHistorico = dsAux["Historico"].ToString();
                    string linha = dsAux["Linha"].ToString();
                    string simbolo = dsAux["Simbolo"].ToString();

                    // Whatever Simbolo holds, the field is written as two blanks.
                    simbolo = "  ";
                    string documento = dsAux["Documento"].ToString();
                    documento = documento.Replace(" ", "");
                    // Right-aligns the space-stripped document in 9 columns; "987654321" fills
                    // them exactly, and a tenth character makes Substring throw.
                    documento = "         ".Substring(0, 9 - documento.Length) + documento;

                    string ordem = dsAux["Ordem"].ToString();
                    ordem = ordem.Replace(" ", "");
                    // Five-column right alignment; "00012" needs no padding, and "123456" throws.
                    ordem = "         ".Substring(0, 5 - ordem.Length) + ordem;

                    string strHistorico_Padrao = dsAux["Historico_Padrao"].ToString();
                    strHistorico_Padrao = strHistorico_Padrao.Replace(" ", "");
                    // Five-column right alignment of the standard-history code, failing the same
                    // way when it is longer than 5.
                    strHistorico_Padrao = "         ".Substring(0, 5 - strHistorico_Padrao.Length) + strHistorico_Padrao;




                    //conta devedora
                    //conta credora
                    //Simbolo moeda
                    //num documento
                    //ordem
                    //historico padrao
                    //Linha
                    //Historico (Preecher com espacos em branco a direita para ter 29 posicoes)
                    //Valor
                    //Dia (Ex.: 03/07/2018 = 03)
                    //Mes (Ex.: 03/07/2018 = 07)
                    //Ano (Ex.: 03/07/2018 = 18)
                    //Historico_Flexivel
                    //Origem
                    //Tipo
                    //CNPJ_CPF
                    //Nomenclatura
                    //Centro_Custo_Devedor
                    //Centro_Custo_Credor
                    //Agrupamento_Devedor
                    //Agrupamento_Credor

                    if (strHistorico.Length < 29)
                    {
                        // Pads the history with spaces to exactly 29 columns when it is shorter.
                        strHistorico = (strHistorico + "                              ").Substring(0, 29);
                    }

                    // Padded history always has length 29 here, so this branch takes every history
                    // that was 29 characters or fewer. The single line uses the row's own Linha
                    // and Valor.
                    if (strHistorico.Length <= 29)
                    {
                        //--------- (Historico normal)_1
                        strDados = strDados + dsAux["Devedora"]
                                            + dsAux["Credora"]
                                            + simbolo
                                            + documento
                                            + ordem
                                            + strHistorico_Padrao
                                            + linha
                                            + strHistorico
                                            + dsAux["Valor"]
                                            + dsAux["Dia"]
                                            + dsAux["Mes"]
                                            + ano2
                                            + dsAux["Historico_Flexivel"]
                                            + dsAux["Origem"]
                                            + dsAux["Tipo"]
                                            + dsAux["CNPJ_CPF"]
                                            + dsAux["Nomenclatura"]
                                            + dsAux["Centro_Custo_Devedor"]
                                            + dsAux["Centro_Custo_Credor"]
                                            + dsAux["Agrupamento_Devedor"]
                                            + dsAux["Agrupamento_Credor"] + "\r\n";
                    }

                    else
                    {

                        int numLinhas = strHistorico.Length % 29;
                        // Rounds up: 30 characters give 1 full chunk plus remainder 1, so 2 lines;
                        // 87 characters give exactly 3.
                        int linhasAux = (strHistorico.Length / 29) + ((numLinhas == 0) ? 0 : 1);
                        string strHistorico_Aux = "";


                        for (int linha_hist = 1; linha_hist <= linhasAux; linha_hist++)
                        {
                            if (strHistorico.Length > 29)
                            {
                                strHistorico_Aux = strHistorico.Substring(0, 29);
                                // Takes the leading 29 characters and removes them with Replace;
                                // for 30 characters, 1 character is left for the second pass.
                                strHistorico = strHistorico.Replace(strHistorico_Aux, "");
                            }
                            else
                            {
                                strHistorico_Aux = strHistorico + "                                   ";
                                // The last piece is padded to 29 columns, so a single leftover
                                // character becomes that character plus 28 spaces.
                                strHistorico_Aux = strHistorico_Aux.Substring(0, 29);
                            }

                            // The final line gets Valor. Every earlier line gets twelve zeros, so
                            // the value is counted once per entry however many lines its history
                            // spans.
                            if (linha_hist == linhasAux)
                            {
                                //--------- (Historico maior que 29)
                                strDados = strDados + dsAux["Devedora"]
                                                    + dsAux["Credora"]
                                                    + simbolo
                                                    + documento
                                                    + ordem
                                                    + strHistorico_Padrao
                                                    + linha_hist.ToString()
                                                    + strHistorico_Aux
                                                    + dsAux["Valor"]
                                                    + dsAux["Dia"]
                                                    + dsAux["Mes"]
                                                    + ano2
                                                    + dsAux["Historico_Flexivel"]
                                                    + dsAux["Origem"]
                                                    + dsAux["Tipo"]
                                                    + dsAux["CNPJ_CPF"]
                                                    + dsAux["Nomenclatura"]
                                                    + dsAux["Centro_Custo_Devedor"]
                                                    + dsAux["Centro_Custo_Credor"]
                                                    + dsAux["Agrupamento_Devedor"]
                                                    + dsAux["Agrupamento_Credor"] + "\r\n";
                            }
                            else
                            {
                                //--------- (Historico maior que 29)
                                strDados = strDados + dsAux["Devedora"]
                                                    + dsAux["Credora"]
                                                    + simbolo
                                                    + documento
                                                    + ordem
                                                    + strHistorico_Padrao
                                                    + linha_hist.ToString()
                                                    + strHistorico_Aux
                                                    + "000000000000"
                                                    + dsAux["Dia"]
                                                    + dsAux["Mes"]
                                                    + ano2
                                                    + dsAux["Historico_Flexivel"]
                                                    + dsAux["Origem"]
                                                    + dsAux["Tipo"]
                                                    + dsAux["CNPJ_CPF"]
                                                    + dsAux["Nomenclatura"]
                                                    + dsAux["Centro_Custo_Devedor"]
                                                    + dsAux["Centro_Custo_Credor"]
                                                    + dsAux["Agrupamento_Devedor"]
                                                    + dsAux["Agrupamento_Credor"] + "\r\n";
                            }
                        }
                    }
                }
                // With no rows and an empty incoming strDados, no file is created and nothing is
                // logged.
                if (strDados != "")
                {
                    // Same folder as computed before the loop.
                    strCaminho = (txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\");
                    try
                    {
                        // A folder error is swallowed here, and the write below then fails into
                        // the outer catch.
                        if (!Directory.Exists(strCaminho)) Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception) { }
                    // Checked again because the form processed events during the loop.
                    if (!File.Exists(strCaminho + strFile))
                    {
                        // The file receives strDados after RemoverAcentos, with CRLF line ends and
                        // WriteAllText's default UTF-8 encoding.
                        File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
            }
            catch (Exception err)
            {
                // Reports the exception message. Lines built before the failure remain in the
                // caller's strDados.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + err.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }

        /// <summary>
        /// Writes the SPK entries file through the same sequence as the other layouts:
        /// existing-file check, row-to-line building into the caller's strDados, then folder
        /// creation and write. Only the label in the count message is specific to SPK.
        /// </summary>
        protected void Layout_SPK(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref ProgressBar pgStatus)
        {
            try
            {

                //SPK
                strCaminho = (txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\");

                // Month folder of the form's system path; ano 2020 and mes 1 give "\202001\". An
                // existing file stops the method before any row is read.
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }
                int registros = 0;
                try
                {
                    // Errors from reading the row count are hidden. A missing table still fails at
                    // the foreach and is logged by the outer catch.
                    registros = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (registros > 0)
                        cls.Log_Registra("Exportação SPK - " + mes.ToString() + "/" + ano.ToString() + " | " + registros.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
                    pgStatus.Maximum = registros;
                    pgStatus.Value = 0;
                }
                catch (Exception) { }

                foreach (DataRow dsAux in dsRegistroArquivos.Tables[0].Rows)
                {
                    // Keeps the bar's maximum at the row count while Value advances one per row.
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    // Pumps pending form messages so the bar and log repaint during a long export.
                    Application.DoEvents();

                    // Two-digit year from the Ano column; a value shorter than four characters
                    // throws and aborts the file.
                    string ano2 = dsAux["Ano"].ToString().Substring(2, 2);
                    string strHistorico = dsAux["Historico"].ToString();
                    string linha = dsAux["Linha"].ToString();
                    string simbolo = dsAux["Simbolo"].ToString();

                    // The currency-symbol field is fixed at two spaces; the Simbolo column has no
                    // effect on the output.
                    simbolo = "  ";
                    string documento = dsAux["Documento"].ToString();
                    documento = documento.Replace(" ", "");
                    // "45" becomes seven spaces plus "45". A document over 9 characters after
                    // removing spaces throws.
                    documento = "         ".Substring(0, 9 - documento.Length) + documento;

                    string ordem = dsAux["Ordem"].ToString();
                    ordem = ordem.Replace(" ", "");
                    // Order number right-aligned to width 5; "3" becomes four spaces plus "3".
                    ordem = "         ".Substring(0, 5 - ordem.Length) + ordem;

                    string strHistorico_Padrao = dsAux["Historico_Padrao"].ToString();
                    strHistorico_Padrao = strHistorico_Padrao.Replace(" ", "");
                    // Standard-history code right-aligned to width 5, throwing when it is longer.
                    strHistorico_Padrao = "         ".Substring(0, 5 - strHistorico_Padrao.Length) + strHistorico_Padrao;




                    //conta devedora
                    //conta credora
                    //Simbolo moeda
                    //num documento
                    //ordem
                    //historico padrao
                    //Linha
                    //Historico (Preecher com espacos em branco a direita para ter 29 posicoes)
                    //Valor
                    //Dia (Ex.: 03/07/2018 = 03)
                    //Mes (Ex.: 03/07/2018 = 07)
                    //Ano (Ex.: 03/07/2018 = 18)
                    //Historico_Flexivel
                    //Origem
                    //Tipo
                    //CNPJ_CPF
                    //Nomenclatura
                    //Centro_Custo_Devedor
                    //Centro_Custo_Credor
                    //Agrupamento_Devedor
                    //Agrupamento_Credor

                    if (strHistorico.Length < 29)
                    {
                        // A 20-character history gains 9 trailing spaces here.
                        strHistorico = (strHistorico + "                              ").Substring(0, 29);
                    }

                    // Histories of up to 29 characters leave the padding at exactly 29 and produce
                    // one line with the row's Linha.
                    if (strHistorico.Length <= 29)
                    {
                        //--------- (Historico normal)_1
                        strDados = strDados + dsAux["Devedora"]
                                            + dsAux["Credora"]
                                            + simbolo
                                            + documento
                                            + ordem
                                            + strHistorico_Padrao
                                            + linha
                                            + strHistorico
                                            + dsAux["Valor"]
                                            + dsAux["Dia"]
                                            + dsAux["Mes"]
                                            + ano2
                                            + dsAux["Historico_Flexivel"]
                                            + dsAux["Origem"]
                                            + dsAux["Tipo"]
                                            + dsAux["CNPJ_CPF"]
                                            + dsAux["Nomenclatura"]
                                            + dsAux["Centro_Custo_Devedor"]
                                            + dsAux["Centro_Custo_Credor"]
                                            + dsAux["Agrupamento_Devedor"]
                                            + dsAux["Agrupamento_Credor"] + "\r\n";
                    }

                    else
                    {

                        int numLinhas = strHistorico.Length % 29;
                        // Number of 29-character lines, rounded up: 100 characters give 3 full
                        // chunks plus 13, so 4 lines.
                        int linhasAux = (strHistorico.Length / 29) + ((numLinhas == 0) ? 0 : 1);
                        string strHistorico_Aux = "";


                        for (int linha_hist = 1; linha_hist <= linhasAux; linha_hist++)
                        {
                            if (strHistorico.Length > 29)
                            {
                                strHistorico_Aux = strHistorico.Substring(0, 29);
                                // Cuts the chunk just written out of the history so the next pass
                                // continues after it; 100 characters leave 71, then 42, then 13.
                                strHistorico = strHistorico.Replace(strHistorico_Aux, "");
                            }
                            else
                            {
                                strHistorico_Aux = strHistorico + "                                   ";
                                // The final 13 characters of a 100-character history get 16
                                // trailing spaces to reach 29.
                                strHistorico_Aux = strHistorico_Aux.Substring(0, 29);
                            }

                            if (linha_hist == linhasAux)
                            {
                                //--------- (Historico maior que 29)
                                strDados = strDados + dsAux["Devedora"]
                                                    + dsAux["Credora"]
                                                    + simbolo
                                                    + documento
                                                    + ordem
                                                    + strHistorico_Padrao
                                                    + linha_hist.ToString()
                                                    + strHistorico_Aux
                                                    + dsAux["Valor"]
                                                    + dsAux["Dia"]
                                                    + dsAux["Mes"]
                                                    + ano2
                                                    + dsAux["Historico_Flexivel"]
                                                    + dsAux["Origem"]
                                                    + dsAux["Tipo"]
                                                    + dsAux["CNPJ_CPF"]
                                                    + dsAux["Nomenclatura"]
                                                    + dsAux["Centro_Custo_Devedor"]
                                                    + dsAux["Centro_Custo_Credor"]
                                                    + dsAux["Agrupamento_Devedor"]
                                                    + dsAux["Agrupamento_Credor"] + "\r\n";
                            }
                            else
                            {
                                //--------- (Historico maior que 29)
                                strDados = strDados + dsAux["Devedora"]
                                                    + dsAux["Credora"]
                                                    + simbolo
                                                    + documento
                                                    + ordem
                                                    + strHistorico_Padrao
                                                    + linha_hist.ToString()
                                                    + strHistorico_Aux
                                                    + "000000000000"
                                                    + dsAux["Dia"]
                                                    + dsAux["Mes"]
                                                    + ano2
                                                    + dsAux["Historico_Flexivel"]
                                                    + dsAux["Origem"]
                                                    + dsAux["Tipo"]
                                                    + dsAux["CNPJ_CPF"]
                                                    + dsAux["Nomenclatura"]
                                                    + dsAux["Centro_Custo_Devedor"]
                                                    + dsAux["Centro_Custo_Credor"]
                                                    + dsAux["Agrupamento_Devedor"]
                                                    + dsAux["Agrupamento_Credor"] + "\r\n";
                            }
                        }
                    }
                }

                // Writing depends on strDados holding text, which includes any text the caller
                // passed in.
                if (strDados != "")
                {
                    // Recomputed from unchanged inputs, so it names the folder checked at the
                    // start.
                    strCaminho = (txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\");
                    try
                    {
                        // Errors creating the folder are ignored here and surface as a write
                        // failure in the outer catch.
                        if (!Directory.Exists(strCaminho)) Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception) { }
                    // A file that appeared while rows were being built is kept, and the Já existe
                    // line is logged instead.
                    if (!File.Exists(strCaminho + strFile))
                    {
                        // Writes strDados after RemoverAcentos; each entry line ends in CRLF.
                        File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
            }
            catch (Exception err)
            {
                // Logs the message of whatever failed. The file is written only if WriteAllText
                // completed.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + err.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }

        /// <summary>
        /// Writes the Sysmo entries file with the same path, padding, history-splitting and write
        /// steps as the other three layouts. The label in the count message is the only
        /// Sysmo-specific text. The caller's strDados is extended in place.
        /// </summary>
        protected void Layout_Sysmo(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref ProgressBar pgStatus)
        {
            try
            {

                //Sysmo
                strCaminho = (txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\");

                // The folder ends in the four-digit year and two-digit month, for example
                // "\202106\" for June 2021. If the file already exists, the method returns right
                // after logging.
                if (File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }
                int registros = 0;
                try
                {
                    // A missing table is swallowed here and then fails in the foreach. A zero
                    // count skips the count message and leaves the bar at 0/0.
                    registros = dsRegistroArquivos.Tables[0].Rows.Count;
                    if (registros > 0)
                        cls.Log_Registra("Exportação Sysmo - " + mes.ToString() + "/" + ano.ToString() + " | " + registros.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
                    pgStatus.Maximum = registros;
                    pgStatus.Value = 0;
                }
                catch (Exception) { }

                foreach (DataRow dsAux in dsRegistroArquivos.Tables[0].Rows)
                {
                    // Maximum is the row count, and Value advances once per row.
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value = pgStatus.Value + 1;
                    // Allows the form to redraw between rows.
                    Application.DoEvents();

                    // "2021" gives "21"; a shorter Ano text throws and ends the export.
                    string ano2 = dsAux["Ano"].ToString().Substring(2, 2);
                    string strHistorico = dsAux["Historico"].ToString();
                    string linha = dsAux["Linha"].ToString();
                    string simbolo = dsAux["Simbolo"].ToString();

                    // Overwrites the Simbolo value with two spaces for every line.
                    simbolo = "  ";
                    string documento = dsAux["Documento"].ToString();
                    documento = documento.Replace(" ", "");
                    // Right-aligns the document in 9 columns; more than 9 characters makes
                    // Substring throw.
                    documento = "         ".Substring(0, 9 - documento.Length) + documento;

                    string ordem = dsAux["Ordem"].ToString();
                    ordem = ordem.Replace(" ", "");
                    // Right-aligns the order number in 5 columns, throwing on more than 5
                    // characters.
                    ordem = "         ".Substring(0, 5 - ordem.Length) + ordem;

                    string strHistorico_Padrao = dsAux["Historico_Padrao"].ToString();
                    strHistorico_Padrao = strHistorico_Padrao.Replace(" ", "");
                    // Right-aligns the standard-history code in 5 columns, with the same failure
                    // above 5 characters.
                    strHistorico_Padrao = "         ".Substring(0, 5 - strHistorico_Padrao.Length) + strHistorico_Padrao;




                    //conta devedora
                    //conta credora
                    //Simbolo moeda
                    //num documento
                    //ordem
                    //historico padrao
                    //Linha
                    //Historico (Preecher com espacos em branco a direita para ter 29 posicoes)
                    //Valor
                    //Dia (Ex.: 03/07/2018 = 03)
                    //Mes (Ex.: 03/07/2018 = 07)
                    //Ano (Ex.: 03/07/2018 = 18)
                    //Historico_Flexivel
                    //Origem
                    //Tipo
                    //CNPJ_CPF
                    //Nomenclatura
                    //Centro_Custo_Devedor
                    //Centro_Custo_Credor
                    //Agrupamento_Devedor
                    //Agrupamento_Credor

                    if (strHistorico.Length < 29)
                    {
                        // Right-pads short history to 29 columns; a 28-character history gains one
                        // space.
                        strHistorico = (strHistorico + "                              ").Substring(0, 29);
                    }

                    // A history that started at 29 characters or fewer is now exactly 29 and fills
                    // one line.
                    if (strHistorico.Length <= 29)
                    {
                        //--------- (Historico normal)_1
                        strDados = strDados + dsAux["Devedora"]
                                            + dsAux["Credora"]
                                            + simbolo
                                            + documento
                                            + ordem
                                            + strHistorico_Padrao
                                            + linha
                                            + strHistorico
                                            + dsAux["Valor"]
                                            + dsAux["Dia"]
                                            + dsAux["Mes"]
                                            + ano2
                                            + dsAux["Historico_Flexivel"]
                                            + dsAux["Origem"]
                                            + dsAux["Tipo"]
                                            + dsAux["CNPJ_CPF"]
                                            + dsAux["Nomenclatura"]
                                            + dsAux["Centro_Custo_Devedor"]
                                            + dsAux["Centro_Custo_Credor"]
                                            + dsAux["Agrupamento_Devedor"]
                                            + dsAux["Agrupamento_Credor"] + "\r\n";
                    }

                    else
                    {

                        int numLinhas = strHistorico.Length % 29;
                        // 116 characters divide into exactly 4 chunks with remainder 0, so 4
                        // lines. 117 characters give 5 lines, the last holding 1 character.
                        int linhasAux = (strHistorico.Length / 29) + ((numLinhas == 0) ? 0 : 1);
                        string strHistorico_Aux = "";


                        for (int linha_hist = 1; linha_hist <= linhasAux; linha_hist++)
                        {
                            if (strHistorico.Length > 29)
                            {
                                strHistorico_Aux = strHistorico.Substring(0, 29);
                                // The chunk is taken from the front and cut out of the history
                                // before the next pass.
                                strHistorico = strHistorico.Replace(strHistorico_Aux, "");
                            }
                            else
                            {
                                strHistorico_Aux = strHistorico + "                                   ";
                                // The leftover piece is filled with spaces to exactly 29 columns.
                                strHistorico_Aux = strHistorico_Aux.Substring(0, 29);
                            }

                            // Only the line where linha_hist reaches linhasAux carries Valor; all
                            // previous lines write twelve zeros in that field.
                            if (linha_hist == linhasAux)
                            {
                                //--------- (Historico maior que 29)
                                strDados = strDados + dsAux["Devedora"]
                                                    + dsAux["Credora"]
                                                    + simbolo
                                                    + documento
                                                    + ordem
                                                    + strHistorico_Padrao
                                                    + linha_hist.ToString()
                                                    + strHistorico_Aux
                                                    + dsAux["Valor"]
                                                    + dsAux["Dia"]
                                                    + dsAux["Mes"]
                                                    + ano2
                                                    + dsAux["Historico_Flexivel"]
                                                    + dsAux["Origem"]
                                                    + dsAux["Tipo"]
                                                    + dsAux["CNPJ_CPF"]
                                                    + dsAux["Nomenclatura"]
                                                    + dsAux["Centro_Custo_Devedor"]
                                                    + dsAux["Centro_Custo_Credor"]
                                                    + dsAux["Agrupamento_Devedor"]
                                                    + dsAux["Agrupamento_Credor"] + "\r\n";
                            }
                            else
                            {
                                //--------- (Historico maior que 29)
                                strDados = strDados + dsAux["Devedora"]
                                                    + dsAux["Credora"]
                                                    + simbolo
                                                    + documento
                                                    + ordem
                                                    + strHistorico_Padrao
                                                    + linha_hist.ToString()
                                                    + strHistorico_Aux
                                                    + "000000000000"
                                                    + dsAux["Dia"]
                                                    + dsAux["Mes"]
                                                    + ano2
                                                    + dsAux["Historico_Flexivel"]
                                                    + dsAux["Origem"]
                                                    + dsAux["Tipo"]
                                                    + dsAux["CNPJ_CPF"]
                                                    + dsAux["Nomenclatura"]
                                                    + dsAux["Centro_Custo_Devedor"]
                                                    + dsAux["Centro_Custo_Credor"]
                                                    + dsAux["Agrupamento_Devedor"]
                                                    + dsAux["Agrupamento_Credor"] + "\r\n";
                            }
                        }
                    }
                }

                // Nothing is written when no text was built and the caller's strDados was empty.
                if (strDados != "")
                {
                    // Same folder as at the top of the method.
                    strCaminho = (txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\");
                    try
                    {
                        // A failure to create the folder is hidden, and the write below then fails
                        // into the outer catch.
                        if (!Directory.Exists(strCaminho)) Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception) { }
                    // The file is checked again because events were processed during the loop.
                    if (!File.Exists(strCaminho + strFile))
                    {
                        // Writes the accumulated lines after RemoverAcentos, with WriteAllText's
                        // default UTF-8 encoding.
                        File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    else
                    {
                        cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
            }
            catch (Exception err)
            {
                // Logs the error message. strDados keeps whatever lines were built before the
                // failure.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + err.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }


    }
}
