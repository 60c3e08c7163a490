namespace velviza.ws_a3 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_Select_DS", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Mobile_Select_DSRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public string srChaveSeguranca;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public string strSelect;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=5)]
        public string strRetorno;
        
        public Mobile_Select_DSRequest() {
        }
        
        public Mobile_Select_DSRequest(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, string strSelect, string strRetorno) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.srChaveSeguranca = srChaveSeguranca;
            this.strSelect = strSelect;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_Select_DSResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Mobile_Select_DSResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public System.Data.DataSet Mobile_Select_DSResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string strRetorno;
        
        public Mobile_Select_DSResponse() {
        }
        
        public Mobile_Select_DSResponse(System.Data.DataSet Mobile_Select_DSResult, string strRetorno) {
            this.Mobile_Select_DSResult = Mobile_Select_DSResult;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_Select", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Mobile_SelectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public string srChaveSeguranca;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public string strSelect;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=5)]
        public string strCampo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=6)]
        public string strRetorno;
        
        public Mobile_SelectRequest() {
        }
        
        public Mobile_SelectRequest(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, string strSelect, string strCampo, string strRetorno) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.srChaveSeguranca = srChaveSeguranca;
            this.strSelect = strSelect;
            this.strCampo = strCampo;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_SelectResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Mobile_SelectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string Mobile_SelectResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string strRetorno;
        
        public Mobile_SelectResponse() {
        }
        
        public Mobile_SelectResponse(string Mobile_SelectResult, string strRetorno) {
            this.Mobile_SelectResult = Mobile_SelectResult;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_SQL", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Mobile_SQLRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public string srChaveSeguranca;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public string strSQL;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=5)]
        public string strRetorno;
        
        public Mobile_SQLRequest() {
        }
        
        public Mobile_SQLRequest(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, string strSQL, string strRetorno) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.srChaveSeguranca = srChaveSeguranca;
            this.strSQL = strSQL;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_SQLResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public class Mobile_SQLResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string Mobile_SQLResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string strRetorno;
        
        public Mobile_SQLResponse() {
        }
        
        public Mobile_SQLResponse(string Mobile_SQLResult, string strRetorno) {
            this.Mobile_SQLResult = Mobile_SQLResult;
            this.strRetorno = strRetorno;
        }
    }
}
