/*
 * Uploads every file in a local folder and then downloads remote records back into it, in two
 * passes. In the first pass each top-level file goes through ws.Importar_DocAnexos and, when
 * accepted, moves into an Enviada subfolder, or into Duplicado when that move fails. In the second
 * pass ws.DocAnexos lists records dated from dtDocAneIni, and each record is fetched with
 * ws.Baixar_DocAnexos into a Recebida subfolder unless a file of that name is already there. Every
 * remote call identifies the caller the same way: "Escritorio" plus the maksCNPJ text when
 * listBoxIntegradas has more than one entry, otherwise "Cliente" plus an empty string. All
 * outcomes are logged through cls.Log_Registra.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace velviza
{
    class clsDocAnexos
    {
        /// <summary>
        /// Does nothing unless a folder path is set and the checkbox is both checked and enabled.
        /// Errors are caught per file during upload, so one bad file does not stop the others. A
        /// failure to list the folder is caught by the outer try and moves straight on to the
        /// download pass.
        /// </summary>
        public void Sincronizar(ref System.Windows.Forms.TextBox txtCaminhoDocAnexos, ref System.Windows.Forms.CheckBox chkDocAnexos, ref clsGeral cls, ref System.Windows.Forms.RichTextBox rtLog, ref System.Windows.Forms.ComboBox maksCNPJ, ref System.Windows.Forms.NotifyIcon notifyIcon1, ref System.Windows.Forms.ListBox listBoxIntegradas, ref clsWS ws, string usuario, string senha, ref System.Windows.Forms.DateTimePicker dtDocAneIni, ref System.Windows.Forms.Label lblStatus, int tWS)
        {
            if (txtCaminhoDocAnexos.Text != "")
            {
                if (chkDocAnexos.Checked && chkDocAnexos.Enabled)
                {
                    cls.Log_Registra("Documentos e Anexos", ref rtLog, ref maksCNPJ, ref lblStatus);
                    // Lets the form repaint the log line before the blocking upload loop starts.
                    Application.DoEvents();
                    //Sincroniza Documentos e Anexos - Envia
                    try
                    {
                        // GetFiles without a search option lists only the top directory, so files
                        // already moved into Enviada, Duplicado or Recebida are not sent again.
                        foreach (string item in Directory.GetFiles(txtCaminhoDocAnexos.Text, "*.*"))
                        {
                            try
                            {
                                // NotifyIcon.Text accepts at most 63 characters in .NET Framework
                                // and throws above that. The text is padded with spaces first so
                                // Substring(0, 63) never runs past the end, even for a short name.
                                // The prefix "velviza | Sinc... " takes 17 characters, which leaves
                                // 46 for the file name.
                                notifyIcon1.Text = ("velviza | Sinc... " + item.Replace(txtCaminhoDocAnexos.Text, "") + "                                                                                ").Substring(0, 63);

                                string erro = "";
                                string r_protocolo = "";
                                // The whole file is read into memory and sent as one byte array.
                                byte[] bytes = File.ReadAllBytes(item);
                                // SelectedValue must be non-null, or ToString throws and the
                                // per-file catch logs the file name with the message.
                                if (ws.Importar_DocAnexos(listBoxIntegradas.Items.Count > 1 ? "Escritorio" : "Cliente", listBoxIntegradas.Items.Count > 1 ? maksCNPJ.Text : "", listBoxIntegradas.SelectedValue.ToString(), usuario, senha, Path.GetFileName(item), bytes, "Documentos e Anexos", ref r_protocolo, ref erro, tWS))
                                {
                                    try
                                    {
                                        // File.Move does not overwrite, so it throws when Enviada
                                        // already holds that name or does not exist; either case
                                        // falls to the Duplicado attempt.
                                        System.IO.File.Move(item, Path.Combine(txtCaminhoDocAnexos.Text, "Enviada", Path.GetFileName(item)));
                                        cls.Log_Registra("Documentos e Anexos | Enviando |  Protocolo: " + r_protocolo + " | OK  | " + item + " | " + erro, ref rtLog, ref maksCNPJ, ref lblStatus);
                                    }
                                    catch (Exception)
                                    {
                                        try
                                        {
                                            // If this move also fails, the file stays in the main
                                            // folder and is uploaded again on the next run.
                                            System.IO.File.Move(item, Path.Combine(txtCaminhoDocAnexos.Text, "Duplicado", Path.GetFileName(item)));
                                            cls.Log_Registra("Documentos e Anexos | Enviando |  Protocolo: " + r_protocolo + " |   OK  | " + item + " | " + erro + " | Arquivo foi enviado, porém como já existia um arquivo com mesmo nome na pasta enviado, foi movido para pasta Duplicado", ref rtLog, ref maksCNPJ, ref lblStatus);
                                        }
                                        catch (Exception)
                                        {
                                            cls.Log_Registra("Documentos e Anexos | Enviando |  Protocolo: " + r_protocolo + " |  OK | " + item + " | " + erro + " | Arquivo foi enviado, porém não foi possivel mover o arquivo duplicado será necessário move-lo ou exclui-lo manualmente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                        }
                                    }
                                }
                                else
                                {
                                    // On a false return the file is left in place, so the next
                                    // sync retries it; erro carries whatever message the call
                                    // filled in.
                                    cls.Log_Registra("Documentos e Anexos | Enviando | ERRO | " + item + " | " + erro, ref rtLog, ref maksCNPJ, ref lblStatus);
                                }
                            }
                            catch (Exception ex1)
                            {
                                cls.Log_Registra(item + " " + ex1.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        cls.Log_Registra("Documentos e Anexos | Enviando | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    //Fim - Envia
                    //Sincroniza Documentos e Anexos - Busca
                    string arquivo = "";
                    string erro2 = "";
                    try
                    {
                        DataSet dt = new DataSet();
                        // Asks for records whose enta_descritivo is 'Documentos e Anexos' and
                        // whose enta_data is on or after the picker date. The date is converted
                        // with SQL Server style 103 (dd/mm/yyyy), so dtDocAneIni.Text must render
                        // day before month.
                        dt = ws.DocAnexos(listBoxIntegradas.Items.Count > 1 ? "Escritorio" : "Cliente", listBoxIntegradas.Items.Count > 1 ? maksCNPJ.Text : "", listBoxIntegradas.SelectedValue.ToString(), usuario, senha, " enta_descritivo = 'Documentos e Anexos' and enta_data >= convert(datetime, '" + dtDocAneIni.Text + "', 103) ", "50", ref erro2, tWS);
                        if (dt != null)
                        {
                            // Only the first table of the returned DataSet is read; an empty table
                            // means nothing is downloaded.
                            DataTable data1 = dt.Tables[0];
                            foreach (DataRow dr in data1.Rows)
                            {
                                // The row's enta_file both names the remote file to fetch and
                                // becomes the local file name below.
                                byte[] bytes = ws.Baixar_DocAnexos(listBoxIntegradas.Items.Count > 1 ? "Escritorio" : "Cliente", listBoxIntegradas.Items.Count > 1 ? maksCNPJ.Text : "", listBoxIntegradas.SelectedValue.ToString(), usuario, senha, dr["enta_file"].ToString(), ref erro2, tWS);
                                arquivo = txtCaminhoDocAnexos.Text + "\\Recebida\\" + dr["enta_file"].ToString();
                                // Rejects names that resolve outside Recebida, logs them and skips
                                // them. For example, enta_file "..\a.pdf" resolves to the parent
                                // folder and fails the prefix test.
                                if (!EstaNaPasta(txtCaminhoDocAnexos.Text + "\\Recebida", arquivo))
                                {
                                    cls.Log_Registra("Documentos e Anexos | Recebendo | ERRO | " + arquivo + " | Nome de arquivo inválido", ref rtLog, ref maksCNPJ, ref lblStatus);
                                    continue;
                                }
                                if (bytes != null)
                                {
                                    // Existing files are never overwritten, so a rerun with the
                                    // same start date writes only files not yet received. If
                                    // Recebida is missing, WriteAllBytes throws and the outer
                                    // catch ends the whole download pass.
                                    if (!System.IO.File.Exists(arquivo))
                                    {
                                        System.IO.File.WriteAllBytes(arquivo, bytes);
                                        cls.Log_Registra("Documentos e Anexos | Recebendo | OK | " + arquivo, ref rtLog, ref maksCNPJ, ref lblStatus);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Logs the last file name with erro2 only, not the exception message.
                        cls.Log_Registra("Documentos e Anexos | Recebendo | ERRO | " + arquivo + " | " + erro2, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                    //Fim - Busca
                }
            }
        }

        /// <summary>
        /// Turns both paths into absolute form and tests whether the file path starts with the
        /// folder path plus one separator. The added separator stops a sibling such as
        /// C:\docs\Recebida2\a.pdf from matching base C:\docs\Recebida\. Case is ignored, as on
        /// Windows paths.
        /// </summary>
        private static bool EstaNaPasta(string pasta, string arquivo)
        {
            string baseDir = Path.GetFullPath(pasta).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(arquivo).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }
    }
}
