namespace velviza.ws_a3 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FornecedorResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class FornecedorResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public System.Data.DataSet FornecedorResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string strErro;
        
        public FornecedorResponse() {
        }
        
        public FornecedorResponse(System.Data.DataSet FornecedorResult, string strErro) {
            this.FornecedorResult = FornecedorResult;
            this.strErro = strErro;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ValidaCPF", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class ValidaCPFRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CPF;
        
        public ValidaCPFRequest() {
        }
        
        public ValidaCPFRequest(string CPF) {
            this.CPF = CPF;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ValidaCPFResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class ValidaCPFResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public bool ValidaCPFResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string CPF;
        
        public ValidaCPFResponse() {
        }
        
        public ValidaCPFResponse(bool ValidaCPFResult, string CPF) {
            this.ValidaCPFResult = ValidaCPFResult;
            this.CPF = CPF;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BuscaNFe", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class BuscaNFeRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public string strRetorno;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public string ultNSU;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=5)]
        public string ultNSUConsultado;
        
        public BuscaNFeRequest() {
        }
        
        public BuscaNFeRequest(string CNPJ, string Usuario, string Senha, string strRetorno, string ultNSU, string ultNSUConsultado) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.strRetorno = strRetorno;
            this.ultNSU = ultNSU;
            this.ultNSUConsultado = ultNSUConsultado;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BuscaNFeResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class BuscaNFeResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public bool BuscaNFeResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string strRetorno;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string ultNSUConsultado;
        
        public BuscaNFeResponse() {
        }
        
        public BuscaNFeResponse(bool BuscaNFeResult, string strRetorno, string ultNSUConsultado) {
            this.BuscaNFeResult = BuscaNFeResult;
            this.strRetorno = strRetorno;
            this.ultNSUConsultado = ultNSUConsultado;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Top_Enviar", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Top_EnviarRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string srChaveSeguranca;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ConteudoBinario;
        
        public Top_EnviarRequest() {
        }
        
        public Top_EnviarRequest(string CNPJ, string srChaveSeguranca, byte[] ConteudoBinario) {
            this.CNPJ = CNPJ;
            this.srChaveSeguranca = srChaveSeguranca;
            this.ConteudoBinario = ConteudoBinario;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Top_EnviarResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Top_EnviarResponse {
        
        public Top_EnviarResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_Login", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Mobile_LoginRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public string srChaveSeguranca;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public string strRetorno;
        
        public Mobile_LoginRequest() {
        }
        
        public Mobile_LoginRequest(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, string strRetorno) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.srChaveSeguranca = srChaveSeguranca;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_LoginResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Mobile_LoginResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public bool Mobile_LoginResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string strRetorno;
        
        public Mobile_LoginResponse() {
        }
        
        public Mobile_LoginResponse(bool Mobile_LoginResult, string strRetorno) {
            this.Mobile_LoginResult = Mobile_LoginResult;
            this.strRetorno = strRetorno;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_NFe", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Mobile_NFeRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public string srChaveSeguranca;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public string strRetorno;
        
        public Mobile_NFeRequest() {
        }
        
        public Mobile_NFeRequest(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, string strRetorno) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.srChaveSeguranca = srChaveSeguranca;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_NFeResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Mobile_NFeResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public bool Mobile_NFeResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string strRetorno;
        
        public Mobile_NFeResponse() {
        }
        
        public Mobile_NFeResponse(bool Mobile_NFeResult, string strRetorno) {
            this.Mobile_NFeResult = Mobile_NFeResult;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_NFSe", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Mobile_NFSeRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public string srChaveSeguranca;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public string strRetorno;
        
        public Mobile_NFSeRequest() {
        }
        
        public Mobile_NFSeRequest(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, string strRetorno) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.srChaveSeguranca = srChaveSeguranca;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_NFSeResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Mobile_NFSeResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public bool Mobile_NFSeResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string strRetorno;
        
        public Mobile_NFSeResponse() {
        }
        
        public Mobile_NFSeResponse(bool Mobile_NFSeResult, string strRetorno) {
            this.Mobile_NFSeResult = Mobile_NFSeResult;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_VaptVupt", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Mobile_VaptVuptRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string srChaveSeguranca;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public string strRetorno;
        
        public Mobile_VaptVuptRequest() {
        }
        
        public Mobile_VaptVuptRequest(string Usuario, string Senha, string srChaveSeguranca, string strRetorno) {
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.srChaveSeguranca = srChaveSeguranca;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_VaptVuptResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Mobile_VaptVuptResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public bool Mobile_VaptVuptResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string strRetorno;
        
        public Mobile_VaptVuptResponse() {
        }
        
        public Mobile_VaptVuptResponse(bool Mobile_VaptVuptResult, string strRetorno) {
            this.Mobile_VaptVuptResult = Mobile_VaptVuptResult;
            this.strRetorno = strRetorno;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_NFCe", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Mobile_NFCeRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public string srChaveSeguranca;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public string strRetorno;
        
        public Mobile_NFCeRequest() {
        }
        
        public Mobile_NFCeRequest(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, string strRetorno) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.srChaveSeguranca = srChaveSeguranca;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_NFCeResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Mobile_NFCeResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public bool Mobile_NFCeResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string strRetorno;
        
        public Mobile_NFCeResponse() {
        }
        
        public Mobile_NFCeResponse(bool Mobile_NFCeResult, string strRetorno) {
            this.Mobile_NFCeResult = Mobile_NFCeResult;
            this.strRetorno = strRetorno;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_Ticket", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Mobile_TicketRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public string srChaveSeguranca;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public string strRetorno;
        
        public Mobile_TicketRequest() {
        }
        
        public Mobile_TicketRequest(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, string strRetorno) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.srChaveSeguranca = srChaveSeguranca;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_TicketResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Mobile_TicketResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public bool Mobile_TicketResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string strRetorno;
        
        public Mobile_TicketResponse() {
        }
        
        public Mobile_TicketResponse(bool Mobile_TicketResult, string strRetorno) {
            this.Mobile_TicketResult = Mobile_TicketResult;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_ERP", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Mobile_ERPRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public string srChaveSeguranca;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public string strRetorno;
        
        public Mobile_ERPRequest() {
        }
        
        public Mobile_ERPRequest(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, string strRetorno) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.srChaveSeguranca = srChaveSeguranca;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_ERPResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Mobile_ERPResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public bool Mobile_ERPResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string strRetorno;
        
        public Mobile_ERPResponse() {
        }
        
        public Mobile_ERPResponse(bool Mobile_ERPResult, string strRetorno) {
            this.Mobile_ERPResult = Mobile_ERPResult;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_Info", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Mobile_InfoRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public string srChaveSeguranca;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public string strRetorno;
        
        public Mobile_InfoRequest() {
        }
        
        public Mobile_InfoRequest(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, string strRetorno) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.srChaveSeguranca = srChaveSeguranca;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_InfoResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Mobile_InfoResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public bool Mobile_InfoResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string strRetorno;
        
        public Mobile_InfoResponse() {
        }
        
        public Mobile_InfoResponse(bool Mobile_InfoResult, string strRetorno) {
            this.Mobile_InfoResult = Mobile_InfoResult;
            this.strRetorno = strRetorno;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_SMS", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Mobile_SMSRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public string srChaveSeguranca;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public string strRetorno;
        
        public Mobile_SMSRequest() {
        }
        
        public Mobile_SMSRequest(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, string strRetorno) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.srChaveSeguranca = srChaveSeguranca;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_SMSResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Mobile_SMSResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public bool Mobile_SMSResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string strRetorno;
        
        public Mobile_SMSResponse() {
        }
        
        public Mobile_SMSResponse(bool Mobile_SMSResult, string strRetorno) {
            this.Mobile_SMSResult = Mobile_SMSResult;
            this.strRetorno = strRetorno;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_Clientes", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Mobile_ClientesRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public string srChaveSeguranca;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public string strRetorno;
        
        public Mobile_ClientesRequest() {
        }
        
        public Mobile_ClientesRequest(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, string strRetorno) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.srChaveSeguranca = srChaveSeguranca;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_ClientesResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Mobile_ClientesResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public System.Data.DataSet Mobile_ClientesResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string strRetorno;
        
        public Mobile_ClientesResponse() {
        }
        
        public Mobile_ClientesResponse(System.Data.DataSet Mobile_ClientesResult, string strRetorno) {
            this.Mobile_ClientesResult = Mobile_ClientesResult;
            this.strRetorno = strRetorno;
        }
    }
}
