namespace velviza.ws_a3 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://jaldeza.example/velviza", ConfigurationName="ws_a3.velvizaSoap")]
    public interface velvizaSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/velviza_Versao", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string velviza_Versao();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/velviza_Versao", ReplyAction="*")]
        System.Threading.Tasks.Task<string> velviza_VersaoAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/velviza_TestaConexao", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool velviza_TestaConexao();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/velviza_TestaConexao", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> velviza_TestaConexaoAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Valida_velviza", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Valida_velvizaResponse Valida_velviza(Valida_velvizaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Valida_velviza", ReplyAction="*")]
        System.Threading.Tasks.Task<Valida_velvizaResponse> Valida_velvizaAsync(Valida_velvizaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Valida_velviza_ex", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Valida_velviza_exResponse Valida_velviza_ex(Valida_velviza_exRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Valida_velviza_ex", ReplyAction="*")]
        System.Threading.Tasks.Task<Valida_velviza_exResponse> Valida_velviza_exAsync(Valida_velviza_exRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Valida_velviza_CertificadoA3", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Valida_velviza_CertificadoA3Response Valida_velviza_CertificadoA3(Valida_velviza_CertificadoA3Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Valida_velviza_CertificadoA3", ReplyAction="*")]
        System.Threading.Tasks.Task<Valida_velviza_CertificadoA3Response> Valida_velviza_CertificadoA3Async(Valida_velviza_CertificadoA3Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Valida_velviza_ProcessamentoCloud", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Valida_velviza_ProcessamentoCloudResponse Valida_velviza_ProcessamentoCloud(Valida_velviza_ProcessamentoCloudRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Valida_velviza_ProcessamentoCloud", ReplyAction="*")]
        System.Threading.Tasks.Task<Valida_velviza_ProcessamentoCloudResponse> Valida_velviza_ProcessamentoCloudAsync(Valida_velviza_ProcessamentoCloudRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/velviza_Busca_DadosCliente", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        velviza_Busca_DadosClienteResponse velviza_Busca_DadosCliente(velviza_Busca_DadosClienteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/velviza_Busca_DadosCliente", ReplyAction="*")]
        System.Threading.Tasks.Task<velviza_Busca_DadosClienteResponse> velviza_Busca_DadosClienteAsync(velviza_Busca_DadosClienteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/ValidaCNPJCPF", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool ValidaCNPJCPF(string CNPJCPF);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/ValidaCNPJCPF", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> ValidaCNPJCPFAsync(string CNPJCPF);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/BuscaDadosCNPJ", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BuscaDadosCNPJResponse BuscaDadosCNPJ(BuscaDadosCNPJRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/BuscaDadosCNPJ", ReplyAction="*")]
        System.Threading.Tasks.Task<BuscaDadosCNPJResponse> BuscaDadosCNPJAsync(BuscaDadosCNPJRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_Imagens", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Mobile_ImagensResponse Mobile_Imagens(Mobile_ImagensRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_Imagens", ReplyAction="*")]
        System.Threading.Tasks.Task<Mobile_ImagensResponse> Mobile_ImagensAsync(Mobile_ImagensRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/velviza_EnviarEmail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        velviza_EnviarEmailResponse velviza_EnviarEmail(velviza_EnviarEmailRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/velviza_EnviarEmail", ReplyAction="*")]
        System.Threading.Tasks.Task<velviza_EnviarEmailResponse> velviza_EnviarEmailAsync(velviza_EnviarEmailRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/SolicitarAutorizacao", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SolicitarAutorizacaoResponse SolicitarAutorizacao(SolicitarAutorizacaoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/SolicitarAutorizacao", ReplyAction="*")]
        System.Threading.Tasks.Task<SolicitarAutorizacaoResponse> SolicitarAutorizacaoAsync(SolicitarAutorizacaoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Importar_DocAnexos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Importar_DocAnexosResponse Importar_DocAnexos(Importar_DocAnexosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Importar_DocAnexos", ReplyAction="*")]
        System.Threading.Tasks.Task<Importar_DocAnexosResponse> Importar_DocAnexosAsync(Importar_DocAnexosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Baixar_DocAnexos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Baixar_DocAnexosResponse Baixar_DocAnexos(Baixar_DocAnexosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Baixar_DocAnexos", ReplyAction="*")]
        System.Threading.Tasks.Task<Baixar_DocAnexosResponse> Baixar_DocAnexosAsync(Baixar_DocAnexosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Baixar_XML_Dia", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Baixar_XML_DiaResponse Baixar_XML_Dia(Baixar_XML_DiaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Baixar_XML_Dia", ReplyAction="*")]
        System.Threading.Tasks.Task<Baixar_XML_DiaResponse> Baixar_XML_DiaAsync(Baixar_XML_DiaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Baixar_XML", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Baixar_XMLResponse Baixar_XML(Baixar_XMLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Baixar_XML", ReplyAction="*")]
        System.Threading.Tasks.Task<Baixar_XMLResponse> Baixar_XMLAsync(Baixar_XMLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Importar_XML", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Importar_XMLResponse Importar_XML(Importar_XMLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Importar_XML", ReplyAction="*")]
        System.Threading.Tasks.Task<Importar_XMLResponse> Importar_XMLAsync(Importar_XMLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Importar_NFCe", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Importar_NFCeResponse Importar_NFCe(Importar_NFCeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Importar_NFCe", ReplyAction="*")]
        System.Threading.Tasks.Task<Importar_NFCeResponse> Importar_NFCeAsync(Importar_NFCeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Importar_TXT_Saida", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Importar_TXT_SaidaResponse Importar_TXT_Saida(Importar_TXT_SaidaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Importar_TXT_Saida", ReplyAction="*")]
        System.Threading.Tasks.Task<Importar_TXT_SaidaResponse> Importar_TXT_SaidaAsync(Importar_TXT_SaidaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/RecPag_DesfazLancamentos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RecPag_DesfazLancamentosResponse RecPag_DesfazLancamentos(RecPag_DesfazLancamentosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/RecPag_DesfazLancamentos", ReplyAction="*")]
        System.Threading.Tasks.Task<RecPag_DesfazLancamentosResponse> RecPag_DesfazLancamentosAsync(RecPag_DesfazLancamentosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/RecPag", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RecPagResponse RecPag(RecPagRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/RecPag", ReplyAction="*")]
        System.Threading.Tasks.Task<RecPagResponse> RecPagAsync(RecPagRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/RecPag_Ex1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RecPag_Ex1Response RecPag_Ex1(RecPag_Ex1Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/RecPag_Ex1", ReplyAction="*")]
        System.Threading.Tasks.Task<RecPag_Ex1Response> RecPag_Ex1Async(RecPag_Ex1Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/RecPag_Ex", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RecPag_ExResponse RecPag_Ex(RecPag_ExRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/RecPag_Ex", ReplyAction="*")]
        System.Threading.Tasks.Task<RecPag_ExResponse> RecPag_ExAsync(RecPag_ExRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/RecPag_RevisaLancRateios", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RecPag_RevisaLancRateiosResponse RecPag_RevisaLancRateios(RecPag_RevisaLancRateiosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/RecPag_RevisaLancRateios", ReplyAction="*")]
        System.Threading.Tasks.Task<RecPag_RevisaLancRateiosResponse> RecPag_RevisaLancRateiosAsync(RecPag_RevisaLancRateiosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/RecPag_RegistrandoRateio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RecPag_RegistrandoRateioResponse RecPag_RegistrandoRateio(RecPag_RegistrandoRateioRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/RecPag_RegistrandoRateio", ReplyAction="*")]
        System.Threading.Tasks.Task<RecPag_RegistrandoRateioResponse> RecPag_RegistrandoRateioAsync(RecPag_RegistrandoRateioRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Extrato_Bancario_OFX", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Extrato_Bancario_OFXResponse Extrato_Bancario_OFX(Extrato_Bancario_OFXRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Extrato_Bancario_OFX", ReplyAction="*")]
        System.Threading.Tasks.Task<Extrato_Bancario_OFXResponse> Extrato_Bancario_OFXAsync(Extrato_Bancario_OFXRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/PlanoContas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PlanoContasResponse PlanoContas(PlanoContasRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/PlanoContas", ReplyAction="*")]
        System.Threading.Tasks.Task<PlanoContasResponse> PlanoContasAsync(PlanoContasRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/velviza_Mensagem", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        velviza_MensagemResponse velviza_Mensagem(velviza_MensagemRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/velviza_Mensagem", ReplyAction="*")]
        System.Threading.Tasks.Task<velviza_MensagemResponse> velviza_MensagemAsync(velviza_MensagemRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/velviza_Calendario", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        velviza_CalendarioResponse velviza_Calendario(velviza_CalendarioRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/velviza_Calendario", ReplyAction="*")]
        System.Threading.Tasks.Task<velviza_CalendarioResponse> velviza_CalendarioAsync(velviza_CalendarioRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/DocAnexos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DocAnexosResponse DocAnexos(DocAnexosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/DocAnexos", ReplyAction="*")]
        System.Threading.Tasks.Task<DocAnexosResponse> DocAnexosAsync(DocAnexosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Conciliacao_Contabil_Arquivos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Conciliacao_Contabil_ArquivosResponse Conciliacao_Contabil_Arquivos(Conciliacao_Contabil_ArquivosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Conciliacao_Contabil_Arquivos", ReplyAction="*")]
        System.Threading.Tasks.Task<Conciliacao_Contabil_ArquivosResponse> Conciliacao_Contabil_ArquivosAsync(Conciliacao_Contabil_ArquivosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Conciliacao_Contabil_Registros", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Conciliacao_Contabil_RegistrosResponse Conciliacao_Contabil_Registros(Conciliacao_Contabil_RegistrosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Conciliacao_Contabil_Registros", ReplyAction="*")]
        System.Threading.Tasks.Task<Conciliacao_Contabil_RegistrosResponse> Conciliacao_Contabil_RegistrosAsync(Conciliacao_Contabil_RegistrosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Conciliacao_Contabil_RegistrosEx", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Conciliacao_Contabil_RegistrosExResponse Conciliacao_Contabil_RegistrosEx(Conciliacao_Contabil_RegistrosExRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Conciliacao_Contabil_RegistrosEx", ReplyAction="*")]
        System.Threading.Tasks.Task<Conciliacao_Contabil_RegistrosExResponse> Conciliacao_Contabil_RegistrosExAsync(Conciliacao_Contabil_RegistrosExRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Conciliacao_Contabil_RegistrosExDePara", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Conciliacao_Contabil_RegistrosExDeParaResponse Conciliacao_Contabil_RegistrosExDePara(Conciliacao_Contabil_RegistrosExDeParaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Conciliacao_Contabil_RegistrosExDePara", ReplyAction="*")]
        System.Threading.Tasks.Task<Conciliacao_Contabil_RegistrosExDeParaResponse> Conciliacao_Contabil_RegistrosExDeParaAsync(Conciliacao_Contabil_RegistrosExDeParaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Clientes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ClientesResponse Clientes(ClientesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Clientes", ReplyAction="*")]
        System.Threading.Tasks.Task<ClientesResponse> ClientesAsync(ClientesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Fornecedor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        FornecedorResponse Fornecedor(FornecedorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Fornecedor", ReplyAction="*")]
        System.Threading.Tasks.Task<FornecedorResponse> FornecedorAsync(FornecedorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/ValidaCNPJ", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool ValidaCNPJ(string CNPJ);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/ValidaCNPJ", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> ValidaCNPJAsync(string CNPJ);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/ConsultaCodigoMunicipio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ConsultaCodigoMunicipio(string strCidade, string strUF);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/ConsultaCodigoMunicipio", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ConsultaCodigoMunicipioAsync(string strCidade, string strUF);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/ValidaCPF", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValidaCPFResponse ValidaCPF(ValidaCPFRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/ValidaCPF", ReplyAction="*")]
        System.Threading.Tasks.Task<ValidaCPFResponse> ValidaCPFAsync(ValidaCPFRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/ConsultaLicenciamento", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ConsultaLicenciamento(string CNPJ);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/ConsultaLicenciamento", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ConsultaLicenciamentoAsync(string CNPJ);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/BuscaNFe", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BuscaNFeResponse BuscaNFe(BuscaNFeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/BuscaNFe", ReplyAction="*")]
        System.Threading.Tasks.Task<BuscaNFeResponse> BuscaNFeAsync(BuscaNFeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/BoletoNet", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool BoletoNet(string Licenca, string strDados);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/BoletoNet", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> BoletoNetAsync(string Licenca, string strDados);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Top_Enviar", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Top_EnviarResponse Top_Enviar(Top_EnviarRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Top_Enviar", ReplyAction="*")]
        System.Threading.Tasks.Task<Top_EnviarResponse> Top_EnviarAsync(Top_EnviarRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_Login", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Mobile_LoginResponse Mobile_Login(Mobile_LoginRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_Login", ReplyAction="*")]
        System.Threading.Tasks.Task<Mobile_LoginResponse> Mobile_LoginAsync(Mobile_LoginRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_NFe", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Mobile_NFeResponse Mobile_NFe(Mobile_NFeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_NFe", ReplyAction="*")]
        System.Threading.Tasks.Task<Mobile_NFeResponse> Mobile_NFeAsync(Mobile_NFeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_NFSe", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Mobile_NFSeResponse Mobile_NFSe(Mobile_NFSeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_NFSe", ReplyAction="*")]
        System.Threading.Tasks.Task<Mobile_NFSeResponse> Mobile_NFSeAsync(Mobile_NFSeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_VaptVupt", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Mobile_VaptVuptResponse Mobile_VaptVupt(Mobile_VaptVuptRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_VaptVupt", ReplyAction="*")]
        System.Threading.Tasks.Task<Mobile_VaptVuptResponse> Mobile_VaptVuptAsync(Mobile_VaptVuptRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_NFCe", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Mobile_NFCeResponse Mobile_NFCe(Mobile_NFCeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_NFCe", ReplyAction="*")]
        System.Threading.Tasks.Task<Mobile_NFCeResponse> Mobile_NFCeAsync(Mobile_NFCeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_Ticket", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Mobile_TicketResponse Mobile_Ticket(Mobile_TicketRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_Ticket", ReplyAction="*")]
        System.Threading.Tasks.Task<Mobile_TicketResponse> Mobile_TicketAsync(Mobile_TicketRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_ERP", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Mobile_ERPResponse Mobile_ERP(Mobile_ERPRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_ERP", ReplyAction="*")]
        System.Threading.Tasks.Task<Mobile_ERPResponse> Mobile_ERPAsync(Mobile_ERPRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_Info", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Mobile_InfoResponse Mobile_Info(Mobile_InfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_Info", ReplyAction="*")]
        System.Threading.Tasks.Task<Mobile_InfoResponse> Mobile_InfoAsync(Mobile_InfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_SMS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Mobile_SMSResponse Mobile_SMS(Mobile_SMSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_SMS", ReplyAction="*")]
        System.Threading.Tasks.Task<Mobile_SMSResponse> Mobile_SMSAsync(Mobile_SMSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_Clientes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Mobile_ClientesResponse Mobile_Clientes(Mobile_ClientesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_Clientes", ReplyAction="*")]
        System.Threading.Tasks.Task<Mobile_ClientesResponse> Mobile_ClientesAsync(Mobile_ClientesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_Select_DS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Mobile_Select_DSResponse Mobile_Select_DS(Mobile_Select_DSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_Select_DS", ReplyAction="*")]
        System.Threading.Tasks.Task<Mobile_Select_DSResponse> Mobile_Select_DSAsync(Mobile_Select_DSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_Select", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Mobile_SelectResponse Mobile_Select(Mobile_SelectRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_Select", ReplyAction="*")]
        System.Threading.Tasks.Task<Mobile_SelectResponse> Mobile_SelectAsync(Mobile_SelectRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_SQL", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Mobile_SQLResponse Mobile_SQL(Mobile_SQLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/Mobile_SQL", ReplyAction="*")]
        System.Threading.Tasks.Task<Mobile_SQLResponse> Mobile_SQLAsync(Mobile_SQLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/registro_log", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void registro_log(string CNPJ, string Usuario, string Senha, string IP_Internet, string IP_Local, string nome_computador, string nome_usuario, string nome_navegador, string versao_navegador, string sistema, string strC14_C30);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.example/velviza/registro_log", ReplyAction="*")]
        System.Threading.Tasks.Task registro_logAsync(string CNPJ, string Usuario, string Senha, string IP_Internet, string IP_Local, string nome_computador, string nome_usuario, string nome_navegador, string versao_navegador, string sistema, string strC14_C30);
    }
}
