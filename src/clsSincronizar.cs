/*
 * Runs one synchronisation pass for the company selected in listBoxIntegradas, driven by the form
 * controls and settings passed in. It first reads the licence start date and the contracted entry
 * count through cls and ws, and stops if the count cannot be read. It then validates the selection
 * with the web service. After a successful validation each enabled module runs in a fixed
 * sequence, most of them created fresh and given the same cls, ws, log box, status label and
 * credentials. Several modules also receive the licence date as their starting point.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace velviza
{
    /// <summary>
    /// Has no fields. e_eficatus receives every control and setting as parameters and passes them
    /// straight on to the module classes.
    /// </summary>
    class clsSincronizar
    {
        /// <summary>
        /// Order matters here. The licence date comes first because later modules receive it, and a
        /// missing entry count ends the pass. A failed validation logs the error and skips every
        /// module. The modules run one after another on the calling thread, each finishing before
        /// the next starts.
        /// </summary>
        public void e_eficatus(string Text, ref clsGeral cls, ref clsWS ws, ref TextBox txtCaminhoXMLNFE, ref CheckBox chkXMLEntrada, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref NotifyIcon notifyIcon1
                            , ref clsRENTELIO RENTELIO, ref ListBox listBoxIntegradas, ref TextBox txtCaminhoXMLNFS, ref CheckBox chkXMLSaida, ref TextBox txtCaminhoExtratoBancarioOFX, ref CheckBox chkExtrato, ref TextBox txtCaminhoCR, ref CheckBox chkCR, ref CheckBox chkPContas, ref TextBox txtCaminhoPContas, ref ComboBox cboPlanoContasPrimeiraLinha, ref CheckBox chkPlanoContasPrimeiraLinha, ref TextBox txtCaminhoCP, ref CheckBox chkCP, ref CheckBox chkContasReceberPrimeiraLinha, ref ComboBox cboContasReceberPrimeiraLinha, ref TextBox txtCaminhoDocAnexos, ref CheckBox chkDocAnexos, ref DateTimePicker dtDocAneIni, ref int ListIni, ref int ListFin, ref TextBox txtLocalSistema, ref CheckBox chkContasPagarPrimeiraLinha, ref ComboBox cboContasPagarPrimeiraLinha, ref Label lblStatus, DateTime dataIni, DateTime dataFin, bool SubstituiCaracteresEspeciais, ref CheckBox chkCaixa, ref CheckBox chkCaixaPrimeiraLinha, ref CheckBox chkProdutorRuralPrimeiraLinha, ref ComboBox cboCaixaPrimeiraLinha, ref TextBox txtCaminhoCaixa, ref TextBox txtCaminhoProdutorRural, ref CheckBox chkBancoXLS, string strUsuario, ref GroupBox groupBoxContador, string txtCP_Text, string txtCR_Text, string txtCPContas_Text, string cboTipoCP_Text, string cboTipoCR_Text, string servidor, string usuarioBD, string senhaBD, string BD, int tWS, ref TextBox txtCaminhoTXTNFS, ref CheckBox chkTXTSaidaImp, ref CheckBox chkVelviza_ProdRural, TextBox txtSenha, ref ProgressBar pgStatus, CheckBox chkVelviza_Empresa, TextBox txtEmpresa_NomeArq, TextBox txtEmpresaExportarPara, TextBox txtEmpresaSQL, CheckBox chkVelviza_Produtos, TextBox txtProdutos_NomeArq, TextBox txtProdutosExportarPara, TextBox txtProdutosSQL, CheckBox chkVelviza_Estoque, TextBox txtEstoque_NomeArq, TextBox txtEstoqueExportarPara, TextBox txtEstoqueSQL, CheckBox chkVelviza_Clientes, TextBox txtClientes_NomeArq, TextBox txtClientesExportarPara, TextBox txtClientesSQL, CheckBox chkVelviza_Vendas, TextBox txtVendas_NomeArq, TextBox txtVendasExportarPara, TextBox txtVendasSQL, string SoftwareCliente, ref ComboBox cboProdutorRuralPrimeiraLinha, string strBase, CheckBox chkBalcao)
        {
            // Shared error holder, filled by the validation call and later passed to the
            // LancamentosContabeis step.
            string sErro = "";
            // Stays empty if the licence lookup throws. The empty value is then logged and passed
            // to the date-based modules.
            string dataLic = "";
            try
            {
                // Start date for this base, later handed to the Caixa, Banco, contas a receber,
                // contas a pagar, produtor rural and Balcão modules.
                dataLic = cls.DataPrimeiroLicenciamento(strBase, ref ws, tWS);
                cls.Log_Registra("Base: " + strBase + " Liberada para Sincronização a partir de: " + dataLic, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
            catch (Exception exLic)
            {
                // A failed date lookup is logged twice but does not stop the pass.
                cls.Log_Registra(cls.NewLine() + "*** Não foi identificado data inicial entrar em contato com suporte!", ref rtLog, ref maksCNPJ, ref lblStatus);
                cls.Log_Registra("*** Base: " + strBase + " Liberada para Sincronização a partir de: " + dataLic, ref rtLog, ref maksCNPJ, ref lblStatus);
            }

            string crlan = "";
            try
            {
                // Contracted entry count for the base, used here only for the log line.
                crlan = cls.QuantidadeLancamentos(strBase, ref ws, tWS);
                cls.Log_Registra(crlan + " Lançamentos Contábeis Contratados", ref rtLog, ref maksCNPJ, ref lblStatus);
            }
            catch (Exception excLanc)
            {
                cls.Log_Registra("*** Quantidade Lançamentos Contratados:" + crlan, ref rtLog, ref maksCNPJ, ref lblStatus);
                // Unlike the date lookup, a failure here ends the whole pass before validation is
                // attempted.
                return;
            }

            // Validation uses the selected value of listBoxIntegradas. On failure only the error
            // is logged and no module runs.
            if (!ws.Valida_velviza_ex(listBoxIntegradas.SelectedValue.ToString(), ref sErro, tWS))
            {
                cls.Log_Registra(@"Erro ao Conectar ao WebService | Validação CNPJ - " + sErro,
                                  ref rtLog, ref maksCNPJ, ref lblStatus);
            }
            else
            {
                // The validation reports test mode through sErro while still succeeding. The pass
                // continues with a log line that flags it.
                if (sErro == "*** EM TESTE ***")
                {
                    cls.Log_Registra(cls.NewLine() + "*** " + listBoxIntegradas.SelectedValue.ToString() + " " + listBoxIntegradas.Text + " [Providenciar Contrato] *** EM TESTE *** ",
                                     ref rtLog, ref maksCNPJ, ref lblStatus);
                }
                else
                {
                    // In the normal case the log shows the selected value followed by the visible
                    // text of the list.
                    cls.Log_Registra(cls.NewLine() + listBoxIntegradas.SelectedValue.ToString() + " " + listBoxIntegradas.Text,
                                     ref rtLog, ref maksCNPJ, ref lblStatus);
                }

                // Lets pending window messages run, so the log lines above can appear before the
                // long module calls start.
                Application.DoEvents();



                // The chart of accounts is the first module to run.
                if (chkPContas.Checked)
                {
                    new clsPlanoContas().Sincronizar(
                            ref txtCaminhoPContas
                        , ref chkPContas
                        , Text
                        , ref cls
                        , ref rtLog
                        , ref maksCNPJ
                        , ref notifyIcon1
                        , ref chkPlanoContasPrimeiraLinha
                        , ref cboPlanoContasPrimeiraLinha
                        , ref listBoxIntegradas
                        , strUsuario
                        , txtSenha.Text

                        , ref ws, ref lblStatus
                        , ref groupBoxContador
                        , txtCPContas_Text, tWS);
                }




                // Import of entry invoice XML, which receives no licence date.
                if (chkXMLEntrada.Checked)
                {
                    new clsNota_Fiscal().Entrada(
                        ref txtCaminhoXMLNFE
                        , ref chkXMLEntrada
                        , ref cls
                        , ref rtLog
                        , ref maksCNPJ
                        , ref notifyIcon1
                        , ref ws
                        , strUsuario
                        , txtSenha.Text, ref listBoxIntegradas
                        , ref lblStatus, tWS, ref pgStatus);
                }



                // Import of output invoice XML. It takes the same kinds of arguments as the entry
                // import, but with listBoxIntegradas placed before the credentials.
                if (chkXMLSaida.Checked)
                {
                    new clsNota_Fiscal().Saida(
                        ref txtCaminhoXMLNFS
                        , ref chkXMLSaida
                        , ref cls
                        , ref rtLog
                        , ref maksCNPJ
                        , ref notifyIcon1
                        , ref ws
                        , ref listBoxIntegradas
                        , strUsuario
                        , txtSenha.Text
                        , ref lblStatus, tWS, ref pgStatus);
                }



                // Caixa and the financial modules after it take dataLic as their starting date.
                if (chkCaixa.Checked)
                {
                    new clsCaixa().Sincronizar(
                          dataLic
                        , Text
                        , ref txtCaminhoCaixa
                        , ref chkCaixa
                        , ref cls
                        , ref rtLog
                        , ref maksCNPJ
                        , ref notifyIcon1
                        , strUsuario
                        , txtSenha.Text
                        , ref chkCaixaPrimeiraLinha
                        , ref cboCaixaPrimeiraLinha
                        , ref listBoxIntegradas
                        , ref ws
                        , ref lblStatus, tWS, ref pgStatus);
                }




                // Bank statement import. SubstituiCaracteresEspeciais goes to this module and to
                // clsBalcao, while chkBancoXLS goes only here.
                if (chkExtrato.Checked)
                {
                    new clsBanco().Sincronizar(
                            dataLic
                            , ref cls
                            , ref ws
                            , Text
                            , ref txtCaminhoExtratoBancarioOFX
                            , ref chkExtrato
                            , ref rtLog
                            , ref maksCNPJ
                            , ref notifyIcon1
                            , ref listBoxIntegradas
                            , strUsuario
                            , txtSenha.Text
                            , ref lblStatus, SubstituiCaracteresEspeciais, ref chkBancoXLS, tWS, ref pgStatus);
                }



                if (chkCR.Checked)
                {
                    // Receivables also receive the database connection settings servidor,
                    // usuarioBD, senhaBD and BD, together with the text and type filters.
                    new clsContasReceber().Sincronizar(
                             dataLic
                           , ref txtCaminhoCR
                           , ref chkCR
                           , Text
                           , ref cls
                           , ref rtLog
                           , ref maksCNPJ
                           , ref notifyIcon1
                           , ref chkContasReceberPrimeiraLinha
                           , ref cboContasReceberPrimeiraLinha
                           , ref listBoxIntegradas
                           , strUsuario
                           , txtSenha.Text
                           , ref ws, ref lblStatus
                           , ref groupBoxContador
                           , txtCR_Text, cboTipoCR_Text, servidor, usuarioBD, senhaBD, BD, tWS, ref pgStatus);
                }




                if (chkCP.Checked)
                {
                    // Payables mirror the receivables call, using their own text and type values
                    // and the same database settings.
                    new clsContasPagar().Sincronizar(
                            dataLic
                            , Text
                            , ref txtCaminhoCP
                            , ref chkCP
                            , ref cls
                            , ref rtLog
                            , ref maksCNPJ
                            , ref notifyIcon1
                            , strUsuario
                            , txtSenha.Text
                            , ref chkContasPagarPrimeiraLinha
                            , ref cboContasPagarPrimeiraLinha
                            , ref listBoxIntegradas
                            , ref ws, ref lblStatus
                            , ref groupBoxContador
                            , txtCP_Text, cboTipoCP_Text, servidor, usuarioBD, senhaBD, BD, tWS, ref pgStatus);
                }


                if (chkVelviza_ProdRural.Checked)
                {
                    // This module and clsBalcao are the only ones given the RENTELIO object.
                    new clsProdutorRural().Sincronizar(
                          dataLic
                        , Text
                        , ref txtCaminhoProdutorRural
                        , ref chkVelviza_ProdRural
                        , ref cls
                        , ref rtLog
                        , ref maksCNPJ
                        , ref notifyIcon1
                        , ref RENTELIO
                        , ref chkProdutorRuralPrimeiraLinha
                        , ref cboProdutorRuralPrimeiraLinha
                        , ref listBoxIntegradas
                        , ref ws, ref lblStatus, tWS, ref pgStatus);
                }

                //Balcão...
                if (chkBalcao.Checked)
                {
                    // Balcão takes no file path. It receives dataLic, the RENTELIO object and the
                    // character substitution flag.
                    new clsBalcao().Sincronizar(dataLic, ref cls
                            , ref ws
                            , Text
                            , ref chkBalcao
                            , ref rtLog
                            , ref maksCNPJ
                            , ref notifyIcon1
                            , ref listBoxIntegradas
                            , ref RENTELIO
                            , ref lblStatus, SubstituiCaracteresEspeciais, tWS, ref pgStatus);
                }





                // Runs after the financial modules, and only when at least one of caixa, contas a
                // receber, contas a pagar or extrato was selected and the client software setting
                // matches.
                if (chkCaixa.Checked || chkCR.Checked || chkCP.Checked || chkExtrato.Checked)
                {
                    if (SoftwareCliente == "Metaposto")
                    {
                        lblStatus.Text = "METAPOSTO";
                        cls.Log_Registra("METAPOSTO...", ref rtLog, ref maksCNPJ, ref lblStatus);
                        // Uses the period dataIni to dataFin with the same database settings, and
                        // reports errors back through sErro.
                        new clsMetaposto().LancamentosContabeis(servidor, usuarioBD, senhaBD, BD, ref sErro, ref ws, listBoxIntegradas.SelectedValue.ToString()
                                                               , strUsuario
                                                               , txtSenha.Text, tWS, ref pgStatus
                                                               , ref cls, ref rtLog, ref maksCNPJ, ref lblStatus, dataIni, dataFin, strBase);
                        // Any non-empty sErro after the call is logged; it does not stop the
                        // remaining steps.
                        if (sErro != "") { cls.Log_Registra("*** Erro ao obter lançamentos contabeis Software Meta Posto | Erro: " + sErro, ref rtLog, ref maksCNPJ, ref lblStatus); }
                    }
                }


                //Escritório e Indústria...
                if (txtLocalSistema.Text != "")
                {
                    // Runs whenever a system location is filled in, not by a checkbox. It receives
                    // both XML checkboxes, the period bounds, and ListIni and ListFin by ref.
                    new clsEscritorio().Sincronizar(ref cls, ref listBoxIntegradas, ref txtLocalSistema, ref maksCNPJ, ref ListIni, ref ListFin, ref rtLog, ref ws, ref lblStatus, dataIni, dataFin, strUsuario, tWS, ref chkXMLSaida, ref chkXMLEntrada, txtSenha, ref pgStatus);
                }


                if (chkTXTSaidaImp.Checked)
                {
                    // Import of TXT output files, which receives no licence date.
                    new clsTXTSaida_Imp().Importacao(
                        ref txtCaminhoTXTNFS
                        , ref chkTXTSaidaImp
                        , ref cls
                        , ref rtLog
                        , ref maksCNPJ
                        , ref notifyIcon1
                        , ref ws
                        , ref listBoxIntegradas
                        , strUsuario
                        , txtSenha.Text
                        , ref lblStatus
                        , tWS, ref pgStatus);
                }

                // Each of the five exports creates its own clsExportacaoDados and receives its
                // checkbox, file name, destination and SQL text boxes by value.
                if (chkVelviza_Empresa.Checked)
                {
                    new clsExportacaoDados().Empresa(
                              ref cls
                            , ref listBoxIntegradas
                            , ref maksCNPJ
                            , tWS
                            , strUsuario
                            , txtSenha.Text
                            , ref ws
                            , ref rtLog
                            , ref lblStatus
                            , chkVelviza_Empresa
                            , txtEmpresa_NomeArq
                            , txtEmpresaExportarPara
                            , txtEmpresaSQL);
                }

                if (chkVelviza_Produtos.Checked)
                {
                    new clsExportacaoDados().Produtos(
                              ref cls
                            , ref listBoxIntegradas
                            , ref maksCNPJ
                            , tWS
                            , strUsuario
                            , txtSenha.Text
                            , ref ws
                            , ref rtLog
                            , ref lblStatus
                            , chkVelviza_Produtos
                            , txtProdutos_NomeArq
                            , txtProdutosExportarPara
                            , txtProdutosSQL
                            );
                }

                if (chkVelviza_Estoque.Checked)
                {
                    new clsExportacaoDados().Estoque(
                              ref cls
                            , ref listBoxIntegradas
                            , ref maksCNPJ
                            , tWS
                            , strUsuario
                            , txtSenha.Text
                            , ref ws
                            , ref rtLog
                            , ref lblStatus
                            , chkVelviza_Estoque
                            , txtEstoque_NomeArq
                            , txtEstoqueExportarPara
                            , txtEstoqueSQL
                            );
                }

                if (chkVelviza_Clientes.Checked)
                {
                    new clsExportacaoDados().Clientes(
                              ref cls
                            , ref listBoxIntegradas
                            , ref maksCNPJ
                            , tWS
                            , strUsuario
                            , txtSenha.Text
                            , ref ws
                            , ref rtLog
                            , ref lblStatus
                            , chkVelviza_Clientes
                            , txtClientes_NomeArq
                            , txtClientesExportarPara
                            , txtClientesSQL
                            );
                }

                //chkVelviza_Vendas...
                if (chkVelviza_Vendas.Checked)
                {
                    // The sales export is the last of the five exports.
                    new clsExportacaoDados().Vendas(
                              ref cls
                            , ref listBoxIntegradas
                            , ref maksCNPJ
                            , tWS
                            , strUsuario
                            , txtSenha.Text
                            , ref ws
                            , ref rtLog
                            , ref lblStatus
                            , chkVelviza_Vendas
                            , txtVendas_NomeArq
                            , txtVendasExportarPara
                            , txtVendasSQL);
                }




                if (chkDocAnexos.Checked)
                {
                    // Attached documents run last. They use dtDocAneIni rather than dataLic as
                    // their date and receive no progress bar.
                    new clsDocAnexos().Sincronizar(
                        ref txtCaminhoDocAnexos
                        , ref chkDocAnexos
                        , ref cls
                        , ref rtLog
                        , ref maksCNPJ
                        , ref notifyIcon1
                        , ref listBoxIntegradas
                        , ref ws
                        , strUsuario
                        , txtSenha.Text
                        , ref dtDocAneIni
                        , ref lblStatus, tWS);
                }
            }
        }

    }
}
