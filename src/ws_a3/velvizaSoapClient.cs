namespace velviza.ws_a3 {
    using System;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Data;
    using System.Threading.Tasks;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class velvizaSoapClient : System.ServiceModel.ClientBase<velviza.ws_a3.velvizaSoap>, velviza.ws_a3.velvizaSoap {
        
        public velvizaSoapClient() {
        }
        
        public velvizaSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public velvizaSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public velvizaSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public velvizaSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string velviza_Versao() {
            return base.Channel.velviza_Versao();
        }
        
        public System.Threading.Tasks.Task<string> velviza_VersaoAsync() {
            return base.Channel.velviza_VersaoAsync();
        }
        
        public bool velviza_TestaConexao() {
            return base.Channel.velviza_TestaConexao();
        }
        
        public System.Threading.Tasks.Task<bool> velviza_TestaConexaoAsync() {
            return base.Channel.velviza_TestaConexaoAsync();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Valida_velvizaResponse velviza.ws_a3.velvizaSoap.Valida_velviza(velviza.ws_a3.Valida_velvizaRequest request) {
            return base.Channel.Valida_velviza(request);
        }
        
        public bool Valida_velviza(string CNPJ_CPF, ref string strErro) {
            velviza.ws_a3.Valida_velvizaRequest inValue = new velviza.ws_a3.Valida_velvizaRequest();
            inValue.CNPJ_CPF = CNPJ_CPF;
            inValue.strErro = strErro;
            velviza.ws_a3.Valida_velvizaResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Valida_velviza(inValue);
            strErro = retVal.strErro;
            return retVal.Valida_velvizaResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Valida_velvizaResponse> Valida_velvizaAsync(velviza.ws_a3.Valida_velvizaRequest request) {
            return base.Channel.Valida_velvizaAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Valida_velviza_exResponse velviza.ws_a3.velvizaSoap.Valida_velviza_ex(velviza.ws_a3.Valida_velviza_exRequest request) {
            return base.Channel.Valida_velviza_ex(request);
        }
        
        public bool Valida_velviza_ex(string CNPJ_CPF, ref string strErro) {
            velviza.ws_a3.Valida_velviza_exRequest inValue = new velviza.ws_a3.Valida_velviza_exRequest();
            inValue.CNPJ_CPF = CNPJ_CPF;
            inValue.strErro = strErro;
            velviza.ws_a3.Valida_velviza_exResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Valida_velviza_ex(inValue);
            strErro = retVal.strErro;
            return retVal.Valida_velviza_exResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Valida_velviza_exResponse> Valida_velviza_exAsync(velviza.ws_a3.Valida_velviza_exRequest request) {
            return base.Channel.Valida_velviza_exAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Valida_velviza_CertificadoA3Response velviza.ws_a3.velvizaSoap.Valida_velviza_CertificadoA3(velviza.ws_a3.Valida_velviza_CertificadoA3Request request) {
            return base.Channel.Valida_velviza_CertificadoA3(request);
        }
        
        public bool Valida_velviza_CertificadoA3(string CNPJ_CPF, ref string strErro) {
            velviza.ws_a3.Valida_velviza_CertificadoA3Request inValue = new velviza.ws_a3.Valida_velviza_CertificadoA3Request();
            inValue.CNPJ_CPF = CNPJ_CPF;
            inValue.strErro = strErro;
            velviza.ws_a3.Valida_velviza_CertificadoA3Response retVal = ((velviza.ws_a3.velvizaSoap)(this)).Valida_velviza_CertificadoA3(inValue);
            strErro = retVal.strErro;
            return retVal.Valida_velviza_CertificadoA3Result;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Valida_velviza_CertificadoA3Response> Valida_velviza_CertificadoA3Async(velviza.ws_a3.Valida_velviza_CertificadoA3Request request) {
            return base.Channel.Valida_velviza_CertificadoA3Async(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Valida_velviza_ProcessamentoCloudResponse velviza.ws_a3.velvizaSoap.Valida_velviza_ProcessamentoCloud(velviza.ws_a3.Valida_velviza_ProcessamentoCloudRequest request) {
            return base.Channel.Valida_velviza_ProcessamentoCloud(request);
        }
        
        public bool Valida_velviza_ProcessamentoCloud(string CNPJ_CPF, ref string strErro) {
            velviza.ws_a3.Valida_velviza_ProcessamentoCloudRequest inValue = new velviza.ws_a3.Valida_velviza_ProcessamentoCloudRequest();
            inValue.CNPJ_CPF = CNPJ_CPF;
            inValue.strErro = strErro;
            velviza.ws_a3.Valida_velviza_ProcessamentoCloudResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Valida_velviza_ProcessamentoCloud(inValue);
            strErro = retVal.strErro;
            return retVal.Valida_velviza_ProcessamentoCloudResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Valida_velviza_ProcessamentoCloudResponse> Valida_velviza_ProcessamentoCloudAsync(velviza.ws_a3.Valida_velviza_ProcessamentoCloudRequest request) {
            return base.Channel.Valida_velviza_ProcessamentoCloudAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.velviza_Busca_DadosClienteResponse velviza.ws_a3.velvizaSoap.velviza_Busca_DadosCliente(velviza.ws_a3.velviza_Busca_DadosClienteRequest request) {
            return base.Channel.velviza_Busca_DadosCliente(request);
        }
        
        public bool velviza_Busca_DadosCliente(string CNPJ_CPF, string Usuario, string Senha, ref string Nome_Cliente, ref string e_mail_Cliente, ref string URL, ref string Escritorio, ref string Escritorio_Email, ref System.Data.DataSet dt_EmpIntegradas, ref string strRetorno) {
            velviza.ws_a3.velviza_Busca_DadosClienteRequest inValue = new velviza.ws_a3.velviza_Busca_DadosClienteRequest();
            inValue.CNPJ_CPF = CNPJ_CPF;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.Nome_Cliente = Nome_Cliente;
            inValue.e_mail_Cliente = e_mail_Cliente;
            inValue.URL = URL;
            inValue.Escritorio = Escritorio;
            inValue.Escritorio_Email = Escritorio_Email;
            inValue.dt_EmpIntegradas = dt_EmpIntegradas;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.velviza_Busca_DadosClienteResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).velviza_Busca_DadosCliente(inValue);
            Nome_Cliente = retVal.Nome_Cliente;
            e_mail_Cliente = retVal.e_mail_Cliente;
            URL = retVal.URL;
            Escritorio = retVal.Escritorio;
            Escritorio_Email = retVal.Escritorio_Email;
            dt_EmpIntegradas = retVal.dt_EmpIntegradas;
            strRetorno = retVal.strRetorno;
            return retVal.velviza_Busca_DadosClienteResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.velviza_Busca_DadosClienteResponse> velviza_Busca_DadosClienteAsync(velviza.ws_a3.velviza_Busca_DadosClienteRequest request) {
            return base.Channel.velviza_Busca_DadosClienteAsync(request);
        }

        public bool ValidaCNPJCPF(string CNPJCPF) {
            return base.Channel.ValidaCNPJCPF(CNPJCPF);
        }
        
        public System.Threading.Tasks.Task<bool> ValidaCNPJCPFAsync(string CNPJCPF) {
            return base.Channel.ValidaCNPJCPFAsync(CNPJCPF);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.BuscaDadosCNPJResponse velviza.ws_a3.velvizaSoap.BuscaDadosCNPJ(velviza.ws_a3.BuscaDadosCNPJRequest request) {
            return base.Channel.BuscaDadosCNPJ(request);
        }
        
        public void BuscaDadosCNPJ(ref string CNPJ, ref string complemento, ref string nome, ref string telefone, ref string email, ref string bairro, ref string logradouro, ref string numero, ref string cep, ref string municipio, ref string uf, ref string fantasia, ref string cod_cidade, ref string abertura, ref string situacao, ref string natureza_juridica, ref string ultima_atualizacao, ref string status, ref string strErroBuscaCNPJ) {
            velviza.ws_a3.BuscaDadosCNPJRequest inValue = new velviza.ws_a3.BuscaDadosCNPJRequest();
            inValue.CNPJ = CNPJ;
            inValue.complemento = complemento;
            inValue.nome = nome;
            inValue.telefone = telefone;
            inValue.email = email;
            inValue.bairro = bairro;
            inValue.logradouro = logradouro;
            inValue.numero = numero;
            inValue.cep = cep;
            inValue.municipio = municipio;
            inValue.uf = uf;
            inValue.fantasia = fantasia;
            inValue.cod_cidade = cod_cidade;
            inValue.abertura = abertura;
            inValue.situacao = situacao;
            inValue.natureza_juridica = natureza_juridica;
            inValue.ultima_atualizacao = ultima_atualizacao;
            inValue.status = status;
            inValue.strErroBuscaCNPJ = strErroBuscaCNPJ;
            velviza.ws_a3.BuscaDadosCNPJResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).BuscaDadosCNPJ(inValue);
            CNPJ = retVal.CNPJ;
            complemento = retVal.complemento;
            nome = retVal.nome;
            telefone = retVal.telefone;
            email = retVal.email;
            bairro = retVal.bairro;
            logradouro = retVal.logradouro;
            numero = retVal.numero;
            cep = retVal.cep;
            municipio = retVal.municipio;
            uf = retVal.uf;
            fantasia = retVal.fantasia;
            cod_cidade = retVal.cod_cidade;
            abertura = retVal.abertura;
            situacao = retVal.situacao;
            natureza_juridica = retVal.natureza_juridica;
            ultima_atualizacao = retVal.ultima_atualizacao;
            status = retVal.status;
            strErroBuscaCNPJ = retVal.strErroBuscaCNPJ;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.BuscaDadosCNPJResponse> BuscaDadosCNPJAsync(velviza.ws_a3.BuscaDadosCNPJRequest request) {
            return base.Channel.BuscaDadosCNPJAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Mobile_ImagensResponse velviza.ws_a3.velvizaSoap.Mobile_Imagens(velviza.ws_a3.Mobile_ImagensRequest request) {
            return base.Channel.Mobile_Imagens(request);
        }
        
        public string Mobile_Imagens(string login, byte[] ConteudoBinario, string _extensao, string srChaveSeguranca) {
            velviza.ws_a3.Mobile_ImagensRequest inValue = new velviza.ws_a3.Mobile_ImagensRequest();
            inValue.login = login;
            inValue.ConteudoBinario = ConteudoBinario;
            inValue._extensao = _extensao;
            inValue.srChaveSeguranca = srChaveSeguranca;
            velviza.ws_a3.Mobile_ImagensResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Mobile_Imagens(inValue);
            return retVal.Mobile_ImagensResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<velviza.ws_a3.Mobile_ImagensResponse> velviza.ws_a3.velvizaSoap.Mobile_ImagensAsync(velviza.ws_a3.Mobile_ImagensRequest request) {
            return base.Channel.Mobile_ImagensAsync(request);
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Mobile_ImagensResponse> Mobile_ImagensAsync(string login, byte[] ConteudoBinario, string _extensao, string srChaveSeguranca) {
            velviza.ws_a3.Mobile_ImagensRequest inValue = new velviza.ws_a3.Mobile_ImagensRequest();
            inValue.login = login;
            inValue.ConteudoBinario = ConteudoBinario;
            inValue._extensao = _extensao;
            inValue.srChaveSeguranca = srChaveSeguranca;
            return ((velviza.ws_a3.velvizaSoap)(this)).Mobile_ImagensAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.velviza_EnviarEmailResponse velviza.ws_a3.velvizaSoap.velviza_EnviarEmail(velviza.ws_a3.velviza_EnviarEmailRequest request) {
            return base.Channel.velviza_EnviarEmail(request);
        }
        
        public void velviza_EnviarEmail(string CNPJ, string Senha, string emailDestino, string assunto, string textoEmail, ref string strRetorno) {
            velviza.ws_a3.velviza_EnviarEmailRequest inValue = new velviza.ws_a3.velviza_EnviarEmailRequest();
            inValue.CNPJ = CNPJ;
            inValue.Senha = Senha;
            inValue.emailDestino = emailDestino;
            inValue.assunto = assunto;
            inValue.textoEmail = textoEmail;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.velviza_EnviarEmailResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).velviza_EnviarEmail(inValue);
            strRetorno = retVal.strRetorno;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.velviza_EnviarEmailResponse> velviza_EnviarEmailAsync(velviza.ws_a3.velviza_EnviarEmailRequest request) {
            return base.Channel.velviza_EnviarEmailAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.SolicitarAutorizacaoResponse velviza.ws_a3.velvizaSoap.SolicitarAutorizacao(velviza.ws_a3.SolicitarAutorizacaoRequest request) {
            return base.Channel.SolicitarAutorizacao(request);
        }
        
        public void SolicitarAutorizacao(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno, string chaveEquipamento, string InformacoesAdicionais) {
            velviza.ws_a3.SolicitarAutorizacaoRequest inValue = new velviza.ws_a3.SolicitarAutorizacaoRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.srChaveSeguranca = srChaveSeguranca;
            inValue.strRetorno = strRetorno;
            inValue.chaveEquipamento = chaveEquipamento;
            inValue.InformacoesAdicionais = InformacoesAdicionais;
            velviza.ws_a3.SolicitarAutorizacaoResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).SolicitarAutorizacao(inValue);
            strRetorno = retVal.strRetorno;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.SolicitarAutorizacaoResponse> SolicitarAutorizacaoAsync(velviza.ws_a3.SolicitarAutorizacaoRequest request) {
            return base.Channel.SolicitarAutorizacaoAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Importar_DocAnexosResponse velviza.ws_a3.velvizaSoap.Importar_DocAnexos(velviza.ws_a3.Importar_DocAnexosRequest request) {
            return base.Channel.Importar_DocAnexos(request);
        }
        
        public bool Importar_DocAnexos(string Tipo, string CNPJ_Escritorio, string CNPJ_Cliente, string Usuario, string Senha, string FileName, byte[] ConteudoBinario, string Descricao, ref string Protocolo, ref string strRetorno) {
            velviza.ws_a3.Importar_DocAnexosRequest inValue = new velviza.ws_a3.Importar_DocAnexosRequest();
            inValue.Tipo = Tipo;
            inValue.CNPJ_Escritorio = CNPJ_Escritorio;
            inValue.CNPJ_Cliente = CNPJ_Cliente;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.FileName = FileName;
            inValue.ConteudoBinario = ConteudoBinario;
            inValue.Descricao = Descricao;
            inValue.Protocolo = Protocolo;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.Importar_DocAnexosResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Importar_DocAnexos(inValue);
            Protocolo = retVal.Protocolo;
            strRetorno = retVal.strRetorno;
            return retVal.Importar_DocAnexosResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Importar_DocAnexosResponse> Importar_DocAnexosAsync(velviza.ws_a3.Importar_DocAnexosRequest request) {
            return base.Channel.Importar_DocAnexosAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Baixar_DocAnexosResponse velviza.ws_a3.velvizaSoap.Baixar_DocAnexos(velviza.ws_a3.Baixar_DocAnexosRequest request) {
            return base.Channel.Baixar_DocAnexos(request);
        }
        
        public byte[] Baixar_DocAnexos(string Tipo, string CNPJ_Escritorio, string CNPJ_Cliente, string Usuario, string Senha, string FileName, ref string strRetorno) {
            velviza.ws_a3.Baixar_DocAnexosRequest inValue = new velviza.ws_a3.Baixar_DocAnexosRequest();
            inValue.Tipo = Tipo;
            inValue.CNPJ_Escritorio = CNPJ_Escritorio;
            inValue.CNPJ_Cliente = CNPJ_Cliente;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.FileName = FileName;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.Baixar_DocAnexosResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Baixar_DocAnexos(inValue);
            strRetorno = retVal.strRetorno;
            return retVal.Baixar_DocAnexosResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Baixar_DocAnexosResponse> Baixar_DocAnexosAsync(velviza.ws_a3.Baixar_DocAnexosRequest request) {
            return base.Channel.Baixar_DocAnexosAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Baixar_XML_DiaResponse velviza.ws_a3.velvizaSoap.Baixar_XML_Dia(velviza.ws_a3.Baixar_XML_DiaRequest request) {
            return base.Channel.Baixar_XML_Dia(request);
        }
        
        public bool Baixar_XML_Dia(string CNPJ, string Usuario, string Senha, ref System.Data.DataSet ds_XML, string Modelo, string Dia, string Mes, string Ano, ref string strRetorno) {
            velviza.ws_a3.Baixar_XML_DiaRequest inValue = new velviza.ws_a3.Baixar_XML_DiaRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.ds_XML = ds_XML;
            inValue.Modelo = Modelo;
            inValue.Dia = Dia;
            inValue.Mes = Mes;
            inValue.Ano = Ano;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.Baixar_XML_DiaResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Baixar_XML_Dia(inValue);
            ds_XML = retVal.ds_XML;
            strRetorno = retVal.strRetorno;
            return retVal.Baixar_XML_DiaResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Baixar_XML_DiaResponse> Baixar_XML_DiaAsync(velviza.ws_a3.Baixar_XML_DiaRequest request) {
            return base.Channel.Baixar_XML_DiaAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Baixar_XMLResponse velviza.ws_a3.velvizaSoap.Baixar_XML(velviza.ws_a3.Baixar_XMLRequest request) {
            return base.Channel.Baixar_XML(request);
        }
        
        public bool Baixar_XML(string CNPJ, string Usuario, string Senha, ref System.Data.DataSet ds_XML, string Modelo, string Mes, string Ano, ref string strRetorno) {
            velviza.ws_a3.Baixar_XMLRequest inValue = new velviza.ws_a3.Baixar_XMLRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.ds_XML = ds_XML;
            inValue.Modelo = Modelo;
            inValue.Mes = Mes;
            inValue.Ano = Ano;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.Baixar_XMLResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Baixar_XML(inValue);
            ds_XML = retVal.ds_XML;
            strRetorno = retVal.strRetorno;
            return retVal.Baixar_XMLResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Baixar_XMLResponse> Baixar_XMLAsync(velviza.ws_a3.Baixar_XMLRequest request) {
            return base.Channel.Baixar_XMLAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Importar_XMLResponse velviza.ws_a3.velvizaSoap.Importar_XML(velviza.ws_a3.Importar_XMLRequest request) {
            return base.Channel.Importar_XML(request);
        }
        
        public bool Importar_XML(string CNPJ, string Usuario, string Senha, string ConteudoArquivo, bool NFEntrada, bool NFSaida, ref string strRetorno) {
            velviza.ws_a3.Importar_XMLRequest inValue = new velviza.ws_a3.Importar_XMLRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.ConteudoArquivo = ConteudoArquivo;
            inValue.NFEntrada = NFEntrada;
            inValue.NFSaida = NFSaida;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.Importar_XMLResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Importar_XML(inValue);
            strRetorno = retVal.strRetorno;
            return retVal.Importar_XMLResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Importar_XMLResponse> Importar_XMLAsync(velviza.ws_a3.Importar_XMLRequest request) {
            return base.Channel.Importar_XMLAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Importar_NFCeResponse velviza.ws_a3.velvizaSoap.Importar_NFCe(velviza.ws_a3.Importar_NFCeRequest request) {
            return base.Channel.Importar_NFCe(request);
        }
        
        public bool Importar_NFCe(string CNPJ, string Usuario, string Senha, System.Data.DataTable dtItens, System.Data.DataTable dtFinan, ref string strRetorno) {
            velviza.ws_a3.Importar_NFCeRequest inValue = new velviza.ws_a3.Importar_NFCeRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.dtItens = dtItens;
            inValue.dtFinan = dtFinan;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.Importar_NFCeResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Importar_NFCe(inValue);
            strRetorno = retVal.strRetorno;
            return retVal.Importar_NFCeResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Importar_NFCeResponse> Importar_NFCeAsync(velviza.ws_a3.Importar_NFCeRequest request) {
            return base.Channel.Importar_NFCeAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Importar_TXT_SaidaResponse velviza.ws_a3.velvizaSoap.Importar_TXT_Saida(velviza.ws_a3.Importar_TXT_SaidaRequest request) {
            return base.Channel.Importar_TXT_Saida(request);
        }
        
        public bool Importar_TXT_Saida(string CNPJ, string Usuario, string Senha, string ConteudoArquivo, ref string strRetorno, ref string strDados, string strNomeArq) {
            velviza.ws_a3.Importar_TXT_SaidaRequest inValue = new velviza.ws_a3.Importar_TXT_SaidaRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.ConteudoArquivo = ConteudoArquivo;
            inValue.strRetorno = strRetorno;
            inValue.strDados = strDados;
            inValue.strNomeArq = strNomeArq;
            velviza.ws_a3.Importar_TXT_SaidaResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Importar_TXT_Saida(inValue);
            strRetorno = retVal.strRetorno;
            strDados = retVal.strDados;
            return retVal.Importar_TXT_SaidaResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Importar_TXT_SaidaResponse> Importar_TXT_SaidaAsync(velviza.ws_a3.Importar_TXT_SaidaRequest request) {
            return base.Channel.Importar_TXT_SaidaAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.RecPag_DesfazLancamentosResponse velviza.ws_a3.velvizaSoap.RecPag_DesfazLancamentos(velviza.ws_a3.RecPag_DesfazLancamentosRequest request) {
            return base.Channel.RecPag_DesfazLancamentos(request);
        }
        
        public bool RecPag_DesfazLancamentos(string CNPJ, string Usuario, string Senha, bool Contas_a_Receber, bool Contas_a_Pagar, string Chave, ref string strRetorno) {
            velviza.ws_a3.RecPag_DesfazLancamentosRequest inValue = new velviza.ws_a3.RecPag_DesfazLancamentosRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.Contas_a_Receber = Contas_a_Receber;
            inValue.Contas_a_Pagar = Contas_a_Pagar;
            inValue.Chave = Chave;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.RecPag_DesfazLancamentosResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).RecPag_DesfazLancamentos(inValue);
            strRetorno = retVal.strRetorno;
            return retVal.RecPag_DesfazLancamentosResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.RecPag_DesfazLancamentosResponse> RecPag_DesfazLancamentosAsync(velviza.ws_a3.RecPag_DesfazLancamentosRequest request) {
            return base.Channel.RecPag_DesfazLancamentosAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.RecPagResponse velviza.ws_a3.velvizaSoap.RecPag(velviza.ws_a3.RecPagRequest request) {
            return base.Channel.RecPag(request);
        }
        
        public bool RecPag(string CNPJ, string Usuario, string Senha, bool Contas_a_Receber, bool Contas_a_Pagar, string CNPJ_CPF, string Nome, string Numero, string Serie_Parcela, string DataEmissao, string DataVencimento, string DataRecebimento_Pagamento, string Valor, string Historico, string Desconto, string Juro, string Multa, string Caixa_Banco, ref string strRetorno) {
            velviza.ws_a3.RecPagRequest inValue = new velviza.ws_a3.RecPagRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.Contas_a_Receber = Contas_a_Receber;
            inValue.Contas_a_Pagar = Contas_a_Pagar;
            inValue.CNPJ_CPF = CNPJ_CPF;
            inValue.Nome = Nome;
            inValue.Numero = Numero;
            inValue.Serie_Parcela = Serie_Parcela;
            inValue.DataEmissao = DataEmissao;
            inValue.DataVencimento = DataVencimento;
            inValue.DataRecebimento_Pagamento = DataRecebimento_Pagamento;
            inValue.Valor = Valor;
            inValue.Historico = Historico;
            inValue.Desconto = Desconto;
            inValue.Juro = Juro;
            inValue.Multa = Multa;
            inValue.Caixa_Banco = Caixa_Banco;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.RecPagResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).RecPag(inValue);
            strRetorno = retVal.strRetorno;
            return retVal.RecPagResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.RecPagResponse> RecPagAsync(velviza.ws_a3.RecPagRequest request) {
            return base.Channel.RecPagAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.RecPag_Ex1Response velviza.ws_a3.velvizaSoap.RecPag_Ex1(velviza.ws_a3.RecPag_Ex1Request request) {
            return base.Channel.RecPag_Ex1(request);
        }
        
        public bool RecPag_Ex1(string CNPJ, string Usuario, string Senha, bool Contas_a_Receber, bool Contas_a_Pagar, string CNPJ_CPF, string Nome, string Numero, string Serie_Parcela, string DataEmissao, string DataVencimento, string DataRecebimento_Pagamento, string Valor, string Historico, string Desconto, string Juro, string Multa, string Caixa_Banco, ref string strRetorno, string CodContaContabil) {
            velviza.ws_a3.RecPag_Ex1Request inValue = new velviza.ws_a3.RecPag_Ex1Request();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.Contas_a_Receber = Contas_a_Receber;
            inValue.Contas_a_Pagar = Contas_a_Pagar;
            inValue.CNPJ_CPF = CNPJ_CPF;
            inValue.Nome = Nome;
            inValue.Numero = Numero;
            inValue.Serie_Parcela = Serie_Parcela;
            inValue.DataEmissao = DataEmissao;
            inValue.DataVencimento = DataVencimento;
            inValue.DataRecebimento_Pagamento = DataRecebimento_Pagamento;
            inValue.Valor = Valor;
            inValue.Historico = Historico;
            inValue.Desconto = Desconto;
            inValue.Juro = Juro;
            inValue.Multa = Multa;
            inValue.Caixa_Banco = Caixa_Banco;
            inValue.strRetorno = strRetorno;
            inValue.CodContaContabil = CodContaContabil;
            velviza.ws_a3.RecPag_Ex1Response retVal = ((velviza.ws_a3.velvizaSoap)(this)).RecPag_Ex1(inValue);
            strRetorno = retVal.strRetorno;
            return retVal.RecPag_Ex1Result;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.RecPag_Ex1Response> RecPag_Ex1Async(velviza.ws_a3.RecPag_Ex1Request request) {
            return base.Channel.RecPag_Ex1Async(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.RecPag_ExResponse velviza.ws_a3.velvizaSoap.RecPag_Ex(velviza.ws_a3.RecPag_ExRequest request) {
            return base.Channel.RecPag_Ex(request);
        }
        
        public bool RecPag_Ex(string CNPJ, string Usuario, string Senha, bool Contas_a_Receber, bool Contas_a_Pagar, string CNPJ_CPF, string Nome, string Numero, string Serie_Parcela, string DataEmissao, string DataVencimento, string DataRecebimento_Pagamento, string Valor, string Historico, string Desconto, string Juro, string Multa, string Caixa_Banco, ref string strRetorno, string CodCentroCustoContabil, string CodContaContabil, string ValorRateio) {
            velviza.ws_a3.RecPag_ExRequest inValue = new velviza.ws_a3.RecPag_ExRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.Contas_a_Receber = Contas_a_Receber;
            inValue.Contas_a_Pagar = Contas_a_Pagar;
            inValue.CNPJ_CPF = CNPJ_CPF;
            inValue.Nome = Nome;
            inValue.Numero = Numero;
            inValue.Serie_Parcela = Serie_Parcela;
            inValue.DataEmissao = DataEmissao;
            inValue.DataVencimento = DataVencimento;
            inValue.DataRecebimento_Pagamento = DataRecebimento_Pagamento;
            inValue.Valor = Valor;
            inValue.Historico = Historico;
            inValue.Desconto = Desconto;
            inValue.Juro = Juro;
            inValue.Multa = Multa;
            inValue.Caixa_Banco = Caixa_Banco;
            inValue.strRetorno = strRetorno;
            inValue.CodCentroCustoContabil = CodCentroCustoContabil;
            inValue.CodContaContabil = CodContaContabil;
            inValue.ValorRateio = ValorRateio;
            velviza.ws_a3.RecPag_ExResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).RecPag_Ex(inValue);
            strRetorno = retVal.strRetorno;
            return retVal.RecPag_ExResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.RecPag_ExResponse> RecPag_ExAsync(velviza.ws_a3.RecPag_ExRequest request) {
            return base.Channel.RecPag_ExAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.RecPag_RevisaLancRateiosResponse velviza.ws_a3.velvizaSoap.RecPag_RevisaLancRateios(velviza.ws_a3.RecPag_RevisaLancRateiosRequest request) {
            return base.Channel.RecPag_RevisaLancRateios(request);
        }
        
        public bool RecPag_RevisaLancRateios(string CNPJ, string Usuario, string Senha, ref string strRetorno) {
            velviza.ws_a3.RecPag_RevisaLancRateiosRequest inValue = new velviza.ws_a3.RecPag_RevisaLancRateiosRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.RecPag_RevisaLancRateiosResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).RecPag_RevisaLancRateios(inValue);
            strRetorno = retVal.strRetorno;
            return retVal.RecPag_RevisaLancRateiosResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.RecPag_RevisaLancRateiosResponse> RecPag_RevisaLancRateiosAsync(velviza.ws_a3.RecPag_RevisaLancRateiosRequest request) {
            return base.Channel.RecPag_RevisaLancRateiosAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.RecPag_RegistrandoRateioResponse velviza.ws_a3.velvizaSoap.RecPag_RegistrandoRateio(velviza.ws_a3.RecPag_RegistrandoRateioRequest request) {
            return base.Channel.RecPag_RegistrandoRateio(request);
        }
        
        public bool RecPag_RegistrandoRateio(string CNPJ, string Usuario, string Senha, ref string rp_id, ref bool Contas_a_Pagar, ref string strRetorno) {
            velviza.ws_a3.RecPag_RegistrandoRateioRequest inValue = new velviza.ws_a3.RecPag_RegistrandoRateioRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.rp_id = rp_id;
            inValue.Contas_a_Pagar = Contas_a_Pagar;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.RecPag_RegistrandoRateioResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).RecPag_RegistrandoRateio(inValue);
            rp_id = retVal.rp_id;
            Contas_a_Pagar = retVal.Contas_a_Pagar;
            strRetorno = retVal.strRetorno;
            return retVal.RecPag_RegistrandoRateioResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.RecPag_RegistrandoRateioResponse> RecPag_RegistrandoRateioAsync(velviza.ws_a3.RecPag_RegistrandoRateioRequest request) {
            return base.Channel.RecPag_RegistrandoRateioAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Extrato_Bancario_OFXResponse velviza.ws_a3.velvizaSoap.Extrato_Bancario_OFX(velviza.ws_a3.Extrato_Bancario_OFXRequest request) {
            return base.Channel.Extrato_Bancario_OFX(request);
        }
        
        public bool Extrato_Bancario_OFX(string CNPJ, string Usuario, string Senha, string ConteudoArquivo_OFX, ref string strRetorno) {
            velviza.ws_a3.Extrato_Bancario_OFXRequest inValue = new velviza.ws_a3.Extrato_Bancario_OFXRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.ConteudoArquivo_OFX = ConteudoArquivo_OFX;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.Extrato_Bancario_OFXResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Extrato_Bancario_OFX(inValue);
            strRetorno = retVal.strRetorno;
            return retVal.Extrato_Bancario_OFXResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Extrato_Bancario_OFXResponse> Extrato_Bancario_OFXAsync(velviza.ws_a3.Extrato_Bancario_OFXRequest request) {
            return base.Channel.Extrato_Bancario_OFXAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.PlanoContasResponse velviza.ws_a3.velvizaSoap.PlanoContas(velviza.ws_a3.PlanoContasRequest request) {
            return base.Channel.PlanoContas(request);
        }
        
        public bool PlanoContas(string CNPJ, string Usuario, string Senha, string codigo_contabil, string descricao_do_plano_de_contas, string exportar_para, string nivel, ref string strRetorno) {
            velviza.ws_a3.PlanoContasRequest inValue = new velviza.ws_a3.PlanoContasRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.codigo_contabil = codigo_contabil;
            inValue.descricao_do_plano_de_contas = descricao_do_plano_de_contas;
            inValue.exportar_para = exportar_para;
            inValue.nivel = nivel;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.PlanoContasResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).PlanoContas(inValue);
            strRetorno = retVal.strRetorno;
            return retVal.PlanoContasResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.PlanoContasResponse> PlanoContasAsync(velviza.ws_a3.PlanoContasRequest request) {
            return base.Channel.PlanoContasAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.velviza_MensagemResponse velviza.ws_a3.velvizaSoap.velviza_Mensagem(velviza.ws_a3.velviza_MensagemRequest request) {
            return base.Channel.velviza_Mensagem(request);
        }
        
        public void velviza_Mensagem(string CNPJ, string Senha, string Texto, ref string strRetorno) {
            velviza.ws_a3.velviza_MensagemRequest inValue = new velviza.ws_a3.velviza_MensagemRequest();
            inValue.CNPJ = CNPJ;
            inValue.Senha = Senha;
            inValue.Texto = Texto;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.velviza_MensagemResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).velviza_Mensagem(inValue);
            strRetorno = retVal.strRetorno;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.velviza_MensagemResponse> velviza_MensagemAsync(velviza.ws_a3.velviza_MensagemRequest request) {
            return base.Channel.velviza_MensagemAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.velviza_CalendarioResponse velviza.ws_a3.velvizaSoap.velviza_Calendario(velviza.ws_a3.velviza_CalendarioRequest request) {
            return base.Channel.velviza_Calendario(request);
        }
        
        public void velviza_Calendario(string CNPJ, string Senha, System.DateTime Data, string Texto, ref string strRetorno) {
            velviza.ws_a3.velviza_CalendarioRequest inValue = new velviza.ws_a3.velviza_CalendarioRequest();
            inValue.CNPJ = CNPJ;
            inValue.Senha = Senha;
            inValue.Data = Data;
            inValue.Texto = Texto;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.velviza_CalendarioResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).velviza_Calendario(inValue);
            strRetorno = retVal.strRetorno;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.velviza_CalendarioResponse> velviza_CalendarioAsync(velviza.ws_a3.velviza_CalendarioRequest request) {
            return base.Channel.velviza_CalendarioAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.DocAnexosResponse velviza.ws_a3.velvizaSoap.DocAnexos(velviza.ws_a3.DocAnexosRequest request) {
            return base.Channel.DocAnexos(request);
        }
        
        public System.Data.DataSet DocAnexos(string Tipo, string CNPJ_Escritorio, string CNPJ_Cliente, string Usuario, string Senha, string strFiltro, string RetornarQuantosRegistros, ref string strRetorno) {
            velviza.ws_a3.DocAnexosRequest inValue = new velviza.ws_a3.DocAnexosRequest();
            inValue.Tipo = Tipo;
            inValue.CNPJ_Escritorio = CNPJ_Escritorio;
            inValue.CNPJ_Cliente = CNPJ_Cliente;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.strFiltro = strFiltro;
            inValue.RetornarQuantosRegistros = RetornarQuantosRegistros;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.DocAnexosResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).DocAnexos(inValue);
            strRetorno = retVal.strRetorno;
            return retVal.DocAnexosResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.DocAnexosResponse> DocAnexosAsync(velviza.ws_a3.DocAnexosRequest request) {
            return base.Channel.DocAnexosAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Conciliacao_Contabil_ArquivosResponse velviza.ws_a3.velvizaSoap.Conciliacao_Contabil_Arquivos(velviza.ws_a3.Conciliacao_Contabil_ArquivosRequest request) {
            return base.Channel.Conciliacao_Contabil_Arquivos(request);
        }
        
        public System.Data.DataSet Conciliacao_Contabil_Arquivos(string CNPJ, string Usuario, string Senha, string strFile, ref string strRetorno) {
            velviza.ws_a3.Conciliacao_Contabil_ArquivosRequest inValue = new velviza.ws_a3.Conciliacao_Contabil_ArquivosRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.strFile = strFile;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.Conciliacao_Contabil_ArquivosResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Conciliacao_Contabil_Arquivos(inValue);
            strRetorno = retVal.strRetorno;
            return retVal.Conciliacao_Contabil_ArquivosResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Conciliacao_Contabil_ArquivosResponse> Conciliacao_Contabil_ArquivosAsync(velviza.ws_a3.Conciliacao_Contabil_ArquivosRequest request) {
            return base.Channel.Conciliacao_Contabil_ArquivosAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Conciliacao_Contabil_RegistrosResponse velviza.ws_a3.velvizaSoap.Conciliacao_Contabil_Registros(velviza.ws_a3.Conciliacao_Contabil_RegistrosRequest request) {
            return base.Channel.Conciliacao_Contabil_Registros(request);
        }
        
        public System.Data.DataSet Conciliacao_Contabil_Registros(string CNPJ, string Usuario, string Senha, string strFile, ref string strRetorno) {
            velviza.ws_a3.Conciliacao_Contabil_RegistrosRequest inValue = new velviza.ws_a3.Conciliacao_Contabil_RegistrosRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.strFile = strFile;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.Conciliacao_Contabil_RegistrosResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Conciliacao_Contabil_Registros(inValue);
            strRetorno = retVal.strRetorno;
            return retVal.Conciliacao_Contabil_RegistrosResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Conciliacao_Contabil_RegistrosResponse> Conciliacao_Contabil_RegistrosAsync(velviza.ws_a3.Conciliacao_Contabil_RegistrosRequest request) {
            return base.Channel.Conciliacao_Contabil_RegistrosAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Conciliacao_Contabil_RegistrosExResponse velviza.ws_a3.velvizaSoap.Conciliacao_Contabil_RegistrosEx(velviza.ws_a3.Conciliacao_Contabil_RegistrosExRequest request) {
            return base.Channel.Conciliacao_Contabil_RegistrosEx(request);
        }
        
        public System.Data.DataSet Conciliacao_Contabil_RegistrosEx(string CNPJ, string Usuario, string Senha, string strFile, ref string strRetorno, ref string LayoutExportacao) {
            velviza.ws_a3.Conciliacao_Contabil_RegistrosExRequest inValue = new velviza.ws_a3.Conciliacao_Contabil_RegistrosExRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.strFile = strFile;
            inValue.strRetorno = strRetorno;
            inValue.LayoutExportacao = LayoutExportacao;
            velviza.ws_a3.Conciliacao_Contabil_RegistrosExResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Conciliacao_Contabil_RegistrosEx(inValue);
            strRetorno = retVal.strRetorno;
            LayoutExportacao = retVal.LayoutExportacao;
            return retVal.Conciliacao_Contabil_RegistrosExResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Conciliacao_Contabil_RegistrosExResponse> Conciliacao_Contabil_RegistrosExAsync(velviza.ws_a3.Conciliacao_Contabil_RegistrosExRequest request) {
            return base.Channel.Conciliacao_Contabil_RegistrosExAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Conciliacao_Contabil_RegistrosExDeParaResponse velviza.ws_a3.velvizaSoap.Conciliacao_Contabil_RegistrosExDePara(velviza.ws_a3.Conciliacao_Contabil_RegistrosExDeParaRequest request) {
            return base.Channel.Conciliacao_Contabil_RegistrosExDePara(request);
        }
        
        public System.Data.DataSet Conciliacao_Contabil_RegistrosExDePara(string CNPJ, string Usuario, string Senha, string strFile, ref string strRetorno, ref string LayoutExportacao) {
            velviza.ws_a3.Conciliacao_Contabil_RegistrosExDeParaRequest inValue = new velviza.ws_a3.Conciliacao_Contabil_RegistrosExDeParaRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.strFile = strFile;
            inValue.strRetorno = strRetorno;
            inValue.LayoutExportacao = LayoutExportacao;
            velviza.ws_a3.Conciliacao_Contabil_RegistrosExDeParaResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Conciliacao_Contabil_RegistrosExDePara(inValue);
            strRetorno = retVal.strRetorno;
            LayoutExportacao = retVal.LayoutExportacao;
            return retVal.Conciliacao_Contabil_RegistrosExDeParaResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Conciliacao_Contabil_RegistrosExDeParaResponse> Conciliacao_Contabil_RegistrosExDeParaAsync(velviza.ws_a3.Conciliacao_Contabil_RegistrosExDeParaRequest request) {
            return base.Channel.Conciliacao_Contabil_RegistrosExDeParaAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.ClientesResponse velviza.ws_a3.velvizaSoap.Clientes(velviza.ws_a3.ClientesRequest request) {
            return base.Channel.Clientes(request);
        }
        
        public System.Data.DataSet Clientes(ref string strErro) {
            velviza.ws_a3.ClientesRequest inValue = new velviza.ws_a3.ClientesRequest();
            inValue.strErro = strErro;
            velviza.ws_a3.ClientesResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Clientes(inValue);
            strErro = retVal.strErro;
            return retVal.ClientesResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.ClientesResponse> ClientesAsync(velviza.ws_a3.ClientesRequest request) {
            return base.Channel.ClientesAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.FornecedorResponse velviza.ws_a3.velvizaSoap.Fornecedor(velviza.ws_a3.FornecedorRequest request) {
            return base.Channel.Fornecedor(request);
        }
        
        public System.Data.DataSet Fornecedor(ref string strErro) {
            velviza.ws_a3.FornecedorRequest inValue = new velviza.ws_a3.FornecedorRequest();
            inValue.strErro = strErro;
            velviza.ws_a3.FornecedorResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Fornecedor(inValue);
            strErro = retVal.strErro;
            return retVal.FornecedorResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.FornecedorResponse> FornecedorAsync(velviza.ws_a3.FornecedorRequest request) {
            return base.Channel.FornecedorAsync(request);
        }

        public bool ValidaCNPJ(string CNPJ) {
            return base.Channel.ValidaCNPJ(CNPJ);
        }
        
        public System.Threading.Tasks.Task<bool> ValidaCNPJAsync(string CNPJ) {
            return base.Channel.ValidaCNPJAsync(CNPJ);
        }

        public string ConsultaCodigoMunicipio(string strCidade, string strUF) {
            return base.Channel.ConsultaCodigoMunicipio(strCidade, strUF);
        }
        
        public System.Threading.Tasks.Task<string> ConsultaCodigoMunicipioAsync(string strCidade, string strUF) {
            return base.Channel.ConsultaCodigoMunicipioAsync(strCidade, strUF);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.ValidaCPFResponse velviza.ws_a3.velvizaSoap.ValidaCPF(velviza.ws_a3.ValidaCPFRequest request) {
            return base.Channel.ValidaCPF(request);
        }
        
        public bool ValidaCPF(ref string CPF) {
            velviza.ws_a3.ValidaCPFRequest inValue = new velviza.ws_a3.ValidaCPFRequest();
            inValue.CPF = CPF;
            velviza.ws_a3.ValidaCPFResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).ValidaCPF(inValue);
            CPF = retVal.CPF;
            return retVal.ValidaCPFResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.ValidaCPFResponse> ValidaCPFAsync(velviza.ws_a3.ValidaCPFRequest request) {
            return base.Channel.ValidaCPFAsync(request);
        }

        public string ConsultaLicenciamento(string CNPJ) {
            return base.Channel.ConsultaLicenciamento(CNPJ);
        }
        
        public System.Threading.Tasks.Task<string> ConsultaLicenciamentoAsync(string CNPJ) {
            return base.Channel.ConsultaLicenciamentoAsync(CNPJ);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.BuscaNFeResponse velviza.ws_a3.velvizaSoap.BuscaNFe(velviza.ws_a3.BuscaNFeRequest request) {
            return base.Channel.BuscaNFe(request);
        }
        
        public bool BuscaNFe(string CNPJ, string Usuario, string Senha, ref string strRetorno, string ultNSU, ref string ultNSUConsultado) {
            velviza.ws_a3.BuscaNFeRequest inValue = new velviza.ws_a3.BuscaNFeRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.strRetorno = strRetorno;
            inValue.ultNSU = ultNSU;
            inValue.ultNSUConsultado = ultNSUConsultado;
            velviza.ws_a3.BuscaNFeResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).BuscaNFe(inValue);
            strRetorno = retVal.strRetorno;
            ultNSUConsultado = retVal.ultNSUConsultado;
            return retVal.BuscaNFeResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.BuscaNFeResponse> BuscaNFeAsync(velviza.ws_a3.BuscaNFeRequest request) {
            return base.Channel.BuscaNFeAsync(request);
        }

        public bool BoletoNet(string Licenca, string strDados) {
            return base.Channel.BoletoNet(Licenca, strDados);
        }
        
        public System.Threading.Tasks.Task<bool> BoletoNetAsync(string Licenca, string strDados) {
            return base.Channel.BoletoNetAsync(Licenca, strDados);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Top_EnviarResponse velviza.ws_a3.velvizaSoap.Top_Enviar(velviza.ws_a3.Top_EnviarRequest request) {
            return base.Channel.Top_Enviar(request);
        }
        
        public void Top_Enviar(string CNPJ, string srChaveSeguranca, byte[] ConteudoBinario) {
            velviza.ws_a3.Top_EnviarRequest inValue = new velviza.ws_a3.Top_EnviarRequest();
            inValue.CNPJ = CNPJ;
            inValue.srChaveSeguranca = srChaveSeguranca;
            inValue.ConteudoBinario = ConteudoBinario;
            velviza.ws_a3.Top_EnviarResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Top_Enviar(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<velviza.ws_a3.Top_EnviarResponse> velviza.ws_a3.velvizaSoap.Top_EnviarAsync(velviza.ws_a3.Top_EnviarRequest request) {
            return base.Channel.Top_EnviarAsync(request);
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Top_EnviarResponse> Top_EnviarAsync(string CNPJ, string srChaveSeguranca, byte[] ConteudoBinario) {
            velviza.ws_a3.Top_EnviarRequest inValue = new velviza.ws_a3.Top_EnviarRequest();
            inValue.CNPJ = CNPJ;
            inValue.srChaveSeguranca = srChaveSeguranca;
            inValue.ConteudoBinario = ConteudoBinario;
            return ((velviza.ws_a3.velvizaSoap)(this)).Top_EnviarAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Mobile_LoginResponse velviza.ws_a3.velvizaSoap.Mobile_Login(velviza.ws_a3.Mobile_LoginRequest request) {
            return base.Channel.Mobile_Login(request);
        }
        
        public bool Mobile_Login(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno) {
            velviza.ws_a3.Mobile_LoginRequest inValue = new velviza.ws_a3.Mobile_LoginRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.srChaveSeguranca = srChaveSeguranca;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.Mobile_LoginResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Mobile_Login(inValue);
            strRetorno = retVal.strRetorno;
            return retVal.Mobile_LoginResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Mobile_LoginResponse> Mobile_LoginAsync(velviza.ws_a3.Mobile_LoginRequest request) {
            return base.Channel.Mobile_LoginAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Mobile_NFeResponse velviza.ws_a3.velvizaSoap.Mobile_NFe(velviza.ws_a3.Mobile_NFeRequest request) {
            return base.Channel.Mobile_NFe(request);
        }
        
        public bool Mobile_NFe(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno) {
            velviza.ws_a3.Mobile_NFeRequest inValue = new velviza.ws_a3.Mobile_NFeRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.srChaveSeguranca = srChaveSeguranca;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.Mobile_NFeResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Mobile_NFe(inValue);
            strRetorno = retVal.strRetorno;
            return retVal.Mobile_NFeResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Mobile_NFeResponse> Mobile_NFeAsync(velviza.ws_a3.Mobile_NFeRequest request) {
            return base.Channel.Mobile_NFeAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Mobile_NFSeResponse velviza.ws_a3.velvizaSoap.Mobile_NFSe(velviza.ws_a3.Mobile_NFSeRequest request) {
            return base.Channel.Mobile_NFSe(request);
        }
        
        public bool Mobile_NFSe(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno) {
            velviza.ws_a3.Mobile_NFSeRequest inValue = new velviza.ws_a3.Mobile_NFSeRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.srChaveSeguranca = srChaveSeguranca;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.Mobile_NFSeResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Mobile_NFSe(inValue);
            strRetorno = retVal.strRetorno;
            return retVal.Mobile_NFSeResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Mobile_NFSeResponse> Mobile_NFSeAsync(velviza.ws_a3.Mobile_NFSeRequest request) {
            return base.Channel.Mobile_NFSeAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Mobile_VaptVuptResponse velviza.ws_a3.velvizaSoap.Mobile_VaptVupt(velviza.ws_a3.Mobile_VaptVuptRequest request) {
            return base.Channel.Mobile_VaptVupt(request);
        }
        
        public bool Mobile_VaptVupt(string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno) {
            velviza.ws_a3.Mobile_VaptVuptRequest inValue = new velviza.ws_a3.Mobile_VaptVuptRequest();
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.srChaveSeguranca = srChaveSeguranca;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.Mobile_VaptVuptResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Mobile_VaptVupt(inValue);
            strRetorno = retVal.strRetorno;
            return retVal.Mobile_VaptVuptResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Mobile_VaptVuptResponse> Mobile_VaptVuptAsync(velviza.ws_a3.Mobile_VaptVuptRequest request) {
            return base.Channel.Mobile_VaptVuptAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Mobile_NFCeResponse velviza.ws_a3.velvizaSoap.Mobile_NFCe(velviza.ws_a3.Mobile_NFCeRequest request) {
            return base.Channel.Mobile_NFCe(request);
        }
        
        public bool Mobile_NFCe(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno) {
            velviza.ws_a3.Mobile_NFCeRequest inValue = new velviza.ws_a3.Mobile_NFCeRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.srChaveSeguranca = srChaveSeguranca;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.Mobile_NFCeResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Mobile_NFCe(inValue);
            strRetorno = retVal.strRetorno;
            return retVal.Mobile_NFCeResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Mobile_NFCeResponse> Mobile_NFCeAsync(velviza.ws_a3.Mobile_NFCeRequest request) {
            return base.Channel.Mobile_NFCeAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Mobile_TicketResponse velviza.ws_a3.velvizaSoap.Mobile_Ticket(velviza.ws_a3.Mobile_TicketRequest request) {
            return base.Channel.Mobile_Ticket(request);
        }
        
        public bool Mobile_Ticket(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno) {
            velviza.ws_a3.Mobile_TicketRequest inValue = new velviza.ws_a3.Mobile_TicketRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.srChaveSeguranca = srChaveSeguranca;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.Mobile_TicketResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Mobile_Ticket(inValue);
            strRetorno = retVal.strRetorno;
            return retVal.Mobile_TicketResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Mobile_TicketResponse> Mobile_TicketAsync(velviza.ws_a3.Mobile_TicketRequest request) {
            return base.Channel.Mobile_TicketAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Mobile_ERPResponse velviza.ws_a3.velvizaSoap.Mobile_ERP(velviza.ws_a3.Mobile_ERPRequest request) {
            return base.Channel.Mobile_ERP(request);
        }
        
        public bool Mobile_ERP(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno) {
            velviza.ws_a3.Mobile_ERPRequest inValue = new velviza.ws_a3.Mobile_ERPRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.srChaveSeguranca = srChaveSeguranca;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.Mobile_ERPResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Mobile_ERP(inValue);
            strRetorno = retVal.strRetorno;
            return retVal.Mobile_ERPResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Mobile_ERPResponse> Mobile_ERPAsync(velviza.ws_a3.Mobile_ERPRequest request) {
            return base.Channel.Mobile_ERPAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Mobile_InfoResponse velviza.ws_a3.velvizaSoap.Mobile_Info(velviza.ws_a3.Mobile_InfoRequest request) {
            return base.Channel.Mobile_Info(request);
        }
        
        public bool Mobile_Info(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno) {
            velviza.ws_a3.Mobile_InfoRequest inValue = new velviza.ws_a3.Mobile_InfoRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.srChaveSeguranca = srChaveSeguranca;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.Mobile_InfoResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Mobile_Info(inValue);
            strRetorno = retVal.strRetorno;
            return retVal.Mobile_InfoResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Mobile_InfoResponse> Mobile_InfoAsync(velviza.ws_a3.Mobile_InfoRequest request) {
            return base.Channel.Mobile_InfoAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Mobile_SMSResponse velviza.ws_a3.velvizaSoap.Mobile_SMS(velviza.ws_a3.Mobile_SMSRequest request) {
            return base.Channel.Mobile_SMS(request);
        }
        
        public bool Mobile_SMS(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno) {
            velviza.ws_a3.Mobile_SMSRequest inValue = new velviza.ws_a3.Mobile_SMSRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.srChaveSeguranca = srChaveSeguranca;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.Mobile_SMSResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Mobile_SMS(inValue);
            strRetorno = retVal.strRetorno;
            return retVal.Mobile_SMSResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Mobile_SMSResponse> Mobile_SMSAsync(velviza.ws_a3.Mobile_SMSRequest request) {
            return base.Channel.Mobile_SMSAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Mobile_ClientesResponse velviza.ws_a3.velvizaSoap.Mobile_Clientes(velviza.ws_a3.Mobile_ClientesRequest request) {
            return base.Channel.Mobile_Clientes(request);
        }
        
        public System.Data.DataSet Mobile_Clientes(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno) {
            velviza.ws_a3.Mobile_ClientesRequest inValue = new velviza.ws_a3.Mobile_ClientesRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.srChaveSeguranca = srChaveSeguranca;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.Mobile_ClientesResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Mobile_Clientes(inValue);
            strRetorno = retVal.strRetorno;
            return retVal.Mobile_ClientesResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Mobile_ClientesResponse> Mobile_ClientesAsync(velviza.ws_a3.Mobile_ClientesRequest request) {
            return base.Channel.Mobile_ClientesAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Mobile_Select_DSResponse velviza.ws_a3.velvizaSoap.Mobile_Select_DS(velviza.ws_a3.Mobile_Select_DSRequest request) {
            return base.Channel.Mobile_Select_DS(request);
        }
        
        public System.Data.DataSet Mobile_Select_DS(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, string strSelect, ref string strRetorno) {
            velviza.ws_a3.Mobile_Select_DSRequest inValue = new velviza.ws_a3.Mobile_Select_DSRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.srChaveSeguranca = srChaveSeguranca;
            inValue.strSelect = strSelect;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.Mobile_Select_DSResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Mobile_Select_DS(inValue);
            strRetorno = retVal.strRetorno;
            return retVal.Mobile_Select_DSResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Mobile_Select_DSResponse> Mobile_Select_DSAsync(velviza.ws_a3.Mobile_Select_DSRequest request) {
            return base.Channel.Mobile_Select_DSAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Mobile_SelectResponse velviza.ws_a3.velvizaSoap.Mobile_Select(velviza.ws_a3.Mobile_SelectRequest request) {
            return base.Channel.Mobile_Select(request);
        }
        
        public string Mobile_Select(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, string strSelect, string strCampo, ref string strRetorno) {
            velviza.ws_a3.Mobile_SelectRequest inValue = new velviza.ws_a3.Mobile_SelectRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.srChaveSeguranca = srChaveSeguranca;
            inValue.strSelect = strSelect;
            inValue.strCampo = strCampo;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.Mobile_SelectResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Mobile_Select(inValue);
            strRetorno = retVal.strRetorno;
            return retVal.Mobile_SelectResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Mobile_SelectResponse> Mobile_SelectAsync(velviza.ws_a3.Mobile_SelectRequest request) {
            return base.Channel.Mobile_SelectAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        velviza.ws_a3.Mobile_SQLResponse velviza.ws_a3.velvizaSoap.Mobile_SQL(velviza.ws_a3.Mobile_SQLRequest request) {
            return base.Channel.Mobile_SQL(request);
        }
        
        public string Mobile_SQL(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, string strSQL, ref string strRetorno) {
            velviza.ws_a3.Mobile_SQLRequest inValue = new velviza.ws_a3.Mobile_SQLRequest();
            inValue.CNPJ = CNPJ;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.srChaveSeguranca = srChaveSeguranca;
            inValue.strSQL = strSQL;
            inValue.strRetorno = strRetorno;
            velviza.ws_a3.Mobile_SQLResponse retVal = ((velviza.ws_a3.velvizaSoap)(this)).Mobile_SQL(inValue);
            strRetorno = retVal.strRetorno;
            return retVal.Mobile_SQLResult;
        }
        
        public System.Threading.Tasks.Task<velviza.ws_a3.Mobile_SQLResponse> Mobile_SQLAsync(velviza.ws_a3.Mobile_SQLRequest request) {
            return base.Channel.Mobile_SQLAsync(request);
        }
        
        public void registro_log(string CNPJ, string Usuario, string Senha, string IP_Internet, string IP_Local, string nome_computador, string nome_usuario, string nome_navegador, string versao_navegador, string sistema, string strC14_C30) {
            base.Channel.registro_log(CNPJ, Usuario, Senha, IP_Internet, IP_Local, nome_computador, nome_usuario, nome_navegador, versao_navegador, sistema, strC14_C30);
        }

        public System.Threading.Tasks.Task registro_logAsync(string CNPJ, string Usuario, string Senha, string IP_Internet, string IP_Local, string nome_computador, string nome_usuario, string nome_navegador, string versao_navegador, string sistema, string strC14_C30) {
            return base.Channel.registro_logAsync(CNPJ, Usuario, Senha, IP_Internet, IP_Local, nome_computador, nome_usuario, nome_navegador, versao_navegador, sistema, strC14_C30);
        }
    }
}
