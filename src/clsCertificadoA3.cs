/*
 * Drains a database-backed queue of NFe_Util_2G calls and writes each result back into the same
 * table. Sincronizar is the public entry point and passes straight through to Requisicao.
 * Requisicao fetches pending request rows with clsWS.Mobile_Select_DS, updates the tray balloon
 * and status label, and picks a handler from the servico text. A handler builds typed locals from
 * the row's op columns and makes one library call whose ref arguments carry results back. It then
 * issues two clsWS.Mobile_SQL statements in a fixed order. No state is kept in fields: each
 * handler creates its own Util instance, and Aspas quotes every row or library value that is
 * spliced into the SQL text.
 */
using System;
using System.Data;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices.ComTypes;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using NFe_Util_2G;

namespace velviza
{
    /// <summary>
    /// Processes the pending job queue kept in RENTELIO.dbo.CertificadoA3. Each pending row with
    /// tipo 'Requisição' is handed to one handler, chosen by its servico value. Every handler
    /// follows the same three steps in the same order. First it calls the NFe_Util_2G.Util method
    /// of the same name. Then it sets the request row to status 'C'. Last it inserts a 'Retorno'
    /// row that echoes all fifty op columns, with the library's output parameters in place of their
    /// input values.
    /// </summary>
    internal class clsCertificadoA3
    {
        /// <summary>
        /// Public entry point. It forwards every argument unchanged to Requisicao and adds no logic
        /// of its own. The ref arguments are passed on by ref, so the same NotifyIcon, clsWS,
        /// clsGeral, RichTextBox and Label objects reach the loop and the handlers.
        /// </summary>
        public void Sincronizar(ref NotifyIcon notifyIcon1, bool Notificacao, ref clsWS ws, ComboBox CNPJ, string Certificado, string Titulo, ref clsGeral cls, ref RichTextBox rtLog, ref Label lblStatus, int tWS, string usuario, string senha)
        {
            Requisicao(ref notifyIcon1, Notificacao, ref ws, CNPJ, Certificado, Titulo, ref cls, ref rtLog, ref lblStatus, tWS, usuario, senha);
        }
        /// <summary>
        /// Runs one pass over the queue: a single select, then one handler call per returned row.
        /// CNPJ.Text goes as plain text to the web service and to each handler, while the ComboBox
        /// itself is passed by ref to Log_Registra. usuario, senha and tWS travel with every remote
        /// call made during the pass.
        /// </summary>
        protected void Requisicao(ref NotifyIcon notifyIcon1, bool Notificacao, ref clsWS ws, ComboBox CNPJ, string Certificado, string Titulo, ref clsGeral cls, ref RichTextBox rtLog, ref Label lblStatus, int tWS, string usuario, string senha)
        {
            string Erro = "";
            // The filter takes rows whose tipo is the accented literal 'Requisição' and whose
            // status is 'P'. Rows that the handlers insert have tipo 'Retorno', so they never
            // match, and a pass never picks up its own output. The select text is fixed and
            // contains no row values, so Aspas is not needed here.
            var ds = ws.Mobile_Select_DS(CNPJ.Text, usuario, senha, "RENTELIO_integracao", "select * from RENTELIO.dbo.certificadoA3 where tipo='Requisição' and status='P'", ref Erro, tWS);
            // Only the first table of the returned DataSet is read. When it has no rows, the
            // method returns without touching the tray icon, the label or the log.
            if (ds.Tables[0].Rows.Count>0)
            {
                // Rows run one after another on the calling thread. An exception from a handler is
                // written to the log and the loop goes on with the next row. The failed row keeps
                // status 'P' and is fetched again on the next call.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // The try covers the balloon, the label update and the handler together. A
                    // failure in any of them is caught for this row only, and the next row still
                    // runs.
                    try
                    {
                    // The balloon shows before the job runs, so the tray names the service that is
                    // in progress. If a handler then throws, the logged line names the row that
                    // failed.
                    if (Notificacao) MostrarNotificacao(ref notifyIcon1, "Requisição: " + dr["servico"].ToString());
                    // The label shows the servico of the row now being processed. Nothing here
                    // clears it, so after the loop it still shows the last row's service.
                    lblStatus.Text = dr["servico"].ToString();
                    // Matching is exact and case-sensitive on the servico text. A value that
                    // matches no case runs nothing and raises nothing: the row keeps status 'P',
                    // gets no 'Retorno' row and is selected again on every later pass. For
                    // example, 'enviaNFe2G' with a lower-case first letter is never handled.
                    switch (dr["servico"].ToString())
                    {
                        // EnviaNFe2G is the only handler that can call a library method with
                        // another name. It chooses between EnviaNFSincrono and EnviaNFe2G from the
                        // values of op16 and op17.
                        case "EnviaNFe2G":
                             EnviaNFe2G(ref ws, CNPJ.Text, dr, Certificado, tWS, usuario, senha);
                             break;
                        case "BuscaNFe2G":
                            BuscaNFe2G(ref ws, CNPJ.Text, dr, Certificado, tWS, usuario, senha);
                            break;
                        // All handlers take the same seven arguments in the same order. Adding a
                        // service therefore takes a new case string here and a handler with this
                        // signature.
                        case "CriaProcNFe2G":
                            CriaProcNFe2G(ref ws, CNPJ.Text, dr, Certificado, tWS, usuario, senha);
                            break;
                        case "ConsultaCad2G":
                            ConsultaCad2G(ref ws, CNPJ.Text, dr, Certificado, tWS, usuario, senha);
                            break;
                        case "ConsultaStatus2G":
                            ConsultaStatus2G(ref ws, CNPJ.Text, dr, Certificado, tWS, usuario, senha);
                            break;
                        case "InutilizaNroNF2G":
                            InutilizaNroNF2G(ref ws, CNPJ.Text, dr, Certificado, tWS, usuario, senha);
                            break;
                        case "CancelaNFEvento":
                            CancelaNFEvento(ref ws,CNPJ.Text, dr, Certificado, tWS, usuario, senha);
                            break;
                        case "EnviaCCe2G":
                            EnviaCCe2G(ref ws, CNPJ.Text, dr, Certificado, tWS, usuario, senha);
                            break;
                        // Assinar, AssinarNFCe and AssinarNFCe400 are three separate strings
                        // routed to three handlers, and each has its own argument layout. A prefix
                        // match does not send one of them to another.
                        case "Assinar":
                            Assinar(ref ws,CNPJ.Text, dr, Certificado, tWS, usuario, senha);
                            break;
                        case "AssinarNFCe":
                            AssinarNFCe(ref ws,CNPJ.Text, dr, Certificado, tWS, usuario, senha);
                            break;
                        case "AssinarNFCe400":
                            AssinarNFCe400(ref ws, CNPJ.Text, dr, Certificado, tWS, usuario, senha);
                            break;
                        // consChNFe and distNSU are matched with a lower-case first letter, unlike
                        // the other service names, so queue rows must spell them exactly this way.
                        case "consChNFe":
                            consChNFe(ref ws, CNPJ.Text, dr, Certificado, tWS, usuario, senha);
                            break;
                        case "distNSU":
                            distNSU(ref ws, CNPJ.Text, dr, Certificado, tWS, usuario, senha);
                            break;
                        case "EnviaManDest":
                            EnviaManDest(ref ws, CNPJ.Text, dr, Certificado, tWS, usuario, senha);
                            break;
                    }
                    }
                    catch (Exception ex)
                    {
                        // The log line joins the fixed prefix, the row's servico and the exception
                        // message with ' | ' between them, e.g. 'Certificado A3 | distNSU | '
                        // followed by the message. Only Message is passed on, so the stack trace
                        // and any inner exception are not logged.
                        cls.Log_Registra("Certificado A3 | " + dr["servico"].ToString() + " | " + ex.Message, ref rtLog, ref CNPJ, ref lblStatus);
                    }
                }
            }
        }
        /// <summary>
        /// Turns any value into text for a single-quoted SQL literal by doubling each apostrophe.
        /// For example d'agua becomes d''agua, so the quote does not end the literal early.
        /// Convert.ToString gives an empty string for null and for DBNull. Int32 values come out as
        /// their decimal digits, so 42 is written as 42.
        /// </summary>
        protected static string Aspas(object valor)
        {
            return Convert.ToString(valor).Replace("'", "''");
        }
        /// <summary>
        /// Runs one EnviaManDest request row. Columns op01 to op19 are the library's arguments, and
        /// op20 to op50 are read only so they can be copied into the result row unchanged. Only the
        /// by-ref arguments op05, op06, op07, op08, op14 and op15 can hold values in the 'Retorno'
        /// row that differ from the request.
        /// </summary>
        protected void EnviaManDest(ref clsWS ws, string CNPJ, DataRow dr, string Certificado, int tWS, string usuario, string senha)
        {
            // A new Util instance is created for this one request and released when the method
            // returns. Nothing from it carries over to the next row.
            NFe_Util_2G.Util clsNF = new NFe_Util_2G.Util();
            // id is read as text. It is quoted into the status update and stored as id_ret, which
            // links the result row back to this request.
            string _ID = dr["id"].ToString();
            string _Servico = dr["servico"].ToString();
            // The starting "0" never reaches the table: the call below either overwrites it or
            // throws before any SQL runs.
            string _Retorno = "0";
            string _OP01 = dr["OP01"].ToString();
            // op02 must hold text that Convert.ToInt32 accepts, such as "1" or "-3". An empty or
            // NULL column gives "" here, which throws FormatException, so the row stays 'P' and is
            // retried on later passes. A value outside the Int32 range throws OverflowException
            // the same way.
            Int32 _OP02 = Convert.ToInt32(dr["OP02"].ToString());
            string _OP03 = dr["OP03"].ToString();
            string _OP04 = dr["OP04"].ToString();
            string _OP05 = dr["OP05"].ToString();
            string _OP06 = dr["OP06"].ToString();
            // op07 is not read from the row. It starts at 0 and the library fills it through ref,
            // so the result row's op07 holds the library's integer, or 0 if the call leaves it
            // unchanged.
            Int32 _OP07 = 0;
            string _OP08 = dr["OP08"].ToString();
            string _OP09 = dr["OP09"].ToString();
            string _OP10 = dr["OP10"].ToString();
            string _OP11 = dr["OP11"].ToString();
            // op12 is parsed to Int32 like op02 and passed by value. The result column therefore
            // echoes the parsed number, not the original text: a request holding "05" produces
            // "5".
            Int32 _OP12 = Convert.ToInt32(dr["OP12"].ToString());
            string _OP13 = dr["OP13"].ToString();
            string _OP14 = dr["OP14"].ToString();
            string _OP15 = dr["OP15"].ToString();
            string _OP16 = dr["OP16"].ToString();
            string _OP17 = dr["OP17"].ToString();
            string _OP18 = dr["OP18"].ToString();
            string _OP19 = dr["OP19"].ToString();
            string _OP20 = dr["OP20"].ToString();
            string _OP21 = dr["OP21"].ToString();
            string _OP22 = dr["OP22"].ToString();
            string _OP23 = dr["OP23"].ToString();
            string _OP24 = dr["OP24"].ToString();
            string _OP25 = dr["OP25"].ToString();
            string _OP26 = dr["OP26"].ToString();
            string _OP27 = dr["OP27"].ToString();
            string _OP28 = dr["OP28"].ToString();
            string _OP29 = dr["OP29"].ToString();
            string _OP30 = dr["OP30"].ToString();
            string _OP31 = dr["OP31"].ToString();
            string _OP32 = dr["OP32"].ToString();
            string _OP33 = dr["OP33"].ToString();
            string _OP34 = dr["OP34"].ToString();
            string _OP35 = dr["OP35"].ToString();
            string _OP36 = dr["OP36"].ToString();
            string _OP37 = dr["OP37"].ToString();
            string _OP38 = dr["OP38"].ToString();
            string _OP39 = dr["OP39"].ToString();
            string _OP40 = dr["OP40"].ToString();
            string _OP41 = dr["OP41"].ToString();
            string _OP42 = dr["OP42"].ToString();
            string _OP43 = dr["OP43"].ToString();
            string _OP44 = dr["OP44"].ToString();
            string _OP45 = dr["OP45"].ToString();
            string _OP46 = dr["OP46"].ToString();
            string _OP47 = dr["OP47"].ToString();
            string _OP48 = dr["OP48"].ToString();
            string _OP49 = dr["OP49"].ToString();
            string _OP50 = dr["OP50"].ToString() ?? "";

            // Nineteen positional arguments. Swapping two of the same type would still compile, so
            // this op numbering is the only thing that ties each column to its parameter.
            _Retorno = clsNF.EnviaManDest(_OP01, _OP02, _OP03 , _OP04 , ref _OP05 , ref _OP06 , ref _OP07 , ref _OP08 , _OP09 , _OP10 , _OP11 , _OP12, _OP13 , ref _OP14 , ref _OP15 , _OP16 , _OP17 , _OP18 , _OP19);

            string SQL;
            string Erro = "";
            // The request is closed before its result is stored. If this update fails, Erro is
            // non-empty and the exception reaches Requisicao's catch. The row then stays 'P' and
            // runs again on the next pass, even though the library call has already been made.
            SQL = " update RENTELIO.dbo.CertificadoA3 set status='C' where id='" + Aspas(_ID) + "'";
            var s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            // Failure is judged by Erro alone. The value that Mobile_SQL returns into s is not
            // inspected.
            if (Erro != "") throw new Exception(Erro);

            // Erro is already empty here, since a non-empty value would have thrown above.
            // Resetting it keeps the next check tied to the insert alone.
            Erro = "";
            // The result row gets status 'P', a date from the database server's getdate() rather
            // than the local clock, the service name and request id, and the library's return
            // text. All fifty op values follow in column order. If this insert fails after the
            // update succeeded, the request is already 'C' with no result row, and the outcome
            // appears only in the log.
            SQL = " insert into RENTELIO.dbo.CertificadoA3 (tipo, data, servico, id_ret, status, retorno, op01, op02, op03, op04, op05, op06, op07, op08, op09, op10, op11, op12, op13, op14, op15, op16, op17, op18, op19, op20, op21, op22, op23, op24, op25, op26, op27, op28, op29, op30, op31, op32, op33, op34, op35, op36, op37, op38, op39, op40, op41, op42, op43, op44, op45, op46, op47, op48, op49, op50) " +
                " VALUES ('Retorno', getdate(), '" + Aspas(_Servico) + "', '" + Aspas(_ID) + "', 'P', '" + Aspas(_Retorno) + "', " +
                " '" + Aspas(_OP01) + "', '" + Aspas(_OP02) + "', '" + Aspas(_OP03) + "', '" + Aspas(_OP04) + "', '" + Aspas(_OP05) + "', '" + Aspas(_OP06) + "', '" + Aspas(_OP07) + "', '" + Aspas(_OP08) + "', '" + Aspas(_OP09) + "', '" + Aspas(_OP10) + "', '" + Aspas(_OP11) + "', '" + Aspas(_OP12) + "', '" + Aspas(_OP13) + "', '" + Aspas(_OP14) + "', '" + Aspas(_OP15) + "', '" + Aspas(_OP16) + "', '" + Aspas(_OP17) + "', '" + Aspas(_OP18) + "', '" + Aspas(_OP19) + "', '" + Aspas(_OP20) + "', '" + Aspas(_OP21) + "', '" + Aspas(_OP22) + "', '" + Aspas(_OP23) + "', '" + Aspas(_OP24) + "', '" + Aspas(_OP25) + "', " +
                " '" + Aspas(_OP26) + "', '" + Aspas(_OP27) + "', '" + Aspas(_OP28) + "', '" + Aspas(_OP29) + "', '" + Aspas(_OP30) + "', '" + Aspas(_OP31) + "', '" + Aspas(_OP32) + "', '" + Aspas(_OP33) + "', '" + Aspas(_OP34) + "', '" + Aspas(_OP35) + "', '" + Aspas(_OP36) + "', '" + Aspas(_OP37) + "', '" + Aspas(_OP38) + "', '" + Aspas(_OP39) + "', '" + Aspas(_OP40) + "', '" + Aspas(_OP41) + "', '" + Aspas(_OP42) + "', '" + Aspas(_OP43) + "', '" + Aspas(_OP44) + "', '" + Aspas(_OP45) + "', '" + Aspas(_OP46) + "', '" + Aspas(_OP47) + "', '" + Aspas(_OP48) + "', '" + Aspas(_OP49) + "', '" + Aspas(_OP50) + "' )";
            s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            if (Erro != "") throw new Exception(Erro);
        }
        /// <summary>
        /// Runs a consChNFe request. Columns op01 to op17 feed the call, and op05 to op08 and op11
        /// to op13 are passed by ref, so they can come back changed in the result row. Only op02 is
        /// parsed to Int32, and op07 is an integer output that starts at 0.
        /// </summary>
        protected void consChNFe(ref clsWS ws, string CNPJ, DataRow dr, string Certificado, int tWS, string usuario, string senha)
        {
            NFe_Util_2G.Util clsNF = new NFe_Util_2G.Util();
            string _ID = dr["id"].ToString();
            string _Servico = dr["servico"].ToString();
            string _Retorno = "0";
            string _OP01 = dr["OP01"].ToString();
            // An op02 that is empty or not a whole number throws FormatException before the
            // library is called. Nothing is sent and nothing is written for this row.
            Int32 _OP02 = Convert.ToInt32(dr["OP02"].ToString());
            string _OP03 = dr["OP03"].ToString();
            string _OP04 = dr["OP04"].ToString();
            string _OP05 = dr["OP05"].ToString();
            string _OP06 = dr["OP06"].ToString();
            // The request's op07 column is ignored. The result row's op07 is whatever integer the
            // library writes into this local.
            Int32 _OP07 = 0;
            string _OP08 = dr["OP08"].ToString();
            string _OP09 = dr["OP09"].ToString();
            string _OP10 = dr["OP10"].ToString();
            string _OP11 = dr["OP11"].ToString();
            string _OP12 = dr["OP12"].ToString();
            string _OP13 = dr["OP13"].ToString();
            string _OP14 = dr["OP14"].ToString();
            string _OP15 = dr["OP15"].ToString();
            string _OP16 = dr["OP16"].ToString();
            string _OP17 = dr["OP17"].ToString();
            string _OP18 = dr["OP18"].ToString();
            string _OP19 = dr["OP19"].ToString();
            string _OP20 = dr["OP20"].ToString();
            string _OP21 = dr["OP21"].ToString();
            string _OP22 = dr["OP22"].ToString();
            string _OP23 = dr["OP23"].ToString();
            string _OP24 = dr["OP24"].ToString();
            string _OP25 = dr["OP25"].ToString();
            string _OP26 = dr["OP26"].ToString();
            string _OP27 = dr["OP27"].ToString();
            string _OP28 = dr["OP28"].ToString();
            string _OP29 = dr["OP29"].ToString();
            string _OP30 = dr["OP30"].ToString();
            string _OP31 = dr["OP31"].ToString();
            string _OP32 = dr["OP32"].ToString();
            string _OP33 = dr["OP33"].ToString();
            string _OP34 = dr["OP34"].ToString();
            string _OP35 = dr["OP35"].ToString();
            string _OP36 = dr["OP36"].ToString();
            string _OP37 = dr["OP37"].ToString();
            string _OP38 = dr["OP38"].ToString();
            string _OP39 = dr["OP39"].ToString();
            string _OP40 = dr["OP40"].ToString();
            string _OP41 = dr["OP41"].ToString();
            string _OP42 = dr["OP42"].ToString();
            string _OP43 = dr["OP43"].ToString();
            string _OP44 = dr["OP44"].ToString();
            string _OP45 = dr["OP45"].ToString();
            string _OP46 = dr["OP46"].ToString();
            string _OP47 = dr["OP47"].ToString();
            string _OP48 = dr["OP48"].ToString();
            string _OP49 = dr["OP49"].ToString();
            string _OP50 = dr["OP50"].ToString() ?? "";

            // op12 and op13 are strings passed by ref here, while in EnviaManDest op12 is an input
            // integer. Each service has its own layout behind the same column names, so a column's
            // meaning depends on servico.
            _Retorno = clsNF.consChNFe(_OP01, _OP02, _OP03, _OP04, ref _OP05, ref _OP06, ref _OP07, ref _OP08, _OP09, _OP10, ref _OP11, ref _OP12, ref _OP13, _OP14, _OP15, _OP16, _OP17);

            string SQL;
            string Erro = "";
            // Because the row is still 'P' when this update fails, the consChNFe call is made
            // again for the same row on a later pass.
            SQL = " update RENTELIO.dbo.CertificadoA3 set status='C' where id='" + Aspas(_ID) + "'";
            var s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            if (Erro != "") throw new Exception(Erro);

            Erro = "";
            // op18 to op50 play no part in this service and are copied from the request exactly as
            // read.
            SQL = " insert into RENTELIO.dbo.CertificadoA3 (tipo, data, servico, id_ret, status, retorno, op01, op02, op03, op04, op05, op06, op07, op08, op09, op10, op11, op12, op13, op14, op15, op16, op17, op18, op19, op20, op21, op22, op23, op24, op25, op26, op27, op28, op29, op30, op31, op32, op33, op34, op35, op36, op37, op38, op39, op40, op41, op42, op43, op44, op45, op46, op47, op48, op49, op50) " +
                " VALUES ('Retorno', getdate(), '" + Aspas(_Servico) + "', '" + Aspas(_ID) + "', 'P', '" + Aspas(_Retorno) + "', " +
                " '" + Aspas(_OP01) + "', '" + Aspas(_OP02) + "', '" + Aspas(_OP03) + "', '" + Aspas(_OP04) + "', '" + Aspas(_OP05) + "', '" + Aspas(_OP06) + "', '" + Aspas(_OP07) + "', '" + Aspas(_OP08) + "', '" + Aspas(_OP09) + "', '" + Aspas(_OP10) + "', '" + Aspas(_OP11) + "', '" + Aspas(_OP12) + "', '" + Aspas(_OP13) + "', '" + Aspas(_OP14) + "', '" + Aspas(_OP15) + "', '" + Aspas(_OP16) + "', '" + Aspas(_OP17) + "', '" + Aspas(_OP18) + "', '" + Aspas(_OP19) + "', '" + Aspas(_OP20) + "', '" + Aspas(_OP21) + "', '" + Aspas(_OP22) + "', '" + Aspas(_OP23) + "', '" + Aspas(_OP24) + "', '" + Aspas(_OP25) + "', " +
                " '" + Aspas(_OP26) + "', '" + Aspas(_OP27) + "', '" + Aspas(_OP28) + "', '" + Aspas(_OP29) + "', '" + Aspas(_OP30) + "', '" + Aspas(_OP31) + "', '" + Aspas(_OP32) + "', '" + Aspas(_OP33) + "', '" + Aspas(_OP34) + "', '" + Aspas(_OP35) + "', '" + Aspas(_OP36) + "', '" + Aspas(_OP37) + "', '" + Aspas(_OP38) + "', '" + Aspas(_OP39) + "', '" + Aspas(_OP40) + "', '" + Aspas(_OP41) + "', '" + Aspas(_OP42) + "', '" + Aspas(_OP43) + "', '" + Aspas(_OP44) + "', '" + Aspas(_OP45) + "', '" + Aspas(_OP46) + "', '" + Aspas(_OP47) + "', '" + Aspas(_OP48) + "', '" + Aspas(_OP49) + "', '" + Aspas(_OP50) + "' )";
            s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            if (Erro != "") throw new Exception(Erro);
        }
        /// <summary>
        /// Runs a distNSU request with op01 to op20. Two columns are parsed to Int32, op02 and
        /// op16, and op16 is also passed by ref, so it carries a number in and may carry a
        /// different number out. The by-ref outputs are op05 to op08 and op12 to op16.
        /// </summary>
        protected void distNSU(ref clsWS ws, string CNPJ, DataRow dr, string Certificado, int tWS, string usuario, string senha)
        {
            NFe_Util_2G.Util clsNF = new NFe_Util_2G.Util();
            string _ID = dr["id"].ToString();
            string _Servico = dr["servico"].ToString();
            string _Retorno = "0";
            string _OP01 = dr["OP01"].ToString();
            // Same parse rules as the other handlers: text such as "3" becomes 3, while an empty
            // or non-numeric column throws FormatException and leaves the row pending.
            Int32 _OP02 = Convert.ToInt32(dr["OP02"].ToString());
            string _OP03 = dr["OP03"].ToString();
            string _OP04 = dr["OP04"].ToString();
            string _OP05 = dr["OP05"].ToString();
            string _OP06 = dr["OP06"].ToString();
            // The request's op07 is never read. The local exists only to receive the library's
            // integer.
            Int32 _OP07 = 0;
            string _OP08 = dr["OP08"].ToString();
            string _OP09 = dr["OP09"].ToString();
            string _OP10 = dr["OP10"].ToString();
            string _OP11 = dr["OP11"].ToString();
            string _OP12 = dr["OP12"].ToString();
            string _OP13 = dr["OP13"].ToString();
            string _OP14 = dr["OP14"].ToString();
            string _OP15 = dr["OP15"].ToString();
            // op16 is both read and written. Its text is parsed, handed to the library by ref, and
            // whatever integer is left there is what the result row stores. A request holding
            // "007" yields "7" unless the library changes the value.
            Int32 _OP16 = Convert.ToInt32(dr["OP16"].ToString());
            string _OP17 = dr["OP17"].ToString();
            string _OP18 = dr["OP18"].ToString();
            string _OP19 = dr["OP19"].ToString();
            string _OP20 = dr["OP20"].ToString();
            string _OP21 = dr["OP21"].ToString();
            string _OP22 = dr["OP22"].ToString();
            string _OP23 = dr["OP23"].ToString();
            string _OP24 = dr["OP24"].ToString();
            string _OP25 = dr["OP25"].ToString();
            string _OP26 = dr["OP26"].ToString();
            string _OP27 = dr["OP27"].ToString();
            string _OP28 = dr["OP28"].ToString();
            string _OP29 = dr["OP29"].ToString();
            string _OP30 = dr["OP30"].ToString();
            string _OP31 = dr["OP31"].ToString();
            string _OP32 = dr["OP32"].ToString();
            string _OP33 = dr["OP33"].ToString();
            string _OP34 = dr["OP34"].ToString();
            string _OP35 = dr["OP35"].ToString();
            string _OP36 = dr["OP36"].ToString();
            string _OP37 = dr["OP37"].ToString();
            string _OP38 = dr["OP38"].ToString();
            string _OP39 = dr["OP39"].ToString();
            string _OP40 = dr["OP40"].ToString();
            string _OP41 = dr["OP41"].ToString();
            string _OP42 = dr["OP42"].ToString();
            string _OP43 = dr["OP43"].ToString();
            string _OP44 = dr["OP44"].ToString();
            string _OP45 = dr["OP45"].ToString();
            string _OP46 = dr["OP46"].ToString();
            string _OP47 = dr["OP47"].ToString();
            string _OP48 = dr["OP48"].ToString();
            string _OP49 = dr["OP49"].ToString();
            string _OP50 = dr["OP50"].ToString() ?? "";

            // Twenty arguments. op09 to op11 and op17 to op20 go in by value only, so their result
            // columns always match the request.
            _Retorno = clsNF.distNSU(_OP01, _OP02, _OP03, _OP04, ref _OP05, ref _OP06, ref _OP07, ref _OP08, _OP09, _OP10, _OP11, ref _OP12, ref _OP13, ref _OP14, ref _OP15, ref _OP16, _OP17, _OP18, _OP19, _OP20);

            string SQL;
            string Erro = "";
            // id is compared as a quoted literal, so the update affects every row whose id equals
            // that text. When ids are unique, that is just this request.
            SQL = " update RENTELIO.dbo.CertificadoA3 set status='C' where id='" + Aspas(_ID) + "'";
            var s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            if (Erro != "") throw new Exception(Erro);

            Erro = "";
            // The result row's id_ret holds this request's id and its servico is copied from the
            // request, so a reader can pair request and result by either value.
            SQL = " insert into RENTELIO.dbo.CertificadoA3 (tipo, data, servico, id_ret, status, retorno, op01, op02, op03, op04, op05, op06, op07, op08, op09, op10, op11, op12, op13, op14, op15, op16, op17, op18, op19, op20, op21, op22, op23, op24, op25, op26, op27, op28, op29, op30, op31, op32, op33, op34, op35, op36, op37, op38, op39, op40, op41, op42, op43, op44, op45, op46, op47, op48, op49, op50) " +
                " VALUES ('Retorno', getdate(), '" + Aspas(_Servico) + "', '" + Aspas(_ID) + "', 'P', '" + Aspas(_Retorno) + "', " +
                " '" + Aspas(_OP01) + "', '" + Aspas(_OP02) + "', '" + Aspas(_OP03) + "', '" + Aspas(_OP04) + "', '" + Aspas(_OP05) + "', '" + Aspas(_OP06) + "', '" + Aspas(_OP07) + "', '" + Aspas(_OP08) + "', '" + Aspas(_OP09) + "', '" + Aspas(_OP10) + "', '" + Aspas(_OP11) + "', '" + Aspas(_OP12) + "', '" + Aspas(_OP13) + "', '" + Aspas(_OP14) + "', '" + Aspas(_OP15) + "', '" + Aspas(_OP16) + "', '" + Aspas(_OP17) + "', '" + Aspas(_OP18) + "', '" + Aspas(_OP19) + "', '" + Aspas(_OP20) + "', '" + Aspas(_OP21) + "', '" + Aspas(_OP22) + "', '" + Aspas(_OP23) + "', '" + Aspas(_OP24) + "', '" + Aspas(_OP25) + "', " +
                " '" + Aspas(_OP26) + "', '" + Aspas(_OP27) + "', '" + Aspas(_OP28) + "', '" + Aspas(_OP29) + "', '" + Aspas(_OP30) + "', '" + Aspas(_OP31) + "', '" + Aspas(_OP32) + "', '" + Aspas(_OP33) + "', '" + Aspas(_OP34) + "', '" + Aspas(_OP35) + "', '" + Aspas(_OP36) + "', '" + Aspas(_OP37) + "', '" + Aspas(_OP38) + "', '" + Aspas(_OP39) + "', '" + Aspas(_OP40) + "', '" + Aspas(_OP41) + "', '" + Aspas(_OP42) + "', '" + Aspas(_OP43) + "', '" + Aspas(_OP44) + "', '" + Aspas(_OP45) + "', '" + Aspas(_OP46) + "', '" + Aspas(_OP47) + "', '" + Aspas(_OP48) + "', '" + Aspas(_OP49) + "', '" + Aspas(_OP50) + "' )";
            s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            if (Erro != "") throw new Exception(Erro);
        }
        /// <summary>
        /// Runs an Assinar request, the smallest call in the class: the library uses only op01 to
        /// op05. op01 to op03 go in by value, op04 is an integer output that starts at 0, and op05
        /// is a string passed by ref. No column is parsed as a number, so row content cannot cause
        /// a FormatException here.
        /// </summary>
        protected void Assinar(ref clsWS ws, string CNPJ, DataRow dr, string Certificado, int tWS, string usuario, string senha)
        {
            NFe_Util_2G.Util clsNF = new NFe_Util_2G.Util();
            string _ID = dr["id"].ToString();
            string _Servico = dr["servico"].ToString();
            string _Retorno = "0";
            string _OP01 = dr["OP01"].ToString();
            string _OP02 = dr["OP02"].ToString();
            string _OP03 = dr["OP03"].ToString();
            // The request's op04 column is never read. The local is filled only by the call.
            Int32 _OP04 = 0;
            string _OP05 = dr["OP05"].ToString();
            string _OP06 = dr["OP06"].ToString();
            string _OP07 = dr["OP07"].ToString();
            string _OP08 = dr["OP08"].ToString();
            string _OP09 = dr["OP09"].ToString();
            string _OP10 = dr["OP10"].ToString();
            string _OP11 = dr["OP11"].ToString();
            string _OP12 = dr["OP12"].ToString();
            string _OP13 = dr["OP13"].ToString();
            string _OP14 = dr["OP14"].ToString();
            string _OP15 = dr["OP15"].ToString();
            string _OP16 = dr["OP16"].ToString();
            string _OP17 = dr["OP17"].ToString();
            string _OP18 = dr["OP18"].ToString();
            string _OP19 = dr["OP19"].ToString();
            string _OP20 = dr["OP20"].ToString();
            string _OP21 = dr["OP21"].ToString();
            string _OP22 = dr["OP22"].ToString();
            string _OP23 = dr["OP23"].ToString();
            string _OP24 = dr["OP24"].ToString();
            string _OP25 = dr["OP25"].ToString();
            string _OP26 = dr["OP26"].ToString();
            string _OP27 = dr["OP27"].ToString();
            string _OP28 = dr["OP28"].ToString();
            string _OP29 = dr["OP29"].ToString();
            string _OP30 = dr["OP30"].ToString();
            string _OP31 = dr["OP31"].ToString();
            string _OP32 = dr["OP32"].ToString();
            string _OP33 = dr["OP33"].ToString();
            string _OP34 = dr["OP34"].ToString();
            string _OP35 = dr["OP35"].ToString();
            string _OP36 = dr["OP36"].ToString();
            string _OP37 = dr["OP37"].ToString();
            string _OP38 = dr["OP38"].ToString();
            string _OP39 = dr["OP39"].ToString();
            string _OP40 = dr["OP40"].ToString();
            string _OP41 = dr["OP41"].ToString();
            string _OP42 = dr["OP42"].ToString();
            string _OP43 = dr["OP43"].ToString();
            string _OP44 = dr["OP44"].ToString();
            string _OP45 = dr["OP45"].ToString();
            string _OP46 = dr["OP46"].ToString();
            string _OP47 = dr["OP47"].ToString();
            string _OP48 = dr["OP48"].ToString();
            string _OP49 = dr["OP49"].ToString();
            string _OP50 = dr["OP50"].ToString() ?? "";

            // op05 goes in with the request's text and can come back replaced. The result row's
            // op05 may therefore differ from the request, while op06 to op50 always match it.
            _Retorno = clsNF.Assinar(_OP01, _OP02, _OP03, ref _OP04, ref _OP05);

            string SQL;
            string Erro = "";
            // An exception here or after the insert below is caught in Requisicao, which logs the
            // servico value Assinar together with the message.
            SQL = " update RENTELIO.dbo.CertificadoA3 set status='C' where id='" + Aspas(_ID) + "'";
            var s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            if (Erro != "") throw new Exception(Erro);

            Erro = "";
            // Aspas turns the integer in _OP04 into its digits, so a library value of 0 is stored
            // as '0' in the op04 text column.
            SQL = " insert into RENTELIO.dbo.CertificadoA3 (tipo, data, servico, id_ret, status, retorno, op01, op02, op03, op04, op05, op06, op07, op08, op09, op10, op11, op12, op13, op14, op15, op16, op17, op18, op19, op20, op21, op22, op23, op24, op25, op26, op27, op28, op29, op30, op31, op32, op33, op34, op35, op36, op37, op38, op39, op40, op41, op42, op43, op44, op45, op46, op47, op48, op49, op50) " +
                " VALUES ('Retorno', getdate(), '" + Aspas(_Servico) + "', '" + Aspas(_ID) + "', 'P', '" + Aspas(_Retorno) + "', " +
                " '" + Aspas(_OP01) + "', '" + Aspas(_OP02) + "', '" + Aspas(_OP03) + "', '" + Aspas(_OP04) + "', '" + Aspas(_OP05) + "', '" + Aspas(_OP06) + "', '" + Aspas(_OP07) + "', '" + Aspas(_OP08) + "', '" + Aspas(_OP09) + "', '" + Aspas(_OP10) + "', '" + Aspas(_OP11) + "', '" + Aspas(_OP12) + "', '" + Aspas(_OP13) + "', '" + Aspas(_OP14) + "', '" + Aspas(_OP15) + "', '" + Aspas(_OP16) + "', '" + Aspas(_OP17) + "', '" + Aspas(_OP18) + "', '" + Aspas(_OP19) + "', '" + Aspas(_OP20) + "', '" + Aspas(_OP21) + "', '" + Aspas(_OP22) + "', '" + Aspas(_OP23) + "', '" + Aspas(_OP24) + "', '" + Aspas(_OP25) + "', " +
                " '" + Aspas(_OP26) + "', '" + Aspas(_OP27) + "', '" + Aspas(_OP28) + "', '" + Aspas(_OP29) + "', '" + Aspas(_OP30) + "', '" + Aspas(_OP31) + "', '" + Aspas(_OP32) + "', '" + Aspas(_OP33) + "', '" + Aspas(_OP34) + "', '" + Aspas(_OP35) + "', '" + Aspas(_OP36) + "', '" + Aspas(_OP37) + "', '" + Aspas(_OP38) + "', '" + Aspas(_OP39) + "', '" + Aspas(_OP40) + "', '" + Aspas(_OP41) + "', '" + Aspas(_OP42) + "', '" + Aspas(_OP43) + "', '" + Aspas(_OP44) + "', '" + Aspas(_OP45) + "', '" + Aspas(_OP46) + "', '" + Aspas(_OP47) + "', '" + Aspas(_OP48) + "', '" + Aspas(_OP49) + "', '" + Aspas(_OP50) + "' )";
            s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            if (Erro != "") throw new Exception(Erro);
        }
        /// <summary>
        /// Runs an EnviaCCe2G request with op01 to op19. Three columns must parse as Int32: op02,
        /// op11 and op12. Any one of them being empty stops the row before the call. Outputs come
        /// back through op05 to op08 and op14 to op15.
        /// </summary>
        protected void EnviaCCe2G(ref clsWS ws, string CNPJ, DataRow dr, string Certificado, int tWS, string usuario, string senha)
        {
            NFe_Util_2G.Util clsNF = new NFe_Util_2G.Util();
            string _ID = dr["id"].ToString();
            string _Servico = dr["servico"].ToString();
            string _Retorno = "0";
            string _OP01 = dr["OP01"].ToString();
            // op02 is parsed first. If it fails, op11 and op12 are never examined.
            Int32 _OP02 = Convert.ToInt32(dr["OP02"].ToString());
            string _OP03 = dr["OP03"].ToString();
            string _OP04 = dr["OP04"].ToString();
            string _OP05 = dr["OP05"].ToString();
            string _OP06 = dr["OP06"].ToString();
            // The request's op07 is skipped. The library writes an integer into this local through
            // ref.
            Int32 _OP07 = 0;
            string _OP08 = dr["OP08"].ToString();
            string _OP09 = dr["OP09"].ToString();
            string _OP10 = dr["OP10"].ToString();
            // op11 and op12 are parsed after op02, in that order. The first one that fails decides
            // which exception is logged, and the row is left 'P' either way.
            Int32 _OP11 = Convert.ToInt32(dr["OP11"].ToString());
            Int32 _OP12 = Convert.ToInt32(dr["OP12"].ToString());
            string _OP13 = dr["OP13"].ToString();
            string _OP14 = dr["OP14"].ToString();
            string _OP15 = dr["OP15"].ToString();
            string _OP16 = dr["OP16"].ToString();
            string _OP17 = dr["OP17"].ToString();
            string _OP18 = dr["OP18"].ToString();
            string _OP19 = dr["OP19"].ToString();
            string _OP20 = dr["OP20"].ToString();
            string _OP21 = dr["OP21"].ToString();
            string _OP22 = dr["OP22"].ToString();
            string _OP23 = dr["OP23"].ToString();
            string _OP24 = dr["OP24"].ToString();
            string _OP25 = dr["OP25"].ToString();
            string _OP26 = dr["OP26"].ToString();
            string _OP27 = dr["OP27"].ToString();
            string _OP28 = dr["OP28"].ToString();
            string _OP29 = dr["OP29"].ToString();
            string _OP30 = dr["OP30"].ToString();
            string _OP31 = dr["OP31"].ToString();
            string _OP32 = dr["OP32"].ToString();
            string _OP33 = dr["OP33"].ToString();
            string _OP34 = dr["OP34"].ToString();
            string _OP35 = dr["OP35"].ToString();
            string _OP36 = dr["OP36"].ToString();
            string _OP37 = dr["OP37"].ToString();
            string _OP38 = dr["OP38"].ToString();
            string _OP39 = dr["OP39"].ToString();
            string _OP40 = dr["OP40"].ToString();
            string _OP41 = dr["OP41"].ToString();
            string _OP42 = dr["OP42"].ToString();
            string _OP43 = dr["OP43"].ToString();
            string _OP44 = dr["OP44"].ToString();
            string _OP45 = dr["OP45"].ToString();
            string _OP46 = dr["OP46"].ToString();
            string _OP47 = dr["OP47"].ToString();
            string _OP48 = dr["OP48"].ToString();
            string _OP49 = dr["OP49"].ToString();
            string _OP50 = dr["OP50"].ToString() ?? "";

            // op11 and op12 go in by value as integers, and op13 and op16 to op19 go in as
            // strings. Only the by-ref positions can change the result row.
            _Retorno = clsNF.EnviaCCe2G(_OP01, _OP02, _OP03, _OP04, ref _OP05, ref _OP06, ref _OP07, ref _OP08, _OP09, _OP10, _OP11, _OP12, _OP13, ref _OP14, ref _OP15, _OP16, _OP17, _OP18, _OP19);

            string SQL;
            string Erro = "";
            // If this update fails, no result row exists and the correction call is made again for
            // the same row on the next pass.
            SQL = " update RENTELIO.dbo.CertificadoA3 set status='C' where id='" + Aspas(_ID) + "'";
            var s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            if (Erro != "") throw new Exception(Erro);

            Erro = "";
            // Numeric inputs such as op11 are written back as their parsed digits, so a request
            // holding "02" is echoed as "2".
            SQL = " insert into RENTELIO.dbo.CertificadoA3 (tipo, data, servico, id_ret, status, retorno, op01, op02, op03, op04, op05, op06, op07, op08, op09, op10, op11, op12, op13, op14, op15, op16, op17, op18, op19, op20, op21, op22, op23, op24, op25, op26, op27, op28, op29, op30, op31, op32, op33, op34, op35, op36, op37, op38, op39, op40, op41, op42, op43, op44, op45, op46, op47, op48, op49, op50) " +
                " VALUES ('Retorno', getdate(), '" + Aspas(_Servico) + "', '" + Aspas(_ID) + "', 'P', '" + Aspas(_Retorno) + "', " +
                " '" + Aspas(_OP01) + "', '" + Aspas(_OP02) + "', '" + Aspas(_OP03) + "', '" + Aspas(_OP04) + "', '" + Aspas(_OP05) + "', '" + Aspas(_OP06) + "', '" + Aspas(_OP07) + "', '" + Aspas(_OP08) + "', '" + Aspas(_OP09) + "', '" + Aspas(_OP10) + "', '" + Aspas(_OP11) + "', '" + Aspas(_OP12) + "', '" + Aspas(_OP13) + "', '" + Aspas(_OP14) + "', '" + Aspas(_OP15) + "', '" + Aspas(_OP16) + "', '" + Aspas(_OP17) + "', '" + Aspas(_OP18) + "', '" + Aspas(_OP19) + "', '" + Aspas(_OP20) + "', '" + Aspas(_OP21) + "', '" + Aspas(_OP22) + "', '" + Aspas(_OP23) + "', '" + Aspas(_OP24) + "', '" + Aspas(_OP25) + "', " +
                " '" + Aspas(_OP26) + "', '" + Aspas(_OP27) + "', '" + Aspas(_OP28) + "', '" + Aspas(_OP29) + "', '" + Aspas(_OP30) + "', '" + Aspas(_OP31) + "', '" + Aspas(_OP32) + "', '" + Aspas(_OP33) + "', '" + Aspas(_OP34) + "', '" + Aspas(_OP35) + "', '" + Aspas(_OP36) + "', '" + Aspas(_OP37) + "', '" + Aspas(_OP38) + "', '" + Aspas(_OP39) + "', '" + Aspas(_OP40) + "', '" + Aspas(_OP41) + "', '" + Aspas(_OP42) + "', '" + Aspas(_OP43) + "', '" + Aspas(_OP44) + "', '" + Aspas(_OP45) + "', '" + Aspas(_OP46) + "', '" + Aspas(_OP47) + "', '" + Aspas(_OP48) + "', '" + Aspas(_OP49) + "', '" + Aspas(_OP50) + "' )";
            s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            if (Erro != "") throw new Exception(Erro);
        }
        /// <summary>
        /// Runs an AssinarNFCe request. op01 to op07 are string inputs, op08 is an integer output
        /// that starts at 0, and op09 to op11 are strings passed by ref. No column is parsed, so
        /// bad numeric text cannot stop this service.
        /// </summary>
        protected void AssinarNFCe(ref clsWS ws, string CNPJ, DataRow dr, string Certificado, int tWS, string usuario, string senha)
        {
            NFe_Util_2G.Util clsNF = new NFe_Util_2G.Util();
            string _ID = dr["id"].ToString();
            string _Servico = dr["servico"].ToString();
            string _Retorno = "0";
            string _OP01 = dr["OP01"].ToString();
            string _OP02 = dr["OP02"].ToString();
            string _OP03 = dr["OP03"].ToString();
            string _OP04 = dr["OP04"].ToString();
            string _OP05 = dr["OP05"].ToString();
            string _OP06 = dr["OP06"].ToString();
            string _OP07 = dr["OP07"].ToString();
            // The request's op08 is not read. This local receives the library's integer.
            Int32 _OP08 = 0;
            string _OP09 = dr["OP09"].ToString();
            string _OP10 = dr["OP10"].ToString();
            string _OP11 = dr["OP11"].ToString();
            string _OP12 = dr["OP12"].ToString();
            string _OP13 = dr["OP13"].ToString();
            string _OP14 = dr["OP14"].ToString();
            string _OP15 = dr["OP15"].ToString();
            string _OP16 = dr["OP16"].ToString();
            string _OP17 = dr["OP17"].ToString();
            string _OP18 = dr["OP18"].ToString();
            string _OP19 = dr["OP19"].ToString();
            string _OP20 = dr["OP20"].ToString();
            string _OP21 = dr["OP21"].ToString();
            string _OP22 = dr["OP22"].ToString();
            string _OP23 = dr["OP23"].ToString();
            string _OP24 = dr["OP24"].ToString();
            string _OP25 = dr["OP25"].ToString();
            string _OP26 = dr["OP26"].ToString();
            string _OP27 = dr["OP27"].ToString();
            string _OP28 = dr["OP28"].ToString();
            string _OP29 = dr["OP29"].ToString();
            string _OP30 = dr["OP30"].ToString();
            string _OP31 = dr["OP31"].ToString();
            string _OP32 = dr["OP32"].ToString();
            string _OP33 = dr["OP33"].ToString();
            string _OP34 = dr["OP34"].ToString();
            string _OP35 = dr["OP35"].ToString();
            string _OP36 = dr["OP36"].ToString();
            string _OP37 = dr["OP37"].ToString();
            string _OP38 = dr["OP38"].ToString();
            string _OP39 = dr["OP39"].ToString();
            string _OP40 = dr["OP40"].ToString();
            string _OP41 = dr["OP41"].ToString();
            string _OP42 = dr["OP42"].ToString();
            string _OP43 = dr["OP43"].ToString();
            string _OP44 = dr["OP44"].ToString();
            string _OP45 = dr["OP45"].ToString();
            string _OP46 = dr["OP46"].ToString();
            string _OP47 = dr["OP47"].ToString();
            string _OP48 = dr["OP48"].ToString();
            string _OP49 = dr["OP49"].ToString();
            string _OP50 = dr["OP50"].ToString() ?? "";

            // Eleven arguments. op12 to op50 are only echoed into the result row.
            _Retorno = clsNF.AssinarNFCe(_OP01, _OP02, _OP03, _OP04, _OP05, _OP06, _OP07, ref _OP08, ref _OP09, ref _OP10, ref _OP11);

            string SQL;
            string Erro = "";
            // The update runs only after the call returns normally. If the library throws, the row
            // is still 'P' and is retried on the next pass.
            SQL = " update RENTELIO.dbo.CertificadoA3 set status='C' where id='" + Aspas(_ID) + "'";
            var s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            if (Erro != "") throw new Exception(Erro);

            Erro = "";
            SQL = " insert into RENTELIO.dbo.CertificadoA3 (tipo, data, servico, id_ret, status, retorno, op01, op02, op03, op04, op05, op06, op07, op08, op09, op10, op11, op12, op13, op14, op15, op16, op17, op18, op19, op20, op21, op22, op23, op24, op25, op26, op27, op28, op29, op30, op31, op32, op33, op34, op35, op36, op37, op38, op39, op40, op41, op42, op43, op44, op45, op46, op47, op48, op49, op50) " +
                " VALUES ('Retorno', getdate(), '" + Aspas(_Servico) + "', '" + Aspas(_ID) + "', 'P', '" + Aspas(_Retorno) + "', " +
                " '" + Aspas(_OP01) + "', '" + Aspas(_OP02) + "', '" + Aspas(_OP03) + "', '" + Aspas(_OP04) + "', '" + Aspas(_OP05) + "', '" + Aspas(_OP06) + "', '" + Aspas(_OP07) + "', '" + Aspas(_OP08) + "', '" + Aspas(_OP09) + "', '" + Aspas(_OP10) + "', '" + Aspas(_OP11) + "', '" + Aspas(_OP12) + "', '" + Aspas(_OP13) + "', '" + Aspas(_OP14) + "', '" + Aspas(_OP15) + "', '" + Aspas(_OP16) + "', '" + Aspas(_OP17) + "', '" + Aspas(_OP18) + "', '" + Aspas(_OP19) + "', '" + Aspas(_OP20) + "', '" + Aspas(_OP21) + "', '" + Aspas(_OP22) + "', '" + Aspas(_OP23) + "', '" + Aspas(_OP24) + "', '" + Aspas(_OP25) + "', " +
                " '" + Aspas(_OP26) + "', '" + Aspas(_OP27) + "', '" + Aspas(_OP28) + "', '" + Aspas(_OP29) + "', '" + Aspas(_OP30) + "', '" + Aspas(_OP31) + "', '" + Aspas(_OP32) + "', '" + Aspas(_OP33) + "', '" + Aspas(_OP34) + "', '" + Aspas(_OP35) + "', '" + Aspas(_OP36) + "', '" + Aspas(_OP37) + "', '" + Aspas(_OP38) + "', '" + Aspas(_OP39) + "', '" + Aspas(_OP40) + "', '" + Aspas(_OP41) + "', '" + Aspas(_OP42) + "', '" + Aspas(_OP43) + "', '" + Aspas(_OP44) + "', '" + Aspas(_OP45) + "', '" + Aspas(_OP46) + "', '" + Aspas(_OP47) + "', '" + Aspas(_OP48) + "', '" + Aspas(_OP49) + "', '" + Aspas(_OP50) + "' )";
            s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            if (Erro != "") throw new Exception(Erro);
        }
        /// <summary>
        /// Has the same shape as AssinarNFCe shifted one position to the right: eight string inputs
        /// op01 to op08, an integer output op09 that starts at 0, and by-ref strings op10 to op12.
        /// No column is parsed.
        /// </summary>
        protected void AssinarNFCe400(ref clsWS ws, string CNPJ, DataRow dr, string Certificado, int tWS, string usuario, string senha)
        {
            NFe_Util_2G.Util clsNF = new NFe_Util_2G.Util();
            string _ID = dr["id"].ToString();
            string _Servico = dr["servico"].ToString();
            string _Retorno = "0";
            string _OP01 = dr["OP01"].ToString();
            string _OP02 = dr["OP02"].ToString();
            string _OP03 = dr["OP03"].ToString();
            string _OP04 = dr["OP04"].ToString();
            string _OP05 = dr["OP05"].ToString();
            string _OP06 = dr["OP06"].ToString();
            string _OP07 = dr["OP07"].ToString();
            string _OP08 = dr["OP08"].ToString();
            // The request's op09 is ignored. The library fills this local through ref.
            Int32 _OP09 = 0;
            string _OP10 = dr["OP10"].ToString();
            string _OP11 = dr["OP11"].ToString();
            string _OP12 = dr["OP12"].ToString();
            string _OP13 = dr["OP13"].ToString();
            string _OP14 = dr["OP14"].ToString();
            string _OP15 = dr["OP15"].ToString();
            string _OP16 = dr["OP16"].ToString();
            string _OP17 = dr["OP17"].ToString();
            string _OP18 = dr["OP18"].ToString();
            string _OP19 = dr["OP19"].ToString();
            string _OP20 = dr["OP20"].ToString();
            string _OP21 = dr["OP21"].ToString();
            string _OP22 = dr["OP22"].ToString();
            string _OP23 = dr["OP23"].ToString();
            string _OP24 = dr["OP24"].ToString();
            string _OP25 = dr["OP25"].ToString();
            string _OP26 = dr["OP26"].ToString();
            string _OP27 = dr["OP27"].ToString();
            string _OP28 = dr["OP28"].ToString();
            string _OP29 = dr["OP29"].ToString();
            string _OP30 = dr["OP30"].ToString();
            string _OP31 = dr["OP31"].ToString();
            string _OP32 = dr["OP32"].ToString();
            string _OP33 = dr["OP33"].ToString();
            string _OP34 = dr["OP34"].ToString();
            string _OP35 = dr["OP35"].ToString();
            string _OP36 = dr["OP36"].ToString();
            string _OP37 = dr["OP37"].ToString();
            string _OP38 = dr["OP38"].ToString();
            string _OP39 = dr["OP39"].ToString();
            string _OP40 = dr["OP40"].ToString();
            string _OP41 = dr["OP41"].ToString();
            string _OP42 = dr["OP42"].ToString();
            string _OP43 = dr["OP43"].ToString();
            string _OP44 = dr["OP44"].ToString();
            string _OP45 = dr["OP45"].ToString();
            string _OP46 = dr["OP46"].ToString();
            string _OP47 = dr["OP47"].ToString();
            string _OP48 = dr["OP48"].ToString();
            string _OP49 = dr["OP49"].ToString();
            string _OP50 = dr["OP50"].ToString() ?? "";

            // Twelve arguments. Because op09 is the integer output here, the same column name
            // holds different kinds of values for AssinarNFCe and AssinarNFCe400.
            _Retorno = clsNF.AssinarNFCe400(_OP01, _OP02, _OP03, _OP04, _OP05, _OP06, _OP07, _OP08, ref _OP09, ref _OP10, ref _OP11, ref _OP12);

            string SQL;
            string Erro = "";
            SQL = " update RENTELIO.dbo.CertificadoA3 set status='C' where id='" + Aspas(_ID) + "'";
            var s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            if (Erro != "") throw new Exception(Erro);

            // Erro is empty again at this point, because a non-empty value after the update would
            // already have thrown.
            Erro = "";
            SQL = " insert into RENTELIO.dbo.CertificadoA3 (tipo, data, servico, id_ret, status, retorno, op01, op02, op03, op04, op05, op06, op07, op08, op09, op10, op11, op12, op13, op14, op15, op16, op17, op18, op19, op20, op21, op22, op23, op24, op25, op26, op27, op28, op29, op30, op31, op32, op33, op34, op35, op36, op37, op38, op39, op40, op41, op42, op43, op44, op45, op46, op47, op48, op49, op50) " +
                " VALUES ('Retorno', getdate(), '" + Aspas(_Servico) + "', '" + Aspas(_ID) + "', 'P', '" + Aspas(_Retorno) + "', " +
                " '" + Aspas(_OP01) + "', '" + Aspas(_OP02) + "', '" + Aspas(_OP03) + "', '" + Aspas(_OP04) + "', '" + Aspas(_OP05) + "', '" + Aspas(_OP06) + "', '" + Aspas(_OP07) + "', '" + Aspas(_OP08) + "', '" + Aspas(_OP09) + "', '" + Aspas(_OP10) + "', '" + Aspas(_OP11) + "', '" + Aspas(_OP12) + "', '" + Aspas(_OP13) + "', '" + Aspas(_OP14) + "', '" + Aspas(_OP15) + "', '" + Aspas(_OP16) + "', '" + Aspas(_OP17) + "', '" + Aspas(_OP18) + "', '" + Aspas(_OP19) + "', '" + Aspas(_OP20) + "', '" + Aspas(_OP21) + "', '" + Aspas(_OP22) + "', '" + Aspas(_OP23) + "', '" + Aspas(_OP24) + "', '" + Aspas(_OP25) + "', " +
                " '" + Aspas(_OP26) + "', '" + Aspas(_OP27) + "', '" + Aspas(_OP28) + "', '" + Aspas(_OP29) + "', '" + Aspas(_OP30) + "', '" + Aspas(_OP31) + "', '" + Aspas(_OP32) + "', '" + Aspas(_OP33) + "', '" + Aspas(_OP34) + "', '" + Aspas(_OP35) + "', '" + Aspas(_OP36) + "', '" + Aspas(_OP37) + "', '" + Aspas(_OP38) + "', '" + Aspas(_OP39) + "', '" + Aspas(_OP40) + "', '" + Aspas(_OP41) + "', '" + Aspas(_OP42) + "', '" + Aspas(_OP43) + "', '" + Aspas(_OP44) + "', '" + Aspas(_OP45) + "', '" + Aspas(_OP46) + "', '" + Aspas(_OP47) + "', '" + Aspas(_OP48) + "', '" + Aspas(_OP49) + "', '" + Aspas(_OP50) + "' )";
            s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            if (Erro != "") throw new Exception(Erro);
        }
        /// <summary>
        /// Runs an InutilizaNroNF2G request with twenty-two arguments, the most of any handler in
        /// the class. op02 is the only parsed column. Outputs come back through op05 to op08 and
        /// op17 to op18, while op09 to op16 and op19 to op22 are inputs.
        /// </summary>
        protected void InutilizaNroNF2G(ref clsWS ws, string CNPJ, DataRow dr, string Certificado, int tWS, string usuario, string senha)
        {
            NFe_Util_2G.Util clsNF = new NFe_Util_2G.Util();
            string _ID = dr["id"].ToString();
            string _Servico = dr["servico"].ToString();
            string _Retorno = "0";
            string _OP01 = dr["OP01"].ToString();
            // An empty op02 stops this handler before the call, with the same FormatException and
            // pending-row retry as the other handlers.
            Int32 _OP02 = Convert.ToInt32(dr["OP02"].ToString());
            string _OP03 = dr["OP03"].ToString();
            string _OP04 = dr["OP04"].ToString();
            string _OP05 = dr["OP05"].ToString();
            string _OP06 = dr["OP06"].ToString();
            // op07 starts at 0 and is filled by the library. The request's op07 column is not
            // read.
            Int32 _OP07 = 0;
            string _OP08 = dr["OP08"].ToString();
            string _OP09 = dr["OP09"].ToString();
            string _OP10 = dr["OP10"].ToString();
            string _OP11 = dr["OP11"].ToString();
            string _OP12 = dr["OP12"].ToString();
            string _OP13 = dr["OP13"].ToString();
            string _OP14 = dr["OP14"].ToString();
            string _OP15 = dr["OP15"].ToString();
            string _OP16 = dr["OP16"].ToString();
            string _OP17 = dr["OP17"].ToString();
            string _OP18 = dr["OP18"].ToString();
            string _OP19 = dr["OP19"].ToString();
            string _OP20 = dr["OP20"].ToString();
            string _OP21 = dr["OP21"].ToString();
            string _OP22 = dr["OP22"].ToString();
            string _OP23 = dr["OP23"].ToString();
            string _OP24 = dr["OP24"].ToString();
            string _OP25 = dr["OP25"].ToString();
            string _OP26 = dr["OP26"].ToString();
            string _OP27 = dr["OP27"].ToString();
            string _OP28 = dr["OP28"].ToString();
            string _OP29 = dr["OP29"].ToString();
            string _OP30 = dr["OP30"].ToString();
            string _OP31 = dr["OP31"].ToString();
            string _OP32 = dr["OP32"].ToString();
            string _OP33 = dr["OP33"].ToString();
            string _OP34 = dr["OP34"].ToString();
            string _OP35 = dr["OP35"].ToString();
            string _OP36 = dr["OP36"].ToString();
            string _OP37 = dr["OP37"].ToString();
            string _OP38 = dr["OP38"].ToString();
            string _OP39 = dr["OP39"].ToString();
            string _OP40 = dr["OP40"].ToString();
            string _OP41 = dr["OP41"].ToString();
            string _OP42 = dr["OP42"].ToString();
            string _OP43 = dr["OP43"].ToString();
            string _OP44 = dr["OP44"].ToString();
            string _OP45 = dr["OP45"].ToString();
            string _OP46 = dr["OP46"].ToString();
            string _OP47 = dr["OP47"].ToString();
            string _OP48 = dr["OP48"].ToString();
            string _OP49 = dr["OP49"].ToString();
            string _OP50 = dr["OP50"].ToString() ?? "";

            // The outputs op17 and op18 sit between two groups of inputs, so inserting or removing
            // an argument would shift every later column's meaning.
            _Retorno = clsNF.InutilizaNroNF2G(_OP01, _OP02, _OP03, _OP04, ref _OP05, ref _OP06, ref _OP07, ref _OP08, _OP09, _OP10, _OP11, _OP12, _OP13, _OP14, _OP15, _OP16, ref _OP17, ref _OP18, _OP19, _OP20, _OP21, _OP22);

            string SQL;
            string Erro = "";
            // The id in this update comes from the same row that was just processed. A failure
            // here leaves that row pending, and the call is made again on a later pass.
            SQL = " update RENTELIO.dbo.CertificadoA3 set status='C' where id='" + Aspas(_ID) + "'";
            var s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            if (Erro != "") throw new Exception(Erro);

            Erro = "";
            // op23 to op50 are not part of this service and pass through unchanged.
            SQL = " insert into RENTELIO.dbo.CertificadoA3 (tipo, data, servico, id_ret, status, retorno, op01, op02, op03, op04, op05, op06, op07, op08, op09, op10, op11, op12, op13, op14, op15, op16, op17, op18, op19, op20, op21, op22, op23, op24, op25, op26, op27, op28, op29, op30, op31, op32, op33, op34, op35, op36, op37, op38, op39, op40, op41, op42, op43, op44, op45, op46, op47, op48, op49, op50) " +
                " VALUES ('Retorno', getdate(), '" + Aspas(_Servico) + "', '" + Aspas(_ID) + "', 'P', '" + Aspas(_Retorno) + "', " +
                " '" + Aspas(_OP01) + "', '" + Aspas(_OP02) + "', '" + Aspas(_OP03) + "', '" + Aspas(_OP04) + "', '" + Aspas(_OP05) + "', '" + Aspas(_OP06) + "', '" + Aspas(_OP07) + "', '" + Aspas(_OP08) + "', '" + Aspas(_OP09) + "', '" + Aspas(_OP10) + "', '" + Aspas(_OP11) + "', '" + Aspas(_OP12) + "', '" + Aspas(_OP13) + "', '" + Aspas(_OP14) + "', '" + Aspas(_OP15) + "', '" + Aspas(_OP16) + "', '" + Aspas(_OP17) + "', '" + Aspas(_OP18) + "', '" + Aspas(_OP19) + "', '" + Aspas(_OP20) + "', '" + Aspas(_OP21) + "', '" + Aspas(_OP22) + "', '" + Aspas(_OP23) + "', '" + Aspas(_OP24) + "', '" + Aspas(_OP25) + "', " +
                " '" + Aspas(_OP26) + "', '" + Aspas(_OP27) + "', '" + Aspas(_OP28) + "', '" + Aspas(_OP29) + "', '" + Aspas(_OP30) + "', '" + Aspas(_OP31) + "', '" + Aspas(_OP32) + "', '" + Aspas(_OP33) + "', '" + Aspas(_OP34) + "', '" + Aspas(_OP35) + "', '" + Aspas(_OP36) + "', '" + Aspas(_OP37) + "', '" + Aspas(_OP38) + "', '" + Aspas(_OP39) + "', '" + Aspas(_OP40) + "', '" + Aspas(_OP41) + "', '" + Aspas(_OP42) + "', '" + Aspas(_OP43) + "', '" + Aspas(_OP44) + "', '" + Aspas(_OP45) + "', '" + Aspas(_OP46) + "', '" + Aspas(_OP47) + "', '" + Aspas(_OP48) + "', '" + Aspas(_OP49) + "', '" + Aspas(_OP50) + "' )";
            s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            if (Erro != "") throw new Exception(Erro);
        }
        /// <summary>
        /// Runs a CancelaNFEvento request with op01 to op18. op02 is parsed to Int32, op05 to op08
        /// and op13 to op14 are passed by ref, and the rest of the first eighteen columns are
        /// inputs.
        /// </summary>
        protected void CancelaNFEvento(ref clsWS ws, string CNPJ, DataRow dr, string Certificado, int tWS, string usuario, string senha)
        {
            NFe_Util_2G.Util clsNF = new NFe_Util_2G.Util();
            string _ID = dr["id"].ToString();
            string _Servico = dr["servico"].ToString();
            string _Retorno = "0";
            string _OP01 = dr["OP01"].ToString();
            // op02 must be whole-number text. For example "1" is accepted, while an empty column
            // throws before the library is reached.
            Int32 _OP02 = Convert.ToInt32(dr["OP02"].ToString());
            string _OP03 = dr["OP03"].ToString();
            string _OP04 = dr["OP04"].ToString();
            string _OP05 = dr["OP05"].ToString();
            string _OP06 = dr["OP06"].ToString();
            // The request's op07 is not used. The library's integer output lands here and is
            // stored in the result row's op07.
            Int32 _OP07 = 0;
            string _OP08 = dr["OP08"].ToString();
            string _OP09 = dr["OP09"].ToString();
            string _OP10 = dr["OP10"].ToString();
            string _OP11 = dr["OP11"].ToString();
            string _OP12 = dr["OP12"].ToString();
            string _OP13 = dr["OP13"].ToString();
            string _OP14 = dr["OP14"].ToString();
            string _OP15 = dr["OP15"].ToString();
            string _OP16 = dr["OP16"].ToString();
            string _OP17 = dr["OP17"].ToString();
            string _OP18 = dr["OP18"].ToString();
            string _OP19 = dr["OP19"].ToString();
            string _OP20 = dr["OP20"].ToString();
            string _OP21 = dr["OP21"].ToString();
            string _OP22 = dr["OP22"].ToString();
            string _OP23 = dr["OP23"].ToString();
            string _OP24 = dr["OP24"].ToString();
            string _OP25 = dr["OP25"].ToString();
            string _OP26 = dr["OP26"].ToString();
            string _OP27 = dr["OP27"].ToString();
            string _OP28 = dr["OP28"].ToString();
            string _OP29 = dr["OP29"].ToString();
            string _OP30 = dr["OP30"].ToString();
            string _OP31 = dr["OP31"].ToString();
            string _OP32 = dr["OP32"].ToString();
            string _OP33 = dr["OP33"].ToString();
            string _OP34 = dr["OP34"].ToString();
            string _OP35 = dr["OP35"].ToString();
            string _OP36 = dr["OP36"].ToString();
            string _OP37 = dr["OP37"].ToString();
            string _OP38 = dr["OP38"].ToString();
            string _OP39 = dr["OP39"].ToString();
            string _OP40 = dr["OP40"].ToString();
            string _OP41 = dr["OP41"].ToString();
            string _OP42 = dr["OP42"].ToString();
            string _OP43 = dr["OP43"].ToString();
            string _OP44 = dr["OP44"].ToString();
            string _OP45 = dr["OP45"].ToString();
            string _OP46 = dr["OP46"].ToString();
            string _OP47 = dr["OP47"].ToString();
            string _OP48 = dr["OP48"].ToString();
            string _OP49 = dr["OP49"].ToString();
            string _OP50 = dr["OP50"].ToString() ?? "";

            // Eighteen arguments. op09 to op12 and op15 to op18 go in by value, so their echoed
            // columns always equal the request's.
            _Retorno = clsNF.CancelaNFEvento(_OP01, _OP02, _OP03, _OP04, ref _OP05, ref _OP06, ref _OP07, ref _OP08, _OP09, _OP10, _OP11, _OP12, ref _OP13, ref _OP14, _OP15, _OP16, _OP17, _OP18);

            string SQL;
            string Erro = "";
            // The request closes first. If the insert below then fails, the request is 'C' with no
            // result row, and only the log records why.
            SQL = " update RENTELIO.dbo.CertificadoA3 set status='C' where id='" + Aspas(_ID) + "'";
            var s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            if (Erro != "") throw new Exception(Erro);

            Erro = "";
            SQL = " insert into RENTELIO.dbo.CertificadoA3 (tipo, data, servico, id_ret, status, retorno, op01, op02, op03, op04, op05, op06, op07, op08, op09, op10, op11, op12, op13, op14, op15, op16, op17, op18, op19, op20, op21, op22, op23, op24, op25, op26, op27, op28, op29, op30, op31, op32, op33, op34, op35, op36, op37, op38, op39, op40, op41, op42, op43, op44, op45, op46, op47, op48, op49, op50) " +
                " VALUES ('Retorno', getdate(), '" + Aspas(_Servico) + "', '" + Aspas(_ID) + "', 'P', '" + Aspas(_Retorno) + "', " +
                " '" + Aspas(_OP01) + "', '" + Aspas(_OP02) + "', '" + Aspas(_OP03) + "', '" + Aspas(_OP04) + "', '" + Aspas(_OP05) + "', '" + Aspas(_OP06) + "', '" + Aspas(_OP07) + "', '" + Aspas(_OP08) + "', '" + Aspas(_OP09) + "', '" + Aspas(_OP10) + "', '" + Aspas(_OP11) + "', '" + Aspas(_OP12) + "', '" + Aspas(_OP13) + "', '" + Aspas(_OP14) + "', '" + Aspas(_OP15) + "', '" + Aspas(_OP16) + "', '" + Aspas(_OP17) + "', '" + Aspas(_OP18) + "', '" + Aspas(_OP19) + "', '" + Aspas(_OP20) + "', '" + Aspas(_OP21) + "', '" + Aspas(_OP22) + "', '" + Aspas(_OP23) + "', '" + Aspas(_OP24) + "', '" + Aspas(_OP25) + "', " +
                " '" + Aspas(_OP26) + "', '" + Aspas(_OP27) + "', '" + Aspas(_OP28) + "', '" + Aspas(_OP29) + "', '" + Aspas(_OP30) + "', '" + Aspas(_OP31) + "', '" + Aspas(_OP32) + "', '" + Aspas(_OP33) + "', '" + Aspas(_OP34) + "', '" + Aspas(_OP35) + "', '" + Aspas(_OP36) + "', '" + Aspas(_OP37) + "', '" + Aspas(_OP38) + "', '" + Aspas(_OP39) + "', '" + Aspas(_OP40) + "', '" + Aspas(_OP41) + "', '" + Aspas(_OP42) + "', '" + Aspas(_OP43) + "', '" + Aspas(_OP44) + "', '" + Aspas(_OP45) + "', '" + Aspas(_OP46) + "', '" + Aspas(_OP47) + "', '" + Aspas(_OP48) + "', '" + Aspas(_OP49) + "', '" + Aspas(_OP50) + "' )";
            s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            if (Erro != "") throw new Exception(Erro);
        }
        /// <summary>
        /// Runs a ConsultaCad2G request with op01 to op12. Its library call returns an Int32, as
        /// does ConsultaStatus2G's, while the other handlers store a string. None of its by-ref
        /// parameters is an integer starting at 0: op05, op06 and op07 are all strings read from
        /// the row and passed by ref.
        /// </summary>
        protected void ConsultaCad2G(ref clsWS ws, string CNPJ, DataRow dr, string Certificado, int tWS, string usuario, string senha)
        {
            NFe_Util_2G.Util clsNF = new NFe_Util_2G.Util();
            string _ID = dr["id"].ToString();
            string _Servico = dr["servico"].ToString();
            // _Retorno is an Int32 here, so Aspas stores its decimal digits in the retorno column.
            // A return of 5 is stored as '5'.
            Int32 _Retorno = 0;
            string _OP01 = dr["OP01"].ToString();
            // op02 is the only parsed column for this service, and it follows the same
            // empty-or-invalid rules as elsewhere.
            Int32 _OP02 = Convert.ToInt32(dr["OP02"].ToString());
            string _OP03 = dr["OP03"].ToString();
            string _OP04 = dr["OP04"].ToString();
            string _OP05 = dr["OP05"].ToString();
            string _OP06 = dr["OP06"].ToString();
            // op07 is read from the request here because this service passes it by ref as a
            // string. In several other services op07 is an integer output.
            string _OP07 = dr["OP07"].ToString();
            string _OP08 = dr["OP08"].ToString();
            string _OP09 = dr["OP09"].ToString();
            string _OP10 = dr["OP10"].ToString();
            string _OP11 = dr["OP11"].ToString();
            string _OP12 = dr["OP12"].ToString();
            string _OP13 = dr["OP13"].ToString();
            string _OP14 = dr["OP14"].ToString();
            string _OP15 = dr["OP15"].ToString();
            string _OP16 = dr["OP16"].ToString();
            string _OP17 = dr["OP17"].ToString();
            string _OP18 = dr["OP18"].ToString();
            string _OP19 = dr["OP19"].ToString();
            string _OP20 = dr["OP20"].ToString();
            string _OP21 = dr["OP21"].ToString();
            string _OP22 = dr["OP22"].ToString();
            string _OP23 = dr["OP23"].ToString();
            string _OP24 = dr["OP24"].ToString();
            string _OP25 = dr["OP25"].ToString();
            string _OP26 = dr["OP26"].ToString();
            string _OP27 = dr["OP27"].ToString();
            string _OP28 = dr["OP28"].ToString();
            string _OP29 = dr["OP29"].ToString();
            string _OP30 = dr["OP30"].ToString();
            string _OP31 = dr["OP31"].ToString();
            string _OP32 = dr["OP32"].ToString();
            string _OP33 = dr["OP33"].ToString();
            string _OP34 = dr["OP34"].ToString();
            string _OP35 = dr["OP35"].ToString();
            string _OP36 = dr["OP36"].ToString();
            string _OP37 = dr["OP37"].ToString();
            string _OP38 = dr["OP38"].ToString();
            string _OP39 = dr["OP39"].ToString();
            string _OP40 = dr["OP40"].ToString();
            string _OP41 = dr["OP41"].ToString();
            string _OP42 = dr["OP42"].ToString();
            string _OP43 = dr["OP43"].ToString();
            string _OP44 = dr["OP44"].ToString();
            string _OP45 = dr["OP45"].ToString();
            string _OP46 = dr["OP46"].ToString();
            string _OP47 = dr["OP47"].ToString();
            string _OP48 = dr["OP48"].ToString();
            string _OP49 = dr["OP49"].ToString();
            string _OP50 = dr["OP50"].ToString() ?? "";

            // Twelve arguments. op08 to op12 are inputs only, and op13 to op50 are just echoed.
            _Retorno = clsNF.ConsultaCad2G(_OP01, _OP02, _OP03, _OP04, ref _OP05, ref _OP06, ref _OP07, _OP08, _OP09, _OP10, _OP11, _OP12);

            string SQL;
            string Erro = "";
            // A failed update raises through Requisicao's catch, leaving the row 'P' for the next
            // pass.
            SQL = " update RENTELIO.dbo.CertificadoA3 set status='C' where id='" + Aspas(_ID) + "'";
            var s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            if (Erro != "") throw new Exception(Erro);

            Erro = "";
            SQL = " insert into RENTELIO.dbo.CertificadoA3 (tipo, data, servico, id_ret, status, retorno, op01, op02, op03, op04, op05, op06, op07, op08, op09, op10, op11, op12, op13, op14, op15, op16, op17, op18, op19, op20, op21, op22, op23, op24, op25, op26, op27, op28, op29, op30, op31, op32, op33, op34, op35, op36, op37, op38, op39, op40, op41, op42, op43, op44, op45, op46, op47, op48, op49, op50) " +
                " VALUES ('Retorno', getdate(), '" + Aspas(_Servico) + "', '" + Aspas(_ID) + "', 'P', '" + Aspas(_Retorno) + "', " +
                " '" + Aspas(_OP01) + "', '" + Aspas(_OP02) + "', '" + Aspas(_OP03) + "', '" + Aspas(_OP04) + "', '" + Aspas(_OP05) + "', '" + Aspas(_OP06) + "', '" + Aspas(_OP07) + "', '" + Aspas(_OP08) + "', '" + Aspas(_OP09) + "', '" + Aspas(_OP10) + "', '" + Aspas(_OP11) + "', '" + Aspas(_OP12) + "', '" + Aspas(_OP13) + "', '" + Aspas(_OP14) + "', '" + Aspas(_OP15) + "', '" + Aspas(_OP16) + "', '" + Aspas(_OP17) + "', '" + Aspas(_OP18) + "', '" + Aspas(_OP19) + "', '" + Aspas(_OP20) + "', '" + Aspas(_OP21) + "', '" + Aspas(_OP22) + "', '" + Aspas(_OP23) + "', '" + Aspas(_OP24) + "', '" + Aspas(_OP25) + "', " +
                " '" + Aspas(_OP26) + "', '" + Aspas(_OP27) + "', '" + Aspas(_OP28) + "', '" + Aspas(_OP29) + "', '" + Aspas(_OP30) + "', '" + Aspas(_OP31) + "', '" + Aspas(_OP32) + "', '" + Aspas(_OP33) + "', '" + Aspas(_OP34) + "', '" + Aspas(_OP35) + "', '" + Aspas(_OP36) + "', '" + Aspas(_OP37) + "', '" + Aspas(_OP38) + "', '" + Aspas(_OP39) + "', '" + Aspas(_OP40) + "', '" + Aspas(_OP41) + "', '" + Aspas(_OP42) + "', '" + Aspas(_OP43) + "', '" + Aspas(_OP44) + "', '" + Aspas(_OP45) + "', '" + Aspas(_OP46) + "', '" + Aspas(_OP47) + "', '" + Aspas(_OP48) + "', '" + Aspas(_OP49) + "', '" + Aspas(_OP50) + "' )";
            s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            if (Erro != "") throw new Exception(Erro);
        }
        /// <summary>
        /// Runs a ConsultaStatus2G request with op01 to op11. In this handler the parsed column is
        /// op03, not op02, and op06 to op08 are the by-ref strings.
        /// </summary>
        protected void ConsultaStatus2G(ref clsWS ws, string CNPJ, DataRow dr, string Certificado, int tWS, string usuario, string senha)
        {
            NFe_Util_2G.Util clsNF = new NFe_Util_2G.Util();
            string _ID = dr["id"].ToString();
            string _Servico = dr["servico"].ToString();
            // Like ConsultaCad2G, _Retorno is an Int32 here and reaches the retorno column as
            // digits.
            Int32 _Retorno = 0;
            string _OP01 = dr["OP01"].ToString();
            string _OP02 = dr["OP02"].ToString();
            // op03 follows the usual parse rules: "2" becomes 2, while an empty column throws
            // FormatException and leaves the row pending.
            Int32 _OP03 = Convert.ToInt32(dr["OP03"].ToString());
            string _OP04 = dr["OP04"].ToString();
            string _OP05 = dr["OP05"].ToString();
            string _OP06 = dr["OP06"].ToString();
            string _OP07 = dr["OP07"].ToString();
            string _OP08 = dr["OP08"].ToString();
            string _OP09 = dr["OP09"].ToString();
            string _OP10 = dr["OP10"].ToString();
            string _OP11 = dr["OP11"].ToString();
            string _OP12 = dr["OP12"].ToString();
            string _OP13 = dr["OP13"].ToString();
            string _OP14 = dr["OP14"].ToString();
            string _OP15 = dr["OP15"].ToString();
            string _OP16 = dr["OP16"].ToString();
            string _OP17 = dr["OP17"].ToString();
            string _OP18 = dr["OP18"].ToString();
            string _OP19 = dr["OP19"].ToString();
            string _OP20 = dr["OP20"].ToString();
            string _OP21 = dr["OP21"].ToString();
            string _OP22 = dr["OP22"].ToString();
            string _OP23 = dr["OP23"].ToString();
            string _OP24 = dr["OP24"].ToString();
            string _OP25 = dr["OP25"].ToString();
            string _OP26 = dr["OP26"].ToString();
            string _OP27 = dr["OP27"].ToString();
            string _OP28 = dr["OP28"].ToString();
            string _OP29 = dr["OP29"].ToString();
            string _OP30 = dr["OP30"].ToString();
            string _OP31 = dr["OP31"].ToString();
            string _OP32 = dr["OP32"].ToString();
            string _OP33 = dr["OP33"].ToString();
            string _OP34 = dr["OP34"].ToString();
            string _OP35 = dr["OP35"].ToString();
            string _OP36 = dr["OP36"].ToString();
            string _OP37 = dr["OP37"].ToString();
            string _OP38 = dr["OP38"].ToString();
            string _OP39 = dr["OP39"].ToString();
            string _OP40 = dr["OP40"].ToString();
            string _OP41 = dr["OP41"].ToString();
            string _OP42 = dr["OP42"].ToString();
            string _OP43 = dr["OP43"].ToString();
            string _OP44 = dr["OP44"].ToString();
            string _OP45 = dr["OP45"].ToString();
            string _OP46 = dr["OP46"].ToString();
            string _OP47 = dr["OP47"].ToString();
            string _OP48 = dr["OP48"].ToString();
            string _OP49 = dr["OP49"].ToString();
            string _OP50 = dr["OP50"].ToString() ?? "";

            // Eleven arguments. op01, op02, op04, op05 and op09 to op11 go in as strings, and op03
            // goes in as the parsed integer.
            _Retorno = clsNF.ConsultaStatus2G(_OP01, _OP02, _OP03, _OP04, _OP05, ref _OP06, ref _OP07, ref _OP08, _OP09, _OP10, _OP11);

            string SQL;
            string Erro = "";
            // A failure here leaves this row pending, and the status query is sent again on the
            // next pass.
            SQL = " update RENTELIO.dbo.CertificadoA3 set status='C' where id='" + Aspas(_ID) + "'";
            var s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            if (Erro != "") throw new Exception(Erro);

            Erro = "";
            SQL = " insert into RENTELIO.dbo.CertificadoA3 (tipo, data, servico, id_ret, status, retorno, op01, op02, op03, op04, op05, op06, op07, op08, op09, op10, op11, op12, op13, op14, op15, op16, op17, op18, op19, op20, op21, op22, op23, op24, op25, op26, op27, op28, op29, op30, op31, op32, op33, op34, op35, op36, op37, op38, op39, op40, op41, op42, op43, op44, op45, op46, op47, op48, op49, op50) " +
                " VALUES ('Retorno', getdate(), '" + Aspas(_Servico) + "', '" + Aspas(_ID) + "', 'P', '" + Aspas(_Retorno) + "', " +
                " '" + Aspas(_OP01) + "', '" + Aspas(_OP02) + "', '" + Aspas(_OP03) + "', '" + Aspas(_OP04) + "', '" + Aspas(_OP05) + "', '" + Aspas(_OP06) + "', '" + Aspas(_OP07) + "', '" + Aspas(_OP08) + "', '" + Aspas(_OP09) + "', '" + Aspas(_OP10) + "', '" + Aspas(_OP11) + "', '" + Aspas(_OP12) + "', '" + Aspas(_OP13) + "', '" + Aspas(_OP14) + "', '" + Aspas(_OP15) + "', '" + Aspas(_OP16) + "', '" + Aspas(_OP17) + "', '" + Aspas(_OP18) + "', '" + Aspas(_OP19) + "', '" + Aspas(_OP20) + "', '" + Aspas(_OP21) + "', '" + Aspas(_OP22) + "', '" + Aspas(_OP23) + "', '" + Aspas(_OP24) + "', '" + Aspas(_OP25) + "', " +
                " '" + Aspas(_OP26) + "', '" + Aspas(_OP27) + "', '" + Aspas(_OP28) + "', '" + Aspas(_OP29) + "', '" + Aspas(_OP30) + "', '" + Aspas(_OP31) + "', '" + Aspas(_OP32) + "', '" + Aspas(_OP33) + "', '" + Aspas(_OP34) + "', '" + Aspas(_OP35) + "', '" + Aspas(_OP36) + "', '" + Aspas(_OP37) + "', '" + Aspas(_OP38) + "', '" + Aspas(_OP39) + "', '" + Aspas(_OP40) + "', '" + Aspas(_OP41) + "', '" + Aspas(_OP42) + "', '" + Aspas(_OP43) + "', '" + Aspas(_OP44) + "', '" + Aspas(_OP45) + "', '" + Aspas(_OP46) + "', '" + Aspas(_OP47) + "', '" + Aspas(_OP48) + "', '" + Aspas(_OP49) + "', '" + Aspas(_OP50) + "' )";
            s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            if (Erro != "") throw new Exception(Erro);
        }
        /// <summary>
        /// Runs a CriaProcNFe2G request with op01 to op10. Most of its leading arguments are by
        /// ref: op02, op03, op04, op05 and op07, with op05 an integer output that starts at 0. No
        /// column is parsed.
        /// </summary>
        protected void CriaProcNFe2G(ref clsWS ws, string CNPJ, DataRow dr, string Certificado, int tWS, string usuario, string senha)
        {
            NFe_Util_2G.Util clsNF = new NFe_Util_2G.Util();
            string _ID = dr["id"].ToString();
            string _Servico = dr["servico"].ToString();
            // _Retorno starts empty here rather than at "0". As in the other handlers, the
            // starting value never reaches the table.
            string _Retorno = "";
            string _OP01 = dr["OP01"].ToString();
            string _OP02 = dr["OP02"].ToString();
            string _OP03 = dr["OP03"].ToString();
            string _OP04 = dr["OP04"].ToString();
            // The request's op05 is not read. The library's integer is stored in the result row's
            // op05.
            Int32 _OP05 = 0;
            string _OP06 = dr["OP06"].ToString();
            string _OP07 = dr["OP07"].ToString();
            string _OP08 = dr["OP08"].ToString();
            string _OP09 = dr["OP09"].ToString();
            string _OP10 = dr["OP10"].ToString();
            string _OP11 = dr["OP11"].ToString();
            string _OP12 = dr["OP12"].ToString();
            string _OP13 = dr["OP13"].ToString();
            string _OP14 = dr["OP14"].ToString();
            string _OP15 = dr["OP15"].ToString();
            string _OP16 = dr["OP16"].ToString();
            string _OP17 = dr["OP17"].ToString();
            string _OP18 = dr["OP18"].ToString();
            string _OP19 = dr["OP19"].ToString();
            string _OP20 = dr["OP20"].ToString();
            string _OP21 = dr["OP21"].ToString();
            string _OP22 = dr["OP22"].ToString();
            string _OP23 = dr["OP23"].ToString();
            string _OP24 = dr["OP24"].ToString();
            string _OP25 = dr["OP25"].ToString();
            string _OP26 = dr["OP26"].ToString();
            string _OP27 = dr["OP27"].ToString();
            string _OP28 = dr["OP28"].ToString();
            string _OP29 = dr["OP29"].ToString();
            string _OP30 = dr["OP30"].ToString();
            string _OP31 = dr["OP31"].ToString();
            string _OP32 = dr["OP32"].ToString();
            string _OP33 = dr["OP33"].ToString();
            string _OP34 = dr["OP34"].ToString();
            string _OP35 = dr["OP35"].ToString();
            string _OP36 = dr["OP36"].ToString();
            string _OP37 = dr["OP37"].ToString();
            string _OP38 = dr["OP38"].ToString();
            string _OP39 = dr["OP39"].ToString();
            string _OP40 = dr["OP40"].ToString();
            string _OP41 = dr["OP41"].ToString();
            string _OP42 = dr["OP42"].ToString();
            string _OP43 = dr["OP43"].ToString();
            string _OP44 = dr["OP44"].ToString();
            string _OP45 = dr["OP45"].ToString();
            string _OP46 = dr["OP46"].ToString();
            string _OP47 = dr["OP47"].ToString();
            string _OP48 = dr["OP48"].ToString();
            string _OP49 = dr["OP49"].ToString();
            string _OP50 = dr["OP50"].ToString() ?? "";

            // Ten arguments. op01, op06 and op08 to op10 are inputs only, so the result row may
            // differ from the request in op02 to op05 and op07.
            _Retorno = clsNF.CriaProcNFe2G(_OP01, ref _OP02, ref _OP03, ref _OP04, ref _OP05, _OP06, ref _OP07, _OP08, _OP09, _OP10);

            string SQL;
            string Erro = "";
            // If this update fails, the row stays 'P' and the call is repeated for it on a later
            // pass.
            SQL = " update RENTELIO.dbo.CertificadoA3 set status='C' where id='" + Aspas(_ID) + "'";
            var s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            if (Erro != "") throw new Exception(Erro);

            Erro = "";
            SQL = " insert into RENTELIO.dbo.CertificadoA3 (tipo, data, servico, id_ret, status, retorno, op01, op02, op03, op04, op05, op06, op07, op08, op09, op10, op11, op12, op13, op14, op15, op16, op17, op18, op19, op20, op21, op22, op23, op24, op25, op26, op27, op28, op29, op30, op31, op32, op33, op34, op35, op36, op37, op38, op39, op40, op41, op42, op43, op44, op45, op46, op47, op48, op49, op50) " +
                " VALUES ('Retorno', getdate(), '" + Aspas(_Servico) + "', '" + Aspas(_ID) + "', 'P', '" + Aspas(_Retorno) + "', " +
                " '" + Aspas(_OP01) + "', '" + Aspas(_OP02) + "', '" + Aspas(_OP03) + "', '" + Aspas(_OP04) + "', '" + Aspas(_OP05) + "', '" + Aspas(_OP06) + "', '" + Aspas(_OP07) + "', '" + Aspas(_OP08) + "', '" + Aspas(_OP09) + "', '" + Aspas(_OP10) + "', '" + Aspas(_OP11) + "', '" + Aspas(_OP12) + "', '" + Aspas(_OP13) + "', '" + Aspas(_OP14) + "', '" + Aspas(_OP15) + "', '" + Aspas(_OP16) + "', '" + Aspas(_OP17) + "', '" + Aspas(_OP18) + "', '" + Aspas(_OP19) + "', '" + Aspas(_OP20) + "', '" + Aspas(_OP21) + "', '" + Aspas(_OP22) + "', '" + Aspas(_OP23) + "', '" + Aspas(_OP24) + "', '" + Aspas(_OP25) + "', " +
                " '" + Aspas(_OP26) + "', '" + Aspas(_OP27) + "', '" + Aspas(_OP28) + "', '" + Aspas(_OP29) + "', '" + Aspas(_OP30) + "', '" + Aspas(_OP31) + "', '" + Aspas(_OP32) + "', '" + Aspas(_OP33) + "', '" + Aspas(_OP34) + "', '" + Aspas(_OP35) + "', '" + Aspas(_OP36) + "', '" + Aspas(_OP37) + "', '" + Aspas(_OP38) + "', '" + Aspas(_OP39) + "', '" + Aspas(_OP40) + "', '" + Aspas(_OP41) + "', '" + Aspas(_OP42) + "', '" + Aspas(_OP43) + "', '" + Aspas(_OP44) + "', '" + Aspas(_OP45) + "', '" + Aspas(_OP46) + "', '" + Aspas(_OP47) + "', '" + Aspas(_OP48) + "', '" + Aspas(_OP49) + "', '" + Aspas(_OP50) + "' )";
            s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            if (Erro != "") throw new Exception(Erro);
        }
        /// <summary>
        /// Runs a BuscaNFe2G request with op01 to op18. op02 is parsed, and op03 and op07 to op14
        /// are passed by ref, with op09 among them an integer output that starts at 0.
        /// </summary>
        protected void BuscaNFe2G(ref clsWS ws, string CNPJ, DataRow dr, string Certificado, int tWS, string usuario, string senha)
        {
            NFe_Util_2G.Util clsNF = new NFe_Util_2G.Util();
            string _ID = dr["id"].ToString();
            string _Servico = dr["servico"].ToString();
            string _Retorno = "";
            string _OP01 = dr["OP01"].ToString();
            // An op02 that cannot be parsed stops the row before the call and leaves it pending.
            Int32 _OP02 = Convert.ToInt32(dr["OP02"].ToString());
            string _OP03 = dr["OP03"].ToString();
            string _OP04 = dr["OP04"].ToString();
            string _OP05 = dr["OP05"].ToString();
            string _OP06 = dr["OP06"].ToString();
            string _OP07 = dr["OP07"].ToString();
            string _OP08 = dr["OP08"].ToString();
            // The request's op09 is skipped. The library writes an integer here through ref.
            Int32 _OP09 = 0;
            string _OP10 = dr["OP10"].ToString();
            string _OP11 = dr["OP11"].ToString();
            string _OP12 = dr["OP12"].ToString();
            string _OP13 = dr["OP13"].ToString();
            string _OP14 = dr["OP14"].ToString();
            string _OP15 = dr["OP15"].ToString();
            string _OP16 = dr["OP16"].ToString();
            string _OP17 = dr["OP17"].ToString();
            string _OP18 = dr["OP18"].ToString();
            string _OP19 = dr["OP19"].ToString();
            string _OP20 = dr["OP20"].ToString();
            string _OP21 = dr["OP21"].ToString();
            string _OP22 = dr["OP22"].ToString();
            string _OP23 = dr["OP23"].ToString();
            string _OP24 = dr["OP24"].ToString();
            string _OP25 = dr["OP25"].ToString();
            string _OP26 = dr["OP26"].ToString();
            string _OP27 = dr["OP27"].ToString();
            string _OP28 = dr["OP28"].ToString();
            string _OP29 = dr["OP29"].ToString();
            string _OP30 = dr["OP30"].ToString();
            string _OP31 = dr["OP31"].ToString();
            string _OP32 = dr["OP32"].ToString();
            string _OP33 = dr["OP33"].ToString();
            string _OP34 = dr["OP34"].ToString();
            string _OP35 = dr["OP35"].ToString();
            string _OP36 = dr["OP36"].ToString();
            string _OP37 = dr["OP37"].ToString();
            string _OP38 = dr["OP38"].ToString();
            string _OP39 = dr["OP39"].ToString();
            string _OP40 = dr["OP40"].ToString();
            string _OP41 = dr["OP41"].ToString();
            string _OP42 = dr["OP42"].ToString();
            string _OP43 = dr["OP43"].ToString();
            string _OP44 = dr["OP44"].ToString();
            string _OP45 = dr["OP45"].ToString();
            string _OP46 = dr["OP46"].ToString();
            string _OP47 = dr["OP47"].ToString();
            string _OP48 = dr["OP48"].ToString();
            string _OP49 = dr["OP49"].ToString();
            string _OP50 = dr["OP50"].ToString() ?? "";

            // Eighteen arguments. Inputs are op01, op02, op04 to op06 and op15 to op18. The eight
            // by-ref positions from op07 to op14 form the largest block of outputs in the class.
            _Retorno = clsNF.BuscaNFe2G(_OP01, _OP02, ref _OP03, _OP04, _OP05, _OP06, ref _OP07, ref _OP08, ref _OP09, ref _OP10, ref _OP11, ref _OP12, ref _OP13, ref _OP14, _OP15, _OP16, _OP17, _OP18);

            string SQL;
            string Erro = "";
            // The request is marked closed before the result insert, so a crash between the two
            // calls leaves a closed request with no result row.
            SQL = " update RENTELIO.dbo.CertificadoA3 set status='C' where id='" + Aspas(_ID) + "'";
            var s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            if (Erro != "") throw new Exception(Erro);

            Erro = "";
            SQL = " insert into RENTELIO.dbo.CertificadoA3 (tipo, data, servico, id_ret, status, retorno, op01, op02, op03, op04, op05, op06, op07, op08, op09, op10, op11, op12, op13, op14, op15, op16, op17, op18, op19, op20, op21, op22, op23, op24, op25, op26, op27, op28, op29, op30, op31, op32, op33, op34, op35, op36, op37, op38, op39, op40, op41, op42, op43, op44, op45, op46, op47, op48, op49, op50) " +
                " VALUES ('Retorno', getdate(), '" + Aspas(_Servico) + "', '" + Aspas(_ID) + "', 'P', '" + Aspas(_Retorno) + "', " +
                " '" + Aspas(_OP01) + "', '" + Aspas(_OP02) + "', '" + Aspas(_OP03) + "', '" + Aspas(_OP04) + "', '" + Aspas(_OP05) + "', '" + Aspas(_OP06) + "', '" + Aspas(_OP07) + "', '" + Aspas(_OP08) + "', '" + Aspas(_OP09) + "', '" + Aspas(_OP10) + "', '" + Aspas(_OP11) + "', '" + Aspas(_OP12) + "', '" + Aspas(_OP13) + "', '" + Aspas(_OP14) + "', '" + Aspas(_OP15) + "', '" + Aspas(_OP16) + "', '" + Aspas(_OP17) + "', '" + Aspas(_OP18) + "', '" + Aspas(_OP19) + "', '" + Aspas(_OP20) + "', '" + Aspas(_OP21) + "', '" + Aspas(_OP22) + "', '" + Aspas(_OP23) + "', '" + Aspas(_OP24) + "', '" + Aspas(_OP25) + "', " +
                " '" + Aspas(_OP26) + "', '" + Aspas(_OP27) + "', '" + Aspas(_OP28) + "', '" + Aspas(_OP29) + "', '" + Aspas(_OP30) + "', '" + Aspas(_OP31) + "', '" + Aspas(_OP32) + "', '" + Aspas(_OP33) + "', '" + Aspas(_OP34) + "', '" + Aspas(_OP35) + "', '" + Aspas(_OP36) + "', '" + Aspas(_OP37) + "', '" + Aspas(_OP38) + "', '" + Aspas(_OP39) + "', '" + Aspas(_OP40) + "', '" + Aspas(_OP41) + "', '" + Aspas(_OP42) + "', '" + Aspas(_OP43) + "', '" + Aspas(_OP44) + "', '" + Aspas(_OP45) + "', '" + Aspas(_OP46) + "', '" + Aspas(_OP47) + "', '" + Aspas(_OP48) + "', '" + Aspas(_OP49) + "', '" + Aspas(_OP50) + "' )";
            s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            if (Erro != "") throw new Exception(Erro);
        }
        /// <summary>
        /// Runs an EnviaNFe2G request and chooses between two library methods that share the same
        /// fifteen-argument layout. op16 and op17 are read only to make that choice and are then
        /// echoed like any other unused column. op07 is an integer output that starts at 0, and no
        /// column is parsed.
        /// </summary>
        protected void EnviaNFe2G(ref clsWS ws, string CNPJ, DataRow dr, string Certificado, int tWS, string usuario, string senha)
        {
            NFe_Util_2G.Util clsNF = new NFe_Util_2G.Util();
            string _ID = dr["id"].ToString();
            string _Servico = dr["servico"].ToString();
            string _Retorno = "";
            string _OP01 = dr["OP01"].ToString();
            string _OP02 = dr["OP02"].ToString();
            string _OP03 = dr["OP03"].ToString();
            string _OP04 = dr["OP04"].ToString();
            string _OP05 = dr["OP05"].ToString();
            string _OP06 = dr["OP06"].ToString();
            Int32 _OP07 = 0;
            string _OP08 = dr["OP08"].ToString();
            string _OP09 = dr["OP09"].ToString();
            string _OP10 = dr["OP10"].ToString();
            string _OP11 = dr["OP11"].ToString();
            string _OP12 = dr["OP12"].ToString();
            string _OP13 = dr["OP13"].ToString();
            string _OP14 = dr["OP14"].ToString();
            string _OP15 = dr["OP15"].ToString();
            string _OP16 = dr["OP16"].ToString();
            string _OP17 = dr["OP17"].ToString();
            string _OP18 = dr["OP18"].ToString();
            string _OP19 = dr["OP19"].ToString();
            string _OP20 = dr["OP20"].ToString();
            string _OP21 = dr["OP21"].ToString();
            string _OP22 = dr["OP22"].ToString();
            string _OP23 = dr["OP23"].ToString();
            string _OP24 = dr["OP24"].ToString();
            string _OP25 = dr["OP25"].ToString();
            string _OP26 = dr["OP26"].ToString();
            string _OP27 = dr["OP27"].ToString();
            string _OP28 = dr["OP28"].ToString();
            string _OP29 = dr["OP29"].ToString();
            string _OP30 = dr["OP30"].ToString();
            string _OP31 = dr["OP31"].ToString();
            string _OP32 = dr["OP32"].ToString();
            string _OP33 = dr["OP33"].ToString();
            string _OP34 = dr["OP34"].ToString();
            string _OP35 = dr["OP35"].ToString();
            string _OP36 = dr["OP36"].ToString();
            string _OP37 = dr["OP37"].ToString();
            string _OP38 = dr["OP38"].ToString();
            string _OP39 = dr["OP39"].ToString();
            string _OP40 = dr["OP40"].ToString();
            string _OP41 = dr["OP41"].ToString();
            string _OP42 = dr["OP42"].ToString();
            string _OP43 = dr["OP43"].ToString();
            string _OP44 = dr["OP44"].ToString();
            string _OP45 = dr["OP45"].ToString();
            string _OP46 = dr["OP46"].ToString();
            string _OP47 = dr["OP47"].ToString();
            string _OP48 = dr["OP48"].ToString();
            string _OP49 = dr["OP49"].ToString();
            string _OP50 = dr["OP50"].ToString() ?? "";

            // The synchronous method is chosen only when op16 is exactly one of PR, RO, BA, AP,
            // RN, GO or DF and op17 is exactly "0". For example, op16 "BA" with op17 "0" takes the
            // first branch, while "BA" with "1", "ba" with "0", or "SP" with "0" take the second.
            // An empty op17 never matches, so a NULL column always leads to the second branch.
            if ((_OP16 == "PR" || _OP16 == "RO" || _OP16 == "BA" || _OP16 == "AP" || _OP16 == "RN" || _OP16 == "GO" || _OP16 == "DF") && _OP17 == "0")
            {
                // In this branch op02 goes in by value, so the result row's op02 repeats the
                // request. The by-ref arguments op05 to op11 carry the outputs.
                _Retorno = clsNF.EnviaNFSincrono(_OP01, _OP02, _OP03, _OP04, ref _OP05, ref _OP06, ref _OP07, ref _OP08, ref _OP09, ref _OP10, ref _OP11, _OP12, _OP13, _OP14, _OP15);
            }
            else
            {
                // Here op02 is also passed by ref, so the result row's op02 can differ from the
                // request's. The result row says servico EnviaNFe2G whichever branch ran, so the
                // branch can be worked out only from the echoed op16 and op17.
                _Retorno = clsNF.EnviaNFe2G(_OP01, ref _OP02, _OP03, _OP04, ref _OP05, ref _OP06, ref _OP07, ref _OP08, ref _OP09, ref _OP10, ref _OP11, _OP12, _OP13, _OP14, _OP15);
            }
            string SQL;
            string Erro = "";
            // Both branches reach this update only if their call returned normally. If either
            // library method throws, the row stays 'P' and is sent again on the next pass.
            SQL = " update RENTELIO.dbo.CertificadoA3 set status='C' where id='" + Aspas(_ID) + "'";
            var s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            if (Erro != "") throw new Exception(Erro);

            Erro = "";
            // op16 and op17 are echoed unchanged, so the result row records the inputs that
            // decided the branch.
            SQL = " insert into RENTELIO.dbo.CertificadoA3 (tipo, data, servico, id_ret, status, retorno, op01, op02, op03, op04, op05, op06, op07, op08, op09, op10, op11, op12, op13, op14, op15, op16, op17, op18, op19, op20, op21, op22, op23, op24, op25, op26, op27, op28, op29, op30, op31, op32, op33, op34, op35, op36, op37, op38, op39, op40, op41, op42, op43, op44, op45, op46, op47, op48, op49, op50) " +
                " VALUES ('Retorno', getdate(), '" + Aspas(_Servico) + "', '" + Aspas(_ID) + "', 'P', '" + Aspas(_Retorno) + "', " +
                " '" + Aspas(_OP01) + "', '" + Aspas(_OP02) + "', '" + Aspas(_OP03) + "', '" + Aspas(_OP04) + "', '" + Aspas(_OP05) + "', '" + Aspas(_OP06) + "', '" + Aspas(_OP07) + "', '" + Aspas(_OP08) + "', '" + Aspas(_OP09) + "', '" + Aspas(_OP10) + "', '" + Aspas(_OP11) + "', '" + Aspas(_OP12) + "', '" + Aspas(_OP13) + "', '" + Aspas(_OP14) + "', '" + Aspas(_OP15) + "', '" + Aspas(_OP16) + "', '" + Aspas(_OP17) + "', '" + Aspas(_OP18) + "', '" + Aspas(_OP19) + "', '" + Aspas(_OP20) + "', '" + Aspas(_OP21) + "', '" + Aspas(_OP22) + "', '" + Aspas(_OP23) + "', '" + Aspas(_OP24) + "', '" + Aspas(_OP25) + "', " +
                " '" + Aspas(_OP26) + "', '" + Aspas(_OP27) + "', '" + Aspas(_OP28) + "', '" + Aspas(_OP29) + "', '" + Aspas(_OP30) + "', '" + Aspas(_OP31) + "', '" + Aspas(_OP32) + "', '" + Aspas(_OP33) + "', '" + Aspas(_OP34) + "', '" + Aspas(_OP35) + "', '" + Aspas(_OP36) + "', '" + Aspas(_OP37) + "', '" + Aspas(_OP38) + "', '" + Aspas(_OP39) + "', '" + Aspas(_OP40) + "', '" + Aspas(_OP41) + "', '" + Aspas(_OP42) + "', '" + Aspas(_OP43) + "', '" + Aspas(_OP44) + "', '" + Aspas(_OP45) + "', '" + Aspas(_OP46) + "', '" + Aspas(_OP47) + "', '" + Aspas(_OP48) + "', '" + Aspas(_OP49) + "', '" + Aspas(_OP50) + "' )";
            s = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_integracao", SQL, ref Erro, tWS);
            if (Erro != "") throw new Exception(Erro);
        }
        /// <summary>
        /// Shows a balloon tip from the given tray icon. The text passed in becomes the balloon
        /// title and the fixed string becomes its body. 200 is the timeout in milliseconds as
        /// ShowBalloonTip defines it, and ToolTipIcon.None shows no icon.
        /// </summary>
        protected void MostrarNotificacao(ref NotifyIcon notifyIcon1, string Texto)
        {
             notifyIcon1.ShowBalloonTip(200, Texto, "Sincronizando Nota!", ToolTipIcon.None);
        }
    }
}
