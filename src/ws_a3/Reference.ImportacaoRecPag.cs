/*
 * Defines the SOAP request and response message contracts for eight service operations, one
 * request class and one response class for each. WCF turns each request into a wrapper element
 * named after its operation, in the shared XML namespace, and writes the public fields inside it
 * as child elements in ascending Order. Each response is read from a wrapper with the same name
 * plus the Response suffix. The classes hold no logic: a caller fills a request through the full
 * constructor or by setting fields, and reads the reply's fields after the call. Every request and
 * every response carries strRetorno, and every response starts with a bool result at Order 0.
 */
namespace velviza.ws_a3 {
    using System.Data;
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="Baixar_XML", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class Baixar_XMLRequest {
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CNPJ;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string Usuario;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string Senha;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public System.Data.DataSet ds_XML;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public string Modelo;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=5)]
        public string Mes;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=6)]
        public string Ano;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=7)]
        public string strRetorno;
        
        /// <summary>
        /// Leaves all eight fields null. A caller using this form must assign every field it wants
        /// sent, because nothing here supplies defaults or rejects a missing value.
        /// </summary>
        public Baixar_XMLRequest() {
        }
        
        /// <summary>
        /// Copies each argument into the field of the same name, with no checks or conversions. The
        /// parameters follow Order 0 to 7, so the fifth argument goes to Modelo, which is written
        /// as the fifth child element. Mes and Ano are strings, so values such as "13" or "2a" are
        /// passed on unchanged.
        /// </summary>
        public Baixar_XMLRequest(string CNPJ, string Usuario, string Senha, System.Data.DataSet ds_XML, string Modelo, string Mes, string Ano, string strRetorno) {
            // Order 0 is the first child inside the Baixar_XML wrapper. Every request in this
            // namespace opens with CNPJ, Usuario and Senha at Order 0, 1 and 2.
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            // Only the reference is stored, so changes the caller makes to this DataSet before the
            // call is sent appear in the message. DataSet implements IXmlSerializable, so it is
            // written in its own XML form rather than field by field.
            this.ds_XML = ds_XML;
            this.Modelo = Modelo;
            this.Mes = Mes;
            this.Ano = Ano;
            // strRetorno is sent last, at Order 7. Baixar_XMLResponse has its own strRetorno
            // field, so a caller can pass a value in and read a separate value back.
            this.strRetorno = strRetorno;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="Baixar_XMLResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class Baixar_XMLResponse {
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public bool Baixar_XMLResult;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public System.Data.DataSet ds_XML;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string strRetorno;
        
        /// <summary>
        /// Any field that is never filled keeps its default: false for Baixar_XMLResult and null
        /// for ds_XML and strRetorno. Check ds_XML for null before reading tables from it.
        /// </summary>
        public Baixar_XMLResponse() {
        }
        
        /// <summary>
        /// Assigns the three body members in the order of their Order values, 0 to 2. No field
        /// depends on another, so a true result together with a null DataSet is accepted here.
        /// </summary>
        public Baixar_XMLResponse(bool Baixar_XMLResult, System.Data.DataSet ds_XML, string strRetorno) {
            this.Baixar_XMLResult = Baixar_XMLResult;
            // ds_XML appears in the request at Order 3 and in the response at Order 1. The reply's
            // DataSet is built from the response XML, so it is a different object from the one the
            // request sent, and reading it does not change the caller's original.
            this.ds_XML = ds_XML;
            this.strRetorno = strRetorno;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="Importar_XML", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class Importar_XMLRequest {
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CNPJ;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string Usuario;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string Senha;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public string ConteudoArquivo;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public bool NFEntrada;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=5)]
        public bool NFSaida;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=6)]
        public string strRetorno;
        
        /// <summary>
        /// NFEntrada and NFSaida start false, and the five strings start null.
        /// </summary>
        public Importar_XMLRequest() {
        }
        
        /// <summary>
        /// The parameters follow Order 0 to 6. NFEntrada and NFSaida are independent bools, so
        /// calling with true, true sends two true elements and false, false sends two false ones;
        /// nothing here enforces any combination.
        /// </summary>
        public Importar_XMLRequest(string CNPJ, string Usuario, string Senha, string ConteudoArquivo, bool NFEntrada, bool NFSaida, string strRetorno) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            // The file content travels as a plain string element. The XML serializer escapes
            // characters such as < and &, so the caller passes the text as it is, with no manual
            // escaping.
            this.ConteudoArquivo = ConteudoArquivo;
            this.NFEntrada = NFEntrada;
            this.NFSaida = NFSaida;
            // strRetorno comes last, at Order 6, after the two bools.
            this.strRetorno = strRetorno;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="Importar_XMLResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class Importar_XMLResponse {
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public bool Importar_XMLResult;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string strRetorno;
        
        /// <summary>
        /// Importar_XMLResult starts false and strRetorno starts null.
        /// </summary>
        public Importar_XMLResponse() {
        }
        
        /// <summary>
        /// The reply has two members: the bool at Order 0 and strRetorno at Order 1. Unlike
        /// Baixar_XMLResponse, it returns no DataSet.
        /// </summary>
        public Importar_XMLResponse(bool Importar_XMLResult, string strRetorno) {
            this.Importar_XMLResult = Importar_XMLResult;
            this.strRetorno = strRetorno;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="Importar_NFCe", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class Importar_NFCeRequest {
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CNPJ;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string Usuario;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string Senha;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public System.Data.DataTable dtItens;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public System.Data.DataTable dtFinan;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=5)]
        public string strRetorno;
        
        /// <summary>
        /// Both DataTable fields and the four strings start null.
        /// </summary>
        public Importar_NFCeRequest() {
        }
        
        /// <summary>
        /// Takes two DataTable references and writes them at Order 3 and 4, between the credentials
        /// and strRetorno. DataTable implements IXmlSerializable, so each table is written with its
        /// schema and rows. Serializing a DataTable whose TableName is empty throws, so name each
        /// table before sending.
        /// </summary>
        public Importar_NFCeRequest(string CNPJ, string Usuario, string Senha, System.Data.DataTable dtItens, System.Data.DataTable dtFinan, string strRetorno) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            // dtItens is written at Order 3. A null table is stored as null here without an error.
            this.dtItens = dtItens;
            // dtFinan is written at Order 4. The two tables are separate objects, and no check
            // here ties the rows of one to the other.
            this.dtFinan = dtFinan;
            this.strRetorno = strRetorno;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="Importar_NFCeResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class Importar_NFCeResponse {
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public bool Importar_NFCeResult;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string strRetorno;
        
        /// <summary>
        /// Importar_NFCeResult starts false and strRetorno starts null.
        /// </summary>
        public Importar_NFCeResponse() {
        }
        
        /// <summary>
        /// A two-member reply; no table comes back, so any changes the service makes to the sent
        /// tables are not returned through this type.
        /// </summary>
        public Importar_NFCeResponse(bool Importar_NFCeResult, string strRetorno) {
            this.Importar_NFCeResult = Importar_NFCeResult;
            this.strRetorno = strRetorno;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="Importar_TXT_Saida", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class Importar_TXT_SaidaRequest {
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CNPJ;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string Usuario;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string Senha;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public string ConteudoArquivo;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public string strRetorno;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=5)]
        public string strDados;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=6)]
        public string strNomeArq;
        
        /// <summary>
        /// All seven string fields start null.
        /// </summary>
        public Importar_TXT_SaidaRequest() {
        }
        
        /// <summary>
        /// The parameters follow Order 0 to 6, with strRetorno at Order 4 placed before strDados
        /// and strNomeArq. All seven parameters are strings, so swapping two positional arguments
        /// still compiles but sends each value under the other's element name; named arguments
        /// avoid this.
        /// </summary>
        public Importar_TXT_SaidaRequest(string CNPJ, string Usuario, string Senha, string ConteudoArquivo, string strRetorno, string strDados, string strNomeArq) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.ConteudoArquivo = ConteudoArquivo;
            this.strRetorno = strRetorno;
            // strDados is sent at Order 5 and also comes back in Importar_TXT_SaidaResponse at
            // Order 2, in the same way as strRetorno.
            this.strDados = strDados;
            // strNomeArq exists only on the request side; the response has no matching field.
            this.strNomeArq = strNomeArq;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="Importar_TXT_SaidaResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class Importar_TXT_SaidaResponse {
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public bool Importar_TXT_SaidaResult;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string strRetorno;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string strDados;
        
        /// <summary>
        /// The result starts false, and strRetorno and strDados start null.
        /// </summary>
        public Importar_TXT_SaidaResponse() {
        }
        
        /// <summary>
        /// A three-member reply: the result, strRetorno and strDados at Order 0 to 2. This is the
        /// only response besides Baixar_XMLResponse with more than two members.
        /// </summary>
        public Importar_TXT_SaidaResponse(bool Importar_TXT_SaidaResult, string strRetorno, string strDados) {
            this.Importar_TXT_SaidaResult = Importar_TXT_SaidaResult;
            this.strRetorno = strRetorno;
            this.strDados = strDados;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="RecPag_DesfazLancamentos", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class RecPag_DesfazLancamentosRequest {
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CNPJ;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string Usuario;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string Senha;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public bool Contas_a_Receber;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public bool Contas_a_Pagar;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=5)]
        public string Chave;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=6)]
        public string strRetorno;
        
        /// <summary>
        /// Both bools start false, so unless the caller sets them, both flags go out as false, and
        /// the three credential strings, Chave and strRetorno start null.
        /// </summary>
        public RecPag_DesfazLancamentosRequest() {
        }
        
        /// <summary>
        /// Contas_a_Receber and Contas_a_Pagar sit at Order 3 and 4 as separate bools, the same
        /// positions they hold in the RecPag requests. Chave at Order 5 is a free string whose
        /// format is not checked here.
        /// </summary>
        public RecPag_DesfazLancamentosRequest(string CNPJ, string Usuario, string Senha, bool Contas_a_Receber, bool Contas_a_Pagar, string Chave, string strRetorno) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.Contas_a_Receber = Contas_a_Receber;
            this.Contas_a_Pagar = Contas_a_Pagar;
            // Chave is copied as given, so an empty or null value is sent as it is.
            this.Chave = Chave;
            this.strRetorno = strRetorno;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="RecPag_DesfazLancamentosResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class RecPag_DesfazLancamentosResponse {
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public bool RecPag_DesfazLancamentosResult;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string strRetorno;
        
        /// <summary>
        /// The result starts false and strRetorno starts null.
        /// </summary>
        public RecPag_DesfazLancamentosResponse() {
        }
        
        /// <summary>
        /// A two-member reply with the same layout as the other RecPag responses: the bool at Order
        /// 0 and strRetorno at Order 1.
        /// </summary>
        public RecPag_DesfazLancamentosResponse(bool RecPag_DesfazLancamentosResult, string strRetorno) {
            this.RecPag_DesfazLancamentosResult = RecPag_DesfazLancamentosResult;
            this.strRetorno = strRetorno;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="RecPag", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class RecPagRequest {
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CNPJ;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string Usuario;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string Senha;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public bool Contas_a_Receber;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public bool Contas_a_Pagar;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=5)]
        public string CNPJ_CPF;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=6)]
        public string Nome;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=7)]
        public string Numero;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=8)]
        public string Serie_Parcela;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=9)]
        public string DataEmissao;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=10)]
        public string DataVencimento;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=11)]
        public string DataRecebimento_Pagamento;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=12)]
        public string Valor;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=13)]
        public string Historico;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=14)]
        public string Desconto;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=15)]
        public string Juro;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=16)]
        public string Multa;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=17)]
        public string Caixa_Banco;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=18)]
        public string strRetorno;
        
        /// <summary>
        /// All seventeen string fields start null and both bools start false, which together cover
        /// Order 0 to 18.
        /// </summary>
        public RecPagRequest() {
        }
        
        /// <summary>
        /// Takes nineteen parameters in Order 0 to 18. Dates and amounts are strings, so nothing is
        /// parsed or converted for culture here: a Valor of "1.234,56" and one of "1234.56" are
        /// both sent exactly as given. Because most parameters are strings, swapping two neighbours
        /// such as DataEmissao and DataVencimento compiles and sends the wrong values without any
        /// error.
        /// </summary>
        public RecPagRequest(string CNPJ, string Usuario, string Senha, bool Contas_a_Receber, bool Contas_a_Pagar, string CNPJ_CPF, string Nome, string Numero, string Serie_Parcela, string DataEmissao, string DataVencimento, string DataRecebimento_Pagamento, string Valor, string Historico, string Desconto, string Juro, string Multa, string Caixa_Banco, string strRetorno) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.Contas_a_Receber = Contas_a_Receber;
            this.Contas_a_Pagar = Contas_a_Pagar;
            // CNPJ_CPF at Order 5 is a separate element from CNPJ at Order 0. The two are never
            // compared here, and neither is copied into the other.
            this.CNPJ_CPF = CNPJ_CPF;
            this.Nome = Nome;
            this.Numero = Numero;
            this.Serie_Parcela = Serie_Parcela;
            this.DataEmissao = DataEmissao;
            // The three dates at Order 9 to 11 are stored as the caller formats them; no date type
            // or check is involved, so an empty DataRecebimento_Pagamento is sent as an empty
            // string.
            this.DataVencimento = DataVencimento;
            this.DataRecebimento_Pagamento = DataRecebimento_Pagamento;
            // Valor is a string at Order 12, so a number formatted in another culture reaches the
            // wire unchanged.
            this.Valor = Valor;
            this.Historico = Historico;
            // Desconto, Juro and Multa at Order 14 to 16 are independent strings. Nothing here
            // combines them with Valor, so no total is computed on this side.
            this.Desconto = Desconto;
            this.Juro = Juro;
            this.Multa = Multa;
            // Caixa_Banco is the last data field, at Order 17, before strRetorno.
            this.Caixa_Banco = Caixa_Banco;
            // strRetorno closes the message at Order 18, and RecPagResponse returns its own
            // strRetorno.
            this.strRetorno = strRetorno;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="RecPagResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class RecPagResponse {
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public bool RecPagResult;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string strRetorno;
        
        /// <summary>
        /// RecPagResult starts false and strRetorno starts null.
        /// </summary>
        public RecPagResponse() {
        }
        
        /// <summary>
        /// Assigns the two reply members. A false result with a non-null strRetorno is
        /// representable, and this type does not link the two values.
        /// </summary>
        public RecPagResponse(bool RecPagResult, string strRetorno) {
            this.RecPagResult = RecPagResult;
            this.strRetorno = strRetorno;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="RecPag_Ex1", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class RecPag_Ex1Request {
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CNPJ;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string Usuario;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string Senha;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public bool Contas_a_Receber;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public bool Contas_a_Pagar;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=5)]
        public string CNPJ_CPF;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=6)]
        public string Nome;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=7)]
        public string Numero;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=8)]
        public string Serie_Parcela;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=9)]
        public string DataEmissao;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=10)]
        public string DataVencimento;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=11)]
        public string DataRecebimento_Pagamento;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=12)]
        public string Valor;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=13)]
        public string Historico;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=14)]
        public string Desconto;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=15)]
        public string Juro;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=16)]
        public string Multa;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=17)]
        public string Caixa_Banco;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=18)]
        public string strRetorno;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=19)]
        public string CodContaContabil;
        
        /// <summary>
        /// Eighteen string fields start null and both bools start false, covering Order 0 to 19.
        /// </summary>
        public RecPag_Ex1Request() {
        }
        
        /// <summary>
        /// Takes the same first nineteen parameters, with the same Order values, as RecPagRequest,
        /// and adds CodContaContabil at Order 19 after strRetorno. Because the new field comes
        /// last, changing a RecPagRequest call to this type only needs one more trailing argument.
        /// </summary>
        public RecPag_Ex1Request(string CNPJ, string Usuario, string Senha, bool Contas_a_Receber, bool Contas_a_Pagar, string CNPJ_CPF, string Nome, string Numero, string Serie_Parcela, string DataEmissao, string DataVencimento, string DataRecebimento_Pagamento, string Valor, string Historico, string Desconto, string Juro, string Multa, string Caixa_Banco, string strRetorno, string CodContaContabil) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.Contas_a_Receber = Contas_a_Receber;
            this.Contas_a_Pagar = Contas_a_Pagar;
            this.CNPJ_CPF = CNPJ_CPF;
            this.Nome = Nome;
            this.Numero = Numero;
            this.Serie_Parcela = Serie_Parcela;
            this.DataEmissao = DataEmissao;
            this.DataVencimento = DataVencimento;
            this.DataRecebimento_Pagamento = DataRecebimento_Pagamento;
            this.Valor = Valor;
            this.Historico = Historico;
            this.Desconto = Desconto;
            this.Juro = Juro;
            this.Multa = Multa;
            this.Caixa_Banco = Caixa_Banco;
            this.strRetorno = strRetorno;
            // CodContaContabil sits at Order 19 in this type. It is a free string, and this class
            // does not check it against any list of values.
            this.CodContaContabil = CodContaContabil;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="RecPag_Ex1Response", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class RecPag_Ex1Response {
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public bool RecPag_Ex1Result;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string strRetorno;
        
        /// <summary>
        /// RecPag_Ex1Result starts false and strRetorno starts null.
        /// </summary>
        public RecPag_Ex1Response() {
        }
        
        /// <summary>
        /// The reply has the same two-member shape as RecPagResponse, but with its own result
        /// element name, so the two response types cannot be swapped.
        /// </summary>
        public RecPag_Ex1Response(bool RecPag_Ex1Result, string strRetorno) {
            this.RecPag_Ex1Result = RecPag_Ex1Result;
            this.strRetorno = strRetorno;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="RecPag_Ex", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class RecPag_ExRequest {
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CNPJ;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string Usuario;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string Senha;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public bool Contas_a_Receber;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public bool Contas_a_Pagar;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=5)]
        public string CNPJ_CPF;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=6)]
        public string Nome;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=7)]
        public string Numero;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=8)]
        public string Serie_Parcela;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=9)]
        public string DataEmissao;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=10)]
        public string DataVencimento;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=11)]
        public string DataRecebimento_Pagamento;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=12)]
        public string Valor;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=13)]
        public string Historico;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=14)]
        public string Desconto;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=15)]
        public string Juro;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=16)]
        public string Multa;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=17)]
        public string Caixa_Banco;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=18)]
        public string strRetorno;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=19)]
        public string CodCentroCustoContabil;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=20)]
        public string CodContaContabil;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=21)]
        public string ValorRateio;
        
        /// <summary>
        /// Twenty string fields start null and both bools start false, covering Order 0 to 21.
        /// </summary>
        public RecPag_ExRequest() {
        }
        
        /// <summary>
        /// Extends the RecPag layout with three trailing strings at Order 19 to 21:
        /// CodCentroCustoContabil, CodContaContabil and ValorRateio. CodContaContabil is at Order
        /// 20 here but at Order 19 in RecPag_Ex1Request, so the two requests do not line up by
        /// position even though they share that field name.
        /// </summary>
        public RecPag_ExRequest(
                    string CNPJ, 
                    string Usuario, 
                    string Senha, 
                    bool Contas_a_Receber, 
                    bool Contas_a_Pagar, 
                    string CNPJ_CPF, 
                    string Nome, 
                    string Numero, 
                    string Serie_Parcela, 
                    string DataEmissao, 
                    string DataVencimento, 
                    string DataRecebimento_Pagamento, 
                    string Valor, 
                    string Historico, 
                    string Desconto, 
                    string Juro, 
                    string Multa, 
                    string Caixa_Banco, 
                    string strRetorno, 
                    string CodCentroCustoContabil, 
                    string CodContaContabil, 
                    string ValorRateio) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.Contas_a_Receber = Contas_a_Receber;
            this.Contas_a_Pagar = Contas_a_Pagar;
            this.CNPJ_CPF = CNPJ_CPF;
            this.Nome = Nome;
            this.Numero = Numero;
            this.Serie_Parcela = Serie_Parcela;
            this.DataEmissao = DataEmissao;
            this.DataVencimento = DataVencimento;
            this.DataRecebimento_Pagamento = DataRecebimento_Pagamento;
            this.Valor = Valor;
            this.Historico = Historico;
            this.Desconto = Desconto;
            this.Juro = Juro;
            this.Multa = Multa;
            this.Caixa_Banco = Caixa_Banco;
            // strRetorno stays at Order 18, between the RecPag fields and the three added ones,
            // rather than coming last as it does in RecPagRequest.
            this.strRetorno = strRetorno;
            // CodCentroCustoContabil is at Order 19, the position CodContaContabil holds in
            // RecPag_Ex1Request.
            this.CodCentroCustoContabil = CodCentroCustoContabil;
            this.CodContaContabil = CodContaContabil;
            // ValorRateio is a string at Order 21, separate from Valor at Order 12. Nothing here
            // checks one against the other; for example, a ValorRateio of "50" with a Valor of
            // "100" is sent unchanged.
            this.ValorRateio = ValorRateio;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="RecPag_ExResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class RecPag_ExResponse {
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public bool RecPag_ExResult;
        
        /// <remarks/>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string strRetorno;
        
        /// <summary>
        /// RecPag_ExResult starts false and strRetorno starts null.
        /// </summary>
        public RecPag_ExResponse() {
        }
        
        /// <summary>
        /// This is the last of the two-member replies. Its result element is named RecPag_ExResult,
        /// which keeps it distinct from the RecPag and RecPag_Ex1 responses.
        /// </summary>
        public RecPag_ExResponse(bool RecPag_ExResult, string strRetorno) {
            this.RecPag_ExResult = RecPag_ExResult;
            this.strRetorno = strRetorno;
        }
    }
}
