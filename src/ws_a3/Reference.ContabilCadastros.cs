namespace velviza.ws_a3 {
    using System.Data;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RecPag_RevisaLancRateios", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public partial class RecPag_RevisaLancRateiosRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=2)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=3)]
        public string strRetorno;
        
        public RecPag_RevisaLancRateiosRequest() {
        }
        
        public RecPag_RevisaLancRateiosRequest(string CNPJ, string Usuario, string Senha, string strRetorno) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RecPag_RevisaLancRateiosResponse", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public partial class RecPag_RevisaLancRateiosResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public bool RecPag_RevisaLancRateiosResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string strRetorno;
        
        public RecPag_RevisaLancRateiosResponse() {
        }
        
        public RecPag_RevisaLancRateiosResponse(bool RecPag_RevisaLancRateiosResult, string strRetorno) {
            this.RecPag_RevisaLancRateiosResult = RecPag_RevisaLancRateiosResult;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RecPag_RegistrandoRateio", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public partial class RecPag_RegistrandoRateioRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=2)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=3)]
        public string rp_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=4)]
        public bool Contas_a_Pagar;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=5)]
        public string strRetorno;
        
        public RecPag_RegistrandoRateioRequest() {
        }
        
        public RecPag_RegistrandoRateioRequest(string CNPJ, string Usuario, string Senha, string rp_id, bool Contas_a_Pagar, string strRetorno) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.rp_id = rp_id;
            this.Contas_a_Pagar = Contas_a_Pagar;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RecPag_RegistrandoRateioResponse", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public partial class RecPag_RegistrandoRateioResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public bool RecPag_RegistrandoRateioResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string rp_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=2)]
        public bool Contas_a_Pagar;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=3)]
        public string strRetorno;
        
        public RecPag_RegistrandoRateioResponse() {
        }
        
        public RecPag_RegistrandoRateioResponse(bool RecPag_RegistrandoRateioResult, string rp_id, bool Contas_a_Pagar, string strRetorno) {
            this.RecPag_RegistrandoRateioResult = RecPag_RegistrandoRateioResult;
            this.rp_id = rp_id;
            this.Contas_a_Pagar = Contas_a_Pagar;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Extrato_Bancario_OFX", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public partial class Extrato_Bancario_OFXRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=2)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=3)]
        public string ConteudoArquivo_OFX;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=4)]
        public string strRetorno;
        
        public Extrato_Bancario_OFXRequest() {
        }
        
        public Extrato_Bancario_OFXRequest(string CNPJ, string Usuario, string Senha, string ConteudoArquivo_OFX, string strRetorno) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.ConteudoArquivo_OFX = ConteudoArquivo_OFX;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Extrato_Bancario_OFXResponse", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public partial class Extrato_Bancario_OFXResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public bool Extrato_Bancario_OFXResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string strRetorno;
        
        public Extrato_Bancario_OFXResponse() {
        }
        
        public Extrato_Bancario_OFXResponse(bool Extrato_Bancario_OFXResult, string strRetorno) {
            this.Extrato_Bancario_OFXResult = Extrato_Bancario_OFXResult;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PlanoContas", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public partial class PlanoContasRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=2)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=3)]
        public string codigo_contabil;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=4)]
        public string descricao_do_plano_de_contas;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=5)]
        public string exportar_para;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=6)]
        public string nivel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=7)]
        public string strRetorno;
        
        public PlanoContasRequest() {
        }
        
        public PlanoContasRequest(string CNPJ, string Usuario, string Senha, string codigo_contabil, string descricao_do_plano_de_contas, string exportar_para, string nivel, string strRetorno) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.codigo_contabil = codigo_contabil;
            this.descricao_do_plano_de_contas = descricao_do_plano_de_contas;
            this.exportar_para = exportar_para;
            this.nivel = nivel;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PlanoContasResponse", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public partial class PlanoContasResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public bool PlanoContasResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string strRetorno;
        
        public PlanoContasResponse() {
        }
        
        public PlanoContasResponse(bool PlanoContasResult, string strRetorno) {
            this.PlanoContasResult = PlanoContasResult;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="velviza_Mensagem", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public partial class velviza_MensagemRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=2)]
        public string Texto;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=3)]
        public string strRetorno;
        
        public velviza_MensagemRequest() {
        }
        
        public velviza_MensagemRequest(string CNPJ, string Senha, string Texto, string strRetorno) {
            this.CNPJ = CNPJ;
            this.Senha = Senha;
            this.Texto = Texto;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="velviza_MensagemResponse", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public partial class velviza_MensagemResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public string strRetorno;
        
        public velviza_MensagemResponse() {
        }
        
        public velviza_MensagemResponse(string strRetorno) {
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="velviza_Calendario", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public partial class velviza_CalendarioRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=2)]
        public System.DateTime Data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=3)]
        public string Texto;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=4)]
        public string strRetorno;
        
        public velviza_CalendarioRequest() {
        }
        
        public velviza_CalendarioRequest(string CNPJ, string Senha, System.DateTime Data, string Texto, string strRetorno) {
            this.CNPJ = CNPJ;
            this.Senha = Senha;
            this.Data = Data;
            this.Texto = Texto;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="velviza_CalendarioResponse", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public partial class velviza_CalendarioResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public string strRetorno;
        
        public velviza_CalendarioResponse() {
        }
        
        public velviza_CalendarioResponse(string strRetorno) {
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DocAnexos", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public partial class DocAnexosRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public string Tipo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string CNPJ_Escritorio;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=2)]
        public string CNPJ_Cliente;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=3)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=4)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=5)]
        public string strFiltro;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=6)]
        public string RetornarQuantosRegistros;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=7)]
        public string strRetorno;
        
        public DocAnexosRequest() {
        }
        
        public DocAnexosRequest(string Tipo, string CNPJ_Escritorio, string CNPJ_Cliente, string Usuario, string Senha, string strFiltro, string RetornarQuantosRegistros, string strRetorno) {
            this.Tipo = Tipo;
            this.CNPJ_Escritorio = CNPJ_Escritorio;
            this.CNPJ_Cliente = CNPJ_Cliente;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.strFiltro = strFiltro;
            this.RetornarQuantosRegistros = RetornarQuantosRegistros;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DocAnexosResponse", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public partial class DocAnexosResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public System.Data.DataSet DocAnexosResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string strRetorno;
        
        public DocAnexosResponse() {
        }
        
        public DocAnexosResponse(System.Data.DataSet DocAnexosResult, string strRetorno) {
            this.DocAnexosResult = DocAnexosResult;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Conciliacao_Contabil_Arquivos", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public partial class Conciliacao_Contabil_ArquivosRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=2)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=3)]
        public string strFile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=4)]
        public string strRetorno;
        
        public Conciliacao_Contabil_ArquivosRequest() {
        }
        
        public Conciliacao_Contabil_ArquivosRequest(string CNPJ, string Usuario, string Senha, string strFile, string strRetorno) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.strFile = strFile;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Conciliacao_Contabil_ArquivosResponse", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public partial class Conciliacao_Contabil_ArquivosResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public System.Data.DataSet Conciliacao_Contabil_ArquivosResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string strRetorno;
        
        public Conciliacao_Contabil_ArquivosResponse() {
        }
        
        public Conciliacao_Contabil_ArquivosResponse(System.Data.DataSet Conciliacao_Contabil_ArquivosResult, string strRetorno) {
            this.Conciliacao_Contabil_ArquivosResult = Conciliacao_Contabil_ArquivosResult;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Conciliacao_Contabil_Registros", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public partial class Conciliacao_Contabil_RegistrosRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=2)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=3)]
        public string strFile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=4)]
        public string strRetorno;
        
        public Conciliacao_Contabil_RegistrosRequest() {
        }
        
        public Conciliacao_Contabil_RegistrosRequest(string CNPJ, string Usuario, string Senha, string strFile, string strRetorno) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.strFile = strFile;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Conciliacao_Contabil_RegistrosResponse", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public partial class Conciliacao_Contabil_RegistrosResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public System.Data.DataSet Conciliacao_Contabil_RegistrosResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string strRetorno;
        
        public Conciliacao_Contabil_RegistrosResponse() {
        }
        
        public Conciliacao_Contabil_RegistrosResponse(System.Data.DataSet Conciliacao_Contabil_RegistrosResult, string strRetorno) {
            this.Conciliacao_Contabil_RegistrosResult = Conciliacao_Contabil_RegistrosResult;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Conciliacao_Contabil_RegistrosEx", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public partial class Conciliacao_Contabil_RegistrosExRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=2)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=3)]
        public string strFile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=4)]
        public string strRetorno;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=5)]
        public string LayoutExportacao;
        
        public Conciliacao_Contabil_RegistrosExRequest() {
        }
        
        public Conciliacao_Contabil_RegistrosExRequest(string CNPJ, string Usuario, string Senha, string strFile, string strRetorno, string LayoutExportacao) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.strFile = strFile;
            this.strRetorno = strRetorno;
            this.LayoutExportacao = LayoutExportacao;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Conciliacao_Contabil_RegistrosExResponse", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public partial class Conciliacao_Contabil_RegistrosExResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public System.Data.DataSet Conciliacao_Contabil_RegistrosExResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string strRetorno;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=2)]
        public string LayoutExportacao;
        
        public Conciliacao_Contabil_RegistrosExResponse() {
        }
        
        public Conciliacao_Contabil_RegistrosExResponse(System.Data.DataSet Conciliacao_Contabil_RegistrosExResult, string strRetorno, string LayoutExportacao) {
            this.Conciliacao_Contabil_RegistrosExResult = Conciliacao_Contabil_RegistrosExResult;
            this.strRetorno = strRetorno;
            this.LayoutExportacao = LayoutExportacao;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Conciliacao_Contabil_RegistrosExDePara", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public partial class Conciliacao_Contabil_RegistrosExDeParaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=2)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=3)]
        public string strFile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=4)]
        public string strRetorno;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=5)]
        public string LayoutExportacao;
        
        public Conciliacao_Contabil_RegistrosExDeParaRequest() {
        }
        
        public Conciliacao_Contabil_RegistrosExDeParaRequest(string CNPJ, string Usuario, string Senha, string strFile, string strRetorno, string LayoutExportacao) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.strFile = strFile;
            this.strRetorno = strRetorno;
            this.LayoutExportacao = LayoutExportacao;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Conciliacao_Contabil_RegistrosExDeParaResponse", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public partial class Conciliacao_Contabil_RegistrosExDeParaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public System.Data.DataSet Conciliacao_Contabil_RegistrosExDeParaResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string strRetorno;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=2)]
        public string LayoutExportacao;
        
        public Conciliacao_Contabil_RegistrosExDeParaResponse() {
        }
        
        public Conciliacao_Contabil_RegistrosExDeParaResponse(System.Data.DataSet Conciliacao_Contabil_RegistrosExDeParaResult, string strRetorno, string LayoutExportacao) {
            this.Conciliacao_Contabil_RegistrosExDeParaResult = Conciliacao_Contabil_RegistrosExDeParaResult;
            this.strRetorno = strRetorno;
            this.LayoutExportacao = LayoutExportacao;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Clientes", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public partial class ClientesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public string strErro;
        
        public ClientesRequest() {
        }
        
        public ClientesRequest(string strErro) {
            this.strErro = strErro;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ClientesResponse", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public partial class ClientesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public System.Data.DataSet ClientesResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string strErro;
        
        public ClientesResponse() {
        }
        
        public ClientesResponse(System.Data.DataSet ClientesResult, string strErro) {
            this.ClientesResult = ClientesResult;
            this.strErro = strErro;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Fornecedor", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public partial class FornecedorRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public string strErro;
        
        public FornecedorRequest() {
        }
        
        public FornecedorRequest(string strErro) {
            this.strErro = strErro;
        }
    }
}
