/*
 * Event handlers for the main form. They fetch support component files over HTTP, let the user
 * pick the folder for each import type, save grid-based column layouts into INI sections, run a
 * sync for the client selected in listBoxIntegradas, and open a web menu with encrypted
 * credentials; many handlers only show help text. The selection in listBoxIntegradas decides which
 * client's files are written and which entry is synced. lblDiretorio.Text is the download folder,
 * and rtLog and lblStatus carry the log. Most folder pickers reload the file list and then process
 * client folders, in that order. Layout saves validate rows, delete the old INI files, write four
 * keys per row, then call Gravar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Diagnostics;
using System.Management;
using NFe_Util_2G;
namespace velviza
{
    public partial class frmPrincipal :System.Windows.Forms.Form
    {
        #region Componentes
        /// <summary>
        /// Downloads each of five support files that is missing, one after another with a single
        /// WebClient, and collects one status line per file into msg for a single message box. Only
        /// WebException is caught for each file, so a failed download is reported as not done and
        /// the next file is still tried; any other exception ends the handler.
        /// </summary>
        private void btnDownloadDLL_Click(object sender, System.EventArgs e)
        {
            string msg = "";

            //NFe_Util_2G.dll
            System.Net.WebClient wc = new System.Net.WebClient();
            // Existence is tested by bare file name, which the runtime resolves against the
            // current working directory, while DownloadFile writes into the folder in
            // lblDiretorio.Text; the success message after the download uses that same relative
            // check.
            if ((System.IO.File.Exists("NFe_Util_2G.dll") == false))
            {
                // DownloadFile blocks the UI thread until the transfer ends or fails; the target
                // is lblDiretorio.Text joined with a backslash and the file name.
                try { wc.DownloadFile("https://ejaldeza.com.br/NFe_Util_2G.dll", this.lblDiretorio.Text + "\\NFe_Util_2G.dll"); }
                catch (System.Net.WebException) { }
                if (System.IO.File.Exists("NFe_Util_2G.dll"))
                {
                    msg = "Download NFe_Util_2G.dll feito com sucesso!\n";
                }
                else
                {
                    msg = "Download NFe_Util_2G.dll não foi feito, tente novamnete apos alguns minutos, se ainda não conseguir entre em contato com Suporte!\n";
                }
            }
            else
            {
                msg = "NFe_Util_2G.dll já esta na pasta!\n";
            }

            //NFe_Util_2G.tlb
            if ((System.IO.File.Exists("NFe_Util_2G.tlb") == false))
            {
                try { wc.DownloadFile("https://ejaldeza.com.br/NFe_Util_2G.tlb", this.lblDiretorio.Text + "\\NFe_Util_2G.tlb"); }
                catch (System.Net.WebException) { }
                if (System.IO.File.Exists("NFe_Util_2G.tlb"))
                {
                    // Appended rather than assigned, so the report keeps the earlier files' lines
                    // in download order.
                    msg = msg + "Download NFe_Util_2G.tlb feito com sucesso!\n";
                }
                else
                {
                    msg = msg + "Download NFe_Util_2G.tlb não foi feito, tente novamnete apos alguns minutos, se ainda não conseguir entre em contato com Suporte!\n";
                }
            }
            else
            {
                msg = msg + "NFe_Util_2G.tlb já esta na pasta!\n";
            }

            //Reports.dll
            if ((System.IO.File.Exists("Reports.dll") == false))
            {
                try { wc.DownloadFile("https://ejaldeza.com.br/Reports.dll", this.lblDiretorio.Text + "\\Reports.dll"); }
                catch (System.Net.WebException) { }
                if (System.IO.File.Exists("Reports.dll"))
                {
                    msg = msg + "Download Reports.dll feito com sucesso!\n";
                }
                else
                {
                    msg = msg + "Download Reports.dll não foi feito, tente novamnete apos alguns minutos, se ainda não conseguir entre em contato com Suporte!\n";
                }
            }
            else
            {
                msg = msg + "Reports.dll já esta na pasta!\n";
            }


            //NFe_Util_2Gv4.14.zip
            if ((System.IO.File.Exists("NFe_Util_2Gv4.14.zip") == false))
            {
                // The last two files come from a different host than the first three but follow
                // the same check, download, recheck pattern.
                try { wc.DownloadFile("https://www.flexdocs.net/DL/uploads/NFe_Util_2Gv4.14.zip", this.lblDiretorio.Text + "\\NFe_Util_2Gv4.14.zip"); }
                catch (System.Net.WebException) { }
                if (System.IO.File.Exists("NFe_Util_2Gv4.14.zip"))
                {
                    msg = msg + "Download NFe_Util_2Gv4.14.zip feito com sucesso!\n";
                }
                else
                {
                    msg = msg + "Download NFe_Util_2Gv4.14.zip não foi feito, tente novamnete apos alguns minutos, se ainda não conseguir entre em contato com Suporte!\n";
                }
            }
            else
            {
                msg = msg + "NFe_Util_2Gv4.14.zip já esta na pasta!\n";
            }

            //NFe_Util_2Gv4.14.exe
            if ((System.IO.File.Exists("NFe_Util_2Gv4.14.exe") == false))
            {
                try { wc.DownloadFile("https://www.flexdocs.net/DL/uploads/NFe_Util_2Gv4.14.exe", this.lblDiretorio.Text + "\\NFe_Util_2Gv4.14.exe"); }
                catch (System.Net.WebException) { }
                if (System.IO.File.Exists("NFe_Util_2Gv4.14.exe"))
                {
                    msg = msg + "Download NFe_Util_2Gv4.14.exe feito com sucesso!\n";
                }
                else
                {
                    msg = msg + "Download NFe_Util_2Gv4.14.exe não foi feito, tente novamnete apos alguns minutos, se ainda não conseguir entre em contato com Suporte!\n";
                }
            }
            else
            {
                msg = msg + "NFe_Util_2Gv4.14.exe já esta na pasta!\n";
            }

            // Every branch above sets a non-empty line, so by here msg holds five lines and the
            // box is shown.
            if ((msg != ""))
            {
                System.Windows.Forms.MessageBox.Show(msg);
            }
        }
        /// <summary>
        /// Runs three gated steps: reading component info into lblNFUTil, then
        /// ValidacaoCertificado, then SelecionaCertificado. An exception from InfoNFEUtil is
        /// reported as a missing component and stops the handler; a false validation stops it
        /// without a message here.
        /// </summary>
        private void btnCertificado_Click_1(object sender, System.EventArgs e)
        {
            try
            {
                // A null result is shown as an empty label.
                this.lblNFUTil.Text = (this.InfoNFEUtil() ?? "");
            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show("Instalar Componente FlexDocs!\n" + Ex.Message);
                return;
            }

            if ((ValidacaoCertificado() == false))
            {
                return;
            }
            SelecionaCertificado();
        }
        /// <summary>
        /// Fetches the two setup files of an older package version when they are missing, shows
        /// install instructions, then opens the download folder. No exception is caught here, so a
        /// failed download leaves the handler before the message and the folder opening.
        /// </summary>
        private void button5_Click_1(object sender, System.EventArgs e)
        {
            System.Net.WebClient wc = new System.Net.WebClient();
            if ((System.IO.File.Exists("NFe_Util_2Gv4.11a.zip") == false))
            {
                wc.DownloadFile("https://www.flexdocs.net/DL/uploads/NFe_Util_2Gv4.11a.zip", this.lblDiretorio.Text + "\\NFe_Util_2Gv4.11a.zip");
            }
            if ((System.IO.File.Exists("NFe_Util_2Gv4.11a.exe") == false))
            {
                wc.DownloadFile("https://www.flexdocs.net/DL/uploads/NFe_Util_2Gv4.11a.exe", this.lblDiretorio.Text + "\\NFe_Util_2Gv4.11a.exe");
            }

            System.Windows.Forms.MessageBox.Show("Neste passo será necessário instalar NFe_Util_2Gv4.11a.exe e descompactar arquivo NFe_Util_2Gv4.11a.zip, e depois copiar substituindo NFE_UTIL e as dlls, na duvida contate suporte!\n");

            // Opens the folder so the user can run and unpack the files as the message instructs.
            clsGeral.Abrir(this.lblDiretorio.Text);
        }
        private void txtCertificadoDataValidade_ValueChanged(object sender, System.EventArgs e)
        {
        }
        private void button7_Click(object sender, System.EventArgs e)
        {
            // The flag returned by SelecionaCaminho triggers nothing; only its update of
            // txtLocalSistema through ref matters.
            if (cls.SelecionaCaminho(ref txtLocalSistema, "Local Sistema Contábil"))
            {
            }
        }
        /// <summary>
        /// Manual sync of the client selected in listBoxIntegradas. The order is: clear the log,
        /// reload the INI tables, check internet and set the tray icon, require a selection, switch
        /// to the main tab, log the start, call Sincronizar, log the end. Any exception along the
        /// way is written to the log with the code ssa2212 instead of raising a dialog.
        /// </summary>
        private void button1_Click_2(object sender, System.EventArgs e)
        {
            try
            {
                this.rtLog.Text = "";
                this.lblStatus.Text = "";
                // Settings are reloaded before the connection check, so the sync below sees the
                // current INI content; ws_servidor goes by ref and may be replaced by the call.
                this.CarregarTabelasINI(true, false, ref this.ws_servidor);

                if ((cls.VerificaSeTemInternet() == false))
                {
                    // Image index 2 of imgList marks the offline state in the tray, and index 1
                    // below marks the online state; a new icon is built from the bitmap's handle
                    // each time.
                    notifyIcon1.Icon = System.Drawing.Icon.FromHandle((new System.Drawing.Bitmap(this.imgList.Images[2])).GetHicon());
                    cls.Log_Registra("*** Sincronização abortada!", ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
                    cls.Log_Registra("*** Neste momento esta sem internet!", ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
                    return;
                }

                notifyIcon1.Icon = System.Drawing.Icon.FromHandle((new System.Drawing.Bitmap(this.imgList.Images[1])).GetHicon());

                // SelectedIndex is -1 when nothing is selected. This check comes after the
                // internet check, so with no connection the user sees the offline log lines rather
                // than this prompt.
                if ((this.listBoxIntegradas.SelectedIndex < 0))
                {
                    System.Windows.Forms.MessageBox.Show("Selecione primeiro uma ou mais cliente integrados para processar");
                    return;
                }

                // Switches to the main tab and pumps pending messages so the tab and log repaint
                // before the long synchronous call below blocks the UI thread.
                this.tabControl1.SelectedTab = tabPrincipal;
                System.Windows.Forms.Application.DoEvents();

                cls.Log_Registra("Iniciando Sincronização..", ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
                System.Windows.Forms.Application.DoEvents();


                if ((chkBeep.Checked))
                {
                    System.Console.Beep();
                }

                // SelectedIndex is passed for both index arguments, together with lblBase.Text; in
                // a multi-selection ListBox, SelectedIndex is the lowest selected index.
                this.Sincronizar(this.listBoxIntegradas.SelectedIndex, this.listBoxIntegradas.SelectedIndex, this.lblBase.Text);
                // When chkBeep is on, two beeps mark the end, against one at the start.
                if ((chkBeep.Checked))
                {
                    System.Console.Beep();
                    System.Console.Beep();
                }
                this.lblStatus.Text = "";
                cls.Log_Registra("Sincronização Finalizada..", ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
                System.Windows.Forms.Application.DoEvents();
            }
            catch (System.Exception Ex)
            {
                // Status is cleared as on the success path, and the error is logged with the fixed
                // code ssa2212 so it can be told apart from other failures.
                this.lblStatus.Text = "";
                cls.Log_Registra("Erro na sincronização: [ssa2212] " + Ex.Message, ref this.rtLog, ref this.maksCNPJ, ref this.lblStatus);
                System.Windows.Forms.Application.DoEvents();
            }
        }
        private void button11_Click_1(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Selecione um caminho onde será feito download dos arquivos para Software Contábil!", "Área Contábil | Selecionar Caminho", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
        private void button8_Click_3(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Sincroniza apenas o selecionado ao lado!", "Área Contábil | Sincroniza", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
        /// <summary>
        /// Reads component info like btnCertificado_Click_1, but a missing component only produces
        /// a warning box; the A3 certificate instructions are shown either way.
        /// </summary>
        private void button14_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.lblNFUTil.Text = (this.InfoNFEUtil() ?? "");
            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show("Instalar Componente FlexDocs!\n" + Ex.Message);
            }
            // cls.NewLine() supplies the line breaks of the instruction text.
            System.Windows.Forms.MessageBox.Show("Para utilizar o Certificado A3, será necessário:" + cls.NewLine() + cls.NewLine() + "Conectar Certificado a este equipamento*, onde pode ser um Token ou Cartão" + cls.NewLine() + cls.NewLine() + "Realizar os Downloads: " + cls.NewLine() + "   1. Download NFe_Util_2G.dll" + cls.NewLine() + "   2. Download NFe_Util.zip" + cls.NewLine() + cls.NewLine() + "Selecionar Certificado" + cls.NewLine() + cls.NewLine() + "* O Certificado deve já estar instalado e configuração no equipamento conforme instrução enviada da Certificadora!", "Certificado A3", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

        }
        #endregion

        #region Caixa
        /// <summary>
        /// Saves the cash-book column layout from dgvCaixa. The form is hidden and a splash is
        /// shown while rows are validated; on success the old INI files are deleted, each row is
        /// written as four keys, and Gravar is called. The splash is closed and the form is shown
        /// again at the end of each path that completes normally.
        /// </summary>
        private void bntCaixa_Click(object sender, System.EventArgs e)
        {
            this.Visible = false;
            splash aguarde = new splash(80, "Caixa...", "Momento vou verificar o que foi informado e na sequência gravar!");
            this.rtLog.Text = "";

            // Count minus one leaves out the last row, the grid's empty entry row, so at least one
            // row beyond it is needed; with only that row nothing is validated or saved.
            if (((this.dgvCaixa.Rows.Count - 1) > 0))
            {
                bool valido = true;

                //Valida Preenchimento
                foreach (DataGridViewRow Row in dgvCaixa.Rows)
                {
                    try
                    {
                        // Rows whose first cell is null, such as the empty entry row, are skipped
                        // both here and when saving.
                        if ((Row.Cells[0].Value != null))
                        {
                            if ((Row.Cells[0].Value.ToString() == ""))
                            {
                                System.Windows.Forms.MessageBox.Show("Informar Campo");
                                valido = false;
                                break;
                            }
                            // If one of cells 1 to 3 is null, ToString throws and the catch below
                            // shows the combined message, so both empty and null cells stop the
                            // save.
                            if ((Row.Cells[1].Value.ToString() == ""))
                            {
                                System.Windows.Forms.MessageBox.Show("Informar Coluna");
                                valido = false;
                                break;
                            }
                            if ((Row.Cells[2].Value.ToString() == ""))
                            {
                                System.Windows.Forms.MessageBox.Show("Informar Tamanho");
                                valido = false;
                                break;
                            }
                            if ((Row.Cells[3].Value.ToString() == ""))
                            {
                                System.Windows.Forms.MessageBox.Show("Informar Tipo");
                                valido = false;
                                break;
                            }
                        }
                    }
                    catch (Exception Exz)
                    {
                        System.Windows.Forms.MessageBox.Show("Informar Campo, Coluna, Tamanho e Tipo");
                        valido = false;
                        break;
                    }
                }

                // Checked only after the rows pass, so grid input is corrected first; the selected
                // value keys the per-company folder below.
                if (valido && this.listBoxIntegradas.SelectedValue == null)
                {
                    System.Windows.Forms.MessageBox.Show("Selecione primeiro um cliente integrado");
                    valido = false;
                }

                if (valido)
                {
                    // The path is the Windows directory, a fixed two-level subfolder, the value
                    // cls.CNPJ_CPF returns for the selected client, then Caixa.ini. With windir
                    // C:\Windows and a returned value X, the file is X\Caixa.ini inside that
                    // subfolder.
                    string arquivo = System.Environment.GetEnvironmentVariable("windir") + "\\Bririzo\\velviza\\" + cls.CNPJ_CPF(this.listBoxIntegradas.SelectedValue.ToString()) + "\\Caixa.ini";
                    cls.DeleteArquivo(arquivo);
                    // Removing the "X\" segment from the same path gives the general copy directly
                    // in the parent subfolder. Both files are deleted so the keys written next
                    // start from empty files instead of merging with an earlier save.
                    cls.DeleteArquivo(arquivo.Replace(cls.CNPJ_CPF(this.listBoxIntegradas.SelectedValue.ToString()) + "\\", ""));
                    // Each row becomes an INI section named after its Campo value, with keys
                    // campo, coluna, tamanho and tipo; the empty catch absorbs a failure for one
                    // row and moves on to the next.
                    foreach (DataGridViewRow Row in dgvCaixa.Rows)
                    {
                        try
                        {
                            if ((Row.Cells[0].Value != null))
                            {
                                Gravar_INI("Caixa", Row.Cells[0].Value.ToString(), "campo", Row.Cells[0].Value.ToString());
                                Gravar_INI("Caixa", Row.Cells[0].Value.ToString(), "coluna", Row.Cells[1].Value.ToString());
                                Gravar_INI("Caixa", Row.Cells[0].Value.ToString(), "tamanho", Row.Cells[2].Value.ToString());
                                Gravar_INI("Caixa", Row.Cells[0].Value.ToString(), "tipo", Row.Cells[3].Value.ToString());
                            }
                        }
                        catch (Exception Exz)
                        {
                        }
                    }
                    // Gravar runs only after every row has been written.
                    this.Gravar();
                }
            }

            // One close serves both the invalid and the saved outcome, because validation breaks
            // out of the loop instead of returning.
            aguarde.Close();
            aguarde = null;

            this.Visible = true;
        }

        private void cboTipoCaixa_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }
        private void btnCaixaSelecionaLocal_Click(object sender, System.EventArgs e)
        {
            // Same order as the other folder pickers: after a path is chosen, the file list is
            // reloaded, then the client folders are processed.
            if (cls.SelecionaCaminho(ref txtCaminhoCaixa, "Caixa"))
            {
                this.CarregarListaArquivos();
                this.ProcessaPastasCliente();
            }
        }
        private void btnAbrirCaixa_Click(object sender, System.EventArgs e)
        {
            clsGeral.Abrir(this.txtCaminhoCaixa.Text);
        }
        private void btnTestaCaixa_Click(object sender, System.EventArgs e)
        {
        }
        private void btnCaixa_Click(object sender, System.EventArgs e)
        {
            // The layout download is delegated; the type combo and text boxes go by ref so the
            // class can read and update them.
            clsCaixa cs = new clsCaixa();
            cs.Download(ref cboTipoCaixa, ref this.txtCaixa, ref this.txtNome);
        }
        private void cboCaixaPrimeiraLinha_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }
        private void chkCaixaPrimeiraLinha_CheckedChanged(object sender, System.EventArgs e)
        {
            // Any change of the first-line option is saved at once.
            this.Gravar();
        }
        #endregion

        #region Extrato Bancário
        private void btnCaminhoExtratoBancarioOFX_Click(object sender, System.EventArgs e)
        {
            if (cls.SelecionaCaminho(ref txtCaminhoExtratoBancarioOFX, "Banco"))
            {
                this.CarregarListaArquivos();
                this.ProcessaPastasCliente();
            }
        }
        private void btnAbrirExtratoBancarioOFX_Click(object sender, System.EventArgs e)
        {
            clsGeral.Abrir(this.txtCaminhoExtratoBancarioOFX.Text);
        }
        private void chkOFXSubstituirCaracteres_CheckedChanged(object sender, System.EventArgs e)
        {
        }
        private void chkBancoXLS_CheckedChanged(object sender, System.EventArgs e)
        {
        }
        private void btnBancoXLS_Click(object sender, EventArgs e)
        {
           // Opens a sample spreadsheet on the web with the default handler.
           clsGeral.Abrir("https://ejaldeza.com.br/ExtratoSicredixls.xls");
        }
        #endregion

        #region Contas a Receber
        /// <summary>
        /// Shows the receivables help text. Then, only when the type combo reads exactly "SQL:",
        /// fills txtCR with the query that clsMetaposto builds for the company in maksCNPJ.
        /// </summary>
        private void button10_Click_2(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Para importar lançamentos pode trabalhar de varias formas, abaixo algumas:\n\r" + "\t- Informando apenas campos com * \n\r" + "\t- Informando apenas campos com * + Conta Contabil e Valor Rateado\n\r" + "\n\r" + "\t- Obs: \t-     Se informado histórico, o mesmo ira para Descrição do Rateio, caso contrario será composto por: Tipo_Documento +  Numero + Serie_Parcela\n\r" + "\n\r" + "\t-     Ainda é possivel importar somente titulo e seu recebimento parcial ou total, maiores informações entre em contato com suporte!\n\r" + "\n\r" + "\t-     Se selecionar tipo TXT e não tiver , (virgula) para casa decimal nos campos: *Valor, Juros, Multa, Desconto, Valor Rateado -  será considerado 2 casas decimais!\n\r", "Contas a Receber | Recebidas", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);


            if ((cboTipoCR.Text == "SQL:"))
            {
                if ((chkIntervalo.Checked))
                {
                    // dtIni and dtFin show a month and year, so "01/" is prefixed to get the first
                    // day of each month. Convert.ToDateTime parses this with the current culture,
                    // so the result depends on that culture reading the day first; ToString turns
                    // it back into culture text for the query builder.
                    txtCR.Text = new clsMetaposto().SQL_ContasReceber(Convert.ToDateTime("01/" + this.dtIni.Text).ToString(), Convert.ToDateTime("01/" + this.dtFin.Text).ToString(), this.maksCNPJ.Text);
                }
                else
                {
                    // Empty strings for both dates request the query without a period.
                    txtCR.Text = new clsMetaposto().SQL_ContasReceber("", "", this.maksCNPJ.Text);

                }
            }

        }
        private void btnContasReceber_Click(object sender, System.EventArgs e)
        {
            
            // Same delegation as the cash-book layout download, but with the receivables combo and
            // text box.
            clsContasReceber cs = new clsContasReceber();
            cs.Download(ref this.cboTipoCR, ref this.txtCR, ref this.txtNome);
        }
        private void chkCR_CheckedChanged(object sender, System.EventArgs e)
        {
        }
        private void chkCR_Click(object sender, System.EventArgs e)
        {
        }
        #endregion
        
        #region XML NFE Entrada
        private void btnCaminhoXMLNFE_Click(object sender, System.EventArgs e)
        {
            // Same pick-then-reload order as the other folder pickers.
            if (cls.SelecionaCaminho(ref txtCaminhoXMLNFE, "Nota Fiscal Entrada"))
            {
                this.CarregarListaArquivos();
                this.ProcessaPastasCliente();
            }
        }
        private void btnAbrirXMLNFE_Click(object sender, System.EventArgs e)
        {
            clsGeral.Abrir(this.txtCaminhoXMLNFE.Text);
        }

        private void button10_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Para importar apenas selecione o local onde estão XML Entrada!\n\r\n\r" + "Ao importar será cadastrado automaticamente*:\n\r" + "\t- Fornecedor \n\r" + "\t- Produtos \n\r" + "\t- Estoque \n\r" + "\t- Financeiro \n\r" + "\n\r" + "Visualizar a Danfe pelo ejaldeza.com.br!\n\r" + "Seus XML´s serão automaticamente enviados para software contábil!\n\r" + "\n\r" + "* Para aproveitar 100% da ferramente converse com suporte e confira as parametrizações e se tem todas contratações necessárias!\n\r"+ "\n\r" + "»HABILITE BAIXA AUTOMATICA DE SEUS XML DA RECEITA!«\n\r", "XML Entrada", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

        }
        private void button13_Click(object sender, System.EventArgs e)
        {
            // Opens web access for the named screen through AcessoWeb.
            AcessoWeb("Busca SEFAZ");
        }
        #endregion

        #region XML NFS Saida
        private void btnAbrirXMLNFS_Click(object sender, System.EventArgs e)
        {
            clsGeral.Abrir(this.txtCaminhoXMLNFS.Text);
        }
        private void btnCaminhoXMLNFS_Click(object sender, System.EventArgs e)
        {
            if (cls.SelecionaCaminho(ref txtCaminhoXMLNFS, "Nota Fiscal Saída"))
            {
                this.CarregarListaArquivos();
                this.ProcessaPastasCliente();
            }
        }
        private void button12_Click_1(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Para importar apenas selecione o local onde estão XML Entrada!\n\r" + "\n\r" + "Ao importar será cadastrado automaticamente*:\n\r" + "\t- Cliente \n\r" + "\t- Produtos \n\r" + "\t- Estoque \n\r" + "\t- Financeiro \n\r" + "\n\r" + "Visualizar a Danfe pelo ejaldeza.com.br!\n\r" + "Seus XML´s serão automaticamente enviados para software contábil!\n\r" + "\n\r" + "* Para aproveitar 100% da ferramente converse com suporte e confira as parametrizações e se tem todas contratações necessárias!\n\r" + "\n\r", "XML Saída", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

        }
        #endregion



        #region Documentos Anexos
        private void btnAbrirDocAnexos_Click(object sender, System.EventArgs e)
        {
            clsGeral.Abrir(this.txtCaminhoDocAnexos.Text);
        }
        private void btnCaminhoDocAnexos_Click(object sender, System.EventArgs e)
        {
            if (cls.SelecionaCaminho(ref txtCaminhoDocAnexos, "Comunicação"))
            {
                this.CarregarListaArquivos();
                this.ProcessaPastasCliente();
            }
        }
        #endregion

        #region Plano de Contas
        private void btnAjudaPlanoContas_Click(object sender, System.EventArgs e)
        {
            // The help text lives in clsPlanoContas, like the validation used when saving.
            new clsPlanoContas().MensagemAjuda();
        }
        private void btnAbrirPContas_Click(object sender, System.EventArgs e)
        {
            // The path box goes by ref, so the class reads the path from it itself.
            new clsPlanoContas().AbrirCaminho(ref this.txtCaminhoPContas);
        }
        private void btnCaminhoPContas_Click(object sender, System.EventArgs e)
        {
            if (cls.SelecionaCaminho(ref txtCaminhoPContas, "Plano de Contas"))
            {
                this.CarregarListaArquivos();
                this.ProcessaPastasCliente();
            }
        }
        /// <summary>
        /// Saves the chart-of-accounts layout from dgvPContas. Validation is delegated to
        /// clsPlanoContas.Validacao; on failure the splash is closed and the form is shown before
        /// returning, because the cleanup at the end is not reached.
        /// </summary>
        private void btnPContas_Click(object sender, System.EventArgs e)
        {
            this.Visible = false;
            splash aguarde = new splash(80, "Plano de Contas...", "Momento vou verificar o que foi informado e na sequência gravar!");
            this.rtLog.Text = "";

            if (new clsPlanoContas().Validacao(ref this.dgvPContas) == false)
            {
                aguarde.Close();
                aguarde = null;
                this.Visible = true;
                return;
            }

            // Both the general file and the per-company file are removed before rewriting; the
            // client list is passed to the helpers that build the two paths.
            cls.DeleteArquivo(cls.Arquivo_Geral(ref this.listBoxIntegradas, "Plano_de_Contas.ini"));
            cls.DeleteArquivo(cls.Arquivo_Empresa(ref this.listBoxIntegradas, "Plano_de_Contas.ini"));

            // Rows with a null first cell are skipped. A null in cells 1 to 3 throws, and the
            // empty catch drops the rest of that row, after the keys already written for it; for
            // example, a null Coluna leaves only the campo key for that row.
            foreach (DataGridViewRow Row in dgvPContas.Rows)
            {
                try
                {
                    if ((Row.Cells[0].Value != null))
                    {
                        Gravar_INI("Plano_de_Contas", Row.Cells[0].Value.ToString(), "campo", Row.Cells[0].Value.ToString());
                        Gravar_INI("Plano_de_Contas", Row.Cells[0].Value.ToString(), "coluna", Row.Cells[1].Value.ToString());
                        Gravar_INI("Plano_de_Contas", Row.Cells[0].Value.ToString(), "tamanho", Row.Cells[2].Value.ToString());
                        Gravar_INI("Plano_de_Contas", Row.Cells[0].Value.ToString(), "tipo", Row.Cells[3].Value.ToString());
                    }
                }
                catch (Exception Exz)
                {
                }
            }
            this.Gravar();

            aguarde.Close();
            aguarde = null;

            this.Visible = true;
        }

        private void cboPlanoContasPrimeiraLinha_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region Ajuda Download
        /// <summary>
        /// Opens the configuration file window for one CNPJ: the selected integrated client if
        /// there is one, otherwise the text in maksCNPJ. Every configured folder path is passed
        /// along.
        /// </summary>
        private void button16_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Será aberto na sequencia tela com arquivos de configuração!" + cls.NewLine() , "velviza | Arquivo Configuração", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

            string CNPJ = this.maksCNPJ.Text;
            // -1 means no selection, and the value set on declaration is kept.
            if ((this.listBoxIntegradas.SelectedIndex == -1))
            {
                CNPJ = this.maksCNPJ.Text;
            }
            else
            {
                // SelectedValue is the list's value member, which can differ from the text shown.
                CNPJ = this.listBoxIntegradas.SelectedValue.ToString();
            }
            new arquivos(CNPJ, this.txtLocalSistema.Text, this.txtCaminhoCaixa.Text, this.txtCaminhoExtratoBancarioOFX.Text, this.txtCaminhoCP.Text, this.txtCaminhoCR.Text, this.txtCaminhoXMLNFE.Text, this.txtCaminhoXMLNFS.Text, this.txtCaminhoDocAnexos.Text, this.txtCaminhoPContas.Text, this.txtCaminhoTXTNFS.Text).Show();
        }
        private void button17_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Para importar lançamentos pode trabalhar de varias formas, abaixo algumas:\n\r" + "\t- Obrigatoriamente precisa informar para todos com* \n\r" + "\t- Pode selecionar XLS (Arquivo Excel) ou TXT\n\r" + "\n\r" + "\t- Obs: \t-     Caso não tenha informação para *sigla deixe Coluna=0 e Tamanho=0, com isso o sistema ira informar automaticamente sigal=CX verifique no sistema para deixar igual\n\r" + "\n\r" + "\t-     Se selecionar tipo TXT e não tiver , (virgula) para casa decimal nos campos: *Valor Credito e *Valor Debito será considerado 2 casas decimais!\n\r", "Caixa", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
        /// <summary>
        /// Targets the receivables combo and text box, like btnContasReceber_Click.
        /// </summary>
        private void btnDownloadLayoutTXTSAida_Click(object sender, System.EventArgs e)
        {
            clsTXTSaida_Imp cs = new clsTXTSaida_Imp();
            cs.Download(ref cboTipoCR, ref txtCR, ref this.txtNome);
        }
        private void txtCaminhoXMLNFS_TextChanged(object sender, System.EventArgs e)
        {

        }
        private void txtCaminhoXMLNFE_TextChanged(object sender, System.EventArgs e)
        {

        }
        private void btnCaminhoTXTNFS_Click(object sender, System.EventArgs e)
        {
            if (cls.SelecionaCaminho(ref txtCaminhoTXTNFS, "TXT Saída Importação"))
            {
                this.CarregarListaArquivos();
                this.ProcessaPastasCliente();
            }
        }
        private void btnAbrirTXTNFS_Click(object sender, System.EventArgs e)
        {
            clsGeral.Abrir(this.txtCaminhoTXTNFS.Text);
        }
        /// <summary>
        /// Works like button5_Click_1 but for the newer package version and with no instruction
        /// box; download failures are not caught.
        /// </summary>
        private void button18_Click(object sender, System.EventArgs e)
        {
            System.Net.WebClient wc = new System.Net.WebClient();
            if ((System.IO.File.Exists("NFe_Util_2Gv4.14.zip") == false))
            {
                wc.DownloadFile("https://www.flexdocs.net/DL/uploads/NFe_Util_2Gv4.14.zip", this.lblDiretorio.Text + "\\NFe_Util_2Gv4.14.zip");
            }
            if ((System.IO.File.Exists("NFe_Util_2Gv4.14.exe") == false))
            {
                wc.DownloadFile("https://www.flexdocs.net/DL/uploads/NFe_Util_2Gv4.14.exe", this.lblDiretorio.Text + "\\NFe_Util_2Gv4.14.exe");
            }

            clsGeral.Abrir(this.lblDiretorio.Text);
        }
        private void chkTXTSaidaImp_CheckedChanged(object sender, System.EventArgs e)
        {
        }
        private void button22_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Selecione a pasta para onde será exportado as informações!", "Empresa | Exportar para", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
        private void button25_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Configure nesta tela o comando SQL para exportação dados, pode alterar o padrão ou solicitar ajuda suporte!", "Empresa | Ajuda", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
        private void button29_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Selecione a pasta para onde será exportado as informações!", "Produtos | Exportar para", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
        private void button36_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Selecione a pasta para onde será exportado as informações!", "Estoque | Exportar para", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
        private void button43_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Selecione a pasta para onde será exportado as informações!", "Clientes | Exportar para", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
        private void button50_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Selecione a pasta para onde será exportado as informações!", "Vendas | Exportar para", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
        private void button26_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Configure nesta tela o comando SQL para exportação dados, pode alterar o padrão ou solicitar ajuda suporte!", "Produtos | Ajuda", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
        private void button33_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Configure nesta tela o comando SQL para exportação dados, pode alterar o padrão ou solicitar ajuda suporte!", "Estoque | Ajuda", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
        private void button40_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Configure nesta tela o comando SQL para exportação dados, pode alterar o padrão ou solicitar ajuda suporte!", "Clientes | Ajuda", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
        private void button47_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Configure nesta tela o comando SQL para exportação dados, pode alterar o padrão ou solicitar ajuda suporte!", "Vendas | Ajuda", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        #endregion

        #region ProdutorRural
        /// <summary>
        /// Saves the rural producer layout from dgvProdutorRural with the same rules as the
        /// cash-book save, but it returns at the first problem instead of using a flag, and it
        /// shows no splash and does not hide the form.
        /// </summary>
        private void btnGravaProdRural_Click_1(object sender, System.EventArgs e)
        {
            this.rtLog.Text = "";

            // If only the empty entry row is present, there is nothing to save.
            if (((this.dgvProdutorRural.Rows.Count - 1) <= 0))
            {
                return;
            }

            //Valida Preenchimento
            foreach (DataGridViewRow Row in dgvProdutorRural.Rows)
            {
                try
                {
                    if ((Row.Cells[0].Value != null))
                    {
                        if ((Row.Cells[0].Value.ToString() == ""))
                        {
                            System.Windows.Forms.MessageBox.Show("Informar Campo");
                            return;
                        }
                        if ((Row.Cells[1].Value.ToString() == ""))
                        {
                            System.Windows.Forms.MessageBox.Show("Informar Coluna");
                            return;
                        }
                        if ((Row.Cells[2].Value.ToString() == ""))
                        {
                            System.Windows.Forms.MessageBox.Show("Informar Tamanho");
                            return;
                        }
                        if ((Row.Cells[3].Value.ToString() == ""))
                        {
                            System.Windows.Forms.MessageBox.Show("Informar Tipo");
                            return;
                        }
                    }
                }
                catch (Exception Exz)
                {
                    System.Windows.Forms.MessageBox.Show("Informar Campo, Coluna, Tamanho e Tipo");
                    return;
                }
            }
            if (this.listBoxIntegradas.SelectedValue == null)
            {
                System.Windows.Forms.MessageBox.Show("Selecione primeiro um cliente integrado");
                return;
            }
            // Same path scheme as the cash-book save, with ProdutorRural.ini; the per-company file
            // and the general one are both deleted before rewriting.
            string arquivo = System.Environment.GetEnvironmentVariable("windir") + "\\Bririzo\\velviza\\" + cls.CNPJ_CPF(this.listBoxIntegradas.SelectedValue.ToString()) + "\\ProdutorRural.ini";
            cls.DeleteArquivo(arquivo);
            cls.DeleteArquivo(arquivo.Replace(cls.CNPJ_CPF(this.listBoxIntegradas.SelectedValue.ToString()) + "\\", ""));
            foreach (DataGridViewRow Row in dgvProdutorRural.Rows)
            {
                try
                {
                    if ((Row.Cells[0].Value != null))
                    {
                        Gravar_INI("ProdutorRural", Row.Cells[0].Value.ToString(), "campo", Row.Cells[0].Value.ToString());
                        Gravar_INI("ProdutorRural", Row.Cells[0].Value.ToString(), "coluna", Row.Cells[1].Value.ToString());
                        Gravar_INI("ProdutorRural", Row.Cells[0].Value.ToString(), "tamanho", Row.Cells[2].Value.ToString());
                        Gravar_INI("ProdutorRural", Row.Cells[0].Value.ToString(), "tipo", Row.Cells[3].Value.ToString());
                    }
                }
                catch (Exception Exz)
                {
                }
            }

            // Gravar is reached after the write loop, even if some rows failed partway and kept
            // only their earlier keys.
            this.Gravar();
        }
        #endregion

        #region Aces
        /// <summary>
        /// Opens the web menu with the user's credentials. The base name comes from the link text.
        /// The stored password is decrypted from the INI and then re-encrypted, together with the
        /// user name, for the query. The selected client's displayed text is sent as the company.
        /// </summary>
        private void lnkAcessoWebArqCad_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {

            string img = this.lnkAcessoWebArqCad.Text;
            // Lowercased first so the removals below match whatever the case in the link text.
            img = img.ToLower();
            // "https" is removed before "http", because the other order would leave a stray "s".
            // Likewise, the longer host that ends with a shorter listed host is removed first, or
            // its leading letter would remain. A link of http, colon, two slashes, a listed host,
            // slash and base1 ends as "base1". Replace removes matches anywhere, so a base name
            // that contains one of these pieces is cut as well.
            img = img.Replace("https", "");
            img = img.Replace("http", "");
            img = img.Replace("portal-web.example", "");
            img = img.Replace("ejaldeza.com.br", "");
            img = img.Replace("robocoop.jalredor.com.br", "");
            img = img.Replace("jaldeza.com.br", "");
            img = img.Replace(":", "");
            img = img.Replace("/", "");

            // A missing key defaults to empty, and a null from decryption becomes an empty string.
            string mysenha = (cls.Descriptografar(cls.LerINI("Dados_Cliente", "senha", "")) ?? "");
            // Builds on the original link text, not the stripped one, and appends the menu page
            // with query keys u, s, cliente_base and cliente_empresa; the values are joined in as
            // they are.
            string _URL = (this.lnkAcessoWebArqCad.Text + ("/prj/Menu.aspx?u=" + (cls.Criptografa_WS(this.txtUsuario.Text) + ("&s=" + (cls.Criptografa_WS(mysenha) + ("&cliente_base=" + (img + ("&cliente_empresa=" + this.listBoxIntegradas.Text.ToString()))))))));
            clsGeral.Abrir(_URL);
        }

        private void button76_Click(object sender, System.EventArgs e)
        {
            // Returns to the main tab.
            this.tabControl1.SelectedTab = tabPrincipal;
        }
        private void button20_Click(object sender, System.EventArgs e)
        {
            AcessoWeb("Contas a Receber - Importação Web");
        }

        private void button21_Click(object sender, System.EventArgs e)
        {
            AcessoWeb("Banco - Importação Web");
        }



        #endregion

        /// <summary>
        /// Disposes the designer's component container only when disposing is true, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
