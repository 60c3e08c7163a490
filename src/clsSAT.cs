/*
 * Takes a device number, creates the matching device object, opens its port, and then works
 * through a queue of requests read from RENTELIO.dbo.SAT via the web service wrapper. Sincronizar
 * fetches rows whose tipo is 'Requisição' and whose status is 'P', and hands each row to Venda or
 * Cancelamento according to its servico value. Both handlers first mark the request 'C'. They then
 * pass the raw OP50 payload to the device's CF_e call, with mode 0 or 1, and write the device
 * reply as a new 'Retorno' row. The device object in clsSAT_COM is set once by setSAT during
 * construction, and every device call here depends on it. Text that goes into SQL passes through
 * EscaparSql.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using System.Xml.Serialization;
using System.Resources;

namespace velviza
{
    /// <summary>
    /// Wraps one receipt device chosen by number and turns queued requests in RENTELIO.dbo.SAT into
    /// device calls, writing a 'Retorno' row for each handled request.
    /// </summary>
    class clsSAT
    {
        /// <summary>
        /// Device object created by setSAT. It stays null when the number is not recognised, and
        /// every device call in this class then throws into its surrounding try block.
        /// </summary>
        protected clsDaruma clsSAT_COM;
        /// <summary>
        /// Device number stored by setSAT; only 0 is mapped to a device.
        /// </summary>
        protected int iSAT;
        /// <summary>
        /// Last error text from setSAT and the constructor, where an empty string means no error.
        /// Testar declares a local of the same name, so it never changes this field.
        /// </summary>
        public string sErro;

        // Obtenção do SAT solicitado
        protected Boolean setSAT(int intSAT)
        {
            // Clears the error, stores the number and builds the device object. It returns true on
            // success, or false with sErro filled in.
            try
            {
                //Zera variaveis
                sErro = "";

                //Guarda parametro
                iSAT = intSAT;
                // Number 0 is the only mapped device. For example, setSAT(1) leaves clsSAT_COM
                // unset, writes the 'não definido' message into sErro and returns false.
                switch (iSAT)
                {
                    case 0:
                        clsSAT_COM = new clsDaruma();
                        break;
                    default:
                        sErro = "ERRO: setSAT |  Equipamento SAT não definido! ";
                        return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // A failure while constructing the device object is reported through sErro and the
                // false result instead of being thrown.
                sErro = "ERRO: setSAT | " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Selects the device and opens its port, reporting the outcome through sERRO. The value is
        /// empty when the port opened, the setSAT message when the number is unknown, or whatever
        /// AbrirPorta returned. The instance is still created in the failure cases, so the caller
        /// has to check sERRO before using it.
        /// </summary>
        public clsSAT(int intSAT, ref string sERRO)
        {
            try
            {//Zera variaveis
                sErro = "";

                //Carrega SAT
                if (setSAT(intSAT))
                {
                    //Abrir porta do SAT
                    sERRO = this.AbrirPorta();
                    // AbrirPorta signals success with an empty string. Any other text stays in
                    // sERRO for the caller, and construction still completes normally.
                    if (sERRO == "")
                    {//Tudo ok, retorna nada...                       
                        return;
                    }
                }
                else
                {
                    // setSAT failed, so no port is opened and its message is copied out to the
                    // caller.
                    sERRO = sErro;
                }
            }
            catch (Exception ex)
            {
                // The message is kept on the field but the exception is rethrown, so the caller
                // receives no instance at all.
                sErro = "ERRO: clsSAT | " + ex.Message;
                throw;
            }
        }

        /// <summary>
        /// Builds a multi-line status report by asking the device for six status codes in a fixed
        /// order. Each line pairs a label with the device answer and ends with
        /// clsGeral.QuebraLinha.
        /// </summary>
        public string Testar()
        {
            try
            {
                // This local shadows the field. Errors returned by the individual queries land
                // here and are neither added to the report nor returned.
                string sErro = "";
                string Retorno = "";

                // The numeric codes are passed to the device unchanged, and each answer is
                // appended in the order queried.
                Retorno = "Nº Serie SAT: " + clsSAT_COM.ConsultaStatus("3", ref sErro) + (new clsGeral().QuebraLinha());
                Retorno = Retorno + "Status Rede: " + clsSAT_COM.ConsultaStatus("11", ref sErro) + (new clsGeral().QuebraLinha());
                Retorno = Retorno + "Último CF-e Armazenado: " + clsSAT_COM.ConsultaStatus("20", ref sErro) + (new clsGeral().QuebraLinha());
                Retorno = Retorno + "Última Transmissão SAT: " + clsSAT_COM.ConsultaStatus("21", ref sErro) + (new clsGeral().QuebraLinha());
                Retorno = Retorno + "Estado Operação SAT: " + clsSAT_COM.ConsultaStatus("25", ref sErro) + (new clsGeral().QuebraLinha());
                Retorno = Retorno + "Tipo Ambiente: " + clsSAT_COM.ConsultaStatus("26", ref sErro) + (new clsGeral().QuebraLinha());
                return Retorno;
            }
            catch (Exception ex)
            {
                // Any exception, including a null device object after a failed setSAT, becomes a
                // text message, so callers always get a string back.
                return "Erro teste: " + ex.Message;
            }
        }

        //Abrir a porta do SAT
        public string AbrirPorta()
        {
            // Never assigned after this line, so the error text always carries 0 ahead of the
            // exception message.
            int iErro = 0;
            try
            {
                // Returns the device's own result unchanged; the constructor treats an empty
                // string as an opened port.
                return clsSAT_COM.AbrirPorta();
            }
            catch (Exception ex)
            {
                return "ERRO: ABRIRPORTA | " + iErro.ToString() + "|" + ex.Message;
            }
        }

        /// <summary>
        /// Reads every pending request through ws.Mobile_Select_DS and handles the rows one at a
        /// time, in the order returned, on the calling thread.
        /// </summary>
        public void Sincronizar(ref NotifyIcon notifyIcon1, bool Notificacao, ref clsWS ws, ComboBox CNPJ, string Titulo, ref clsGeral cls, ref RichTextBox rtLog, ref Label lblStatus, int tWS, string usuario, string senha)
        {
            try
            {
                string itens = "";
                // Only pending requests are selected. The handlers close them with 'C' and add
                // rows of tipo 'Retorno', which this filter never returns.
                DataSet dados = ws.Mobile_Select_DS(CNPJ.Text, usuario, senha, "RENTELIO_velviza", "select * from RENTELIO.dbo.SAT where tipo='Requisição' and status='P'", ref itens, tWS);
                // An empty first table means there are no pending requests and nothing is done.
                if (dados.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in dados.Tables[0].Rows)
                    {
                        if (Notificacao)
                            MostrarNotificacao(ref notifyIcon1, "Requisição: " + dr["servico"].ToString());

                        // The status label shows the service currently being handled.
                        lblStatus.Text = dr["servico"].ToString();
                        // Dispatches by servico. Values other than the two cases are never
                        // updated, so they stay 'P' and are fetched again on every call.
                        switch (dr["servico"].ToString())
                        {
                            case "EnviaNFe2G":
                                // Sale requests go to Venda, which calls the device with mode 0.
                                Venda(ref ws, CNPJ.Text, dr,tWS, usuario, senha);
                                break;
                            case "CancelaNFEvento":
                                // Cancellation requests go to Cancelamento, which calls the device
                                // with mode 1.
                                Cancelamento(ref ws, CNPJ.Text, dr, tWS, usuario, senha);
                                break;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {

            }
        }

        //Duplica aspas simples para uso em texto SQL
        protected static string EscaparSql(string valor)
        {
            // Doubles each single quote so a value can sit inside a quoted SQL literal; for
            // example, it's becomes it''s. A null input becomes an empty string.
            return (valor ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Marks the request done, then sends the sale payload in OP50 to the device with mode 0
        /// and stores a 'Retorno' row with the device result.
        /// </summary>
        protected void Venda(ref clsWS ws, string CNPJ, DataRow dr, int tWS, string usuario, string senha)
        {
            // Every field except OP50 is escaped up front because each one is concatenated into
            // the insert text.
            try
            {
                // id serves as the WHERE value of the update and again as id_ret in the result
                // row, which links the reply to its request.
                string id = EscaparSql(dr["id"].ToString());
                string servico = EscaparSql(dr["servico"].ToString());
                string erro = "";
                
                string op01 = EscaparSql(dr["OP01"].ToString());
                string op02 = EscaparSql(dr["OP02"].ToString());
                string op03 = EscaparSql(dr["OP03"].ToString());
                string op04 = EscaparSql(dr["OP04"].ToString());
                string op05 = EscaparSql(dr["OP05"].ToString());
                string op06 = EscaparSql(dr["OP06"].ToString());
                // OP07 is not read from the row; the result row always stores the literal 0 for
                // it.
                int op07 = 0;
                string op08 = EscaparSql(dr["OP08"].ToString());
                string op09 = EscaparSql(dr["OP09"].ToString());
                string op10 = EscaparSql(dr["OP10"].ToString());
                string op11 = EscaparSql(dr["OP11"].ToString());
                string op12 = EscaparSql(dr["OP12"].ToString());
                string op13 = EscaparSql(dr["OP13"].ToString());
                string op14 = EscaparSql(dr["OP14"].ToString());
                string op15 = EscaparSql(dr["OP15"].ToString());
                string op16 = EscaparSql(dr["OP16"].ToString());
                string op17 = EscaparSql(dr["OP17"].ToString());
                string op18 = EscaparSql(dr["OP18"].ToString());
                string op19 = EscaparSql(dr["OP19"].ToString());
                string op20 = EscaparSql(dr["OP20"].ToString());
                string op21 = EscaparSql(dr["OP21"].ToString());
                string op22 = EscaparSql(dr["OP22"].ToString());
                string op23 = EscaparSql(dr["OP23"].ToString());
                string op24 = EscaparSql(dr["OP24"].ToString());
                string op25 = EscaparSql(dr["OP25"].ToString());
                string op26 = EscaparSql(dr["OP26"].ToString());
                string op27 = EscaparSql(dr["OP27"].ToString());
                string op28 = EscaparSql(dr["OP28"].ToString());
                string op29 = EscaparSql(dr["OP29"].ToString());
                string op30 = EscaparSql(dr["OP30"].ToString());
                string op31 = EscaparSql(dr["OP31"].ToString());
                string op32 = EscaparSql(dr["OP32"].ToString());
                string op33 = EscaparSql(dr["OP33"].ToString());
                string op34 = EscaparSql(dr["OP34"].ToString());
                string op35 = EscaparSql(dr["OP35"].ToString());
                string op36 = EscaparSql(dr["OP36"].ToString());
                string op37 = EscaparSql(dr["OP37"].ToString());
                string op38 = EscaparSql(dr["OP38"].ToString());
                string op39 = EscaparSql(dr["OP39"].ToString());
                string op40 = EscaparSql(dr["OP40"].ToString());
                string op41 = EscaparSql(dr["OP41"].ToString());
                string op42 = EscaparSql(dr["OP42"].ToString());
                string op43 = EscaparSql(dr["OP43"].ToString());
                string op44 = EscaparSql(dr["OP44"].ToString());
                string op45 = EscaparSql(dr["OP45"].ToString());
                string op46 = EscaparSql(dr["OP46"].ToString());
                string op47 = EscaparSql(dr["OP47"].ToString());
                string op48 = EscaparSql(dr["OP48"].ToString());
                string op49 = EscaparSql(dr["OP49"].ToString());
                
                // OP50 stays unescaped here because it is handed to the device as it is. It is
                // escaped only where it is written into the insert.
                string op50 = dr["OP50"].ToString() ?? "";

                string retorno;
                string Itens = "";

                // The request is closed with status 'C' before the device is called and the result
                // row is written, so a failed insert still leaves it closed and it is not retried.
                retorno = " update RENTELIO.dbo.SAT set status='C' where id='" + (id) + "'";
                // Any non-empty text from the update counts as an error, and the method returns
                // without calling the device.
                string sErro = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_velviza", retorno, ref Itens, tWS);
                if (!string.IsNullOrEmpty(sErro))
                    return;

                // Mode 0 with the raw payload. The device reply is escaped because it is stored in
                // the retorno column.
                erro = EscaparSql(clsSAT_COM.CF_e(0, ref ws, CNPJ, op50, tWS, usuario, senha));

                // Itens is reset so the insert call starts with an empty out value.
                Itens = "";
                
                // The new row has tipo 'Retorno', id_ret set to the request id and status 'P'. It
                // copies the request's OP columns, with OP07 as 0 and OP50 escaped here.
                retorno = " insert into RENTELIO.dbo.SAT (tipo, data, servico, id_ret, status, retorno, op01, op02, op03, op04, op05, op06, op07, op08, op09, op10, "
                    + " op11, op12, op13, op14, op15, op16, op17, op18, op19, op20, op21, op22, op23, op24, op25, op26, op27, op28, op29, op30, "
                    + " op31, op32, op33, op34, op35, op36, op37, op38, op39, op40, op41, op42, op43, op44, op45, op46, op47, op48, op49, op50) VALUES " +
                         "('Retorno', getdate(), '" + servico + "', '" + id + "', " +
                    " 'P', '" + erro + "'" +
                    ", '" + op01 + "', '" + op02 + "', '" + op03.ToString() + "', '" + op04 + "', '" + op05 + "', '" + op06 + "', '" + op07.ToString() + "', '" + op08 + "', '" + op09 + "', '" + op10 + "'" +
                    ", '" + op11 + "', '" + op12 + "', '" + op13 + "', '" + op14 + "', '" + op15 + "', '" + op16 + "', '" + op17 + "', '" + op18 + "', '" + op19 + "', '" + op20 + "'" +
                    ", '" + op21 + "', '" + op22 + "', '" + op23 + "', '" + op24 + "', '" + op25 + "', '" + op26 + "', '" + op27 + "', '" + op28 + "', '" + op29 + "', '" + op30 + "'" +
                    ", '" + op31 + "', '" + op32 + "', '" + op33 + "', '" + op34 + "', '" + op35 + "', '" + op36 + "', '" + op37 + "', '" + op38 + "', '" + op39 + "', '" + op40 + "'" +
                    ", '" + op41 + "', '" + op42 + "', '" + op43 + "', '" + op44 + "', '" + op45 + "', '" + op46 + "', '" + op47 + "', '" + op48 + "', '" + op49 + "', '" + EscaparSql(op50) + "')";

                sErro = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_velviza", retorno, ref Itens, tWS);
                // the request is already closed: a refused result row is sent once more, the device is not called again
                if (!string.IsNullOrEmpty(sErro))
                    sErro = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_velviza", retorno, ref Itens, tWS);
            }
            catch (Exception ex)
            {
            }
            finally
            {

            }
        }

        /// <summary>
        /// Same flow as Venda for a cancellation request. It closes the request with 'C', sends the
        /// raw OP50 payload to the device with mode 1, and stores the reply as a 'Retorno' row that
        /// copies the request's OP columns.
        /// </summary>
        protected void Cancelamento(ref clsWS ws, string CNPJ, DataRow dr, int tWS, string usuario, string senha)
        {
            try
            {
                // Escaped because id is concatenated into both the update and the insert text.
                string id = EscaparSql(dr["id"].ToString());
                string servico = EscaparSql(dr["servico"].ToString());
                string erro = "";

                string op01 = EscaparSql(dr["OP01"].ToString());
                string op02 = EscaparSql(dr["OP02"].ToString());
                string op03 = EscaparSql(dr["OP03"].ToString());
                string op04 = EscaparSql(dr["OP04"].ToString());
                string op05 = EscaparSql(dr["OP05"].ToString());
                string op06 = EscaparSql(dr["OP06"].ToString());
                int op07 = 0;
                string op08 = EscaparSql(dr["OP08"].ToString());
                string op09 = EscaparSql(dr["OP09"].ToString());
                string op10 = EscaparSql(dr["OP10"].ToString());
                string op11 = EscaparSql(dr["OP11"].ToString());
                string op12 = EscaparSql(dr["OP12"].ToString());
                string op13 = EscaparSql(dr["OP13"].ToString());
                string op14 = EscaparSql(dr["OP14"].ToString());
                string op15 = EscaparSql(dr["OP15"].ToString());
                string op16 = EscaparSql(dr["OP16"].ToString());
                string op17 = EscaparSql(dr["OP17"].ToString());
                string op18 = EscaparSql(dr["OP18"].ToString());
                string op19 = EscaparSql(dr["OP19"].ToString());
                string op20 = EscaparSql(dr["OP20"].ToString());
                string op21 = EscaparSql(dr["OP21"].ToString());
                string op22 = EscaparSql(dr["OP22"].ToString());
                string op23 = EscaparSql(dr["OP23"].ToString());
                string op24 = EscaparSql(dr["OP24"].ToString());
                string op25 = EscaparSql(dr["OP25"].ToString());
                string op26 = EscaparSql(dr["OP26"].ToString());
                string op27 = EscaparSql(dr["OP27"].ToString());
                string op28 = EscaparSql(dr["OP28"].ToString());
                string op29 = EscaparSql(dr["OP29"].ToString());
                string op30 = EscaparSql(dr["OP30"].ToString());
                string op31 = EscaparSql(dr["OP31"].ToString());
                string op32 = EscaparSql(dr["OP32"].ToString());
                string op33 = EscaparSql(dr["OP33"].ToString());
                string op34 = EscaparSql(dr["OP34"].ToString());
                string op35 = EscaparSql(dr["OP35"].ToString());
                string op36 = EscaparSql(dr["OP36"].ToString());
                string op37 = EscaparSql(dr["OP37"].ToString());
                string op38 = EscaparSql(dr["OP38"].ToString());
                string op39 = EscaparSql(dr["OP39"].ToString());
                string op40 = EscaparSql(dr["OP40"].ToString());
                string op41 = EscaparSql(dr["OP41"].ToString());
                string op42 = EscaparSql(dr["OP42"].ToString());
                string op43 = EscaparSql(dr["OP43"].ToString());
                string op44 = EscaparSql(dr["OP44"].ToString());
                string op45 = EscaparSql(dr["OP45"].ToString());
                string op46 = EscaparSql(dr["OP46"].ToString());
                string op47 = EscaparSql(dr["OP47"].ToString());
                string op48 = EscaparSql(dr["OP48"].ToString());
                string op49 = EscaparSql(dr["OP49"].ToString());
                // Left raw for the device call and escaped only inside the insert.
                string op50 = dr["OP50"].ToString() ?? "";

                string retorno;

                string Itens = "";

                // Closed before the device is called and the return row is inserted, so the request
                // is not repeated even if the insert fails.
                retorno = " update RENTELIO.dbo.SAT set status='C' where id='" + (id) + "'";
                // If the update returns any error text, the method returns before the device is
                // called.
                string sErro = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_velviza", retorno, ref Itens, tWS);
                if (!string.IsNullOrEmpty(sErro))
                    return;

                // Mode 1 separates this call from the sale path, which passes 0 with the same kind
                // of payload.
                erro = EscaparSql(clsSAT_COM.CF_e(1, ref ws, CNPJ, op50, tWS, usuario, senha));

                Itens = "";

                // Same column list and value layout as the insert in Venda; only the device reply
                // in retorno depends on the mode used.
                retorno = " insert into RENTELIO.dbo.SAT (tipo, data, servico, id_ret, status, retorno, op01, op02, op03, op04, op05, op06, op07, op08, op09, op10, "
                    + " op11, op12, op13, op14, op15, op16, op17, op18, op19, op20, op21, op22, op23, op24, op25, op26, op27, op28, op29, op30, "
                    + " op31, op32, op33, op34, op35, op36, op37, op38, op39, op40, op41, op42, op43, op44, op45, op46, op47, op48, op49, op50) VALUES " +
                         "('Retorno', getdate(), '" + servico + "', '" + id + "', " +
                    "'P', '" + erro + "'" +
                    ", '" + op01 + "', '" + op02 + "', '" + op03.ToString() + "', '" + op04 + "', '" + op05 + "', '" + op06 + "', '" + op07.ToString() + "', '" + op08 + "', '" + op09 + "', '" + op10 + "'" +
                    ", '" + op11 + "', '" + op12 + "', '" + op13 + "', '" + op14 + "', '" + op15 + "', '" + op16 + "', '" + op17 + "', '" + op18 + "', '" + op19 + "', '" + op20 + "'" +
                    ", '" + op21 + "', '" + op22 + "', '" + op23 + "', '" + op24 + "', '" + op25 + "', '" + op26 + "', '" + op27 + "', '" + op28 + "', '" + op29 + "', '" + op30 + "'" +
                    ", '" + op31 + "', '" + op32 + "', '" + op33 + "', '" + op34 + "', '" + op35 + "', '" + op36 + "', '" + op37 + "', '" + op38 + "', '" + op39 + "', '" + op40 + "'" +
                    ", '" + op41 + "', '" + op42 + "', '" + op43 + "', '" + op44 + "', '" + op45 + "', '" + op46 + "', '" + op47 + "', '" + op48 + "', '" + op49 + "', '" + EscaparSql(op50) + "')";

                sErro = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_velviza", retorno, ref Itens, tWS);
                // the request is already closed: a refused result row is sent once more, the device is not called again
                if (!string.IsNullOrEmpty(sErro))
                    sErro = ws.Mobile_SQL(CNPJ, usuario, senha, "RENTELIO_velviza", retorno, ref Itens, tWS);
            }
            catch (Exception ex)
            {
            }
            finally
            {

            }
        }

        protected void MostrarNotificacao(ref NotifyIcon notifyIcon1, string Texto)
        {
            // ShowBalloonTip takes timeout, title, text and icon in that order. The service text
            // therefore becomes the balloon title and the fixed phrase its body, with 200 ms
            // passed as the timeout.
            notifyIcon1.ShowBalloonTip(200, Texto, "Sincronizando SAT CF-e!", ToolTipIcon.None);
        }
        
    }

}
