namespace velviza.ws_a3 {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Valida_velviza", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public class Valida_velvizaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public string CNPJ_CPF;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string strErro;
        
        public Valida_velvizaRequest() {
        }
        
        public Valida_velvizaRequest(string CNPJ_CPF, string strErro) {
            this.CNPJ_CPF = CNPJ_CPF;
            this.strErro = strErro;
        }
    }


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Valida_velvizaResponse", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public class Valida_velvizaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public bool Valida_velvizaResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string strErro;
        
        public Valida_velvizaResponse() {
        }
        
        public Valida_velvizaResponse(bool Valida_velvizaResult, string strErro) {
            this.Valida_velvizaResult = Valida_velvizaResult;
            this.strErro = strErro;
        }
    }


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Valida_velviza_ex", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public class Valida_velviza_exRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public string CNPJ_CPF;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string strErro;
        
        public Valida_velviza_exRequest() {
        }
        
        public Valida_velviza_exRequest(string CNPJ_CPF, string strErro) {
            this.CNPJ_CPF = CNPJ_CPF;
            this.strErro = strErro;
        }
    }


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Valida_velviza_exResponse", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public class Valida_velviza_exResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public bool Valida_velviza_exResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string strErro;
        
        public Valida_velviza_exResponse() {
        }
        
        public Valida_velviza_exResponse(bool Valida_velviza_exResult, string strErro) {
            this.Valida_velviza_exResult = Valida_velviza_exResult;
            this.strErro = strErro;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Valida_velviza_CertificadoA3", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public class Valida_velviza_CertificadoA3Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public string CNPJ_CPF;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string strErro;
        
        public Valida_velviza_CertificadoA3Request() {
        }
        
        public Valida_velviza_CertificadoA3Request(string CNPJ_CPF, string strErro) {
            this.CNPJ_CPF = CNPJ_CPF;
            this.strErro = strErro;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Valida_velviza_CertificadoA3Response", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public class Valida_velviza_CertificadoA3Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public bool Valida_velviza_CertificadoA3Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string strErro;
        
        public Valida_velviza_CertificadoA3Response() {
        }
        
        public Valida_velviza_CertificadoA3Response(bool Valida_velviza_CertificadoA3Result, string strErro) {
            this.Valida_velviza_CertificadoA3Result = Valida_velviza_CertificadoA3Result;
            this.strErro = strErro;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Valida_velviza_ProcessamentoCloud", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public class Valida_velviza_ProcessamentoCloudRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public string CNPJ_CPF;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string strErro;
        
        public Valida_velviza_ProcessamentoCloudRequest() {
        }
        
        public Valida_velviza_ProcessamentoCloudRequest(string CNPJ_CPF, string strErro) {
            this.CNPJ_CPF = CNPJ_CPF;
            this.strErro = strErro;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Valida_velviza_ProcessamentoCloudResponse", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public class Valida_velviza_ProcessamentoCloudResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public bool Valida_velviza_ProcessamentoCloudResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string strErro;
        
        public Valida_velviza_ProcessamentoCloudResponse() {
        }
        
        public Valida_velviza_ProcessamentoCloudResponse(bool Valida_velviza_ProcessamentoCloudResult, string strErro) {
            this.Valida_velviza_ProcessamentoCloudResult = Valida_velviza_ProcessamentoCloudResult;
            this.strErro = strErro;
        }
    }
}
