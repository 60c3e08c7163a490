/*
 * Loads, checks and sends a chart of accounts. Carregar reads field, column, size and type
 * settings for each account field from the selected integration's INI data. It fills the grid with
 * them and, for spreadsheet sources, builds a select statement. Validacao checks the grid rows,
 * showing a message for the first problem it finds. Sincronizar reads every .txt file in the
 * configured folder into account records and sends them one at a time to the web service. It moves
 * a file into the "Enviada" subfolder only after all of its records were accepted.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Data;
namespace velviza
{
    class clsPlanoContas
    {
        /// <summary>
        /// Returns false when the grid has at most one row. Rows whose first cell is null are
        /// skipped, and the first empty cell found shows its message and stops the check. If cells
        /// 1–3 are null, ToString throws, and the catch shows the exception text and returns false.
        /// </summary>
        public Boolean Validacao(ref DataGridView dgvPContas)
        {
            if (dgvPContas.Rows.Count - 1 <= 0) return false;

            foreach (DataGridViewRow dgr in dgvPContas.Rows) {
                try
                {
                    if (dgr.Cells[0].Value != null)
                    {
                        if (dgr.Cells[0].Value.ToString() == "")
                        {
                            System.Windows.Forms.MessageBox.Show("Informar Campo");
                            return false;
                        }
                        if (dgr.Cells[1].Value.ToString() == "")
                        {
                            System.Windows.Forms.MessageBox.Show("Informar Coluna");
                            return false;
                        }
                        if (dgr.Cells[2].Value.ToString() == "")
                        {
                            System.Windows.Forms.MessageBox.Show("Informar Tamanho");
                            return false;
                        }
                        if (dgr.Cells[3].Value.ToString() == "")
                        {
                            System.Windows.Forms.MessageBox.Show("Informar Tipo");
                            return false;
                        }
                    }
                }
                catch (Exception e1)
                {
                    // Any exception while reading a row, such as a null cell, ends validation with
                    // false instead of propagating.
                    System.Windows.Forms.MessageBox.Show(e1.Message, "Plano de Contas", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return false;
                }
            }
            return true;
            
        }
        public void AbrirCaminho(ref TextBox txtCaminhoPContas) {
            clsGeral.Abrir(txtCaminhoPContas.Text);
        }
        public void MensagemAjuda() {
            MessageBox.Show("CONTADOR - Utilize esta tela para configurar PLANO DE CONTAS de seu cliente para sempre estar atualizado no projeto e-eficatus!");
        }
        /// <summary>
        /// Rebuilds the query text from scratch, but adds grid rows without clearing the existing
        /// ones. The selected integration's value is passed to every LerINI read.
        /// </summary>
        public void Carregar(ref TextBox txtPContas, ref clsGeral cls, ref  ListBox listBoxIntegradas, ref DataGridView dgvPContas)
        {
            txtPContas.Text = "";
                foreach (string sessao in "Plano_de_Contas".Split(';'))
                {
                    // Keys prefixed with "*" are read the same way as the others; the prefix only
                    // ends up as part of the column alias.
                    foreach (string chave in "*Código Contábil;*Descrição do Plano de Contas;Exportar Para;*Nível".Split(';'))
                    {
                        string[] Dados = new string[4];
                        int i = 0;
                        foreach (string chave1 in "campo;coluna;tamanho;tipo".Split(';'))
                        {
                            // Dados keeps the order campo, coluna, tamanho, tipo, which matches
                            // grid columns 0–3 that Validacao checks.
                            Dados[i++] = cls.LerINI(sessao, chave, chave1, listBoxIntegradas.SelectedValue.ToString());
                        }
                        // An entry is used only when all four attributes are non-empty, so a
                        // partly configured field is ignored entirely.
                        if (Dados[0] != "" && Dados[1] != "" && Dados[2] != "" && Dados[3] != "")
                        {
                            if (sessao == "Plano_de_Contas")
                            {
                                dgvPContas.Rows.Add(Dados);
                                if (Dados[3].ToUpper() == "XLS" || Dados[3].ToUpper() == "XLSX")
                                {
                                    if (txtPContas.Text == "")
                                    {
                                        // For example, Dados = {"*Nível", "D", "2", "xlsx"} gives
                                        // "select " + EquivalenciaCampo("D") + " as [*Nível]". The
                                        // type check is case-insensitive because of ToUpper.
                                        txtPContas.Text = "select " + cls.EquivalenciaCampo(Dados[1]) + " as [" + Dados[0] + "]";
                                    }
                                    else
                                    {
                                        txtPContas.Text = txtPContas.Text + ", " + cls.EquivalenciaCampo(Dados[1]) + " as [" + Dados[0] + "]";
                                    }
                                }
                            }
                        }
                    }
                }
            // The from clause is appended only when at least one spreadsheet column was added, so
            // non-spreadsheet configurations leave the box empty.
            if (txtPContas.Text != "") txtPContas.Text = txtPContas.Text + " from [???$]";
        }
        /// <summary>
        /// Does nothing unless a folder path is set and the checkbox is ticked. Files are handled
        /// in directory order. A rejected record stops only its own file, but an unexpected
        /// exception stops the whole run.
        /// </summary>
        public void Sincronizar(ref TextBox txtCaminhoPContas, ref CheckBox chkPContas, string Text, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref NotifyIcon notifyIcon1, ref CheckBox chkPlanoContasPrimeiraLinha, ref ComboBox cboPlanoContasPrimeiraLinha, ref ListBox listBoxIntegradas, String usuario, string senha, ref clsWS ws, ref Label lblStatus, ref GroupBox groupBoxContador, string txtPContas_Text, int tWS)
        {
            if (txtCaminhoPContas.Text != "")
            {
                if (chkPContas.Checked)
                {
                    if (Text != "velviza Escritório")
                    {
                        cls.Log_Registra("Plano de Contas - aguarde, em processamento...", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    string strRetorno = "";
                    try
                    {
                        String arquivo = "";
                        // EndsWith is case-sensitive, so only ".txt" and ".TXT" match; a name
                        // ending in ".Txt" is skipped.
                        foreach (string file in Directory.GetFiles(txtCaminhoPContas.Text, "*.*").Where(s => s.EndsWith(".txt") || s.EndsWith(".TXT")))
                        {
                            arquivo = file;
                            try
                            {
                                // Padding with spaces makes sure Substring(0, 63) never runs past
                                // the end of the string, and the cut keeps the tray text within 63
                                // characters.
                                notifyIcon1.Text = ("velviza | Sinc... " + file.Replace(txtCaminhoPContas.Text, "") + "                                                                                ").Substring(0, 63);
                                clsGeral.PlanodeContas[] objArquivoTXT = new clsGeral.PlanodeContas[1];
                                Boolean ErroLeituraTXT = false;
                                int cont = 1;
                                strRetorno = "";
                                DataTable tabela = new DataTable();
                                cls.Log_Registra("\t\tLendo dados Arquivo TXT...", ref rtLog, ref maksCNPJ,ref lblStatus);
                                // LerTXTPlanoContas fills objArquivoTXT and the record count cont
                                // through ref. A true result means reading failed, and then
                                // nothing from this file is sent or moved.
                                ErroLeituraTXT = cls.LerTXTPlanoContas(file, ref objArquivoTXT, ref cont, "Plano_de_Contas", ref listBoxIntegradas, ref cls, ref rtLog, ref maksCNPJ, ref lblStatus);

                                if (ErroLeituraTXT == false)
                                {
                                    for (int icont = 0; icont < cont; icont++)
                                    {
                                        lblStatus.Text = icont.ToString() + "/" + cont.ToString();
                                        // DoEvents lets the status label repaint and the window
                                        // respond while the web-service calls run on the UI
                                        // thread.
                                        Application.DoEvents();

                                        Boolean valrWS = false;
                                        valrWS = ws.PlanoContas(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, objArquivoTXT[icont].codigo_contabil, objArquivoTXT[icont].descricao_de_plano_de_contas, objArquivoTXT[icont].exportar_para, objArquivoTXT[icont].nivel, ref strRetorno,tWS);
                                        if (valrWS == true)
                                        {
                                            // The logged position is icont + 2, so the first
                                            // record (icont 0) of a 5-record file appears as
                                            // "2/5".
                                            cls.Log_Registra("\t\t" + (icont + 2).ToString() + "/" + cont.ToString() + " |  OK  | " + objArquivoTXT[icont].codigo_contabil + " | " + cls.SemFormatacao(objArquivoTXT[icont].descricao_de_plano_de_contas) + " | " + objArquivoTXT[icont].exportar_para + " | " + objArquivoTXT[icont].nivel, ref rtLog, ref maksCNPJ, ref lblStatus);

                                        }
                                        else
                                        {
                                            ErroLeituraTXT = true;
                                            cls.Log_Registra("\t\t" + (icont + 2).ToString() + "/" + cont.ToString() + " | ERRO | " + objArquivoTXT[icont].codigo_contabil + " | " + objArquivoTXT[icont].descricao_de_plano_de_contas + " | " + objArquivoTXT[icont].exportar_para + " | " + objArquivoTXT[icont].nivel + " | ERRO: " + strRetorno, ref rtLog, ref maksCNPJ, ref lblStatus);
                                            // Stops at the first rejected record. Later records of
                                            // this file are not sent, and the error flag keeps the
                                            // file in place.
                                            break;
                                        }
                                    }
                                    if (ErroLeituraTXT == false)
                                    {
                                        cls.Log_Registra("\tComunincando com WS e gravando dados...", ref rtLog, ref maksCNPJ, ref lblStatus);
                                        strRetorno = "";
                                    }
                                    //renomear arquivo e passar para pasta Enviada
                                    if (ErroLeituraTXT == false)
                                    try
                                    {
                                        // The timestamp suffix is the current time passed through
                                        // SemFormatacao, so "a.txt" becomes
                                        // Enviada\a.txt.<suffix>. The new name no longer ends in
                                        // .txt, so the next run does not pick it up.
                                        File.Move(file, Path.Combine(txtCaminhoPContas.Text, "Enviada", Path.GetFileName(file)) + "." + cls.SemFormatacao(System.DateTime.Now.ToString()));
                                        cls.Log_Registra("\tFinalizado com sucesso", ref rtLog, ref maksCNPJ,ref lblStatus);
                                    }
                                    catch (Exception)
                                    {
                                        // A failed move is only logged. The loop still logs
                                        // "Concluido" and goes on to the next file, which stays in
                                        // the folder and is sent again on a later run.
                                        cls.Log_Registra("\t\t| ERRO | " + file + " | " + strRetorno + " | Não foi possivel mover o arquivo para pasta enviada será necessário move-lo ou exclui-lo manualmente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                        cls.Log_Registra("\tProcesso abortado!", ref rtLog, ref maksCNPJ,ref lblStatus);
                                    }
                                }
                            }
                            catch (Exception eArquivo)
                            {
                                // Any other exception while handling a file ends the whole
                                // synchronization, leaving the rest of the files for a later run.
                                cls.Log_Registra("\t\t| ERRO | " + file + " | " + eArquivo.Message, ref rtLog, ref maksCNPJ,ref lblStatus);
                                cls.Log_Registra("\tProcesso abortado!", ref rtLog, ref maksCNPJ,ref lblStatus);
                                return;
                            }
                            cls.Log_Registra("\tConcluido...", ref rtLog, ref maksCNPJ,ref lblStatus);
                        }
                    }
                    catch (Exception e22222)
                    {
                        // Errors such as a missing folder are logged only outside the "velviza
                        // Escritório" window.
                        if (Text != "velviza Escritório")
                        {
                            cls.Log_Registra("\t" + e22222.Message, ref rtLog, ref maksCNPJ,ref lblStatus);
                        }
                    }
                }
            }
        }
        
    }
}
