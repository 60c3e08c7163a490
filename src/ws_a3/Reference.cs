#pragma warning disable 1591

namespace velviza.ws_a3 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="velviza_Busca_DadosCliente", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class velviza_Busca_DadosClienteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CNPJ_CPF;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public string Nome_Cliente;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public string e_mail_Cliente;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=5)]
        public string URL;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=6)]
        public string Escritorio;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=7)]
        public string Escritorio_Email;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=8)]
        public System.Data.DataSet dt_EmpIntegradas;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=9)]
        public string strRetorno;
        
        public velviza_Busca_DadosClienteRequest() {
        }
        
        public velviza_Busca_DadosClienteRequest(string CNPJ_CPF, string Usuario, string Senha, string Nome_Cliente, string e_mail_Cliente, string URL, string Escritorio, string Escritorio_Email, System.Data.DataSet dt_EmpIntegradas, string strRetorno) {
            this.CNPJ_CPF = CNPJ_CPF;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.Nome_Cliente = Nome_Cliente;
            this.e_mail_Cliente = e_mail_Cliente;
            this.URL = URL;
            this.Escritorio = Escritorio;
            this.Escritorio_Email = Escritorio_Email;
            this.dt_EmpIntegradas = dt_EmpIntegradas;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="velviza_Busca_DadosClienteResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class velviza_Busca_DadosClienteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public bool velviza_Busca_DadosClienteResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string Nome_Cliente;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string e_mail_Cliente;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public string URL;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public string Escritorio;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=5)]
        public string Escritorio_Email;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=6)]
        public System.Data.DataSet dt_EmpIntegradas;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=7)]
        public string strRetorno;
        
        public velviza_Busca_DadosClienteResponse() {
        }
        
        public velviza_Busca_DadosClienteResponse(bool velviza_Busca_DadosClienteResult, string Nome_Cliente, string e_mail_Cliente, string URL, string Escritorio, string Escritorio_Email, System.Data.DataSet dt_EmpIntegradas, string strRetorno) {
            this.velviza_Busca_DadosClienteResult = velviza_Busca_DadosClienteResult;
            this.Nome_Cliente = Nome_Cliente;
            this.e_mail_Cliente = e_mail_Cliente;
            this.URL = URL;
            this.Escritorio = Escritorio;
            this.Escritorio_Email = Escritorio_Email;
            this.dt_EmpIntegradas = dt_EmpIntegradas;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BuscaDadosCNPJ", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class BuscaDadosCNPJRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string complemento;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string nome;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public string telefone;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public string email;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=5)]
        public string bairro;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=6)]
        public string logradouro;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=7)]
        public string numero;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=8)]
        public string cep;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=9)]
        public string municipio;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=10)]
        public string uf;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=11)]
        public string fantasia;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=12)]
        public string cod_cidade;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=13)]
        public string abertura;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=14)]
        public string situacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=15)]
        public string natureza_juridica;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=16)]
        public string ultima_atualizacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=17)]
        public string status;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=18)]
        public string strErroBuscaCNPJ;
        
        public BuscaDadosCNPJRequest() {
        }
        
        public BuscaDadosCNPJRequest(string CNPJ, string complemento, string nome, string telefone, string email, string bairro, string logradouro, string numero, string cep, string municipio, string uf, string fantasia, string cod_cidade, string abertura, string situacao, string natureza_juridica, string ultima_atualizacao, string status, string strErroBuscaCNPJ) {
            this.CNPJ = CNPJ;
            this.complemento = complemento;
            this.nome = nome;
            this.telefone = telefone;
            this.email = email;
            this.bairro = bairro;
            this.logradouro = logradouro;
            this.numero = numero;
            this.cep = cep;
            this.municipio = municipio;
            this.uf = uf;
            this.fantasia = fantasia;
            this.cod_cidade = cod_cidade;
            this.abertura = abertura;
            this.situacao = situacao;
            this.natureza_juridica = natureza_juridica;
            this.ultima_atualizacao = ultima_atualizacao;
            this.status = status;
            this.strErroBuscaCNPJ = strErroBuscaCNPJ;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BuscaDadosCNPJResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class BuscaDadosCNPJResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string complemento;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string nome;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public string telefone;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public string email;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=5)]
        public string bairro;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=6)]
        public string logradouro;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=7)]
        public string numero;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=8)]
        public string cep;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=9)]
        public string municipio;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=10)]
        public string uf;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=11)]
        public string fantasia;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=12)]
        public string cod_cidade;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=13)]
        public string abertura;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=14)]
        public string situacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=15)]
        public string natureza_juridica;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=16)]
        public string ultima_atualizacao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=17)]
        public string status;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=18)]
        public string strErroBuscaCNPJ;
        
        public BuscaDadosCNPJResponse() {
        }
        
        public BuscaDadosCNPJResponse(string CNPJ, string complemento, string nome, string telefone, string email, string bairro, string logradouro, string numero, string cep, string municipio, string uf, string fantasia, string cod_cidade, string abertura, string situacao, string natureza_juridica, string ultima_atualizacao, string status, string strErroBuscaCNPJ) {
            this.CNPJ = CNPJ;
            this.complemento = complemento;
            this.nome = nome;
            this.telefone = telefone;
            this.email = email;
            this.bairro = bairro;
            this.logradouro = logradouro;
            this.numero = numero;
            this.cep = cep;
            this.municipio = municipio;
            this.uf = uf;
            this.fantasia = fantasia;
            this.cod_cidade = cod_cidade;
            this.abertura = abertura;
            this.situacao = situacao;
            this.natureza_juridica = natureza_juridica;
            this.ultima_atualizacao = ultima_atualizacao;
            this.status = status;
            this.strErroBuscaCNPJ = strErroBuscaCNPJ;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_Imagens", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class Mobile_ImagensRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string login;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ConteudoBinario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string _extensao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public string srChaveSeguranca;
        
        public Mobile_ImagensRequest() {
        }
        
        public Mobile_ImagensRequest(string login, byte[] ConteudoBinario, string _extensao, string srChaveSeguranca) {
            this.login = login;
            this.ConteudoBinario = ConteudoBinario;
            this._extensao = _extensao;
            this.srChaveSeguranca = srChaveSeguranca;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Mobile_ImagensResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class Mobile_ImagensResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string Mobile_ImagensResult;
        
        public Mobile_ImagensResponse() {
        }
        
        public Mobile_ImagensResponse(string Mobile_ImagensResult) {
            this.Mobile_ImagensResult = Mobile_ImagensResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="velviza_EnviarEmail", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class velviza_EnviarEmailRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string emailDestino;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public string assunto;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public string textoEmail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=5)]
        public string strRetorno;
        
        public velviza_EnviarEmailRequest() {
        }
        
        public velviza_EnviarEmailRequest(string CNPJ, string Senha, string emailDestino, string assunto, string textoEmail, string strRetorno) {
            this.CNPJ = CNPJ;
            this.Senha = Senha;
            this.emailDestino = emailDestino;
            this.assunto = assunto;
            this.textoEmail = textoEmail;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="velviza_EnviarEmailResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class velviza_EnviarEmailResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string strRetorno;
        
        public velviza_EnviarEmailResponse() {
        }
        
        public velviza_EnviarEmailResponse(string strRetorno) {
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SolicitarAutorizacao", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class SolicitarAutorizacaoRequest {
        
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
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=5)]
        public string chaveEquipamento;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=6)]
        public string InformacoesAdicionais;
        
        public SolicitarAutorizacaoRequest() {
        }
        
        public SolicitarAutorizacaoRequest(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, string strRetorno, string chaveEquipamento, string InformacoesAdicionais) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.srChaveSeguranca = srChaveSeguranca;
            this.strRetorno = strRetorno;
            this.chaveEquipamento = chaveEquipamento;
            this.InformacoesAdicionais = InformacoesAdicionais;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SolicitarAutorizacaoResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class SolicitarAutorizacaoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string strRetorno;
        
        public SolicitarAutorizacaoResponse() {
        }
        
        public SolicitarAutorizacaoResponse(string strRetorno) {
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Importar_DocAnexos", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class Importar_DocAnexosRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string Tipo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string CNPJ_Escritorio;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string CNPJ_Cliente;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=5)]
        public string FileName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=6)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ConteudoBinario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=7)]
        public string Descricao;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=8)]
        public string Protocolo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=9)]
        public string strRetorno;
        
        public Importar_DocAnexosRequest() {
        }
        
        public Importar_DocAnexosRequest(string Tipo, string CNPJ_Escritorio, string CNPJ_Cliente, string Usuario, string Senha, string FileName, byte[] ConteudoBinario, string Descricao, string Protocolo, string strRetorno) {
            this.Tipo = Tipo;
            this.CNPJ_Escritorio = CNPJ_Escritorio;
            this.CNPJ_Cliente = CNPJ_Cliente;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.FileName = FileName;
            this.ConteudoBinario = ConteudoBinario;
            this.Descricao = Descricao;
            this.Protocolo = Protocolo;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Importar_DocAnexosResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class Importar_DocAnexosResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public bool Importar_DocAnexosResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string Protocolo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string strRetorno;
        
        public Importar_DocAnexosResponse() {
        }
        
        public Importar_DocAnexosResponse(bool Importar_DocAnexosResult, string Protocolo, string strRetorno) {
            this.Importar_DocAnexosResult = Importar_DocAnexosResult;
            this.Protocolo = Protocolo;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Baixar_DocAnexos", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class Baixar_DocAnexosRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string Tipo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string CNPJ_Escritorio;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string CNPJ_Cliente;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=5)]
        public string FileName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=6)]
        public string strRetorno;
        
        public Baixar_DocAnexosRequest() {
        }
        
        public Baixar_DocAnexosRequest(string Tipo, string CNPJ_Escritorio, string CNPJ_Cliente, string Usuario, string Senha, string FileName, string strRetorno) {
            this.Tipo = Tipo;
            this.CNPJ_Escritorio = CNPJ_Escritorio;
            this.CNPJ_Cliente = CNPJ_Cliente;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.FileName = FileName;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Baixar_DocAnexosResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class Baixar_DocAnexosResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Baixar_DocAnexosResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string strRetorno;
        
        public Baixar_DocAnexosResponse() {
        }
        
        public Baixar_DocAnexosResponse(byte[] Baixar_DocAnexosResult, string strRetorno) {
            this.Baixar_DocAnexosResult = Baixar_DocAnexosResult;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Baixar_XML_Dia", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class Baixar_XML_DiaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public string Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string Senha;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=3)]
        public System.Data.DataSet ds_XML;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=4)]
        public string Modelo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=5)]
        public string Dia;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=6)]
        public string Mes;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=7)]
        public string Ano;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=8)]
        public string strRetorno;
        
        public Baixar_XML_DiaRequest() {
        }
        
        public Baixar_XML_DiaRequest(string CNPJ, string Usuario, string Senha, System.Data.DataSet ds_XML, string Modelo, string Dia, string Mes, string Ano, string strRetorno) {
            this.CNPJ = CNPJ;
            this.Usuario = Usuario;
            this.Senha = Senha;
            this.ds_XML = ds_XML;
            this.Modelo = Modelo;
            this.Dia = Dia;
            this.Mes = Mes;
            this.Ano = Ano;
            this.strRetorno = strRetorno;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Baixar_XML_DiaResponse", WrapperNamespace="http://jaldeza.com.br/velviza", IsWrapped=true)]
    public partial class Baixar_XML_DiaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=0)]
        public bool Baixar_XML_DiaResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=1)]
        public System.Data.DataSet ds_XML;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.com.br/velviza", Order=2)]
        public string strRetorno;
        
        public Baixar_XML_DiaResponse() {
        }
        
        public Baixar_XML_DiaResponse(bool Baixar_XML_DiaResult, System.Data.DataSet ds_XML, string strRetorno) {
            this.Baixar_XML_DiaResult = Baixar_XML_DiaResult;
            this.ds_XML = ds_XML;
            this.strRetorno = strRetorno;
        }
    }
}

#pragma warning restore 1591
