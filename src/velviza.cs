/*
 * Gives the rest of the program one class, clsWS, that forwards each web-service operation to one
 * of two SOAP client proxies, plus a form that shows tabular data in a grid. Every clsWS method
 * except SendMail and UP_Documento takes an int ws_servidor: a value of 0 routes the call to ws1,
 * and any other value routes it to ws2. Results come back as the proxy's return value and through
 * ref strings such as strRetorno or strErro, which the caller must read afterwards. The Dados form
 * binds a DataTable to its grid through a BindingSource. The table is either fetched through
 * clsConexao.SQL_SelectDS or passed in directly, and the form closes itself when an error string
 * is set or no rows arrive.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using System.Data.SqlClient;
using Microsoft.Win32;

namespace velviza
{
    /// <summary>
    /// Both proxies are built as field initializers, so creating any clsWS creates two client
    /// objects. Apart from the two Conciliacao_Contabil_RegistrosEx methods, no wrapper catches
    /// exceptions; communication faults reach the caller.
    /// </summary>
    class clsWS
    {

        /// <summary>
        /// Used when ws_servidor is 0, and always used by SendMail and UP_Documento, which have no
        /// server parameter.
        /// </summary>
        ws_velviza.velvizaSoapClient ws1 = new ws_velviza.velvizaSoapClient();
        /// <summary>
        /// Used for every nonzero ws_servidor, so 1, 2 or -1 all reach this proxy.
        /// </summary>
        ws_a3.velvizaSoapClient ws2 = new ws_a3.velvizaSoapClient();

        /// <summary>
        /// Always goes through ws1. The service's error text is only written to the console, so the
        /// caller gets no result or error back from this method.
        /// </summary>
        public void SendMail(string assunto, string mensagem, string email)
        {
            // The body is treated as HTML. For example, machine "PC01", user "USR1" and message
            // "Oi" become "PC01<br>USR1<br><br>Oi".
            mensagem = System.Windows.Forms.SystemInformation.ComputerName + "<br>" + System.Windows.Forms.SystemInformation.UserName + "<br><br>" + mensagem;
            string strErro = "";

            // The credentials are fixed literals, not values from the caller. strErro starts empty
            // and is filled by the service through ref.
            ws1.velviza_EnviarEmail("<CNPJ_ACESSO>", "<SENHA_ACESSO>", email, assunto, mensagem, ref strErro);
            Console.Write(strErro);
        }

        /// <summary>
        /// Returns the proxy's bool. Any error text comes back in strErro.
        /// </summary>
        public bool Valida_velviza_CertificadoA3(string maksCNPJ_Text, ref string strErro, int ws_servidor)
        {
            if (ws_servidor == 0)
            {
                return ws1.Valida_velviza_CertificadoA3(maksCNPJ_Text, ref strErro);
            }
            else
            {
                return ws2.Valida_velviza_CertificadoA3(maksCNPJ_Text, ref strErro);
            }
        }

        /// <summary>
        /// strSQL is forwarded to the service unchanged. The caller gets both the returned string
        /// and the ref strRetorno text.
        /// </summary>
        public string Mobile_SQL(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, string strSQL, ref string strRetorno, int ws_servidor)
        {
            if (ws_servidor == 0)
            {
                return ws1.Mobile_SQL(CNPJ, Usuario, Senha, srChaveSeguranca, strSQL, ref strRetorno);
            }
            else
            {
                return ws2.Mobile_SQL(CNPJ, Usuario, Senha, srChaveSeguranca, strSQL, ref strRetorno);
            }
        }
        /// <summary>
        /// Same routing as Mobile_SQL, with the extra strCampo argument passed through in the same
        /// position.
        /// </summary>
        public string Mobile_Select(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, string strSelect, string strCampo, ref string strRetorno, int ws_servidor)
        {
            if (ws_servidor == 0)
            {
                return ws1.Mobile_Select(CNPJ, Usuario, Senha, srChaveSeguranca, strSelect, strCampo, ref strRetorno);
            }
            else
            {
                return ws2.Mobile_Select(CNPJ, Usuario, Senha, srChaveSeguranca, strSelect, strCampo, ref strRetorno);
            }
        }
        /// <summary>
        /// Does not return the proxy's result. It returns strErro, which starts as "", so an empty
        /// string back means the service did not write an error. The proxy takes strErro before
        /// chave and info, which is not the order of this wrapper's parameters.
        /// </summary>
        public string SolicitaAutorizacao(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, string chave, int ws_servidor, string info)
        {
            string strErro = "";

            if (ws_servidor == 0)
            {
                ws1.SolicitarAutorizacao(CNPJ, Usuario, Senha, srChaveSeguranca, ref strErro, chave, info);
                return strErro;
            }
            else
            {
                ws2.SolicitarAutorizacao(CNPJ, Usuario, Senha, srChaveSeguranca, ref strErro, chave, info);
                return strErro;
            }
        }

        /// <summary>
        /// The OFX file's content is passed as a string, not as a path. The caller must read the
        /// file first.
        /// </summary>
        public bool Extrato_Bancario_OFX(string CNPJ, string Usuario, string Senha, string ConteudoArquivo_OFX, ref string strRetorno, int ws_servidor)
        {
            if (ws_servidor == 0)
            {
                return ws1.Extrato_Bancario_OFX(CNPJ, Usuario, Senha, ConteudoArquivo_OFX, ref strRetorno);
            }
            else
            {
                return ws2.Extrato_Bancario_OFX(CNPJ, Usuario, Senha, ConteudoArquivo_OFX, ref strRetorno);
            }
        }

        /// <summary>
        /// Returns the DataSet built by the service. Error text comes back in strRetorno.
        /// </summary>
        public DataSet Mobile_Select_DS(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, string strSelect, ref string strRetorno, int ws_servidor)
        {
            if (ws_servidor == 0)
            {
                return ws1.Mobile_Select_DS(CNPJ, Usuario, Senha, srChaveSeguranca, strSelect, ref strRetorno);
            }
            else
            {
                return ws2.Mobile_Select_DS(CNPJ, Usuario, Senha, srChaveSeguranca, strSelect, ref strRetorno);
            }
        }

        /// <summary>
        /// The two bool flags are forwarded as given. The wrapper does not check that either one is
        /// set.
        /// </summary>
        public bool RecPag_DesfazLancamentos(string CNPJ, string Usuario, string Senha, Boolean Contas_a_Receber, Boolean Contas_a_Pagar, string Chave, ref string strRetorno, int ws_servidor)
        {
            if (ws_servidor == 0)
            {
                return ws1.RecPag_DesfazLancamentos(CNPJ, Usuario, Senha, Contas_a_Receber, Contas_a_Pagar, Chave, ref strRetorno);
            }
            else
            {
                return ws2.RecPag_DesfazLancamentos(CNPJ, Usuario, Senha, Contas_a_Receber, Contas_a_Pagar, Chave, ref strRetorno);
            }

        }
        
        /// <summary>
        /// Money and date values travel as strings, so any formatting is up to the caller and the
        /// service. ws_servidor is the last parameter and is not passed to the proxy.
        /// </summary>
        public bool RecPag_Ex(string CNPJ, string Usuario, string Senha, Boolean Contas_a_Receber, Boolean Contas_a_Pagar, string CNPJ_CPF, string Nome, string Numero, string Serie_Parcela, string DataEmissao, string DataVencimento, string DataRecebimento_Pagamento, string Valor, string Historico, string Desconto, string Juro, string Multa, string Caixa_Banco, ref string strRetorno, string CodCentroCustoContabil, string CodContaContabil, string ValorRateio, int ws_servidor)
        {
            if (ws_servidor == 0)
            {
                return ws1.RecPag_Ex(CNPJ, Usuario, Senha, Contas_a_Receber, Contas_a_Pagar, CNPJ_CPF, Nome, Numero, Serie_Parcela, DataEmissao, DataVencimento, DataRecebimento_Pagamento, Valor, Historico, Desconto, Juro, Multa, Caixa_Banco, ref strRetorno, CodCentroCustoContabil, CodContaContabil, ValorRateio);
            }
            else
            {
                return ws2.RecPag_Ex(CNPJ, Usuario, Senha, Contas_a_Receber, Contas_a_Pagar, CNPJ_CPF, Nome, Numero, Serie_Parcela, DataEmissao, DataVencimento, DataRecebimento_Pagamento, Valor, Historico, Desconto, Juro, Multa, Caixa_Banco, ref strRetorno, CodCentroCustoContabil, CodContaContabil, ValorRateio);
            }
        }

        /// <summary>
        /// In this wrapper ws_servidor comes before CodContaContabil, but the proxy takes
        /// CodContaContabil right after strRetorno. Callers that pass arguments by position must
        /// follow the wrapper's order.
        /// </summary>
        public bool RecPag_Ex1(string CNPJ, string Usuario, string Senha, Boolean Contas_a_Receber, Boolean Contas_a_Pagar, string CNPJ_CPF, string Nome, string Numero, string Serie_Parcela, string DataEmissao, string DataVencimento, string DataRecebimento_Pagamento, string Valor, string Historico, string Desconto, string Juro, string Multa, string Caixa_Banco, ref string strRetorno, int ws_servidor, string CodContaContabil)
        {
            if (ws_servidor == 0)
            {
                return ws1.RecPag_Ex1(CNPJ, Usuario, Senha, Contas_a_Receber, Contas_a_Pagar, CNPJ_CPF, Nome, Numero, Serie_Parcela, DataEmissao, DataVencimento, DataRecebimento_Pagamento, Valor, Historico, Desconto, Juro, Multa, Caixa_Banco, ref strRetorno, CodContaContabil);
            }
            else
            {
                return ws2.RecPag_Ex1(CNPJ, Usuario, Senha, Contas_a_Receber, Contas_a_Pagar, CNPJ_CPF, Nome, Numero, Serie_Parcela, DataEmissao, DataVencimento, DataRecebimento_Pagamento, Valor, Historico, Desconto, Juro, Multa, Caixa_Banco, ref strRetorno, CodContaContabil);
            }
        }

        /// <summary>
        /// The base variant, without accounting codes or apportionment. The parameter list is
        /// otherwise the same as RecPag_Ex1.
        /// </summary>
        public bool RecPag(string CNPJ, string Usuario, string Senha, Boolean Contas_a_Receber, Boolean Contas_a_Pagar, string CNPJ_CPF, string Nome, string Numero, string Serie_Parcela, string DataEmissao, string DataVencimento, string DataRecebimento_Pagamento, string Valor, string Historico, string Desconto, string Juro, string Multa, string Caixa_Banco, ref string strRetorno, int ws_servidor)
        {
            if (ws_servidor == 0)
            {
                return ws1.RecPag(CNPJ, Usuario, Senha, Contas_a_Receber, Contas_a_Pagar, CNPJ_CPF, Nome, Numero, Serie_Parcela, DataEmissao, DataVencimento, DataRecebimento_Pagamento, Valor, Historico, Desconto, Juro, Multa, Caixa_Banco, ref strRetorno);
            }
            else
            {
                return ws2.RecPag(CNPJ, Usuario, Senha, Contas_a_Receber, Contas_a_Pagar, CNPJ_CPF, Nome, Numero, Serie_Parcela, DataEmissao, DataVencimento, DataRecebimento_Pagamento, Valor, Historico, Desconto, Juro, Multa, Caixa_Banco, ref strRetorno);
            }
        }


        /// <summary>
        /// Gives the WCF state of the chosen proxy: Created before the first open, Opened after
        /// Open or a first call, Closed after Close, and Faulted after a communication failure.
        /// </summary>
        public System.ServiceModel.CommunicationState State(int ws_servidor)
        {
            if (ws_servidor == 0)
            {
                return ws1.State;
            }
            else
            {
                return ws2.State;
            }
        }

        /// <summary>
        /// Forwards only credentials. The outcome is the bool, with details in strRetorno.
        /// </summary>
        public bool RecPag_RevisaLancRateios(string CNPJ, string Usuario, string Senha, ref string strRetorno, int ws_servidor)
        {
            if (ws_servidor == 0)
            {
                return ws1.RecPag_RevisaLancRateios(CNPJ, Usuario, Senha, ref strRetorno);
            }
            else
            {
                return ws2.RecPag_RevisaLancRateios(CNPJ, Usuario, Senha, ref strRetorno);
            }
        }
        /// <summary>
        /// In WCF a closed client cannot be opened again. After this call the same proxy only
        /// throws, so a new clsWS is needed to use that server again.
        /// </summary>
        public void Close(int ws_servidor)
        {
            if (ws_servidor == 0)
            {
                ws1.Close();
            }
            else
            {
                ws2.Close();
            }
        }
        /// <summary>
        /// Calling this is optional because a WCF client opens itself on its first call. Calling it
        /// on a Closed or Faulted proxy throws.
        /// </summary>
        public void Open(int ws_servidor)
        {
            if (ws_servidor == 0)
            {
                ws1.Open();
            }
            else
            {
                ws2.Open();
            }
        }
        /// <summary>
        /// Returns nothing. The caller learns of a failure only through an exception from the
        /// proxy.
        /// </summary>
        public void registro_log(string CNPJ, string Usuario, string Senha, string IP_Internet, string IP_Local, string nome_computador, string nome_usuario, string nome_navegador, string versao_navegador, string sistema, string strC14_C30, int ws_servidor)
        {
            if (ws_servidor == 0)
            {
                ws1.registro_log(CNPJ, Usuario, Senha, IP_Internet, IP_Local, nome_computador, nome_usuario, nome_navegador, versao_navegador, sistema, strC14_C30);
            }
            else
            {
                ws2.registro_log(CNPJ, Usuario, Senha, IP_Internet, IP_Local, nome_computador, nome_usuario, nome_navegador, versao_navegador, sistema, strC14_C30);
            }

        }
        /// <summary>
        /// ds_XML is passed by ref, so the DataSet the caller holds afterwards may be one the
        /// service replaced. Day, month and year are sent as separate strings.
        /// </summary>
        public bool Baixar_XML_Dia(string CNPJ, string Usuario, string Senha, ref DataSet ds_XML, string Modelo, string Dia, string Mes, string Ano, ref string strRetorno, int ws_servidor)
        {
            if (ws_servidor == 0)
            {
                return ws1.Baixar_XML_Dia(CNPJ, Usuario, Senha, ref ds_XML, Modelo, Dia, Mes, Ano, ref strRetorno);
            }
            else
            {
                return ws2.Baixar_XML_Dia(CNPJ, Usuario, Senha, ref ds_XML, Modelo, Dia, Mes, Ano, ref strRetorno);
            }

        }
        /// <summary>
        /// NFEntrada and NFSaida are forwarded as given. The wrapper does not check them against
        /// each other.
        /// </summary>
        public bool Importar_XML(string CNPJ, string Usuario, string Senha, string ConteudoArquivo, Boolean NFEntrada, Boolean NFSaida, ref string strRetorno, int ws_servidor)
        {
            if (ws_servidor == 0)
            {
                return ws1.Importar_XML(CNPJ, Usuario, Senha, ConteudoArquivo, NFEntrada, NFSaida, ref strRetorno);
            }
            else
            {
                return ws2.Importar_XML(CNPJ, Usuario, Senha, ConteudoArquivo, NFEntrada, NFSaida, ref strRetorno);
            }

        }
        /// <summary>
        /// ws_servidor sits between the two ref parameters in this wrapper. It is dropped from the
        /// proxy call, which takes strRetorno, strDados and strNomeArq in sequence.
        /// </summary>
        public bool Importar_TXT_Saida(string CNPJ, string Usuario, string Senha, string ConteudoArquivo, ref string strRetorno, int ws_servidor, ref string strDados, string strNomeArq)
        {
            if (ws_servidor == 0)
            {
                return ws1.Importar_TXT_Saida(CNPJ, Usuario, Senha, ConteudoArquivo, ref strRetorno, ref strDados, strNomeArq);
            }
            else
            {
                return ws2.Importar_TXT_Saida(CNPJ, Usuario, Senha, ConteudoArquivo, ref strRetorno, ref strDados, strNomeArq);
            }

        }

        /// <summary>
        /// Both DataTables are serialized into the SOAP message, so their schema has to match what
        /// the service expects.
        /// </summary>
        public bool Importar_NFCe(string CNPJ, string Usuario, string Senha, System.Data.DataTable dtItens, System.Data.DataTable dtFinan, ref string strRetorno, int ws_servidor)
        {
            if (ws_servidor == 0)
            {
                return ws1.Importar_NFCe(CNPJ, Usuario, Senha, dtItens, dtFinan, ref strRetorno);
            }
            else
            {
                return ws2.Importar_NFCe(CNPJ, Usuario, Senha, dtItens, dtFinan, ref strRetorno);
            }

        }
        /// <summary>
        /// Sends one chart-of-accounts entry per call. All fields are strings.
        /// </summary>
        public bool PlanoContas(string CNPJ, string Usuario, string Senha, string codigo_contabil, string descricao_do_plano_de_contas, string exportar_para, string nivel, ref string strRetorno, int ws_servidor)
        {
            if (ws_servidor == 0)
            {
                return ws1.PlanoContas(CNPJ, Usuario, Senha, codigo_contabil, descricao_do_plano_de_contas, exportar_para, nivel, ref strRetorno);
            }
            else
            {
                return ws2.PlanoContas(CNPJ, Usuario, Senha, codigo_contabil, descricao_do_plano_de_contas, exportar_para, nivel, ref strRetorno);
            }

        }
        /// <summary>
        /// Same pattern as Valida_velviza_CertificadoA3, taking only the CNPJ.
        /// </summary>
        public bool Valida_velviza_ex(string CNPJ, ref string strErro, int ws_servidor)
        {
            if (ws_servidor == 0)
            {
                return ws1.Valida_velviza_ex(CNPJ, ref strErro);
            }
            else
            {
                return ws2.Valida_velviza_ex(CNPJ, ref strErro);
            }
        }


        /// <summary>
        /// Most of the results arrive through the seven ref parameters. The bool return and
        /// strRetorno report the outcome.
        /// </summary>
        public bool velviza_Busca_DadosCliente(string CNPJ_CPF, string Usuario, string Senha, ref string Nome_Cliente, ref string e_mail_Cliente, ref string URL, ref string Escritorio, ref string Escritorio_Email, ref System.Data.DataSet dt_EmpIntegradas, ref string strRetorno, int ws_servidor)
        {
            if (ws_servidor == 0)
            {
                return ws1.velviza_Busca_DadosCliente(CNPJ_CPF, Usuario, Senha, ref Nome_Cliente, ref e_mail_Cliente, ref URL, ref Escritorio, ref Escritorio_Email, ref dt_EmpIntegradas, ref strRetorno);
            }
            else
            {
                return ws2.velviza_Busca_DadosCliente(CNPJ_CPF, Usuario, Senha, ref Nome_Cliente, ref e_mail_Cliente, ref URL, ref Escritorio, ref Escritorio_Email, ref dt_EmpIntegradas, ref strRetorno);
            }
        }

        /// <summary>
        /// Always uses ws1 and always passes the same fixed string as the fourth argument. It
        /// returns whatever string the service sends back.
        /// </summary>
        public string UP_Documento(string Usuario, byte[] ConteudoBinario, string extensao)
        {
            return ws1.Mobile_Imagens(Usuario, ConteudoBinario, extensao, "RENTELIO_integracao");
        }

        /// <summary>
        /// Returns the file as a byte array. Any error text comes back through strRetorno.
        /// </summary>
        public byte[] Baixar_DocAnexos(string Tipo, string CNPJ_Escritorio, string CNPJ_Cliente, string Usuario, string Senha, string FileName, ref string strRetorno, int ws_servidor)
        {
            if (ws_servidor == 0)
            {
                return ws1.Baixar_DocAnexos(Tipo, CNPJ_Escritorio, CNPJ_Cliente, Usuario, Senha, FileName, ref strRetorno);
            }
            else
            {
                return ws2.Baixar_DocAnexos(Tipo, CNPJ_Escritorio, CNPJ_Cliente, Usuario, Senha, FileName, ref strRetorno);
            }
        }
        /// <summary>
        /// RetornarQuantosRegistros is passed as a string, not a number.
        /// </summary>
        public System.Data.DataSet DocAnexos(string Tipo, string CNPJ_Escritorio, string CNPJ_Cliente, string Usuario, string Senha, string strFiltro, string RetornarQuantosRegistros, ref string strRetorno, int ws_servidor)
        {
            if (ws_servidor == 0)
            {
                return ws1.DocAnexos(Tipo, CNPJ_Escritorio, CNPJ_Cliente, Usuario, Senha, strFiltro, RetornarQuantosRegistros, ref strRetorno);
            }
            else
            {
                return ws2.DocAnexos(Tipo, CNPJ_Escritorio, CNPJ_Cliente, Usuario, Senha, strFiltro, RetornarQuantosRegistros, ref strRetorno);
            }

        }

        /// <summary>
        /// Protocolo is passed by ref so the service can return a value in it along with the bool
        /// result.
        /// </summary>
        public bool Importar_DocAnexos(string Tipo, string CNPJ_Escritorio, string CNPJ_Cliente, string Usuario, string Senha, string FileName, byte[] ConteudoBinario, string Descricao, ref string Protocolo, ref string strRetorno, int ws_servidor)
        {
            if (ws_servidor == 0)
            {
                return ws1.Importar_DocAnexos(Tipo, CNPJ_Escritorio, CNPJ_Cliente, Usuario, Senha, FileName, ConteudoBinario, Descricao, ref Protocolo, ref strRetorno);
            }
            else
            {
                return ws2.Importar_DocAnexos(Tipo, CNPJ_Escritorio, CNPJ_Cliente, Usuario, Senha, FileName, ConteudoBinario, Descricao, ref Protocolo, ref strRetorno);
            }
        }

        /// <summary>
        /// Has no try/catch, unlike the Ex variants below. Faults propagate to the caller.
        /// </summary>
        public DataSet Conciliacao_Contabil_Registros(string CNPJ, string Usuario, string Senha, string strFile, ref string strRetorno, int ws_servidor)
        {
            if (ws_servidor == 0)
            {
                return ws1.Conciliacao_Contabil_Registros(CNPJ, Usuario, Senha, strFile, ref strRetorno);
            }
            else
            {
                return ws2.Conciliacao_Contabil_Registros(CNPJ, Usuario, Senha, strFile, ref strRetorno);
            }
        }
        /// <summary>
        /// Catches any exception, writes its message to strRetorno and returns null. Callers must
        /// check for null before using the DataSet.
        /// </summary>
        public DataSet Conciliacao_Contabil_RegistrosEx(string CNPJ, string Usuario, string Senha, string strFile, ref string strRetorno, ref string LayoutExportacao, int ws_servidor)
        {
            try
            {
                if (ws_servidor == 0)
                {
                    return ws1.Conciliacao_Contabil_RegistrosEx(CNPJ, Usuario, Senha, strFile, ref strRetorno, ref LayoutExportacao);
                }
                else
                {
                    return ws2.Conciliacao_Contabil_RegistrosEx(CNPJ, Usuario, Senha, strFile, ref strRetorno, ref LayoutExportacao);
                }

            }
            catch (Exception ex)
            {
                // Replaces anything the service may already have written to strRetorno.
                strRetorno = ex.Message;
                return null;
            }

        }
        /// <summary>
        /// Handles failures the same way as Conciliacao_Contabil_RegistrosEx: null is returned and
        /// the exception message goes in strRetorno.
        /// </summary>
        public DataSet Conciliacao_Contabil_RegistrosExDePara(string CNPJ, string Usuario, string Senha, string strFile, ref string strRetorno, ref string LayoutExportacao, int ws_servidor)
        {
            try
            {
                if (ws_servidor == 0)
                {
                    return ws1.Conciliacao_Contabil_RegistrosExDePara(CNPJ, Usuario, Senha, strFile, ref strRetorno, ref LayoutExportacao);
                }
                else
                {
                    return ws2.Conciliacao_Contabil_RegistrosExDePara(CNPJ, Usuario, Senha, strFile, ref strRetorno, ref LayoutExportacao);
                }

            }
            catch (Exception ex)
            {
                strRetorno = ex.Message;
                return null;
            }

        }

        /// <summary>
        /// Returns the service's bool. A transport failure shows up as an exception here, not as
        /// false.
        /// </summary>
        public Boolean velviza_TestaConexao(int ws_servidor)
        {
            if (ws_servidor == 0)
            {
                return ws1.velviza_TestaConexao();


            }
            else
            {
                return ws2.velviza_TestaConexao();
            }
        }

    }



    /// <summary>
    /// A grid window that stays hidden and titled "Aguarde Carregando..." until one of the two load
    /// methods finds rows.
    /// </summary>
    public class Dados : Form
    {
        private DataGridView GridViewDados;
        private BindingSource bindingSource1;
        /// <summary>
        /// Owns bindingSource1, which is created with this container, so disposing the form
        /// disposes it too.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public Dados()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The grid is bound before strErro is checked, so a failed query still leaves the grid
        /// bound to the returned table before the form closes.
        /// </summary>
        public void carregarTela(string servidor, string usario, string senha, string BD, string Select, string NomeTela, ref string strErro)
        {

            try
            {
                // SQL_SelectDS fills this through ref. Its value alone decides between showing the
                // grid and showing the "no records" message.
                int recordsAffected = 0;
                GridViewDados.Dock = DockStyle.Fill;
                this.Controls.Add(GridViewDados);
                GridViewDados.Dock = DockStyle.Fill;
                GridViewDados.AutoGenerateColumns = true;
                // If SQL_SelectDS returns null, or a DataSet with no tables, ds.Tables[0] throws.
                // The catch below then shows the message and the form stays open.
                DataSet ds = new clsConexao().SQL_SelectDS(servidor, usario, senha, BD, Select, ref recordsAffected, ref strErro);
                bindingSource1.DataSource = ds.Tables[0];
                GridViewDados.DataSource = bindingSource1;
                GridViewDados.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
                GridViewDados.BorderStyle = BorderStyle.Fixed3D;

                // Any non-empty strErro, and also a null one, closes the form before the count is
                // checked.
                if (strErro != "") { Close(); return; }

                // For example, NomeTela "Clientes" with 12 records gives the title "Clientes | 12
                // Registros".
                if (recordsAffected > 0)
                {
                    this.Text = NomeTela + " | " + recordsAffected.ToString() + " Registros";
                    GridViewDados.Visible = true;
                }
                else
                {
                    // Zero or negative counts both reach this branch: the user sees the message
                    // and then the form closes.
                    MessageBox.Show("Nenhum Registro Localizado", NomeTela, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Close();
                }


            }
            catch (Exception ex)
            {
                // After an exception the form is not closed. It keeps its loading title and its
                // hidden grid.
                MessageBox.Show("Erro : " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Works like carregarTela but takes the table directly. The count is the table's row
        /// count, and strErro is only read, so the value the caller passes in decides whether the
        /// form closes.
        /// </summary>
        public void carregarDados(DataTable dt_aux, string NomeTela, ref string strErro)
        {
            try
            {
                // A null dt_aux throws here before anything is bound, and the catch then shows the
                // error.
                int recordsAffected = dt_aux.Rows.Count;
                GridViewDados.Dock = DockStyle.Fill;
                this.Controls.Add(GridViewDados);
                GridViewDados.Dock = DockStyle.Fill;
                GridViewDados.AutoGenerateColumns = true;
                bindingSource1.DataSource = dt_aux;
                GridViewDados.DataSource = bindingSource1;
                GridViewDados.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
                GridViewDados.BorderStyle = BorderStyle.Fixed3D;

                // Same rule as in carregarTela: null or any non-empty text closes the form.
                if (strErro != "") { Close(); return; }

                if (recordsAffected > 0)
                {
                    // The same title format as carregarTela, built from Rows.Count.
                    this.Text = NomeTela + " | " + recordsAffected.ToString() + " Registros";
                    GridViewDados.Visible = true;
                }
                else
                {
                    // An empty table shows the message and closes the form.
                    MessageBox.Show("Nenhum Registro Localizado", NomeTela, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Close();
                }


            }
            catch (Exception ex)
            {
                // As in carregarTela, the form stays open after an exception, with the grid
                // hidden.
                MessageBox.Show("Erro : " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }





        /// <summary>
        /// Hides the grid when the form closes. The load methods set it visible again only when
        /// rows are found.
        /// </summary>
        private void Dados_FormClosed(object sender, FormClosedEventArgs e)
        {
            GridViewDados.Visible = false;
        }

        /// <summary>
        /// Disposes the components container, and with it bindingSource1, before the base Form
        /// disposes its controls, including the grid.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid hidden at a fixed 240×150 size; the load methods later dock it to fill
        /// the form. The form's background image and icon are loaded from the form's resources, and
        /// the FormClosed handler is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dados));
            this.GridViewDados = new System.Windows.Forms.DataGridView();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.GridViewDados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // GridViewDados
            // 
            this.GridViewDados.AllowUserToOrderColumns = true;
            this.GridViewDados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridViewDados.Location = new System.Drawing.Point(1, 0);
            this.GridViewDados.Name = "GridViewDados";
            this.GridViewDados.Size = new System.Drawing.Size(240, 150);
            this.GridViewDados.TabIndex = 0;
            this.GridViewDados.Visible = false;
            // 
            // Dados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(573, 404);
            this.Controls.Add(this.GridViewDados);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Dados";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aguarde Carregando...";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Dados_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.GridViewDados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
