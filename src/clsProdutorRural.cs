/*
 * Sends rural producer cash entries from a folder of spreadsheet and text files to the remote
 * LCDPR tables, and fills a grid with the column layout those files are read with. Sincronizar
 * fetches the account list and the existing entry keys once. It then reads each .txt/.xls/.xlsx
 * file into clsGeral.Caixa items and turns each item into one insert through clsWS. Each line's
 * Sigla is resolved to an account id, and a line whose key already exists is skipped. A file is
 * moved to the Enviada subfolder only when none of its lines failed, with Duplicado as the
 * fallback target.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Data;

namespace velviza
{
    // Livro Caixa Digital do Produtor Rural (LCDPR): the Caixa layout (ProdutorRural.ini) and readers, sent to the
    // rural producer's accounts (RENTELIO.dbo.lcdpr_conta) as entries of RENTELIO.dbo.lcdpr_lancamento.
    class clsProdutorRural
    {
        #region Funções relacionadas a Produtor Rural

        /// <summary>
        /// For each of the six layout fields, four settings are read from the ProdutorRural INI
        /// section keyed by the selected CNPJ, and a grid row is added only when all four are
        /// non-empty, so a partly configured field shows no row at all.
        /// </summary>
        public void Carregar(ref clsGeral cls, ref ListBox listBoxIntegradas, ref DataGridView dgvProdutorRural)
        {
            foreach (string camp in "*Data;*Documento;*Historico;*Sigla;*Valor Debito;*Valor Credito".Split(';'))
            {
                string[] ddbb = new String[4];
                int p = 0;
                foreach (string coluna in "campo;coluna;tamanho;tipo".Split(';'))
                {
                    // The row takes the values in the fixed order campo, coluna, tamanho, tipo,
                    // since p advances once per setting.
                    ddbb[p++] = cls.LerINI("ProdutorRural", camp, coluna, listBoxIntegradas.SelectedValue.ToString());
                }
                if (ddbb[0] != "" && ddbb[1] != "" && ddbb[2] != "" && ddbb[3] != "")
                {
                    dgvProdutorRural.Rows.Add(ddbb);
                }
            }
        }

        public void Sincronizar(string dt_ini_sinc, string Text, ref TextBox txtCaminhoProdutorRural, ref CheckBox chkVelviza_ProdRural, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref NotifyIcon notifyIcon1, ref clsRENTELIO RENTELIO, ref CheckBox chkProdutorRuralPrimeiraLinha, ref ComboBox cboProdutorRuralPrimeiraLinha, ref ListBox listBoxIntegradas, ref clsWS ws, ref Label lblStatus, int tWS, ref ProgressBar pgStatus)
        {
            // Nothing is logged or reset when the folder path is empty or the integration box is
            // unchecked.
            if (txtCaminhoProdutorRural.Text == "" || !chkVelviza_ProdRural.Checked)
            {
                return;
            }
            cls.Log_Registra("Produtor Rural - aguarde, em processamento...", ref rtLog, ref maksCNPJ, ref lblStatus);
            clsCaixa cx = new clsCaixa();
            try
            {
                string usuario = cls.LerINI("Dados_Cliente", "usuario", "") ?? "";
                // The stored password is decrypted before use, and the ?? "" guards keep both
                // credentials as strings even when the INI or decryption yields null.
                string senha = cls.Descriptografar(cls.LerINI("Dados_Cliente", "senha", "")) ?? "";
                string cnpj = listBoxIntegradas.SelectedValue.ToString();
                // Directory.GetFiles with a pattern and no search option lists only the top
                // folder, so the Enviada and Duplicado subfolders are not read again.
                string[] arquivos = Directory.GetFiles(txtCaminhoProdutorRural.Text, "*.*");
                int t = 0;
                pgStatus.Maximum = arquivos.Length;
                pgStatus.Value = t;
                Application.DoEvents();

                DataSet ds_conta, ds_lancamento;
                string msg = "";
                try
                {
                    cls.Log_Registra("Consultando Contas Produtor Rural!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    // Both datasets are loaded once here and searched in memory for every line of
                    // every file.
                    ds_conta = ws.Mobile_Select_DS(cnpj, usuario, senha, "RENTELIO_velviza", "select id, sigla, descricao from RENTELIO.dbo.lcdpr_conta", ref msg, tWS);
                    if (msg == "")
                    {
                        // The key query runs only when the account query left msg empty; otherwise
                        // ds_lancamento stays null and the check below ends the run.
                        ds_lancamento = ws.Mobile_Select_DS(cnpj, usuario, senha, "RENTELIO_velviza", "select chave from RENTELIO.dbo.lcdpr_lancamento", ref msg, tWS);
                    }
                    else
                    {
                        ds_lancamento = null;
                    }
                    if (msg != "" || ds_conta == null || ds_lancamento == null)
                    {
                        cls.Log_Registra("Erro ao Consultar Produtor Rural! | Erro: " + msg, ref rtLog, ref maksCNPJ, ref lblStatus);
                        return;
                    }
                }
                catch (Exception erComando)
                {
                    cls.Log_Registra("Erro ao Consultar Produtor Rural! | Erro: " + msg + " | " + erComando.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                    return;
                }

                // Only these exact lower-case or upper-case endings are matched.
                foreach (string file in arquivos.Where(s => s.EndsWith(".txt") || s.EndsWith(".xls") || s.EndsWith(".xlsx") || s.EndsWith(".TXT") || s.EndsWith(".XLS") || s.EndsWith(".XLSX")))
                {
                    try
                    {
                        pgStatus.Maximum = arquivos.Length;
                        pgStatus.Value = t++;
                        Application.DoEvents();
                        // The name is padded with spaces and cut to 63 characters, the length
                        // NotifyIcon.Text accepts in .NET Framework, so Substring never runs past
                        // the end even for a short name.
                        notifyIcon1.Text = ("velviza | Sinc... " + file.Replace(txtCaminhoProdutorRural.Text, "") + "                                                                                ").Substring(0, 63);

                        // The readers receive this one-slot array and Qtde by ref and fill both
                        // with the parsed lines; a true return means the file could not be read,
                        // so it is skipped and left in place.
                        clsGeral.Caixa[] item = new clsGeral.Caixa[1];
                        int Qtde = 1;
                        bool houveErro;
                        if (Path.GetExtension(file).ToUpper() == ".XLS" || Path.GetExtension(file).ToUpper() == ".XLSX")
                        {
                            houveErro = cls.LerCaixaXLS(dt_ini_sinc, file, ref item, ref Qtde, "ProdutorRural", chkProdutorRuralPrimeiraLinha.Checked, ref listBoxIntegradas, ref cls, ref rtLog, ref maksCNPJ, ref lblStatus, cboProdutorRuralPrimeiraLinha.Text, ref pgStatus);
                        }
                        else
                        {
                            cls.Log_Registra("\t\tLendo dados Arquivo TXT...", ref rtLog, ref maksCNPJ, ref lblStatus);
                            houveErro = cls.LerTXTCaixa(dt_ini_sinc, file, ref item, ref Qtde, "ProdutorRural", ref listBoxIntegradas, ref cls, ref rtLog, ref maksCNPJ, ref lblStatus);
                        }
                        if (houveErro)
                        {
                            continue;
                        }

                        for (int i = 0; i < Qtde; i++)
                        {
                            lblStatus.Text = (i.ToString() + "/" + Qtde.ToString());
                            Application.DoEvents();
                            string linha = item[i].Data + " | " + item[i].Documento + " | " + item[i].Sigla + " | " + item[i].Historico + " | " + item[i].Valor_Credito + " | " + item[i].Valor_Debito;

                            string valor, tipo;
                            if (Convert.ToDouble(item[i].Valor_Credito) > 0)
                            {
                                valor = item[i].Valor_Credito;
                                tipo = "CREDIT";
                            }
                            else
                            {
                                valor = "-" + item[i].Valor_Debito.Replace("-", "");
                                tipo = "DEBIT";
                            }

                            // The account is found by Sigla with quotes escaped, and the first
                            // matching row supplies the id.
                            DataRow[] conta = ds_conta.Tables[0].Select(" sigla='" + cx.EscapaAspas(item[i].Sigla) + "' ");
                            if (conta.Length == 0)
                            {
                                // The error flag keeps the file from being moved, but the
                                // remaining lines are still tried.
                                houveErro = true;
                                cls.Log_Registra("Produtor Rural | ERRO | " + linha + " | ERRO: Conta não cadastrada", ref rtLog, ref maksCNPJ, ref lblStatus);
                                continue;
                            }
                            string id_conta = conta[0]["id"].ToString();

                            // The key joins account id, sigla, type, date, value, history and
                            // document with no separator. For example, id 7 and sigla AB give a
                            // key starting "7ABCREDIT", and a later run that builds the same
                            // string skips that line.
                            string chave = id_conta + item[i].Sigla + tipo + item[i].Data + valor + item[i].Historico + item[i].Documento;
                            if (ds_lancamento.Tables[0].Select(" chave='" + cx.EscapaAspas(chave) + "' ").Length > 0)
                            {
                                continue;
                            }

                            msg = "";
                            // The date is converted with SQL Server style 103 (dd/mm/yyyy), the
                            // value goes through ValorNumericoSQL, and registro records the server
                            // time of the insert.
                            string ob = ws.Mobile_SQL(cnpj, usuario, senha, "RENTELIO_velviza", "insert into RENTELIO.dbo.lcdpr_lancamento (chave, conta, sigla, tipo, data, valor, historico, documento, registro) VALUES ('" + cx.EscapaAspas(chave) + "', " + id_conta + ", '" + cx.EscapaAspas(item[i].Sigla) + "', '" + tipo + "', convert(datetime,'" + cx.EscapaAspas(item[i].Data) + "',103), " + cx.ValorNumericoSQL(valor) + ", '" + cx.EscapaAspas(item[i].Historico) + "', '" + cx.EscapaAspas(item[i].Documento) + "', getdate())", ref msg, tWS);
                            // An insert counts as done only when both the returned text and msg
                            // are empty.
                            if (ob == "" && msg == "")
                            {
                                cls.Log_Registra("Produtor Rural |  OK  | " + linha, ref rtLog, ref maksCNPJ, ref lblStatus);
                            }
                            else
                            {
                                houveErro = true;
                                cls.Log_Registra("Produtor Rural | ERRO | " + linha + " | ERRO: " + msg + " | " + ob, ref rtLog, ref maksCNPJ, ref lblStatus);
                            }
                        }

                        // Any failed line leaves the whole file in the folder so it can be
                        // corrected and synchronized again; lines already inserted are then
                        // skipped through their keys.
                        if (houveErro)
                        {
                            cls.Log_Registra("Produtor Rural - " + file + " não movido - realize as correções e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                            continue;
                        }
                        try
                        {
                            // File.Move throws when the target already exists or the subfolder is
                            // missing, which leads to the Duplicado attempt.
                            File.Move(file, Path.Combine(txtCaminhoProdutorRural.Text, "Enviada", Path.GetFileName(file)));
                            cls.Log_Registra("Produtor Rural - finalizado com sucesso", ref rtLog, ref maksCNPJ, ref lblStatus);
                        }
                        catch (Exception)
                        {
                            try
                            {
                                // If this move also fails, the file stays where it is and only a
                                // log line reports it.
                                File.Move(file, Path.Combine(txtCaminhoProdutorRural.Text, "Duplicado", Path.GetFileName(file)));
                                cls.Log_Registra("Produtor Rural |  OK  | " + file + " | Arquivo movido para pasta Duplicado", ref rtLog, ref maksCNPJ, ref lblStatus);
                            }
                            catch (Exception)
                            {
                                cls.Log_Registra("Produtor Rural | ERRO | " + file + " | Não foi possivel mover o arquivo duplicado será necessário move-lo ou exclui-lo manualmente!", ref rtLog, ref maksCNPJ, ref lblStatus);
                            }
                        }
                    }
                    catch (Exception erro)
                    {
                        // An exception inside one file is logged with the file name, and the loop
                        // goes on to the next file.
                        cls.Log_Registra(file + " " + erro.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
                cls.Log_Registra("Produtor Rural - Concluido...", ref rtLog, ref maksCNPJ, ref lblStatus);
            }
            catch (Exception erro)
            {
                cls.Log_Registra("Produtor Rural - " + erro.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
            }
            // The progress bar is reset to an empty 0–100 range whether the run finished, failed
            // or returned early after the log started.
            pgStatus.Maximum = 100;
            pgStatus.Value = 0;
            Application.DoEvents();
        }

        /// <summary>
        /// Passes a fixed address for the layout file to clsGeral.Abrir.
        /// </summary>
        public void Download()
        {
            clsGeral.Abrir("https://downloads.example/ProdutorRural.xls");
        }
        #endregion
    }
}
