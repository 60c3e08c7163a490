/*
 * Downloads accounting entries from a web service and writes them as text files in the format of a
 * configured accounting layout. Baixar reads two settings from the parametrizacao table: whether
 * to use the DePara variant of the entry query, and which layout is configured. It then lists the
 * files for the period and fetches each file's entries, passing them to the Layout_ method whose
 * case label matches the layout name. Each layout method builds the whole file text in the ref
 * string strDados and writes it under
 * txtLocalSistema.Text\intg\Contabil\Lancamentos\<CNPJ>\<yyyyMM>\, unless that file or an
 * IMP_-prefixed copy is already there. Progress goes to the shared ProgressBar, and messages go
 * through cls.Log_Registra into the log box, CNPJ combo and status label.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace velviza
{
    partial class clsExportacaoContabil
    {
        /// <summary>
        /// Checks a server-supplied file name before Baixar uses it as the last part of a local
        /// path. Null or empty names, names with any character from Path.GetInvalidFileNameChars,
        /// and the names "." and ".." all return false.
        /// </summary>
        private static bool NomeArquivoValido(string nome)
        {
            // On Windows the invalid file-name characters include both directory separators, so a
            // name that passes cannot reach into a subfolder or a parent folder of the target
            // directory.
            if (string.IsNullOrEmpty(nome) || nome.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0) return false;
            return nome != "." && nome != "..";
        }

        /// <summary>
        /// Returns the last size characters of value, or the whole of value when it is shorter than
        /// size.
        /// </summary>
        public static string Right(string value, int size)
        {
            // Clamps size to the string length so Substring never starts before index 0.
            // Right("12345", 3) gives "345"; Right("12", 5) clamps size to 2 and gives "12".
            size = (value.Length < size ? value.Length : size);
            string result = value.Substring(value.Length - size);

            return result;
        }

        /// <summary>
        /// Runs one download for a CNPJ and period. The order is: read the DePara flag, read the
        /// layout, list the files, then for each file fetch its entries and dispatch them to a
        /// layout writer. A service error, or an entry count above 9000, ends the whole method at
        /// once, so files later in the list are not processed. Every web-service call takes the
        /// same CNPJ, user, password and tWS arguments.
        /// </summary>
        public void Baixar(int mes, int ano, String strCNPJ, ref clsWS ws, ref TextBox txtLocalSistema, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, string strUsuario, int tWS, ref ProgressBar pgStatus, string senha)
        {
            string erroDePara = "";
            // The DePara query is used only when the parameter reads exactly "1". A null result
            // becomes "" and therefore false. erroDePara is not checked, so a failed read also
            // selects the plain query.
            bool blnDePara = ((ws.Mobile_Select(strCNPJ, strUsuario, senha, "RENTELIO_velviza", "select Exportacao_Contabil_DePara from RENTELIO.dbo.parametrizacao", "Exportacao_Contabil_DePara", ref erroDePara, tWS) ?? "") == "1");

            DataSet dsRegistroArquivos = new DataSet();
            DataSet dsRegistroArquivosDados = new DataSet();
            string erro = "";

            string strCNPJNome = "";
            String strFile = "";

            // An empty or null layout falls back to "Exactus". That name is also the first case of
            // the switch below.
            string strLayout = ws.Mobile_Select(strCNPJ, strUsuario, senha, "RENTELIO_velviza", "select layout_configurado from RENTELIO.dbo.parametrizacao ", "layout_configurado", ref erro, tWS) ?? "";
            if (strLayout == "") strLayout = "Exactus";

            // The EBS layout lists every file with the bare "%" pattern. Every other layout
            // narrows the list to names starting with the zero-padded year and month.
            if (strLayout == "EBS")
            {
                dsRegistroArquivos = ws.Conciliacao_Contabil_Registros(strCNPJ, strUsuario, senha, "%", ref erro, tWS);
            }
            else
            {
                // The pattern is four year digits, two month digits, then "%". For example, ano
                // 987 and mes 3 give "098703%".
                dsRegistroArquivos = ws.Conciliacao_Contabil_Registros(strCNPJ, strUsuario, senha, ano.ToString("0000") + mes.ToString("00") + "%", ref erro, tWS);
            }

            // A listing error is logged with a "*** " prefix, and the method stops before any file
            // is written.
            if (erro != "")
            {
                cls.Log_Registra("*** " + erro, ref rtLog, ref maksCNPJ, ref lblStatus);
                return;
            }

            if (dsRegistroArquivos != null)
            {
                // Reads Tables[0] without checking the table count, so the returned DataSet must
                // hold at least one table. An empty first table skips the loop and logs nothing.
                if (dsRegistroArquivos.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow iPC_file in dsRegistroArquivos.Tables[0].Rows)
                    {
                        // strDados is recreated for each file, so each layout writer starts from
                        // an empty buffer and its output holds only this file's entries.
                        string strDados = "";
                        strFile = iPC_file["nome_arquivo"].ToString();

                        // A name rejected by NomeArquivoValido is logged and skipped. The other
                        // files in the list are still processed.
                        if (!NomeArquivoValido(strFile))
                        {
                            cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | Nome de arquivo inválido", ref rtLog, ref maksCNPJ, ref lblStatus);
                            continue;
                        }

                        // Both entry queries receive strLayout by ref and may replace it, so the
                        // layout used for this file can differ from the one read from
                        // parametrizacao.
                        if (blnDePara)
                        {
                            dsRegistroArquivosDados = ws.Conciliacao_Contabil_RegistrosExDePara(strCNPJ, strUsuario, senha, strFile, ref erro, ref strLayout, tWS);
                        }
                        else
                        {
                            dsRegistroArquivosDados = ws.Conciliacao_Contabil_RegistrosEx(strCNPJ, strUsuario, senha, strFile, ref erro, ref strLayout, tWS);
                        }

                        // erro is shared with the listing call and is now overwritten by the entry
                        // query. Any error here also ends the remaining files.
                        if (erro != "")
                        {
                            cls.Log_Registra("*** " + erro, ref rtLog, ref maksCNPJ, ref lblStatus);
                            return;
                        }

                        // Repeats the Exactus default because the entry query may have set
                        // strLayout to an empty string.
                        if (strLayout == "") strLayout = "Exactus";

                        if (dsRegistroArquivosDados != null)
                        {
                            if (dsRegistroArquivosDados.Tables[0].Rows.Count > 0)
                            {

                                DataTable dtSincronizados = null;

                                // Above 9000 entries in a single file, the method logs a request
                                // to download through the site and returns. Both the current file
                                // and all later files are left unwritten.
                                if (dsRegistroArquivosDados.Tables[0].Rows.Count > 9000)
                                {
                                    cls.Log_Registra(dsRegistroArquivosDados.Tables[0].Rows.Count.ToString() + " Lançamentos Contábeis identificados para Download, porém solicitamos que faça Download pelo site, informe-se com suporte! Recomendado colocar sincronização = 9999", ref rtLog, ref maksCNPJ, ref lblStatus);
                                    return;
                                }

                                // Cases are compared as exact, case-sensitive strings. A layout
                                // with no matching case writes nothing and logs nothing.
                                switch (strLayout)
                                {
                                    case "Exactus":
                                        Layout_Exactus(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;


                                    case "Exactus A":
                                        Layout_ExactusA(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;


                                    case "Alterdata":
                                        Layout_Alterdata(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;


                                    case "Configurado":
                                        // dtSincronizados is never assigned anything but null, so
                                        // every layout that takes this parameter always receives
                                        // null from Baixar.
                                        dtSincronizados = null;
                                        Layout_Configurado(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ, dtSincronizados,
                                            ref lblStatus, ref pgStatus);
                                        break;

                                    case "Domínio":
                                        dtSincronizados = null;
                                        // Layout_Dominio is the only writer here that also
                                        // receives the user name.
                                        Layout_Dominio(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ, dtSincronizados,
                                            ref lblStatus, strUsuario, ref pgStatus);
                                        break;

                                    case "Senior":
                                        Layout_Senior(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;

                                    case "Sercon":
                                        Layout_Sercon(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;

                                    case "Siagri":
                                        Layout_Siagri(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;

                                    case "Sirc-X":
                                        Layout_Sirc_X(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;

                                    case "SisBR":
                                        Layout_SisBR(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;

                                    case "SPK":
                                        Layout_SPK(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;

                                    case "Sysmo":
                                        Layout_Sysmo(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;

                                    case "Tasy":
                                        Layout_Tasy(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;

                                    case "ViaSoft":
                                        Layout_ViaSoft(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;

                                    case "Volpe":
                                        Layout_Volpe(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;

                                    case "Winthor":
                                        Layout_Winthor(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome, 
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;

                                    case "Atak":
                                        Layout_Atak(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "Atena":
                                        Layout_Atena(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "Benner":
                                        Layout_Benner(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "Cerprosoft":
                                        Layout_Cerprosoft(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "ContabiMilenium":
                                        Layout_ContabiMilenium(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "Contimatic":
                                        Layout_Contimatic(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "Cordilheira":
                                        Layout_Cordilheira(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "Datacoper":
                                        Layout_Datacoper(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "DataSul":
                                        Layout_DataSul(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "Dealernet":
                                        Layout_Dealernet(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "FlexDB":
                                        Layout_FlexDB(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;

                                    case "Hercules_WK":
                                        Layout_Hercules_WK(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "IniFlex":
                                        Layout_IniFlex(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "Limber":
                                        Layout_Limber(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "Logix":
                                        Layout_Logix(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "Mega_Sistema":
                                        Layout_Mega_Sistema(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "Senior_Mega":
                                        Layout_Senior_Mega(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "MGE":
                                        Layout_MGE(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "Microsiga_Modelo2":
                                        Layout_Microsiga_Modelo2(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "Microwork":
                                        Layout_Microwork(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "NBS":
                                        Layout_NBS(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "Proenix":
                                        Layout_Proenix(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "Primus":
                                        Layout_Primus(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "Procenge":
                                        Layout_Procenge(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "Procyon":
                                        Layout_Procyon(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "Protheus":
                                        Layout_Protheus(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "Questor":
                                        dtSincronizados = null;
                                        Layout_Questor(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            dtSincronizados, ref lblStatus, ref pgStatus);
                                        break;
                                    case "Regente":
                                        Layout_Regente(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "RP Informatica":
                                        Layout_RP_Informatica(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "SAIB":
                                        Layout_SAIB(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "SAP B1":
                                        Layout_SAP_B1(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            ref lblStatus, ref pgStatus);
                                        break;
                                    case "SCI":
                                        dtSincronizados = null;
                                        Layout_SCI(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            dtSincronizados, ref lblStatus, ref pgStatus);
                                        break;
                                    case "Sibrax":
                                        dtSincronizados = null;
                                        Layout_Sibrax(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            dtSincronizados, ref lblStatus, ref pgStatus);
                                        break;
                                    case "EBS":
                                        dtSincronizados = null;
                                        Layout_EBS(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            dtSincronizados, ref lblStatus, ref pgStatus);
                                        break;
                                    case "Cuca Fresca":
                                        dtSincronizados = null;
                                        Layout_CucaFresca(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            dtSincronizados, ref lblStatus, ref pgStatus);
                                        break;

                                    case "Bravo":
                                        dtSincronizados = null;
                                        Layout_Bravo(mes, ano, ref dsRegistroArquivosDados, ref strDados, ref strCNPJNome,
                                            ref txtLocalSistema, ref strCNPJ, ref strFile, ref cls, ref rtLog, ref maksCNPJ,
                                            dtSincronizados, ref lblStatus, ref pgStatus);
                                        break;

                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes one Alterdata file: a comma-separated line per entry, each field wrapped in
        /// double quotes. strCaminho is returned by ref and becomes Baixar's strCNPJNome. Any
        /// exception outside the inner try blocks is caught at the end and logged as ERRO, and no
        /// file is written.
        /// </summary>
        protected void Layout_Alterdata(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref String strFile
                                        , ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref ProgressBar pgStatus)
        {

            try
            {

                // The target folder is <root>\intg\Contabil\Lancamentos\<CNPJ>\<yyyyMM>\, built
                // from the method's mes and ano parameters.
                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                // If either the plain name or the IMP_-prefixed name already exists, the method
                // returns before building any text. A file is never overwritten.
                if (System.IO.File.Exists(strCaminho + "IMP_" + strFile) || System.IO.File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " e/ou IMP_" + strFile + " |  Já Existe no diretorio: " + strCaminho + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                String e = mes.ToString();
                String s = ano.ToString();

                // Failures while logging the count or resetting the progress bar are swallowed, so
                // the export still goes ahead.
                try
                {
                    int quantLancamentos = dsRegistroArquivos.Tables[0].Rows.Count;

                    if (quantLancamentos > 0) cls.Log_Registra("Exportação Alterdata - " + mes.ToString() + "/" + ano.ToString() + " | " + quantLancamentos.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);

                    pgStatus.Maximum = quantLancamentos;
                    pgStatus.Value = 0;

                }
                catch (Exception) { }



                foreach (DataRow iPC_file in dsRegistroArquivos.Tables[0].Rows)
                {
                    // Resets Maximum only when it differs from the row count. This keeps Value +=
                    // 1 within range if the earlier reset was skipped by the swallowed exception.
                    if (pgStatus.Maximum != dsRegistroArquivos.Tables[0].Rows.Count)
                    {
                        pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    }

                    pgStatus.Value += 1;

                    // Application.DoEvents processes pending window messages on each entry, so the
                    // log and progress bar repaint during long exports.
                    Application.DoEvents();

                    // The first field is always a quoted single space, and so is the sixth field
                    // written below.
                    strDados = strDados + "\" \",";
                    strDados = strDados + '\"' + iPC_file["Devedora"] + "\",";
                    strDados = strDados + '\"' + iPC_file["Credora"] + "\",";

                    // The date is written as Dia/Mes/Ano, using the column values exactly as
                    // stored, with no padding.
                    strDados = strDados + '\"' + iPC_file["Dia"] + '/' + iPC_file["Mes"] + '/' + iPC_file["Ano"] + "\",";
                    Double val = Convert.ToDouble(iPC_file["valor"].ToString().Substring(0, iPC_file["valor"].ToString().Length - 2) + "," + iPC_file["valor"].ToString().Substring(iPC_file["valor"].ToString().Length - 2, 2));
                    // The double is turned into text with the current culture. Trailing zeros are
                    // dropped: "12300" becomes 123 and is written as "123", while "12345" is
                    // written as "123,45" under a comma-decimal culture.
                    strDados = strDados + '\"' + val + "\",";

                    strDados = strDados + "\" \",";
                    strDados = strDados + '\"' + iPC_file["Historico"].ToString() + "\",";
                    strDados = strDados + '\"' + iPC_file["Documento"].ToString() + "\"";

                    strDados = strDados + "\r\n";


                }                                                                    

                // An empty buffer writes nothing and logs nothing. This can only happen when there
                // are no rows.
                if (strDados != "")
                {

                    // s and e still hold the ano and mes parameters, so this rebuilds the same
                    // folder path that was checked at the start.
                    strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + (Convert.ToInt32(s)).ToString("0000") + (Convert.ToInt32(e)).ToString("00") + "\\";
                    try
                    {
                        // A failure to create the folder is swallowed here. The WriteAllText call
                        // below then throws, and that exception is logged as ERRO by the outer
                        // catch.
                        if (!System.IO.Directory.Exists(strCaminho))
                            System.IO.Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception) { }

                    // Checks both names again just before writing, so a file that appeared during
                    // the export is reported instead of being replaced.
                    if (!System.IO.File.Exists(strCaminho + "IMP_" + strFile) && !System.IO.File.Exists(strCaminho + strFile))
                    {
                        // The text goes through RemoverAcentos and is then written with
                        // File.WriteAllText's default UTF-8 encoding, under the server-supplied
                        // file name.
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
                // Reports the exception message for this file only. Baixar then continues with the
                // next file.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }

        }

        /// <summary>
        /// Writes one Exactus file: an unseparated concatenation of fields per line. A history text
        /// longer than 29 characters is split across several lines. The existence checks, target
        /// folder and final write match Layout_Alterdata. One difference is that the folder's year
        /// and month can come from the rows (see the end of the loop).
        /// </summary>
        protected void Layout_Exactus(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref String strFile
                                        , ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref ProgressBar pgStatus)
        {

            try
            {

                // Same pre-check as the Alterdata writer. An existing plain or IMP_ file stops the
                // method before any row is read.
                strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
                if (System.IO.File.Exists(strCaminho + "IMP_" + strFile) || System.IO.File.Exists(strCaminho + strFile))
                {
                    cls.Log_Registra("Arq. Contabil | " + strFile + " e/ou IMP_" + strFile + " |  Já Existe no diretorio: " + strCaminho + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                String e = mes.ToString();
                String s = ano.ToString();

                try
                {
                    int quantLancamentos = dsRegistroArquivos.Tables[0].Rows.Count;

                    if (quantLancamentos > 0) cls.Log_Registra("Exportação Exactus - " + mes.ToString() + "/" + ano.ToString() + " | " + quantLancamentos.ToString() + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);

                    pgStatus.Maximum = quantLancamentos;
                    pgStatus.Value = 0;

                }
                catch (Exception) { }

                foreach (DataRow iPC_file in dsRegistroArquivos.Tables[0].Rows)
                {
                    // Maximum is reassigned to the row count on every row, regardless of its
                    // current value.
                    pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
                    pgStatus.Value += 1;

                    Application.DoEvents();

                    // Keeps characters 2 and 3 of Ano, so "0987" gives "87". An Ano shorter than
                    // four characters throws here, and the error is logged by the outer catch.
                    string ano2 = iPC_file["Ano"].ToString().Substring(2, 2);

                    // The history text is passed through cls.SemFormatacao, and the result is what
                    // gets padded and split below.
                    string historico = cls.SemFormatacao(iPC_file["Historico"].ToString());
                    string apoio3_linha = iPC_file["Linha"].ToString();
                    string apoio3_simbolo = iPC_file["Simbolo"].ToString();
                    // The Simbolo column is read, but the field written is always two spaces.
                    apoio3_simbolo = "  ";

                    string apoio3_documento = iPC_file["Documento"].ToString().Replace(" ", "");
                    // Removes spaces from Documento, then left-pads it to 9 characters by taking a
                    // prefix of a 9-space string. "123" becomes six spaces followed by "123". More
                    // than 9 characters gives a negative length, Substring throws, and the whole
                    // file is logged as ERRO.
                    apoio3_documento = "         ".Substring(0, 9 - apoio3_documento.Length) + apoio3_documento;

                    string apoio3_ordem = iPC_file["Ordem"].ToString().Replace(" ", "");
                    // Ordem is left-padded to 5 characters using the first 5 - length spaces of
                    // the same 9-space string. More than 5 characters throws as described for
                    // Documento.
                    apoio3_ordem = "         ".Substring(0, 5 - apoio3_ordem.Length) + apoio3_ordem;

                    string apoio3_historicopadrao = iPC_file["Historico_Padrao"].ToString().Replace(" ", "");
                    apoio3_historicopadrao = "         ".Substring(0, 5 - apoio3_historicopadrao.Length) + apoio3_historicopadrao;

                    // A history shorter than 29 characters is right-padded to exactly 29, so the
                    // next test always takes the single-line branch for it.
                    if (historico.Length < 29)
                    {
                        historico = (historico + "                              ").Substring(0, 29);
                    }

                    // A history of 29 characters or fewer produces one line, with the row's Linha
                    // column as the line field and the row's Valor.
                    if (historico.Length <= 29)
                    {
                        strDados = strDados + iPC_file["Devedora"] + iPC_file["Credora"] + apoio3_simbolo + apoio3_documento + apoio3_ordem + apoio3_historicopadrao + apoio3_linha + historico + iPC_file["Valor"] + iPC_file["Dia"] + iPC_file["Mes"] + ano2 + iPC_file["Historico_Flexivel"] + iPC_file["Origem"] + iPC_file["Tipo"] + iPC_file["CNPJ_CPF"] + iPC_file["Nomenclatura"] + iPC_file["Centro_Custo_Devedor"] + iPC_file["Centro_Custo_Credor"] + iPC_file["Agrupamento_Devedor"] + iPC_file["Agrupamento_Credor"] + "\r\n";
                    }
                    else
                    {
                        // The number of lines is the ceiling of length / 29. For a 70-character
                        // history, resto is 12 and apoio3 is 2, so apoio2 is 1 and quantLinhas is
                        // 3.
                        int resto = historico.Length % 29;
                        int apoio3 = historico.Length / 29;
                        int apoio2 = 0;

                        if (resto == 0)
                        {
                            apoio2 = 0;
                        }
                        else
                        {
                            apoio2 = 1;
                        }

                        int quantLinhas = apoio3 + apoio2;
                        String outrolinha = "";

                        for (int i = 1; i <= quantLinhas; i++)
                        {
                            // Each pass takes the first 29 characters while more than 29 remain.
                            // For 70 characters: the first pass takes 29 and leaves 41, the second
                            // takes 29 and leaves 12, and the third pads the last 12 to 29.
                            if (historico.Length > 29)
                            {
                                outrolinha = historico.Substring(0, 29);
                                // Strips the taken chunk from historico with Replace, so the next
                                // pass works on what remains.
                                historico = historico.Replace(outrolinha, "");

                            }
                            else
                            {
                                // The last chunk (29 characters or fewer) is padded with spaces
                                // and cut to exactly 29. A history of exactly 58 characters
                                // therefore ends with its second 29-character half unchanged.
                                outrolinha = historico + "                                   ";
                                outrolinha = outrolinha.Substring(0, 29);
                            }

                            // On split lines, the line field is the pass number i rather than the
                            // Linha column. Only the last line carries the row's Valor.
                            if (i == quantLinhas)
                            {
                                strDados = strDados + iPC_file["Devedora"] + iPC_file["Credora"] + apoio3_simbolo + apoio3_documento + apoio3_ordem + apoio3_historicopadrao + i.ToString() + outrolinha + iPC_file["Valor"] + iPC_file["Dia"] + iPC_file["Mes"] + ano2 + iPC_file["Historico_Flexivel"] + iPC_file["Origem"] + iPC_file["Tipo"] + iPC_file["CNPJ_CPF"] + iPC_file["Nomenclatura"] + iPC_file["Centro_Custo_Devedor"] + iPC_file["Centro_Custo_Credor"] + iPC_file["Agrupamento_Devedor"] + iPC_file["Agrupamento_Credor"] + "\r\n";
                            }
                            else
                            {
                                // The lines before the last one write twelve zeros in the value
                                // position, so the amount appears only once per entry.
                                strDados = strDados + iPC_file["Devedora"] + iPC_file["Credora"] + apoio3_simbolo + apoio3_documento + apoio3_ordem + apoio3_historicopadrao + i.ToString() + outrolinha + "000000000000" + iPC_file["Dia"] + iPC_file["Mes"] + ano2 + iPC_file["Historico_Flexivel"] + iPC_file["Origem"] + iPC_file["Tipo"] + iPC_file["CNPJ_CPF"] + iPC_file["Nomenclatura"] + iPC_file["Centro_Custo_Devedor"] + iPC_file["Centro_Custo_Credor"] + iPC_file["Agrupamento_Devedor"] + iPC_file["Agrupamento_Credor"] + "\r\n";
                            }

                            // Only split entries update e and s, taking them from the row's MES
                            // and ANO. DataRow's column lookup finds "Mes" and "Ano" for these
                            // names without regard to case. The output folder therefore follows
                            // the last split entry, or the method's parameters if no entry was
                            // split.
                            e = iPC_file["MES"].ToString();
                            s = iPC_file["ANO"].ToString();

                        }
                    }

                }

                if (strDados != "")
                {

                    // Convert.ToInt32 fails on a non-numeric MES or ANO taken from a row. The
                    // exception is logged as ERRO and no file is written.
                    strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + (Convert.ToInt32(s)).ToString("0000") + (Convert.ToInt32(e)).ToString("00") + "\\";
                    try
                    {
                        if (!System.IO.Directory.Exists(strCaminho))
                            System.IO.Directory.CreateDirectory(strCaminho);
                    }
                    catch (Exception) { }

                    // The existence checks run again against the folder just built. That folder
                    // may differ from the one checked at the start when rows supplied MES and ANO.
                    if (!System.IO.File.Exists(strCaminho + "IMP_" + strFile) && !System.IO.File.Exists(strCaminho + strFile))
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
                // As in the Alterdata writer, an error only abandons this file, and any text built
                // so far is not written.
                cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
        }
    }
}
