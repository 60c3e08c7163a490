/*
 * Uploads invoice XML files from a local folder to a web service and archives each one that is
 * accepted. Entrada and Saida follow the same path: if their folder box is non-empty and their
 * checkbox is ticked, they list the folder's .xml files and read each one. Each file's text goes
 * to ws.Importar_XML along with the selected integration, user, password and tWS, and accepted
 * files are moved into an Enviada or Duplicado subfolder. Every outcome is logged through
 * cls.Log_Registra, and the progress bar and tray tooltip are updated while Application.DoEvents
 * lets the form repaint during the loop.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace velviza
{
    /// <summary>
    /// Holds no state; every control, helper and service it uses comes in through parameters on
    /// each call.
    /// </summary>
    class clsNota_Fiscal
    {
        /// <summary>
        /// Processes the folder chosen for Entrada and passes true, false as the two flags to
        /// Importar_XML; Saida passes them the other way round.
        /// </summary>
        public void Entrada(ref TextBox txtCaminhoXMLNFE,
                            ref CheckBox chkXMLEntrada,
                            ref clsGeral cls,
                            ref RichTextBox rtLog,
                            ref ComboBox maksCNPJ,
                            ref NotifyIcon notifyIcon1,
                            ref clsWS ws,
                            string usuario,
                            string senha,
                            ref ListBox listBoxIntegradas,
                            ref Label lblStatus,
                            int tWS,
                            ref ProgressBar pgStatus)
        {
            // An empty folder box or an unticked checkbox makes the call do nothing, not even the
            // header log line.
            if (txtCaminhoXMLNFE.Text!= "")
            {
                if (chkXMLEntrada.Checked == true)
                {

                    cls.Log_Registra("XML NF Entrada", ref rtLog, ref maksCNPJ, ref lblStatus);

                    try
                    {
                        // A failure while listing the folder skips the loop and is logged by the
                        // outer catch with the "XML NF Entrada - " prefix.
                        string[] arquivos = cls.ArquivosDaPasta(txtCaminhoXMLNFE.Text, ".xml");

                        int i = 0;
                        // With no files, Maximum and Value are both 0, the loop is skipped, and
                        // the bar is reset below.
                        pgStatus.Maximum = arquivos.Length;
                        pgStatus.Value = i;

                        Application.DoEvents();

                        foreach (string arquivo in arquivos)
                        {

                            // Post-increment sets the bar before counting the file, so three files
                            // show 0, 1, 2 against a Maximum of 3, and the bar never shows full
                            // inside the loop.
                            pgStatus.Value = i++;
                            Application.DoEvents();

                            try
                            {
                                // The folder part is stripped from the path so only the relative
                                // name is shown. The padding makes the string at least 63
                                // characters long, so Substring(0, 63) never runs past its end,
                                // and the tooltip is cut to 63 characters.
                                notifyIcon1.Text = ("velviza | Sinc... " + arquivo.Replace(txtCaminhoXMLNFE.Text, "") + "                                                                                ").Substring(0, 63);
                                string xml = File.ReadAllText(arquivo);

                                string msgretorno = "";
                                // If no integration is selected, SelectedValue is null, and the
                                // resulting exception is logged by the per-file catch, so every
                                // file fails the same way.
                                if (ws.Importar_XML(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, xml, true, false, ref msgretorno, tWS))
                                {
                                    try
                                    {
                                        // The archive path is built from the chosen folder and the
                                        // file name, so the "Enviada" subfolder must already exist
                                        // beneath the chosen folder.
                                        File.Move(arquivo, Path.Combine(txtCaminhoXMLNFE.Text, "Enviada", Path.GetFileName(arquivo)));
                                        cls.Log_Registra("XML NF Entrada |  OK  | " + arquivo + " | " + msgretorno, ref rtLog, ref maksCNPJ, ref lblStatus);
                                    }
                                    catch (Exception)
                                    {
                                        // File.Move throws when the target already exists or the
                                        // folder is missing, and either case leads here to try the
                                        // Duplicado subfolder instead.
                                        try
                                        {
                                            File.Move(arquivo, Path.Combine(txtCaminhoXMLNFE.Text, "Duplicado", Path.GetFileName(arquivo)));
                                            cls.Log_Registra("XML NF Entrada |  OK  | " + arquivo + " | " + msgretorno + " | Arquivo movido para pasta Duplicado", ref rtLog, ref maksCNPJ, ref lblStatus);
                                        }
                                        catch (Exception)
                                        {
                                            // The file stays in the source folder, so the next run
                                            // lists it and sends it to the service again.
                                            cls.Log_Registra("XML NF Entrada | ERRO | " + arquivo + " | " + msgretorno + " | Não foi possivel mover o arquivo duplicado será necessário move-lo ou exclui-lo manualmente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                        }
                                    }
                                }
                                else
                                {
                                    // A rejected file is not moved, so it is retried on the next
                                    // run; msgretorno carries the service's reply into the log.
                                    cls.Log_Registra("XML NF Entrada | ERRO | " + arquivo + " | " + msgretorno, ref rtLog, ref maksCNPJ, ref lblStatus);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Catching per file lets one unreadable or failing file be logged
                                // without stopping the rest of the folder.
                                cls.Log_Registra(arquivo + " " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        cls.Log_Registra("XML NF Entrada - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }

                    // Puts the shared progress bar back to its idle 0-of-100 state whether the
                    // loop finished or the listing failed.
                    pgStatus.Maximum = 100;
                    pgStatus.Value = 0;
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Same steps as Entrada, but it reads the Saida folder and checkbox, uses "XML NF Saida"
        /// labels, and calls Importar_XML with false, true. Note that the ListBox and the
        /// credential parameters come in a different order than in Entrada.
        /// </summary>
        public void Saida(ref TextBox txtCaminhoXMLNFS, 
                          ref CheckBox chkXMLSaida, 
                          ref clsGeral cls,
                          ref RichTextBox rtLog,
                          ref ComboBox maksCNPJ,
                          ref NotifyIcon notifyIcon1,
                          ref clsWS ws, 
                          ref ListBox listBoxIntegradas,
                          string usuario, 
                          string senha,
                          ref Label lblStatus,
                          int tWS,
                          ref ProgressBar pgStatus)
        {
            if (txtCaminhoXMLNFS.Text!= "")
            {
                if (chkXMLSaida.Checked == true)
                {

                    cls.Log_Registra("XML NF Saida", ref rtLog, ref maksCNPJ, ref lblStatus);

                    /* SAIDA VERIFICA XML */

                    try
                    {
                        string[] arquivos = cls.ArquivosDaPasta(txtCaminhoXMLNFS.Text, ".xml");

                        int i = 0;
                        pgStatus.Maximum = arquivos.Length;
                        pgStatus.Value = i;

                        Application.DoEvents();

                        foreach (string arquivo in arquivos)
                        {
                            pgStatus.Value = i++;
                            Application.DoEvents();

                            try
                            {
                                // The same 63-character cut as in Entrada applies here.
                                notifyIcon1.Text = ("velviza | Sinc... " + arquivo.Replace(txtCaminhoXMLNFS.Text, "") + "                                                                                ").Substring(0, 63);
                                string xml = File.ReadAllText(arquivo);

                                string msgretorno = "";
                                // The only argument change from Entrada is the swapped pair of
                                // booleans; a false return leaves the file in place for a later
                                // run.
                                if (ws.Importar_XML(listBoxIntegradas.SelectedValue.ToString(), usuario, senha, xml, false, true, ref msgretorno, tWS))
                                {
                                    Application.DoEvents();

                                    try
                                    {
                                        // Like Entrada, this needs an existing Enviada subfolder;
                                        // otherwise it falls through to the Duplicado attempt.
                                        File.Move(arquivo, Path.Combine(txtCaminhoXMLNFS.Text, "Enviada", Path.GetFileName(arquivo)));
                                        cls.Log_Registra("XML NF Saida |  OK  | " + arquivo + " | " + msgretorno, ref rtLog, ref maksCNPJ, ref lblStatus);
                                    }
                                    catch (Exception)
                                    {
                                        try
                                        {
                                            File.Move(arquivo, Path.Combine(txtCaminhoXMLNFS.Text, "Duplicado", Path.GetFileName(arquivo)));
                                            cls.Log_Registra("XML NF Saida |  OK  | " + arquivo + " | " + msgretorno + " | Arquivo movido para pasta Duplicado", ref rtLog, ref maksCNPJ, ref lblStatus);
                                        }
                                        catch (Exception)
                                        {
                                            // Nothing is moved when both moves fail, so the same
                                            // file is sent again on every run until someone
                                            // handles it by hand.
                                            cls.Log_Registra("XML NF Saida | ERRO | " + arquivo + " | " + msgretorno + " | Não foi possivel mover o arquivo para duplicado será necessário move-lo ou exclui-lo manualmente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                        }
                                    }
                                }
                                else
                                {
                                    cls.Log_Registra("XML NF Saida | ERRO | " + arquivo + " | " + msgretorno, ref rtLog, ref maksCNPJ, ref lblStatus);
                                }
                                Application.DoEvents();
                            }
                            catch (Exception ex)
                            {
                                cls.Log_Registra(arquivo + " " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                            }
                            // Pumps messages after each file, including ones that threw, so the
                            // log and bar repaint before the next file is read.
                            Application.DoEvents();
                        }
                    }
                    catch (Exception ex)
                    {
                        cls.Log_Registra("XML NF Saida - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }

                    // Resets the bar exactly as Entrada does, so whichever method runs next starts
                    // from the same idle state.
                    pgStatus.Maximum = 100;
                    pgStatus.Value = 0;
                    Application.DoEvents();
                }
            }
        }
    }
}
