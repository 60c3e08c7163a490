#pragma warning disable 1591
using Mobile_ImagensRequest = velviza.ws_a3.Mobile_ImagensRequest;
using Mobile_ImagensResponse = velviza.ws_a3.Mobile_ImagensResponse;
using Importar_DocAnexosRequest = velviza.ws_a3.Importar_DocAnexosRequest;
using Importar_DocAnexosResponse = velviza.ws_a3.Importar_DocAnexosResponse;
using Baixar_DocAnexosRequest = velviza.ws_a3.Baixar_DocAnexosRequest;

namespace velviza.ws_velviza {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://jaldeza.com.br/velviza", ConfigurationName="ws_velviza.velvizaSoap")]
    public interface velvizaSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/velviza_Versao", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string velviza_Versao();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/velviza_TestaConexao", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool velviza_TestaConexao();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Valida_velviza", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Valida_velviza(string CNPJ_CPF, ref string strErro);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Valida_velviza_ex", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Valida_velviza_ex(string CNPJ_CPF, ref string strErro);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Valida_velviza_CertificadoA3", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Valida_velviza_CertificadoA3(string CNPJ_CPF, ref string strErro);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Valida_velviza_ProcessamentoCloud", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Valida_velviza_ProcessamentoCloud(string CNPJ_CPF, ref string strErro);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/velviza_Busca_DadosCliente", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool velviza_Busca_DadosCliente(
                    string CNPJ_CPF, 
                    string Usuario, 
                    string Senha, 
                    ref string Nome_Cliente, 
                    ref string e_mail_Cliente, 
                    ref string URL, 
                    ref string Escritorio, 
                    ref string Escritorio_Email, 
                    ref System.Data.DataSet dt_EmpIntegradas, 
                    ref string strRetorno);

        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/ValidaCNPJCPF", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool ValidaCNPJCPF(string CNPJCPF);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/BuscaDadosCNPJ", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void BuscaDadosCNPJ(
                    ref string CNPJ, 
                    ref string complemento, 
                    ref string nome, 
                    ref string telefone, 
                    ref string email, 
                    ref string bairro, 
                    ref string logradouro, 
                    ref string numero, 
                    ref string cep, 
                    ref string municipio, 
                    ref string uf, 
                    ref string fantasia, 
                    ref string cod_cidade, 
                    ref string abertura, 
                    ref string situacao, 
                    ref string natureza_juridica, 
                    ref string ultima_atualizacao, 
                    ref string status, 
                    ref string strErroBuscaCNPJ);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Mobile_Imagens", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Mobile_ImagensResponse Mobile_Imagens(Mobile_ImagensRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/velviza_EnviarEmail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void velviza_EnviarEmail(string CNPJ, string Senha, string emailDestino, string assunto, string textoEmail, ref string strRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/SolicitarAutorizacao", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SolicitarAutorizacao(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno, string chaveEquipamento, string InformacoesAdicionais);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Importar_DocAnexos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Importar_DocAnexosResponse Importar_DocAnexos(Importar_DocAnexosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Baixar_DocAnexos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Baixar_DocAnexosResponse Baixar_DocAnexos(Baixar_DocAnexosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Baixar_XML_Dia", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Baixar_XML_Dia(string CNPJ, string Usuario, string Senha, ref System.Data.DataSet ds_XML, string Modelo, string Dia, string Mes, string Ano, ref string strRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Baixar_XML", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Baixar_XML(string CNPJ, string Usuario, string Senha, ref System.Data.DataSet ds_XML, string Modelo, string Mes, string Ano, ref string strRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Importar_XML", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Importar_XML(string CNPJ, string Usuario, string Senha, string ConteudoArquivo, bool NFEntrada, bool NFSaida, ref string strRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Importar_NFCe", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Importar_NFCe(string CNPJ, string Usuario, string Senha, System.Data.DataTable dtItens, System.Data.DataTable dtFinan, ref string strRetorno);

        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Importar_TXT_Saida", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Importar_TXT_Saida(string CNPJ, string Usuario, string Senha, string ConteudoArquivo, ref string strRetorno, ref string strDados, string strNomeArq);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/RecPag_DesfazLancamentos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool RecPag_DesfazLancamentos(string CNPJ, string Usuario, string Senha, bool Contas_a_Receber, bool Contas_a_Pagar, string Chave, ref string strRetorno);

        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/RecPag", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool RecPag(string CNPJ, string Usuario, string Senha, bool Contas_a_Receber, bool Contas_a_Pagar, string CNPJ_CPF, string Nome, string Numero, string Serie_Parcela, string DataEmissao, string DataVencimento, string DataRecebimento_Pagamento, string Valor, string Historico, string Desconto, string Juro, string Multa, string Caixa_Banco, ref string strRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/RecPag_Ex1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool RecPag_Ex1(string CNPJ, string Usuario, string Senha, bool Contas_a_Receber, bool Contas_a_Pagar, string CNPJ_CPF, string Nome, string Numero, string Serie_Parcela, string DataEmissao, string DataVencimento, string DataRecebimento_Pagamento, string Valor, string Historico, string Desconto, string Juro, string Multa, string Caixa_Banco, ref string strRetorno, string CodContaContabil);

        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/RecPag_Ex", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool RecPag_Ex(string CNPJ, string Usuario, string Senha, bool Contas_a_Receber, bool Contas_a_Pagar, string CNPJ_CPF, string Nome, string Numero, string Serie_Parcela, string DataEmissao, string DataVencimento, string DataRecebimento_Pagamento, string Valor, string Historico, string Desconto, string Juro, string Multa, string Caixa_Banco, ref string strRetorno, string CodCentroCustoContabil, string CodContaContabil, string ValorRateio);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/RecPag_RevisaLancRateios", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool RecPag_RevisaLancRateios(string CNPJ, string Usuario, string Senha, ref string strRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/RecPag_RegistrandoRateio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool RecPag_RegistrandoRateio(string CNPJ, string Usuario, string Senha, ref string rp_id, ref bool Contas_a_Pagar, ref string strRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Extrato_Bancario_OFX", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Extrato_Bancario_OFX(string CNPJ, string Usuario, string Senha, string ConteudoArquivo_OFX, ref string strRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/PlanoContas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool PlanoContas(string CNPJ, string Usuario, string Senha, string codigo_contabil, string descricao_do_plano_de_contas, string exportar_para, string nivel, ref string strRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/velviza_Mensagem", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void velviza_Mensagem(string CNPJ, string Senha, string Texto, ref string strRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/velviza_Calendario", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void velviza_Calendario(string CNPJ, string Senha, System.DateTime Data, string Texto, ref string strRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/DocAnexos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet DocAnexos(string Tipo, string CNPJ_Escritorio, string CNPJ_Cliente, string Usuario, string Senha, string strFiltro, string RetornarQuantosRegistros, ref string strRetorno);

        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Conciliacao_Contabil_Arquivos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet Conciliacao_Contabil_Arquivos(string CNPJ, string Usuario, string Senha, string strFile, ref string strRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Conciliacao_Contabil_Registros", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet Conciliacao_Contabil_Registros(string CNPJ, string Usuario, string Senha, string strFile, ref string strRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Conciliacao_Contabil_RegistrosEx", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet Conciliacao_Contabil_RegistrosEx(string CNPJ, string Usuario, string Senha, string strFile, ref string strRetorno, ref string LayoutExportacao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Conciliacao_Contabil_RegistrosExDePara", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet Conciliacao_Contabil_RegistrosExDePara(string CNPJ, string Usuario, string Senha, string strFile, ref string strRetorno, ref string LayoutExportacao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Clientes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet Clientes(ref string strErro);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Fornecedor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet Fornecedor(ref string strErro);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/ValidaCNPJ", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool ValidaCNPJ(string CNPJ);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/ConsultaCodigoMunicipio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ConsultaCodigoMunicipio(string strCidade, string strUF);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/ValidaCPF", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool ValidaCPF(ref string CPF);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/ConsultaLicenciamento", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ConsultaLicenciamento(string CNPJ);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/BuscaNFe", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool BuscaNFe(string CNPJ, string Usuario, string Senha, ref string strRetorno, string ultNSU, ref string ultNSUConsultado);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/BoletoNet", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool BoletoNet(string Licenca, string strDados);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Top_Enviar", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Top_EnviarResponse Top_Enviar(Top_EnviarRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Mobile_Login", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Mobile_Login(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Mobile_NFe", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Mobile_NFe(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Mobile_NFSe", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Mobile_NFSe(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Mobile_VaptVupt", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Mobile_VaptVupt(string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Mobile_NFCe", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Mobile_NFCe(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno);

        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Mobile_Ticket", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Mobile_Ticket(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno);

        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Mobile_ERP", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Mobile_ERP(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno);

        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Mobile_Info", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Mobile_Info(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno);

        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Mobile_SMS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Mobile_SMS(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Mobile_Clientes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet Mobile_Clientes(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, ref string strRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Mobile_Select_DS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet Mobile_Select_DS(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, string strSelect, ref string strRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Mobile_Select", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string Mobile_Select(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, string strSelect, string strCampo, ref string strRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/Mobile_SQL", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string Mobile_SQL(string CNPJ, string Usuario, string Senha, string srChaveSeguranca, string strSQL, ref string strRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://jaldeza.com.br/velviza/registro_log", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void registro_log(string CNPJ, string Usuario, string Senha, string IP_Internet, string IP_Local, string nome_computador, string nome_usuario, string nome_navegador, string versao_navegador, string sistema, string strC14_C30);
    }
}

#pragma warning restore 1591
