using Mobile_ImagensRequest = velviza.ws_a3.Mobile_ImagensRequest;
using Mobile_ImagensResponse = velviza.ws_a3.Mobile_ImagensResponse;
using Importar_DocAnexosRequest = velviza.ws_a3.Importar_DocAnexosRequest;
using Importar_DocAnexosResponse = velviza.ws_a3.Importar_DocAnexosResponse;
using Baixar_DocAnexosRequest = velviza.ws_a3.Baixar_DocAnexosRequest;
namespace velviza.ws_velviza {
    using System.Data;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Baixar_DocAnexosResponse", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public class Baixar_DocAnexosResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Baixar_DocAnexosResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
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
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Top_Enviar", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public class Top_EnviarRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=0)]
        public string CNPJ;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=1)]
        public string srChaveSeguranca;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jaldeza.example/velviza", Order=2)]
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
    [System.ServiceModel.MessageContractAttribute(WrapperName="Top_EnviarResponse", WrapperNamespace="http://jaldeza.example/velviza", IsWrapped=true)]
    public class Top_EnviarResponse {
        
        public Top_EnviarResponse() {
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class velvizaSoapClient : System.ServiceModel.ClientBase<velvizaSoap>, velvizaSoap {
        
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
        
        public bool velviza_TestaConexao() {
            return base.Channel.velviza_TestaConexao();
        }
        
        public bool Valida_velviza(string CNPJ_CPF, ref string strErro) {
            return base.Channel.Valida_velviza(CNPJ_CPF, ref strErro);
        }
        
        public bool Valida_velviza_ex(string CNPJ_CPF, ref string strErro) {
            return base.Channel.Valida_velviza_ex(CNPJ_CPF, ref strErro);
        }
        
        public bool Valida_velviza_CertificadoA3(string CNPJ_CPF, ref string strErro) {
            return base.Channel.Valida_velviza_CertificadoA3(CNPJ_CPF, ref strErro);
        }
        
        public bool Valida_velviza_ProcessamentoCloud(string CNPJ_CPF, ref string strErro) {
            return base.Channel.Valida_velviza_ProcessamentoCloud(CNPJ_CPF, ref strErro);
        }
        
        public bool velviza_Busca_DadosCliente(string CNPJ_CPF, string Usuario, string Senha, ref string Nome_Cliente, ref string e_mail_Cliente, ref string URL, ref string Escritorio, ref string Escritorio_Email, ref System.Data.DataSet dt_EmpIntegradas, ref string strRetorno) {
            return base.Channel.velviza_Busca_DadosCliente(CNPJ_CPF, Usuario, Senha, ref Nome_Cliente, ref e_mail_Cliente, ref URL, ref Escritorio, ref Escritorio_Email, ref dt_EmpIntegradas, ref strRetorno);
        }
        
        public bool ValidaCNPJCPF(string CNPJCPF) {
            return base.Channel.ValidaCNPJCPF(CNPJCPF);
        }
        
        public void BuscaDadosCNPJ(ref string CNPJ, ref string complemento, ref string nome, ref string telefone, ref string email, ref string bairro, ref string logradouro, ref string numero, ref string cep, ref string municipio, ref string uf, ref string fantasia, ref string cod_cidade, ref string abertura, ref string situacao, ref string natureza_juridica, ref string ultima_atualizacao, ref string status, ref string strErroBuscaCNPJ) {
            base.Channel.BuscaDadosCNPJ(ref CNPJ, ref complemento, ref nome, ref telefone, ref email, ref bairro, ref logradouro, ref numero, ref cep, ref municipio, ref uf, ref fantasia, ref cod_cidade, ref abertura, ref situacao, ref natureza_juridica, ref ultima_atualizacao, ref status, ref strErroBuscaCNPJ);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Mobile_ImagensResponse velvizaSoap.Mobile_Imagens(Mobile_ImagensRequest request) {
            return base.Channel.Mobile_Imagens(request);
        }
        
        public string Mobile_Imagens(string login, byte[] ConteudoBinario, string _extensao, string srChaveSeguranca) {
            Mobile_ImagensRequest inValue = new Mobile_ImagensRequest();
            inValue.login = login;
            inValue.ConteudoBinario = ConteudoBinario;
            inValue._extensao = _extensao;
            inValue.srChaveSeguranca = srChaveSeguranca;
            Mobile_ImagensResponse retVal = ((velvizaSoap)(this)).Mobile_Imagens(inValue);
            return retVal.Mobile_ImagensResult;
        }
        
        public void velviza_EnviarEmail(string CNPJ, string Senha, string emailDestino, string assunto, string textoEmail, ref string strRetorno) {
            base.Channel.velviza_EnviarEmail(CNPJ, Senha, emailDestino, assunto, textoEmail, ref strRetorno);
        }
        
        public void SolicitarAutorizacao(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno, string chaveEquipamento, string InformacoesAdicionais) {
            base.Channel.SolicitarAutorizacao(CNPJ, Usuario, Senha, srChaveSeguranca, ref strRetorno, chaveEquipamento, InformacoesAdicionais);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Importar_DocAnexosResponse velvizaSoap.Importar_DocAnexos(Importar_DocAnexosRequest request) {
            return base.Channel.Importar_DocAnexos(request);
        }
        
        public bool Importar_DocAnexos(string Tipo, string CNPJ_Escritorio, string CNPJ_Cliente, string Usuario, string Senha, string FileName, byte[] ConteudoBinario, string Descricao, ref string Protocolo, ref string strRetorno) {
            Importar_DocAnexosRequest inValue = new Importar_DocAnexosRequest();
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
            Importar_DocAnexosResponse retVal = ((velvizaSoap)(this)).Importar_DocAnexos(inValue);
            Protocolo = retVal.Protocolo;
            strRetorno = retVal.strRetorno;
            return retVal.Importar_DocAnexosResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Baixar_DocAnexosResponse velvizaSoap.Baixar_DocAnexos(Baixar_DocAnexosRequest request) {
            return base.Channel.Baixar_DocAnexos(request);
        }
        
        public byte[] Baixar_DocAnexos(string Tipo, string CNPJ_Escritorio, string CNPJ_Cliente, string Usuario, string Senha, string FileName, ref string strRetorno) {
            Baixar_DocAnexosRequest inValue = new Baixar_DocAnexosRequest();
            inValue.Tipo = Tipo;
            inValue.CNPJ_Escritorio = CNPJ_Escritorio;
            inValue.CNPJ_Cliente = CNPJ_Cliente;
            inValue.Usuario = Usuario;
            inValue.Senha = Senha;
            inValue.FileName = FileName;
            inValue.strRetorno = strRetorno;
            Baixar_DocAnexosResponse retVal = ((velvizaSoap)(this)).Baixar_DocAnexos(inValue);
            strRetorno = retVal.strRetorno;
            return retVal.Baixar_DocAnexosResult;
        }
        
        public bool Baixar_XML_Dia(string CNPJ, string Usuario, string Senha, ref DataSet ds_XML, string Modelo, string Dia, string Mes, string Ano, ref string strRetorno) {
            return base.Channel.Baixar_XML_Dia(CNPJ, Usuario, Senha, ref ds_XML, Modelo, Dia, Mes, Ano, ref strRetorno);
        }
        
        public bool Baixar_XML(string CNPJ, string Usuario, string Senha, ref DataSet ds_XML, string Modelo, string Mes, string Ano, ref string strRetorno) {
            return base.Channel.Baixar_XML(CNPJ, Usuario, Senha, ref ds_XML, Modelo, Mes, Ano, ref strRetorno);
        }
        
        public bool Importar_XML(string CNPJ, string Usuario, string Senha, string ConteudoArquivo, bool NFEntrada, bool NFSaida, ref string strRetorno) {
            return base.Channel.Importar_XML(CNPJ, Usuario, Senha, ConteudoArquivo, NFEntrada, NFSaida, ref strRetorno);
        }
        
        public bool Importar_NFCe(string CNPJ, string Usuario, string Senha, System.Data.DataTable dtItens, System.Data.DataTable dtFinan, ref string strRetorno) {
            return base.Channel.Importar_NFCe(CNPJ, Usuario, Senha, dtItens, dtFinan, ref strRetorno);
        }
        
        public bool Importar_TXT_Saida(string CNPJ, string Usuario, string Senha, string ConteudoArquivo, ref string strRetorno, ref string strDados, string strNomeArq) {
            return base.Channel.Importar_TXT_Saida(CNPJ, Usuario, Senha, ConteudoArquivo, ref strRetorno, ref strDados, strNomeArq);
        }
        
        public bool RecPag_DesfazLancamentos(string CNPJ, string Usuario, string Senha, bool Contas_a_Receber, bool Contas_a_Pagar, string Chave, ref string strRetorno) {
            return base.Channel.RecPag_DesfazLancamentos(CNPJ, Usuario, Senha, Contas_a_Receber, Contas_a_Pagar, Chave, ref strRetorno);
        }
        
        public bool RecPag(string CNPJ, string Usuario, string Senha, bool Contas_a_Receber, bool Contas_a_Pagar, string CNPJ_CPF, string Nome, string Numero, string Serie_Parcela, string DataEmissao, string DataVencimento, string DataRecebimento_Pagamento, string Valor, string Historico, string Desconto, string Juro, string Multa, string Caixa_Banco, ref string strRetorno) {
            return base.Channel.RecPag(CNPJ, Usuario, Senha, Contas_a_Receber, Contas_a_Pagar, CNPJ_CPF, Nome, Numero, Serie_Parcela, DataEmissao, DataVencimento, DataRecebimento_Pagamento, Valor, Historico, Desconto, Juro, Multa, Caixa_Banco, ref strRetorno);
        }
        
        public bool RecPag_Ex1(string CNPJ, string Usuario, string Senha, bool Contas_a_Receber, bool Contas_a_Pagar, string CNPJ_CPF, string Nome, string Numero, string Serie_Parcela, string DataEmissao, string DataVencimento, string DataRecebimento_Pagamento, string Valor, string Historico, string Desconto, string Juro, string Multa, string Caixa_Banco, ref string strRetorno, string CodContaContabil) {
            return base.Channel.RecPag_Ex1(CNPJ, Usuario, Senha, Contas_a_Receber, Contas_a_Pagar, CNPJ_CPF, Nome, Numero, Serie_Parcela, DataEmissao, DataVencimento, DataRecebimento_Pagamento, Valor, Historico, Desconto, Juro, Multa, Caixa_Banco, ref strRetorno, CodContaContabil);
        }
        
        public bool RecPag_Ex(string CNPJ, string Usuario, string Senha, bool Contas_a_Receber, bool Contas_a_Pagar, string CNPJ_CPF, string Nome, string Numero, string Serie_Parcela, string DataEmissao, string DataVencimento, string DataRecebimento_Pagamento, string Valor, string Historico, string Desconto, string Juro, string Multa, string Caixa_Banco, ref string strRetorno, string CodCentroCustoContabil, string CodContaContabil, string ValorRateio) {
            return base.Channel.RecPag_Ex(CNPJ, Usuario, Senha, Contas_a_Receber, Contas_a_Pagar, CNPJ_CPF, Nome, Numero, Serie_Parcela, DataEmissao, DataVencimento, DataRecebimento_Pagamento, Valor, Historico, Desconto, Juro, Multa, Caixa_Banco, ref strRetorno, CodCentroCustoContabil, CodContaContabil, ValorRateio);
        }

        public bool RecPag_RevisaLancRateios(string CNPJ, string Usuario, string Senha, ref string strRetorno) {
            return base.Channel.RecPag_RevisaLancRateios(CNPJ, Usuario, Senha, ref strRetorno);
        }

        public bool RecPag_RegistrandoRateio(string CNPJ, string Usuario, string Senha, ref string rp_id, ref bool Contas_a_Pagar, ref string strRetorno) {
            return base.Channel.RecPag_RegistrandoRateio(CNPJ, Usuario, Senha, ref rp_id, ref Contas_a_Pagar, ref strRetorno);
        }
        
        public bool Extrato_Bancario_OFX(string CNPJ, string Usuario, string Senha, string ConteudoArquivo_OFX, ref string strRetorno) {
            return base.Channel.Extrato_Bancario_OFX(CNPJ, Usuario, Senha, ConteudoArquivo_OFX, ref strRetorno);
        }
        
        public bool PlanoContas(string CNPJ, string Usuario, string Senha, string codigo_contabil, string descricao_do_plano_de_contas, string exportar_para, string nivel, ref string strRetorno) {
            return base.Channel.PlanoContas(CNPJ, Usuario, Senha, codigo_contabil, descricao_do_plano_de_contas, exportar_para, nivel, ref strRetorno);
        }
        
        public void velviza_Mensagem(string CNPJ, string Senha, string Texto, ref string strRetorno) {
            base.Channel.velviza_Mensagem(CNPJ, Senha, Texto, ref strRetorno);
        }
        
        public void velviza_Calendario(string CNPJ, string Senha, System.DateTime Data, string Texto, ref string strRetorno) {
            base.Channel.velviza_Calendario(CNPJ, Senha, Data, Texto, ref strRetorno);
        }
        
        public System.Data.DataSet DocAnexos(string Tipo, string CNPJ_Escritorio, string CNPJ_Cliente, string Usuario, string Senha, string strFiltro, string RetornarQuantosRegistros, ref string strRetorno) {
            return base.Channel.DocAnexos(Tipo, CNPJ_Escritorio, CNPJ_Cliente, Usuario, Senha, strFiltro, RetornarQuantosRegistros, ref strRetorno);
        }
        
        public System.Data.DataSet Conciliacao_Contabil_Arquivos(string CNPJ, string Usuario, string Senha, string strFile, ref string strRetorno) {
            return base.Channel.Conciliacao_Contabil_Arquivos(CNPJ, Usuario, Senha, strFile, ref strRetorno);
        }
        
        public System.Data.DataSet Conciliacao_Contabil_Registros(string CNPJ, string Usuario, string Senha, string strFile, ref string strRetorno) {
            return base.Channel.Conciliacao_Contabil_Registros(CNPJ, Usuario, Senha, strFile, ref strRetorno);
        }
        
        public System.Data.DataSet Conciliacao_Contabil_RegistrosEx(string CNPJ, string Usuario, string Senha, string strFile, ref string strRetorno, ref string LayoutExportacao) {
            return base.Channel.Conciliacao_Contabil_RegistrosEx(CNPJ, Usuario, Senha, strFile, ref strRetorno, ref LayoutExportacao);
        }
        
        public System.Data.DataSet Conciliacao_Contabil_RegistrosExDePara(string CNPJ, string Usuario, string Senha, string strFile, ref string strRetorno, ref string LayoutExportacao) {
            return base.Channel.Conciliacao_Contabil_RegistrosExDePara(CNPJ, Usuario, Senha, strFile, ref strRetorno, ref LayoutExportacao);
        }
        
        public System.Data.DataSet Clientes(ref string strErro) {
            return base.Channel.Clientes(ref strErro);
        }
        
        public System.Data.DataSet Fornecedor(ref string strErro) {
            return base.Channel.Fornecedor(ref strErro);
        }
        
        public bool ValidaCNPJ(string CNPJ) {
            return base.Channel.ValidaCNPJ(CNPJ);
        }
        
        public string ConsultaCodigoMunicipio(string strCidade, string strUF) {
            return base.Channel.ConsultaCodigoMunicipio(strCidade, strUF);
        }
        
        public bool ValidaCPF(ref string CPF) {
            return base.Channel.ValidaCPF(ref CPF);
        }
        
        public string ConsultaLicenciamento(string CNPJ) {
            return base.Channel.ConsultaLicenciamento(CNPJ);
        }
        
        public bool BuscaNFe(string CNPJ, string Usuario, string Senha, ref string strRetorno, string ultNSU, ref string ultNSUConsultado) {
            return base.Channel.BuscaNFe(CNPJ, Usuario, Senha, ref strRetorno, ultNSU, ref ultNSUConsultado);
        }
        
        public bool BoletoNet(string Licenca, string strDados) {
            return base.Channel.BoletoNet(Licenca, strDados);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Top_EnviarResponse velvizaSoap.Top_Enviar(Top_EnviarRequest request) {
            return base.Channel.Top_Enviar(request);
        }
        
        public void Top_Enviar(string CNPJ, string srChaveSeguranca, byte[] ConteudoBinario) {
            Top_EnviarRequest inValue = new Top_EnviarRequest();
            inValue.CNPJ = CNPJ;
            inValue.srChaveSeguranca = srChaveSeguranca;
            inValue.ConteudoBinario = ConteudoBinario;
            Top_EnviarResponse retVal = ((velvizaSoap)(this)).Top_Enviar(inValue);
        }
        
        public bool Mobile_Login(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno) {
            return base.Channel.Mobile_Login(CNPJ, Usuario, Senha, srChaveSeguranca, ref strRetorno);
        }
        
        public bool Mobile_NFe(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno) {
            return base.Channel.Mobile_NFe(CNPJ, Usuario, Senha, srChaveSeguranca, ref strRetorno);
        }
        
        public bool Mobile_NFSe(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno) {
            return base.Channel.Mobile_NFSe(CNPJ, Usuario, Senha, srChaveSeguranca, ref strRetorno);
        }
        
        public bool Mobile_VaptVupt(string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno) {
            return base.Channel.Mobile_VaptVupt(Usuario, Senha, srChaveSeguranca, ref strRetorno);
        }
        
        public bool Mobile_NFCe(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno) {
            return base.Channel.Mobile_NFCe(CNPJ, Usuario, Senha, srChaveSeguranca, ref strRetorno);
        }
        
        public bool Mobile_Ticket(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno) {
            return base.Channel.Mobile_Ticket(CNPJ, Usuario, Senha, srChaveSeguranca, ref strRetorno);
        }
        
        public bool Mobile_ERP(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno) {
            return base.Channel.Mobile_ERP(CNPJ, Usuario, Senha, srChaveSeguranca, ref strRetorno);
        }
        
        public bool Mobile_Info(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno) {
            return base.Channel.Mobile_Info(CNPJ, Usuario, Senha, srChaveSeguranca, ref strRetorno);
        }
        
        public bool Mobile_SMS(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno) {
            return base.Channel.Mobile_SMS(CNPJ, Usuario, Senha, srChaveSeguranca, ref strRetorno);
        }
        
        public DataSet Mobile_Clientes(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno) {
            return base.Channel.Mobile_Clientes(CNPJ, Usuario, Senha, srChaveSeguranca, ref strRetorno);
        }
        
        public DataSet Mobile_Select_DS(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, string strSelect, ref string strRetorno) {
            return base.Channel.Mobile_Select_DS(CNPJ, Usuario, Senha, srChaveSeguranca, strSelect, ref strRetorno);
        }
        
        public string Mobile_Select(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, string strSelect, string strCampo, ref string strRetorno) {
            return base.Channel.Mobile_Select(CNPJ, Usuario, Senha, srChaveSeguranca, strSelect, strCampo, ref strRetorno);
        }
        
        public string Mobile_SQL(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, string strSQL, ref string strRetorno) {
            return base.Channel.Mobile_SQL(CNPJ, Usuario, Senha, srChaveSeguranca, strSQL, ref strRetorno);
        }
        
        public void registro_log(string CNPJ, string Usuario, string Senha, string IP_Internet, string IP_Local, string nome_computador, string nome_usuario, string nome_navegador, string versao_navegador, string sistema, string strC14_C30) {
            base.Channel.registro_log(CNPJ, Usuario, Senha, IP_Internet, IP_Local, nome_computador, nome_usuario, nome_navegador, versao_navegador, sistema, strC14_C30);
        }
    }
}
