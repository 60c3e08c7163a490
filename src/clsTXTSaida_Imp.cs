/*
 * Handles outgoing TXT files from a folder chosen on the form. Download either fills the SQL box
 * with the text from clsContasReceber.PadraoSQLCR or opens the layout manual, depending on the
 * combo box. Importacao walks the .txt files in the folder and sends each file's text through
 * clsWS.Importar_TXT_Saida with the selected integration and credentials. On success it moves the
 * file into an Enviada or Duplicado subfolder, logging each outcome through clsGeral.Log_Registra.
 * It runs on the UI thread and calls Application.DoEvents between steps so the form, progress bar
 * and tray icon keep updating.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace velviza
{
    class clsTXTSaida_Imp
    {
        #region TXT Saída
        /// <summary>
        /// The text box is touched only when the combo box reads exactly "SQL:". A non-empty box is
        /// overwritten only after the user answers Yes, and an empty one is filled directly; any
        /// other selection opens the manual instead.
        /// </summary>
        public void Download(ref ComboBox cboTipoCR, ref TextBox txtCR, ref TextBox txtNome)
        {
            if (cboTipoCR.Text == "SQL:")
            {
                if (txtCR.Text != "")
                {
                    if (MessageBox.Show("O SQL Padrão ira substituir o existe na tela, tem certeza deseja baixar o SQL Padrão? " + txtNome.Text, "Contas a Receber|SQL", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        txtCR.Text = new clsContasReceber().PadraoSQLCR();
                    }
                }
                else
                {
                    txtCR.Text = new clsContasReceber().PadraoSQLCR();
                }
            }
            else
            {
                clsGeral.Abrir("https://downloads.example/site/[Emissor_NF-e]_Manual_de_layout_TXT-NF-e_v3.1.0.pdf");
            }
        }


        public void Importacao(ref TextBox txtCaminhoTXTNFS, ref CheckBox chkTXTSaidaImp, ref clsGeral cls,
                                            ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref NotifyIcon notifyIcon1, ref clsWS ws, ref ListBox listBoxIntegradas, string usuario, string senha, ref Label lblStatus, int tWS, ref ProgressBar pgStatus)
        {
            // Nothing happens unless a folder path is entered and the import checkbox is ticked.
            if (txtCaminhoTXTNFS.Text != "")
            {
                if (chkTXTSaidaImp.Checked)
                {
                    cls.Log_Registra("TXT Saída Imp. ", ref rtLog, ref maksCNPJ, ref lblStatus);

                    try
                    {
                        string[] arquivos = cls.ArquivosDaPasta(txtCaminhoTXTNFS.Text, ".txt");

                        int t = 0;
                        // The bar's maximum is the file count. Because Value is set with t++
                        // before incrementing, it shows 0 for the first file and Length minus 1
                        // for the last, and it is reset to 100 and 0 after the run.
                        pgStatus.Maximum = arquivos.Length;
                        pgStatus.Value = t;
                        Application.DoEvents();

                        foreach (string file in arquivos)
                        {
                            pgStatus.Value = t++;
                            Application.DoEvents();

                            try
                            {
                                // The text is padded with spaces before taking 63 characters, so
                                // Substring cannot run past the end and the result fits
                                // NotifyIcon's 63-character text limit.
                                notifyIcon1.Text = ("velviza | Sinc... " + file.Replace(txtCaminhoTXTNFS.Text, "") + "                                                                                ").Substring(0, 63);

                                // The whole file content goes to the web service. The listbox's
                                // SelectedValue picks the target, and msg and nf_id come back by
                                // reference for the log and the new file name.
                                string chave_nfe = File.ReadAllText(file);
                                string msg = "";
                                string nf_id = "";

                                if (ws.Importar_TXT_Saida(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, chave_nfe, ref msg, tWS, ref nf_id, file.Replace(txtCaminhoTXTNFS.Text, "")))
                                {
                                    Application.DoEvents();
                                    try
                                    {
                                        // The target name keeps the original extension and appends
                                        // the returned id, so a.txt with nf_id 123 becomes
                                        // Enviada\a.txt123.enviada. File.Move throws if that
                                        // target already exists or the folder is missing, which
                                        // falls through to the Duplicado attempt.
                                        File.Move(file, Path.Combine(txtCaminhoTXTNFS.Text, "Enviada", Path.GetFileName(file)) + nf_id + ".enviada");
                                        cls.Log_Registra("TXT Saída Imp. |  OK  | " + file + " | " + nf_id + " | " + msg, ref rtLog, ref maksCNPJ, ref lblStatus);
                                    }
                                    catch (Exception) {
                                        //Aqui entrara quando já é uma nota cadastrada no jaldeza caindo na regra mover para pasta duplicada
                                        try
                                        {
                                            File.Move(file, Path.Combine(txtCaminhoTXTNFS.Text, "Duplicado", Path.GetFileName(file)) + nf_id + ".enviada");
                                            cls.Log_Registra("TXT Saída Imp. |  OK  | " + file + " | " + nf_id + " | " + msg + " | Arquivo movido para pasta Duplicado", ref rtLog, ref maksCNPJ, ref lblStatus);
                                        }
                                        catch(Exception) {
                                            // If both moves fail, the file remains in the source
                                            // folder under its original name.
                                            cls.Log_Registra("TXT Saída Imp. | ERRO | " + file + " | " + msg + " | Não foi possivel mover o arquivo para duplicado será necessário move-lo ou exclui-lo manualmente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                        }
                                    }
                                }
                                else
                                {
                                    // A false return leaves the file where it is and logs the
                                    // service message.
                                    cls.Log_Registra("TXT Saída Imp. | ERRO | " + file + " | " + msg, ref rtLog, ref maksCNPJ, ref lblStatus);
                                }
                                Application.DoEvents();
                            }
                            catch (Exception erro)
                            {
                                // This per-file catch logs the error and continues, so one
                                // unreadable file or failed call does not stop the rest; the outer
                                // catch covers failures before the loop, such as listing the
                                // folder.
                                cls.Log_Registra(file + " " + erro.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                            }

                            Application.DoEvents();
                        }
                    }
                    catch (Exception erro)
                    {
                        cls.Log_Registra("TXT Saída Imp. - " + erro.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    pgStatus.Maximum = 100;
                    pgStatus.Value = 0;
                    Application.DoEvents();
                }
            }
        }

        #endregion
    }
}
