/*
 * Drives a native fiscal framework DLL through P/Invoke to issue a CF-e coupon on a SAT device,
 * using invoice rows fetched through a web service. CF_e maps a command number to Venda or
 * Cancelamento. Venda reads the invoice header and opens a coupon with AbrirCupom. For each item
 * row it configures ICMS, PIS and COFINS with Imposto, then registers the item with VendaItem.
 * After the items it totals, pays and closes the coupon, so the native calls run in the order
 * open, taxes and item, total, pay, close. The helpers turn each native integer return into text,
 * with an empty string meaning success; AbrirPorta and ConsultaStatus query the device on their
 * own.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;

namespace velviza
{
    /// <summary>
    /// Holds static extern entry points plus instance helpers. The field iRet is the only state
    /// kept between calls, and only AbrirPorta writes it. An extern is bound when it is first
    /// called, so a missing DLL or entry point surfaces as an exception at that call. The helpers
    /// that wrap their calls in try blocks return that exception as text instead of throwing it.
    /// </summary>
    class clsDaruma
    {
        
            /// <summary>
            /// Opens a coupon with the buyer's CPF, name and address. AbrirCupom sends an empty CPF
            /// and name when it sees one of the all-zero CPF forms, and it treats returns 1 and
            /// -130 alike as success.
            /// </summary>
            [DllImport(@"DarumaFrameWork.dll")]
            //CPF número do CPF que será gravado no cupom fiscal
            //Nome nome do cliente
            //Endereço endereço do cliente
            public static extern Int32 aCFAbrir_SAT_Daruma(String pszCPF, string pszNome, string pszEndereco); 

            /// <summary>
            /// Configures one tax group for the item about to be sold. Imposto calls it three times
            /// per item, each time with a type name and a parameter string made of the CST and the
            /// rate, each followed by ';;'. For example, ICMS with CST 00 and rate 18 becomes the
            /// call ('ICMS00', '00;;18;;').
            /// </summary>
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern Int32 aCFConfImposto_SAT_Daruma(string pszTipoImposto, string pszParametrosImposto);
            //ACFValorLeiImposto_SAT_Daruma 
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern Int32 aCFValorLeiImposto_SAT_Daruma(String pszValorImposto);
            //aCFVenderCompleto_SAT() -> Cadastra um item no cupom com mais detalhes.
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern Int32 aCFVenderCompleto_SAT_Daruma(string StrAliquota, string StrQuantidade,
                string StrPrecoUnitario, string StrTipoDescAcresc, string StrValorDescAcresc,
                string StrCodigoItem, string StrNCM, string StrCFOP, string StrUnidadeMedida,
                string StrDescricaoItem, string StrUsoFuturo);
            //Função: aCFTotalizar_SAT
            //Função: Totaliza o cupom.
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern Int32 aCFTotalizar_SAT_Daruma(string pszTipoDescAcresc, string pszValorDescAcresc);


            //Função: aCFVender_SAT_Daruma
            //Aliquota= "01", Descricao= "20,00", Quantidade= "5,000", PrecoUnitario= "10,00", TipoDescAcresc= "D$"
            //; ValorDescAcresc= "15,00", CodigoItem= "Codigo", UnidadeMedida= "Un", DescricaoItem= "Note 5s"
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern Int32 aCFVender_SAT_Daruma(
                    string pszCargaTributaria,
                    string pszQuantidade, 
                    string pszPrecoUnitario, 
                    string pszTipoDescAcresc, 
                    string pszValorDescAcresc,
                    string pszCodigoItem,
                    string pszUnidadeMedida,
                    string pszDescricaoItem);
            //Método: rCFVerificarStatus_SAT_Daruma -> Verifica se existe sessão aberta no SAT
            [DllImport("DarumaFrameWork.dll")]
            public static extern int rCFVerificarStatus_SAT_Daruma();

            //Método: ACFVerificarStatusValidadorMFE_SAT_Daruma
            //Verifica se SAT/MFE está OK, para imprimir informações de SAT/MFE diretamente sem precisar encerrar o CFe.
            [DllImport("DarumaFrameWork.dll")]
            public static extern int tCFVerificarStatusValidadorMFE_SAT_Daruma();

            //Método: tCFRespostaFiscalMFE_SAT_Daruma

            [DllImport("DarumaFrameWork.dll")]
            public static extern int tCFRespostaFiscalMFE_SAT_Daruma(
                string pszChaveAcesso,
                string pszNSU,
                string pszNumeroAprovacao,
                string pszBandeira,
                string pszAdquirente,
                string pszImpressaoFiscal,
                string pszNumeroDocumento);

            //aCFEncerrar_SAT -> Encerra o cupom fiscal.
            [DllImport("DarumaFrameWork.dll")]
            public static extern Int32 tCFEncerrar_SAT_Daruma(
                string pszCupomAdicional,
                string pszInfoAdic);

            [DllImport(@"DarumaFrameWork.dll")]
            public static extern Int32 aCFConfCofinsSn_SAT(String strCST);

            [DllImport(@"DarumaFrameWork.dll")]
            public static extern Int32 aCFConfPisSn_SAT(String strCST);
            
            //aCFeEfetuarPagamento_SAT_Daruma
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern Int32 aCFeEfetuarPagamento_SAT_Daruma(
                string pszTagsParamPagamento);

            //aCFeEstornarPagamento_SAT_Daruma
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern Int32 aCFeEstornarPagamento_SAT_Daruma(
                string pszTagEstorno);

            //Método: aCFeTotalizar_SAT_Daruma
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern Int32 aCFeTotalizar_SAT_Daruma(string pszTagsParamTotalizacao);
            
            //Método: aCFeAbrir_SAT_Daruma
            //Texto: aCFeAbrir_SAT_Daruma([InfCFe][Identificacao][Destinatario][Entrega]) -> Inicia um CF - e.
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern Int32 aCFeAbrir_SAT_Daruma(string pszTagsParamAbertura);
            
            //Método: aCFeCancelarFormaPagamento_SAT_Daruma
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern Int32 aCFeCancelarFormaPagamento_SAT_Daruma(
                int iIndiceMP);

            //Método: aCFeCancelarItem_SAT_Daruma
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern Int32 aCFeCancelarItem_SAT_Daruma(
                int iNumeroItem);

            //Método: aCFEstornarPagamento_SAT_Daruma
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern Int32 aCFEstornarPagamento_SAT_Daruma(
                string pszNovaFormaPgto,
                string pszFormaPgtoEstorno,
                string pszValor);

            //Método: tCFEnviarPagamentoMFE_SAT_Daruma
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern Int32 tCFEnviarPagamentoMFE_SAT_Daruma(
                string pszSerialPOS,
                string pszICMSBase,
                string pszValorTotalVenda,
                string pszHabilitarMultiplosPgtos,
                string pszOrigemPagamento);

            //Método: tCFEnviarStatusPagamentoMFE_SAT_Daruma
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern Int32 tCFEnviarStatusPagamentoMFE_SAT_Daruma(
                string pszCodigoAutorizacao,
                string pszBin,
                string pszDonoCartao,
                string pszDataExpiracao,
                string pszInstituicaoFinanceira,
                string pszParcelas,
                string pszCodPagamento,
                string pszValorPagamento,
                string pszTipo,
                string pszUltimosQuatroDigitos);

            //Método: aCFEfetuarPagamento_SAT_Daruma
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern Int32 aCFEfetuarPagamento_SAT_Daruma(
                string pszFormaPgto,
                string pszValor,
                string pszCodCred);

            //Método: aCFeVender_SAT_Daruma
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern Int32 aCFeVender_SAT_Daruma(
                string pszTagsParamVenda);

            //Método: tCFeCancelar_SAT_Daruma
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern int tCFeCancelar_SAT_Daruma();

            //Método: tCFeCancelarParametrizado_SAT_Daruma
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern int tCFeCancelarParametrizado_SAT_Daruma(
                string szCpfCnpjConsumidor,
                string szChaveConsulta);

            //Método: tCFeEncerrar_SAT_Daruma
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern int tCFeEncerrar_SAT_Daruma(
                string pszTagsParamEncerramento);

            //Método eBuscarPortaVelocidade_MODEM_DarumaFramework
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern int eBuscarPortaVelocidade_MODEM_DarumaFramework();

            //Método regRetornaValorChave_DarumaFramework
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern int regRetornaValorChave_DarumaFramework(
                string pszProduto,
                string pszChave,
                string pszValor);

            //Método: tEnviarXML_SAT_Daruma
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern int tEnviarXML_SAT_Daruma(
                string pszPathXML);
            //Método: iTEFImprimirResposta_SAT_Daruma
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern int iTEFImprimirResposta_SAT_Daruma(
                string pszPathNomeArquivo,
                int iNumeroVias,
                int iCorteEntreVias,
                int iTravarTeclado);

            //Método: tCFeEnviar_SAT
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern int tCFeEnviar_SAT_Daruma(
                string pszTagsCFe);

            //Método: rConsultarArqCopSeguranca_SAT_Daruma - SemRetorno
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern int rConsultarArqCopSeguranca_SAT_Daruma(
                string pszArqCopSeg);

            //Método: rNumDocsContingencia_SAT_Daruma
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern int rNumDocsContingencia_SAT_Daruma();
            //Método: iReimprimirUltimoCFe_SAT_Daruma
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern int iReimprimirUltimoCFe_SAT_Daruma();

            //Método: rInfoEstendida_SAT_Daruma
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern int rInfoEstendida_SAT_Daruma(
                string pszIndice,
                string pszRetorno);

            //Método: tEnviarContingencia_SAT_Daruma
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern int tEnviarContingencia_SAT_Daruma(
                int intNumDocs);
            //Método: rVerificarComunicacao_SAT_Daruma
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern int rVerificarComunicacao_SAT_Daruma();

            //Método: regRetornarValor_SAT_Daruma: Faz leitura de uma TAG específica do SAT/MFE.
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern int regRetornarValor_SAT_Daruma(
                string pszTagSAT,
                string pszValorRetTagSAT);

            //Método: regAlterarValor_SAT_Daruma: Faz a alteração de um valor de uma TAG do SAT/MFE
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern int regAlterarValor_SAT_Daruma(
                string pszTagSAT,
                string pszValorTagSAT);

            //Método: rConsultarStatus_SAT_Daruma
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern int rConsultarStatus_SAT_Daruma(
                string pszStatusSAT);

            /// <summary>
            /// Reads one named field of the device status into a StringBuilder that the caller
            /// allocates. The runtime passes the builder as a writable buffer sized by its
            /// capacity, so that capacity must be set before the call; ConsultaStatus uses 100.
            /// </summary>
            [DllImport(@"DarumaFrameWork.dll")]
            public static extern int rConsultarStatusEspecifico_SAT_Daruma(
                string pszCampo,
                System.Text.StringBuilder pszRetornoSAT);

            [DllImport(@"DarumaFrameWork.dll")]
            public static extern int iImprimirCFe_SAT(
                string strPathXML,
                string strTipo);



        // --------------------------    FUNÇÕES INICIO-------------------------------- // 
        [DllImport(@"DarumaFrameWork.dll")]
        public static extern int rNumDocsContingencia_SAT();
 
        [DllImport(@"DarumaFrameWork.dll")]
        public static extern int tEnviarContingencia_SAT(int iNumDocs);
 
        [DllImport(@"DarumaFrameWork.dll")]
        public static extern int rAvisoErro_SAT_Daruma(String pszCodigo, String pszMensagem);

        /// <summary>
        /// Holds the last return of the modem search made in AbrirPorta. Because it lives on the
        /// instance, each AbrirPorta call overwrites it, and calls made on one shared instance see
        /// each other's value.
        /// </summary>
        protected int iRet = 0;
        /// <summary>
        /// Searches for the port and speed of the attached device and maps the result to text. A
        /// return of 1 gives an empty string, 0 gives a fixed communication message, and any other
        /// code gives the raw number plus the device name. Callers therefore only need to test for
        /// an empty string.
        /// </summary>
        public string AbrirPorta()
        {
            try
            {
                // The return is stored in the field, not in a local, so it can still be read after
                // this method returns.
                iRet = eBuscarPortaVelocidade_MODEM_DarumaFramework();

                switch (iRet)
                {
                    case 1:  // Nenhum erro            
                        return "";

                    case 0:  // Retorno de erro    
                        return "Erro de comunicação, não detectou o modem";

                    default:
                        // An unlisted code is reported by its number; for example, -6 yields 'Erro
                        // retorno não catalogado codigo retorno: -6 | Equipamento: Daruma'.
                        return "Erro retorno não catalogado codigo retorno: " + iRet.ToString() + " | Equipamento: Daruma";
 
                }

            }
            catch (Exception e)
            {
                // Exceptions from the native call, such as a failure to load the DLL, come back as
                // text prefixed with 'ERRO: Exception', so this method never throws to its caller.
                return "ERRO: Exception | " + e.Message + " | Equipamento Daruma";
            }
        }


        /// <summary>
        /// Routes a command number to an operation: 0 runs the sale path, 1 runs the cancellation
        /// path, and any other number gets the fixed 'ERRO 125' text without touching the device.
        /// The web service object passes by ref, and all other arguments pass through unchanged to
        /// the queries made in Venda and Cancelamento.
        /// </summary>
        public string CF_e(int iComando, ref clsWS ws, string CNPJ, string nf_id, int tWS, string usuario, string senha)
        {
            switch (iComando)
            {
                case 0:
                    //Venda
                    return Venda(ref ws, CNPJ, nf_id, tWS, usuario, senha);
                // The cancellation path returns whatever Cancelamento returns; the shown body of
                // Cancelamento always ends with an empty string.
                case 1:
                    //Cancelamento
                    return Cancelamento(ref ws, CNPJ, nf_id, tWS, usuario, senha);

                default:
                    return "ERRO 125: Comando não catalogado, entre em contato com suporte!";
            }
        }




        /// <summary>
        /// Opens the coupon on the SAT and maps the return to text, where an empty string means the
        /// coupon can take items. Only the two exact all-zero strings '000.000.000-00' and
        /// '00000000000' count as no buyer, and they send an empty CPF and name. Every other value,
        /// including an all-zero CNPJ or other spacing, goes through clsGeral.SemFormatacao and is
        /// sent together with the name. The address is passed through as given; Venda always passes
        /// an empty one.
        /// </summary>
        protected string AbrirCupom(string CPF_CNPJ, string nome, string endereco)
        {
            // Starts at 99, which none of the cases below match, so if the native call throws
            // before assigning e, the catch message shows 99.
            int e = 99;
            try
            {
                // The comparison is exact and case-sensitive on the raw text, so leading or
                // trailing spaces send the value down the else branch.
                if (CPF_CNPJ == "000.000.000-00" || CPF_CNPJ == "00000000000")
                {
                    CPF_CNPJ = (new clsGeral().SemFormatacao(CPF_CNPJ));
                    e = aCFAbrir_SAT_Daruma("", "", endereco);
                }
                else
                {
                    CPF_CNPJ = (new clsGeral().SemFormatacao(CPF_CNPJ));
                    e = aCFAbrir_SAT_Daruma(CPF_CNPJ, nome, endereco);
                }

                switch (e)
                {
                    // A coupon that is already open counts as success. Venda then adds this
                    // invoice's items with no new open call, so they go onto the session the
                    // device already holds.
                    case -130:
                        return ""; //caso ja exista uma sessão aberta retorna sucesso!

                    case 1:  // Nenhum erro
                        return "";

                    case -120: // ERRO Tag Inválida
                        return "-120 - Tag inválida";

                    case -121: // ERRO Estrutura Inválida
                        return "-121 - Estrutura inválida";

                    case 0: // Erro Generico
                        return "0 - Erro genérico";

                    case -52: // ERRO ao manipular arquivos 
                        return "-52 - Erro na manipulação de arquivos";

                    case - 122:// ERRO Tag obrigatória não informada
                        return "-122 - Tag obrigatória não informada";

                    case -123: // ERRO Tag obrigatório sem valor
                        return "-123 - Tag obrigatória vazia";

                    case -99:    // erro ponteiro nullo ou param inválido
                        return "-99 - Parâmetro inválido ou ponteiro nulo de parâmetro";


                    // An unlisted code is returned as its number followed by ' - Erro não
                    // catalogado | '. The text is non-empty, so Venda stops before sending any
                    // items.
                    default:     // Erro não catalogado
                        return e.ToString() + " - Erro não catalogado | ";
                }

            }
            catch (Exception ex)
            {
                // The message carries the last value of e: the native return if the call
                // completed, or 99 if the exception came first.
                return "ERRO: AbrirCupom | " + ex.Message + " | " + e.ToString() ;
            }
        }


        /// <summary>
        /// Configures ICMS, then PIS, then COFINS for one item row, before that item is sold. Each
        /// parameter string is built as CST;;rate;;. Each tax runs in its own try block, so a
        /// failure in one is appended to the error text and the next tax is still tried. The
        /// messages are joined, each ending in ', ', and returned together. An empty result means
        /// all three calls returned 1 and none of them threw.
        /// </summary>
        protected string Imposto(DataRow item)
        {
            int iRetorno = 0;
            string sErro = "";
            //primeiro executar ICMS
            // 1  - TIPO DE IMPOSTO (ISSQN , ICMS40 , ICMS45, ICMS50, ICMS51, ICMS60, ICMS70, ICMS90 , ICMSSN102 , ICMSSN202 , ICMSSN900 PISALIQ, PISAliq COFINSAliq , COFINSQtde, PISQTDE ,COFinsDec)

            string sTipoImposto = "", sPatamtrosImposto = "", sAux=""   ;

            try
            {
                //ICMS -> item["nfi_icms_CST"].ToString();  item["nfi_icms_pICMS"].ToString(); pICMS
                try
                {
                    // Convert.ToInt32 throws on an empty or non-numeric CST, which includes a
                    // DBNull column since its text is empty. That exception lands in the ICMS
                    // catch, so the ICMS call is skipped and PIS and COFINS still run.
                    int cstAux = 0;
                    cstAux = Convert.ToInt32(item["nfi_icms_CST"].ToString() );
                    // A CST above 90 gets the ICMSSN prefix and any other gets the ICMS prefix,
                    // using the CST text exactly as stored. For example, '102' gives ICMSSN102,
                    // '90' is not above 90 and gives ICMS90, and '00' parses to 0 but keeps its
                    // text, giving ICMS00.
                    if (cstAux > 90)
                    {

                        sTipoImposto = "ICMSSN" + item["nfi_icms_CST"].ToString();
                        sPatamtrosImposto = item["nfi_icms_CST"].ToString() + ";;" + item["nfi_icms_pICMS"].ToString() + ";;";
                    }
                    else
                    {

                        sTipoImposto = "ICMS" + item["nfi_icms_CST"].ToString();
                        sPatamtrosImposto = item["nfi_icms_CST"].ToString() + ";;" + item["nfi_icms_pICMS"].ToString() + ";;";
                    }
                     
                    
                    // Each failure message below embeds the tax type and the parameter string, so
                    // the log shows exactly what was sent for the code returned.
                    iRetorno = aCFConfImposto_SAT_Daruma(sTipoImposto, sPatamtrosImposto);
                   
                    switch (iRetorno)
                    {
                        case 1:  // Nenhum erro
                            sErro = sErro + "";
                            break;

                        case -120: // ERRO Tag Inválida
                            sErro = sErro + "ICMS | -120 - Encontrada tag inválida | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                            break;

                        case -121: // ERRO Estrutura Inválida
                            sErro = sErro + "ICMS | -121 - Estrutura Invalida | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                            break;

                        case 0: // Erro Generico
                            sErro = sErro + "ICMS | 0 - Erro genérico | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                            break;

                        case -52: // ERRO ao manipular arquivos 
                            sErro = sErro + "ICMS | -52 - Erro na manipulação de arquivos | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                            break;

                        case -122:// ERRO Tag obrigatória não informada
                            sErro = sErro + "ICMS | -122 - Tag obrigatória não foi informada | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                            break;

                        case -123: // ERRO Tag obrigatório sem valor
                            sErro = sErro + "ICMS | -123 - Tag obrigatória não tem valor preenchido | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                            break;

                        case -99:    // erro ponteiro nullo ou param inválido
                            sErro = sErro + "ICMS | -99 - Parâmetro inválido ou ponteiro nulo de parâmetro | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                            break;

                        case -132: // CFe não em fase de venda
                            sErro = sErro + "ICMS | -132 - CFe não em fase de venda | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                            break;

                        default:     // Erro não catalogado
                            sErro = sErro + "ICMS | " + iRetorno.ToString() + " - Erro não catalogado | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                            break;

                    }


                }//try ICMS
                catch (Exception e)
                {
                    // iRetorno may still be 0 from its initial value here, because the exception
                    // can come before the native call, for example from the CST parse.
                    sErro = sErro + "ICMS | " + iRetorno.ToString() + " - Erro durante registro ICMS não catalogado | Erro:" + e.Message + " | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                }


                try
                {
                    // PIS is always sent as the PISALIQ type whatever its CST, and its parameters
                    // are built in the same CST;;rate;; form as ICMS.
                    sTipoImposto = "PISALIQ";
                    sPatamtrosImposto = item["nfi_pis_CST"].ToString() + ";;" + item["nfi_pis_pPIS"].ToString() + ";;";
                    iRetorno = aCFConfImposto_SAT_Daruma(sTipoImposto, sPatamtrosImposto);
                    switch (iRetorno)
                    {
                        case 1:  // Nenhum erro
                            sErro = sErro + "";
                            break;

                        case -120: // ERRO Tag Inválida
                            sErro =sErro + "PIS | -120 - Encontrada tag inválida | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                            break;

                        case -121: // ERRO Estrutura Inválida
                            sErro = sErro + "PIS | -121 - Estrutura Invalida | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                            break;

                        case 0: // Erro Generico
                            sErro = sErro + "PIS | 0 - Erro genérico | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                            break;

                        case -52: // ERRO ao manipular arquivos 
                            sErro = sErro + "PIS | -52 - Erro na manipulação de arquivos | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                            break;

                        case -122:// ERRO Tag obrigatória não informada
                            sErro = sErro + "PIS | -122 - Tag obrigatória não foi informada | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                            break;

                        case -123: // ERRO Tag obrigatório sem valor
                            sErro = sErro + "PIS | -123 - Tag obrigatória não tem valor preenchido | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                            break;

                        case -99:    // erro ponteiro nullo ou param inválido
                            sErro = sErro + "PIS | -99 - Parâmetro inválido ou ponteiro nulo de parâmetro | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                            break;

                        case -132: // CFe não em fase de venda
                            sErro = sErro + "PIS | -132 - CFe não em fase de venda | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                            break;

                        default:     // Erro não catalogado
                            sErro = sErro + "PIS | " + iRetorno.ToString() + " - Erro não catalogado | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                            break;

                    }
                }//try   
                catch (Exception e)
                {
                    // If this block throws before the native call, for example on a missing
                    // column, iRetorno still holds the ICMS return, so the number in this message
                    // comes from the previous tax.
                    sErro = sErro + "PIS | " + iRetorno.ToString() + " - Erro: " + e.Message + " não catalogado | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                }


                try
                {

                    // COFINS is always sent as the COFINSALIQ type, using the item's COFINS CST
                    // and rate in the same parameter form.
                    sTipoImposto = "COFINSALIQ";
                    sPatamtrosImposto = item["nfi_cofins_CST"].ToString() + ";;" + item["nfi_cofins_pCOFINS"].ToString() + ";;";
                    iRetorno = aCFConfImposto_SAT_Daruma(sTipoImposto, sPatamtrosImposto);

                    switch (iRetorno)
                    {
                        case 1:  // Nenhum erro
                            sErro = sErro + "";
                            break;

                        case -120: // ERRO Tag Inválida
                            sErro = sErro + "COFINS | -120 - Encontrada tag inválida | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                            break;

                        case -121: // ERRO Estrutura Inválida
                            sErro = sErro + "COFINS | -121 - Estrutura Invalida | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                            break;

                        case 0: // Erro Generico
                            sErro = sErro + "COFINS | 0 - Erro genérico | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                            break;

                        case -52: // ERRO ao manipular arquivos 
                            sErro = sErro + "COFINS | -52 - Erro na manipulação de arquivos | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                            break;

                        case -122:// ERRO Tag obrigatória não informada
                            sErro = sErro + "COFINS | -122 - Tag obrigatória não foi informada | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                            break;

                        case -123: // ERRO Tag obrigatório sem valor
                            sErro = sErro + "COFINS | -123 - Tag obrigatória não tem valor preenchido | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                            break;

                        case -99:    // erro ponteiro nullo ou param inválido
                            sErro = sErro + "COFINS | -99 - Parâmetro inválido ou ponteiro nulo de parâmetro | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                            break;

                        case -132: // CFe não em fase de venda
                            sErro = sErro + "COFINS | -132 - CFe não em fase de venda | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                            break;

                        default:     // Erro não catalogado
                            sErro = sErro + "COFINS | " + iRetorno.ToString() + " - Erro não catalogado | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";
                            break;

                    }
                }//try    
                catch (Exception e)
                {
                    sErro = sErro + "COFINS | " + iRetorno.ToString() + " - Erro:" + e.Message + " não catalogado | TipoImposto: " + sTipoImposto + " | Parametros: " + sPatamtrosImposto + ", ";

                }
                // Any non-empty text makes Venda return at once, so a single failed tax call keeps
                // that item, and every later item, from being sold.
                if (sErro != "")
                {
                    return sErro;
                }
                return "";
            }
            catch (Exception ex)
            {
                return "ERRO: Imposto | " + ex.Message + " | " + iRetorno.ToString();
            }
        }


        /// <summary>
        /// Registers one item on the open coupon from an invoice item row. The aliquot is fixed at
        /// '0', the discount type at 'D$' with value '0', and the last argument is empty. Quantity,
        /// unit price, product id, NCM, CFOP, unit and description come from the row. Return 1
        /// gives an empty string. Every other code gives a message that lists all eleven arguments,
        /// and Venda stops on that message.
        /// </summary>
        protected string VendaItem(DataRow item)
        {
            int iRetorno = 0;
            string sErro = "";

            string p1 = "0", p2 = "", p3 ="", p4 = "", p5 = "", p6 = "", p7 = "", p8 = "", p9 = "", p10 = "", p11 = ""                 ;
            
            try
            {
                try
                {
                    // A DBNull column turns into an empty string through ToString. The CFOP has
                    // its dots and spaces removed, so '5.102' or '5 102' becomes '5102'. A missing
                    // column throws here, before the native call.
                    p1 = "0";      p2 = item["nfi_quant"].ToString()??"";     p3 = item["nfi_vlr_unit"].ToString()??"";    p4 = "D$";     p5 = "0";      p6 = item["nfi_prod_id"].ToString()??"";    p7 = item["nfi_Prod_NCM"].ToString()??"";    p8 = item["nfi_Prod_CFOP"].ToString().Replace(".", "").Replace(" ", "")??"";    p9 = item["nfi_unidMedida"].ToString()??"";    p10 = item["nfi_desc_prod_nota"].ToString()??""; ;         p11 = "";

                    // The arguments follow the extern's order: aliquot, quantity, unit price,
                    // discount type, discount value, item code, NCM, CFOP, unit, description and
                    // the last free argument. Quantity and price are sent as the row's text, so
                    // their format depends on how the database value renders as a string.
                    iRetorno = aCFVenderCompleto_SAT_Daruma(p1 ,p2 ,p3 ,p4,p5 ,p6,p7 ,p8,p9,p10,p11);

                    switch (iRetorno)
                    {
                        case 1:  // Nenhum erro
                            return ""; 

                        case -120: // ERRO Tag Inválida
                            return "ITEM | Encontrada tag inválida | " + p1 + " | " + p2 + " | " + p3 + " | " + p4 + " | " + p5 + " | " + p6 + " | " + p7 + " | " + p8 + " | " + p9 + " | " + p10 + " | " + p11;

                        case -121: // ERRO Estrutura Inválida
                            return "ITEM | Estrutura inválida | " + p1 + " | " + p2 + " | " + p3 + " | " + p4 + " | " + p5 + " | " + p6 + " | " + p7 + " | " + p8 + " | " + p9 + " | " + p10 + " | " + p11;
                            
                        case 0: // Erro Generico
                            return "ITEM | Erro genérico | " + p1 + " | " + p2 + " | " + p3 + " | " + p4 + " | " + p5 + " | " + p6 + " | " + p7 + " | " + p8 + " | " + p9 + " | " + p10 + " | " + p11;

                        case -52: // ERRO ao manipular arquivos 
                            return "ITEM | Erro na manipulação de arquivos | " + p1 + " | " + p2 + " | " + p3 + " | " + p4 + " | " + p5 + " | " + p6 + " | " + p7 + " | " + p8 + " | " + p9 + " | " + p10 + " | " + p11;

                        case -122:// ERRO Tag obrigatória não informada
                            return "ITEM | Tag obrigatória não foi informada | " + p1 + " | " + p2 + " | " + p3 + " | " + p4 + " | " + p5 + " | " + p6 + " | " + p7 + " | " + p8 + " | " + p9 + " | " + p10 + " | " + p11;

                        case -123: // ERRO Tag obrigatório sem valor
                            return "ITEM | Tag obrigatória não tem valor preenchido | " + p1 + " | " + p2 + " | " + p3 + " | " + p4 + " | " + p5 + " | " + p6 + " | " + p7 + " | " + p8 + " | " + p9 + " | " + p10 + " | " + p11;

                        case -99:    // erro ponteiro nullo ou param inválido
                            return "ITEM | Parâmetro inválido ou ponteiro nulo de parâmetro | " + p1 + " | " + p2 + " | " + p3 + " | " + p4 + " | " + p5 + " | " + p6 + " | " + p7 + " | " + p8 + " | " + p9 + " | " + p10 + " | " + p11;

                        case -132: // CFe não em fase de venda
                            return "ITEM | CFe não em fase de venda | " + p1 + " | " + p2 + " | " + p3 + " | " + p4 + " | " + p5 + " | " + p6 + " | " + p7 + " | " + p8 + " | " + p9 + " | " + p10 + " | " + p11;

                        // An unlisted code is kept in sErro and returned after the try rather than
                        // at once; the caller still receives the same non-empty text with the code
                        // and all arguments.
                        default:     // Erro não catalogado
                            sErro = sErro + "ITEM | " + iRetorno.ToString() + " - Erro não catalogado  | " + p1 + " | " + p2 + " | " + p3 + " | " + p4 + " | " + p5 + " | " + p6 + " | " + p7 + " | " + p8 + " | " + p9 + " | " + p10 + " | " + p11;
                            break;

                    }


                }//try ITEM
                catch (Exception e)
                {
                    // Any exception in this block ends here, such as a missing column or a DLL
                    // load failure. Arguments assigned before the failure appear with their row
                    // values, the rest with their initial values, and iRetorno shows 0 if the call
                    // never ran.
                    return "ITEM | " + iRetorno.ToString() + " - Erro durante registro ICMS não catalogado | Erro:" + e.Message + "  | " + p1 + " | " + p2 + " | " + p3 + " | " + p4 + " | " + p5 + " | " + p6 + " | " + p7 + " | " + p8 + " | " + p9 + " | " + p10 + " | " + p11;
                }


                // sErro is non-empty only when the default case was hit, because every listed code
                // returns from inside the switch.
                return sErro;
            }
            catch (Exception ex)
            {
                return "ERRO: Imposto | " + ex.Message + " | " + iRetorno.ToString();
            }
        }


        /// <summary>
        /// Issues the sale coupon for one invoice. It reads the header row by nf_id and opens the
        /// coupon. It loads the item rows for the same id and runs Imposto and then VendaItem on
        /// each. It then totals with no discount, pays the full note total in one payment, and
        /// closes the coupon with the note's additional data. The first non-empty error text from
        /// any step is returned at once, and nothing else is sent to the device. A closing code
        /// that is not listed falls through to the next header row; with no header rows, or after
        /// the last one, the result is an empty string.
        /// </summary>
        protected string Venda(ref clsWS ws, string CNPJ, string nf_id, int tWS, string usuario, string senha)
        {
            string sErro = "";
            int iRetorno = 0;
            // Single quotes in the id are doubled so the value stays inside the quoted literal of
            // the query text. A null id becomes an empty string before the quotes are doubled.
            string nfIdSql = (nf_id ?? "").Replace("'", "''");

            // The query goes through the web service with the caller's credentials, database name
            // and tWS value. The code then reads Tables[0] directly, so the returned set must hold
            // at least one table or the row check throws.
            DataSet ds = ws.Mobile_Select_DS(CNPJ, usuario, senha, "RENTELIO_integracao", "select * from RENTELIO.dbo.NOTA_FISCAL where nf_id='" + nfIdSql + "' ", ref sErro, tWS);

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow item in ds.Tables[0].Rows)
                {
                    //abrir cupom
                    sErro = AbrirCupom(item["nf_CNPJ_CPF"].ToString(), item["nf_ent_nome"].ToString(), "");
                    // Items are sent only after a successful open; any open error goes to the else
                    // branch and is returned unchanged.
                    if (sErro == "")
                    {

                        //percorrer itens
                        DataSet ds2 = ws.Mobile_Select_DS(CNPJ, usuario, senha, "RENTELIO_integracao", "select * from RENTELIO.dbo.NOTA_FISCAL_ITENS where nfi_nf_id='" + nfIdSql + "' ", ref sErro, tWS);
                        // An invoice with no item rows skips straight to totalling and payment, so
                        // the coupon is closed without any items.
                        if (ds2.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow item2 in ds2.Tables[0].Rows)
                            {
                                sErro = Imposto(item2);
                                if (sErro != "") { return sErro; }//caso apresente erro retorna e encerra!
                                sErro = VendaItem(item2);
                                if (sErro != "") { return sErro; }//caso apresente erro retorna e encerra!
                            }
                        }

                        // Totals with type 'D$' and value '0', the same pair VendaItem sends for
                        // each item, so neither the items nor the coupon get a discount or
                        // surcharge. The return of this call is not assigned to anything.
                        aCFTotalizar_SAT_Daruma("D$", "0");

                        // The payment form text comes from FormaPagto, so code '03' is sent as '
                        // Cartão de Crédito' with its leading space. The amount is the note total
                        // as the row renders it, which makes one payment cover the whole coupon.
                        iRetorno = aCFEfetuarPagamento_SAT_Daruma(FormaPagto( item["nf_formaMovPagto"].ToString()),  item["nf_vlr_total_nota"].ToString(),"");
                        //número 2 tipo de pagamento, Dinheiro (Obrigatório), valor: R$ total compra, "0,00",CampoLivre
                        //Formas de pagamentos aceitas: /// 1 - Dinheiro, 2 - Cheque, 3 - Cartão Crédito, 4 - Cartão Débito, 5 -Crédito Loja, 10 -Vale Alimentação, 11 - Vale Refeição, 12 - Vale Presente, 13 - Vale Combustível, 99 - Outros
                        //caso seja inválida o retorno será a falha e deve ser tratado... 

                        if (iRetorno != 1)
                        {
                            // Any return other than 1 ends the sale here. The message carries the
                            // raw payment code, the value and the return code, and the coupon is
                            // left unclosed.
                            return "Erro Forma Pagto: " + item["nf_formaMovPagto"].ToString() + " Valor: " + item["nf_vlr_total_nota"].ToString() + " | Codigo Erro: " + iRetorno.ToString() ;
                         }

                        // Closes the coupon with '0' as the first argument and the note's
                        // additional data as the second. The codes handled below cover printer,
                        // DLL and SAT emission results.
                        iRetorno = tCFEncerrar_SAT_Daruma("0", item["nf_dados_adicionais"].ToString());

                        switch (iRetorno)
                        {
                            #region CASES                                 

                            //GENERICOS
                            case 1: // Conexao ok. Nenhum erro
                                // Unlike the helper methods, success here is a non-empty text.
                                // Code 2 also reports an issued CF-e, so callers cannot test for
                                // an empty string to detect a completed sale.
                                return "Comando executado com sucesso";

                            case 2: // CFe emitido, falha no envio do xml para backup
                                return "Comando de emissão CFe executado com sucesso, falha no envio do xml para backup";

                            case 0: // Erro de conexao com a impressora nao fiscal
                                return "Não foi possível comunicar com a impressora não fiscal";

                            case -6: // Erro timeout
                                return "TimeOut, erro de comunicação com o SAT";

                            case -7: // Erro sat nao está em resposta
                                return "Erro de comunicação com o SAT";

                            //ERROS RETORNO EST - GERAL
                            case -1:
                                return "Impressora Desligada.";

                            case -27:
                                return "Erro genérico na impressora";

                            case -50:
                                return "Impressora OFF-LINE";

                            case -51:
                                return "Impressora sem papel";

                            case -52:
                                return "Erro na manipulação de arquivos";

                            case -54:
                                return "Impressora com tampa aberta";

                             //ERROS CHMADOS NA DLL - GERAL
                            case -99:
                                return "Parâmetro inválido ou ponteiro nulo de parâmetro";

                            case -107:
                                return "Porta de comunicação ocupada";

                            case -120:
                                return "Tag inválida";

                            case -122:
                                return "Tag obrigatória não informada";

                            case -123:
                                return "Tag obrigatória vazia";

                            //ERROS ENCERRAR CUPOM
                            case -131:
                                return "CFe não aberto";

                            case -135:
                                return "CFe não em fase de encerramento";

                            //ERROS INTERNOS DLL
                            case -140:
                                return "Biblioteca auxiliar dllsat.dll não foi encontrada/carregada";

                            case -141:
                                return "Impressora inválida, o método só funciona com impressora Daruma DR700 ou superior, com SB versão 02.50.00 ou superior, SAT/ MFE inválido, é necessário um equipamento da marca Daruma";

                            case -142:
                                return "Resposta do SAT Incompleta";

                            //CODIGO RETORNOS SAT - ENCERRAR CFE
                            case 6001:
                                return "Código de ativação inválido";

                            case 6002:
                                return "SAT ainda não ativado";

                            case 6003:
                                return "SAT não vinculado ao AC";

                            case 6004:
                                return "Vinculação do AC não confere";

                            case 6005:
                                return "Tamanho do CFe superior a 1500KB";

                            case 6006:
                                return "SAT bloqueado pelo contribuinte";

                            case 6007:
                                return "SAT bloqueado pela SEFAZ";

                            case 6008:
                                return "SAT bloqueado por falta de comunicação";

                            case 6009:
                                return "SAT bloqueado, código de ativação incorreto";

                            case 6010:
                                return "Erro de validação do conteúdo";

                            case 6098:
                                return "SAT em processamento. Tente novamente";

                            case 6099:
                                return "Erro desconhecido na emissão";

                            default:     
                                // An unlisted closing code leaves the switch, and the loop moves
                                // on to the next header row; when no rows remain, Venda returns an
                                // empty string.
                                break;

                                #endregion
                        }
                    }
                    else
                    {
                        // AbrirCupom's error text is returned before any item query is made.
                        return sErro;
                    }
                }
            }

            return "";
         }

        /// <summary>
        /// Maps the invoice's two-digit payment code to the text Venda sends as the payment form,
        /// and every label starts with a space. Codes are matched as exact strings, so '1' without
        /// its leading zero, an empty string and any other unlisted code all give ' Outros', just
        /// as '99' does.
        /// </summary>
        protected string FormaPagto(string Codigo)
        {
            switch (Codigo)
            {
                case "01":
                    return " Dinheiro";


                case "02":
                    return " Cheque";


                case "03":
                    return " Cartão de Crédito";


                case "04":
                    return " Cartão de Débito";


                case "05":
                        return " Crédito Loja";



                case "10":
                    return " Vale Alimentação";


                case "11":
                    return " Vale Refeição";


                case "12":
                    return " Vale Presente";


                case "13":
                    return " Vale Combustível";

                case "15":
                    return " Boleto Bancário";

                case "90":
                    return " Sem Pagamento";

                case "99":
                    return " Outros";

                default:
                    return " Outros";             
            }
        }

        /// <summary>
        /// Escapes the id and queries the invoice header in the same way as Venda, reading
        /// Tables[0] with the same requirement that a table is returned, and returns an empty
        /// string.
        /// </summary>
        protected string Cancelamento(ref clsWS ws, string CNPJ, string nf_id, int tWS, string usuario, string senha)
        {
            string sErro = "";
            string nfIdSql = (nf_id ?? "").Replace("'", "''");

            DataSet ds = ws.Mobile_Select_DS(CNPJ, usuario, senha, "RENTELIO_integracao", "select * from RENTELIO.dbo.NOTA_FISCAL where nf_id='" + nfIdSql + "' ", ref sErro, tWS);

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow item in ds.Tables[0].Rows)
                {
                }
            }
            return "";
        }

        //Método: rConsultarStatusEspecifico_SAT_Daruma
        //Esse método da dll é para consultar somente um campo específico no retorno do ConsultarStatus()

        //Campo – Nome do campo que deseja consultar
        //Retorno – Retorno do campo solicitado
        public string ConsultaStatus(string Campo, ref string sErro)
        {
            // Reads one status field named by Campo. On return 1 the field text is returned and
            // sErro is left as the caller passed it. On any other code, or on an exception, sErro
            // is set to a message and that same message is returned. A caller can therefore tell
            // failure from a field value only by clearing sErro first and checking it afterwards.
            try
            {
                // The native call writes the field value into this builder, so the value has to
                // fit within the 100-character capacity.
                System.Text.StringBuilder strRetorno = new System.Text.StringBuilder(100);
                int iRetorno = rConsultarStatusEspecifico_SAT_Daruma( Campo, strRetorno);


                switch (iRetorno)
                {
                    case 1:
                        return strRetorno.ToString();
                    case 0:
                        sErro = "Erro genérico";
                        return sErro;
                    case 10001:
                        sErro = "Código de ativação inválido";
                        return sErro;
                    case 10098:
                        sErro = "SAT em processamento.Tente novamente";
                        return sErro;
                    //ERRO INTERNOS DLL
                    case -6:
                        sErro = "TimeOut, erro de comunicação com o SAT";
                        return sErro;
                    case -140:
                        sErro = "Biblioteca auxiliar dllsat.dll não foi encontrada/ carregada";
                        return sErro;
                    case -141:
                        sErro = "Impressora inválida, o método só funciona com impressora Daruma DR700 ou superior com SB versão 02.50.00 ou superiorSAT / MFE inválido, é necessário um equipamento da marca Daruma";
                        return sErro;
                    default:
                        // An unlisted code breaks out of the switch and is returned after it with
                        // its number; for example, -7 gives 'Erro não catalogado | Erro: -7'.
                        sErro = "Erro não catalogado | Erro: " + iRetorno.ToString();
                        break;
                }//iRetorno


             return sErro;
                
            }
            catch (Exception e)
            {
                // A failure to load the DLL or resolve the entry point ends here as well, with the
                // exception text placed in sErro and returned.
                sErro = "Erro: " + e.Message;
                return sErro;
            }
    }

    }
}
