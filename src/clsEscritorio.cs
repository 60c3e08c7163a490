/*
 * Writes invoice XML files into a local folder tree for a range of entries in listBoxIntegradas
 * and a range of months. For each index from ListIni to ListFin it selects the entry and strips
 * punctuation from its value to get a CNPJ. It then reads two flags from the senha row with the
 * highest sn_id and walks every month from dataIni to dataFin. Each month it first runs
 * clsExportacaoContabil.Baixar, then queries note counts per day and model. Each day/model pair is
 * fetched with ws.Baixar_XML_Dia, in pages when the count exceeds 200, and every row is saved by
 * model, CNPJ, Entrada/Saída and yyyyMM, skipping files already present. CaminhoNaPasta keeps each
 * written path inside its folder; the selection and progress bar are restored at the end.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;

namespace velviza
{
    class clsEscritorio
    {
        /// <summary>
        /// pgStatus is shared by four nested loops, each setting Maximum before Value, so the bar
        /// shows only the innermost progress. ListIni and ListFin must be valid list indexes:
        /// setting SelectedIndex out of range throws, and nothing in this method catches it.
        /// </summary>
        public void Sincronizar(ref clsGeral cls,
                                ref ListBox listBoxIntegradas,
                                ref System.Windows.Forms.TextBox txtLocalSistema,
                                ref System.Windows.Forms.ComboBox maksCNPJ,
                                ref int ListIni,
                                ref int ListFin,
                                ref System.Windows.Forms.RichTextBox rtLog,
                                ref clsWS ws,
                                ref System.Windows.Forms.Label lblStatus,
                                DateTime dataIni,
                                DateTime dataFin,
                                string strUsuario,
                                int tWS,
                                ref System.Windows.Forms.CheckBox chkXMLSaida,
                                ref System.Windows.Forms.CheckBox chkXMLEntrada,
                                System.Windows.Forms.TextBox txtSenha,
                                ref ProgressBar pgStatus)
        {
            // Saved so the user's selection can be put back after the loop has moved it through
            // every entry.
            int Selected = listBoxIntegradas.SelectedIndex;
            //Sincronizando Contabil
            if (txtLocalSistema.Text != "")
            {
                // A missing folder skips all work, but the selection restore and bar reset at the
                // end still run.
                if (System.IO.Directory.Exists(txtLocalSistema.Text))
                {
                    //--Escritorio
                    for (int Seq = ListIni; Seq <= ListFin; Seq++)
                    {
                        // Maximum is set again on every pass because the inner loops change it,
                        // and a Value outside Minimum..Maximum throws.
                        pgStatus.Maximum = ListFin;
                        pgStatus.Value = Seq;
                        Application.DoEvents();
                        listBoxIntegradas.SelectedIndex = Seq;
                        // Removes commas, spaces, hyphens, slashes and dots, so
                        // "11.222.333/0001-44" becomes "11222333000144".
                        string CNPJ = listBoxIntegradas.SelectedValue.ToString().Replace(",", "").Replace(" ", "").Replace("-", "").Replace("/", "").Replace(".", "");
                        //--Pesquisa Senha
                        string erro;
                        erro = "";
                        // The query strips the same five characters from ent_cpf_cnpj before
                        // comparing it with the cleaned CNPJ, and single quotes are doubled to
                        // keep the value inside the SQL literal. This call is sent with
                        // maksCNPJ.Text, not the per-entry CNPJ.
                        DataSet dt_senha = ws.Mobile_Select_DS(maksCNPJ.Text, strUsuario, txtSenha.Text, "RENTELIO_integracao", " select top 1 sn_velviza_XML_Entrada, sn_velviza_XML_Saida, sn_velviza_CR, sn_velviza_CP, sn_velviza_OFX, sn_velviza_Caixa, sn_velviza_DocAnexo, sn_velviza_PLanoContas, sn_velviza_txtNFe, sn_velviza_Empresa, sn_velviza_Produtos, sn_velviza_Estoque, sn_velviza_Clientes, sn_velviza_Vendas "
                                            + " from bririzo.dbo.senha "
                                            + " inner join bririzo.dbo.entidade on ent_id=sn_ent_id "
                                            + " where  replace(replace(replace(replace(replace(ent_cpf_cnpj, '.', ''), ' ', ''), '/', ''), '-', ''), ',', '') = '" + CNPJ.Replace(",", "").Replace(" ", "").Replace("-", "").Replace("/", "").Replace(".", "").Replace("'", "''") + "' order by sn_id desc", ref erro, tWS);
                        // If no row comes back, Rows[0] throws and the exception leaves the method
                        // uncaught. Only the text "1" counts as set.
                        bool sn_velviza_XML_Entrada = dt_senha.Tables[0].Rows[0]["sn_velviza_XML_Entrada"].ToString() == "1" ? true : false;
                        bool sn_velviza_XML_Saida = dt_senha.Tables[0].Rows[0]["sn_velviza_XML_Saida"].ToString() == "1" ? true : false;
                        //--Fim Pesquisa Senha                        
                        string r_fonte = "";
                        // The nf_tipo filter for types 1 and 2 is added only when both flags are
                        // set. In every other case r_fonte stays empty and the count query has no
                        // type filter.
                        if (sn_velviza_XML_Saida && sn_velviza_XML_Entrada)
                        {
                            r_fonte = " and (nf_tipo=1 or nf_tipo=2) ";
                        }
                        for (int Y = dataIni.Year; Y <= dataFin.Year; Y++)
                        {
                            pgStatus.Maximum = dataFin.Year;
                            pgStatus.Value = Y;
                            Application.DoEvents();
                            // Interval across years: the first year runs to December, the last from January.
                            int mesFin = Y == dataFin.Year ? dataFin.Month : 12;
                            // The start month applies only in dataIni's year. When both dates
                            // share a year, the range is simply dataIni.Month to dataFin.Month,
                            // for example 4 to 6. If dataIni falls after dataFin, nothing runs.
                            for (int i = Y == dataIni.Year ? dataIni.Month : 1; i <= mesFin; i++)
                            {
                                pgStatus.Maximum = mesFin;
                                pgStatus.Value = i;
                                Application.DoEvents();
                                // The month label is shown and logged before Baixar so the user
                                // sees which month is being processed.
                                lblStatus.Text = i.ToString("00") + "/" + Y.ToString("0000");
                                cls.Log_Registra(lblStatus.Text, ref rtLog, ref maksCNPJ, ref lblStatus);
                                // A new clsExportacaoContabil is created each month and finishes
                                // before the XML pass for the same month and entry begins.
                                new clsExportacaoContabil().Baixar(i, Y, CNPJ, ref ws, ref txtLocalSistema, ref cls, ref rtLog, ref maksCNPJ, ref lblStatus, strUsuario, tWS, ref pgStatus, txtSenha.Text);
                                //--Mod/Dia
                                string erroMod = "";
                                // Counts notes per day and model for month i of year Y, limited to
                                // four nf_NFE_Status values and r_fonte, using the per-entry CNPJ.
                                // Month and year are fixed, so sorting the dd/MM/yyyy text puts
                                // the days in calendar order.
                                DataSet dt_mod = ws.Mobile_Select_DS(CNPJ, strUsuario, txtSenha.Text, "RENTELIO_integracao", "select nf_mod_id, format(nf_data,'dd/MM/yyyy') as data_nota, count(nf_id) as qtd_notas from RENTELIO.dbo.nota_fiscal where MONTH(nf_data) = " + i.ToString() + "  and YEAR(nf_data) = " + Y.ToString() + "  and (nf_NFE_Status=99 or nf_NFE_Status=4 or nf_NFE_Status=3 or nf_NFE_Status=1 ) " + r_fonte + "group by format(nf_data,'dd/MM/yyyy'), nf_mod_id order by format(nf_data,'dd/MM/yyyy')", ref erroMod, tWS);
                                foreach (DataRow drow_mod in dt_mod.Tables[0].Rows)
                                {
                                    // Convert.ToDateTime parses with the current culture, so the
                                    // dd/MM/yyyy text is read as intended only under a day-first
                                    // culture. Only Day and Year of dtMod are used afterwards.
                                    DateTime dtMod = Convert.ToDateTime(drow_mod["data_nota"].ToString());
                                    int qtd_notas = Convert.ToInt32(drow_mod["qtd_notas"].ToString());
                                    lblStatus.Text = dtMod.Day.ToString("00") + "/" + i.ToString("00") + "/" + Y.ToString("0000") + " | Qtd Notas: " + qtd_notas.ToString();
                                    cls.Log_Registra(lblStatus.Text, ref rtLog, ref maksCNPJ, ref lblStatus);
                                    //--Buscando notas xml
                                    DataSet ds1 = new DataSet();
                                    DataSet ds = new DataSet();
                                    // Cleared for each day so a message from an earlier day does
                                    // not appear in this day's log.
                                    erroMod = "";
                                    string xml;
                                    string arquivo = "";
                                    string path = "";
                                    try
                                    {
                                        int k1;
                                        k1 = 0;
                                        // Holds the last nf_id of the previous page; an empty
                                        // value means no page has been read yet.
                                        string notaFiscalID = "";
                                        string r_mod_id = drow_mod["nf_mod_id"].ToString();
                                        pgStatus.Maximum = qtd_notas;
                                        // Each pass ends in the break at the bottom unless the
                                        // paging test continues. Days with 200 notes or fewer
                                        // therefore make one call, and larger days repeat until a
                                        // page returns no rows.
                                        while (true)
                                        {
                                            // k1 counts the rows received, and feeds the bar.
                                            pgStatus.Value = k1;
                                            Application.DoEvents();
                                            // Starts null and is filled through the ref argument;
                                            // it stays null when nothing comes back.
                                            DataSet dsXML = null;
                                            XmlDocument dom = new XmlDocument();
                                            //Paginação true
                                            if (qtd_notas > 200)
                                            {
                                                if (notaFiscalID != "") cls.Log_Registra("Buscando mais notas... ", ref rtLog, ref maksCNPJ, ref lblStatus);
                                                // For paged days the last nf_id goes in through the
                                                // erroMod ref argument, so one variable carries the
                                                // page cursor in and an error message out. For
                                                // example, with 450 notes the first call sends "",
                                                // the next sends the last id of page one, and so on.
                                                erroMod = notaFiscalID;
                                            }
                                            // On failure only a non-empty erroMod is logged, and
                                            // the break then ends this day without a retry.
                                            if (!ws.Baixar_XML_Dia(CNPJ, "escritorio", "escritorio", ref dsXML, r_mod_id, dtMod.Day.ToString(), i.ToString(), Y.ToString(), ref erroMod, tWS))
                                            {
                                                if (erroMod != "")
                                                {
                                                    cls.Log_Registra("Erro - " + erroMod, ref rtLog, ref maksCNPJ, ref lblStatus);
                                                }
                                            }
                                            else
                                            {
                                                if (dsXML != null)
                                                {
                                                    // Cleared before the rows are read, so an empty page
                                                    // leaves it empty and the paging test below stops
                                                    // the loop.
                                                    notaFiscalID = "";
                                                    DataTable data1 = dsXML.Tables[0];
                                                    foreach (DataRow dataRow in data1.Rows)
                                                    {
                                                        // k1++ stores the count before this row, then
                                                        // advances it.
                                                        pgStatus.Value = k1++;
                                                        Application.DoEvents();
                                                        notaFiscalID = dataRow["nf_id"].ToString();
                                                        // Rows are handled by the model id of the whole
                                                        // day/model group; any model id not listed falls to
                                                        // default and writes nothing.
                                                        switch (r_mod_id)
                                                        {
                                                            case "65":
                                                            case "55":
                                                                //NFE/NFCe
                                                                try
                                                                {
                                                                    // Read by column position, so this depends on the
                                                                    // column order Baixar_XML_Dia returns.
                                                                    xml = dataRow[5].ToString();
                                                                    //--Pasta
                                                                    if (cls.LerINI("Contabil", "SoftwareBririzo", "") == "0") //Escritorio Contábil
                                                                    {
                                                                        // nf_tipo "1" goes to Entrada and any other value to
                                                                        // Saída; the last folder is yyyyMM, built from
                                                                        // dtMod's year and the loop month.
                                                                        path = txtLocalSistema.Text + "\\Notas\\" + CNPJ + "\\" + (dataRow["nf_tipo"].ToString() == "1" ? "Entrada" : "Saída") + "\\" + dtMod.Year.ToString("0000") + i.ToString("00") + "\\";
                                                                    }
                                                                    else
                                                                    { //myNFE Bririzo
                                                                        path = txtLocalSistema.Text + "\\intg\\myNFeServer\\Notas\\" + CNPJ + "\\" + (dataRow["nf_tipo"].ToString() == "1" ? "Entrada" : "Saída") + "\\" + dtMod.Year.ToString("0000") + i.ToString("00") + "\\";
                                                                    }
                                                                    //--arquivo
                                                                    bool Cancelada = false;
                                                                    // If the table has no Cancelada column, the indexer
                                                                    // throws and the empty catch leaves the flag false.
                                                                    try
                                                                    {
                                                                        Cancelada = dataRow["Cancelada"].ToString() == "S" ? true : false;
                                                                    }
                                                                    catch (Exception) { };
                                                                    //--Fim
                                                                    string r_chave = dataRow["chave"].ToString();
                                                                    // With no chave, a name is built from the nProt of a
                                                                    // procInutNFe document plus the note number and id.
                                                                    // For example, nProt "123", nf_num "45" and nf_id
                                                                    // "9" give "123INUTPROT_NF_45_ID_9". If that lookup
                                                                    // fails, r_chave stays empty.
                                                                    if (r_chave == "")
                                                                    {
                                                                        try
                                                                        {
                                                                            dom = new XmlDocument();
                                                                            dom.LoadXml(xml);
                                                                            r_chave = cls.RetValXML(ref dom, "procInutNFe", "retInutNFe", "infInut", "nProt", "", "", "");
                                                                            if (r_chave != "")
                                                                            {
                                                                                r_chave = r_chave + "INUTPROT_NF_" + dataRow["nf_num"].ToString() + "_ID_" + dataRow["nf_id"].ToString();
                                                                            }
                                                                        }
                                                                        catch (Exception) { }
                                                                    }
                                                                    //--FIm
                                                                    if (cls.LerINI("Contabil", "SoftwareBririzo", "") == "0") //Escritorio Contábil
                                                                    {
                                                                        arquivo = r_chave + ".xml";
                                                                    }
                                                                    else
                                                                    { //myNFE Bririzo
                                                                        arquivo = "NFE_" + r_chave + ".xml";
                                                                    }
                                                                    // A note counts as already written if its file
                                                                    // exists under its own name or with NFE_ replaced by
                                                                    // IMP_NFE_. In the bare-name layout there is no
                                                                    // NFE_, so both tests check the same path.
                                                                    if (!(System.IO.File.Exists(path + arquivo)) && !(System.IO.File.Exists(path + arquivo.Replace("NFE_", "IMP_NFE_"))))
                                                                    {
                                                                        try
                                                                        {
                                                                            // Creation errors are ignored here; if the folder is
                                                                            // still missing, the write below throws and the
                                                                            // catch logs ERRO with the path.
                                                                            if (!System.IO.Directory.Exists(path))
                                                                                System.IO.Directory.CreateDirectory(path);
                                                                        }
                                                                        catch (Exception) { }
                                                                        // A cancelled note writes two files, the authorized
                                                                        // XML and the cancellation XML with a _Cancelada
                                                                        // suffix. Both always use the NFE_ prefix with
                                                                        // chave, whatever the INI layout.
                                                                        if (Cancelada)
                                                                        {
                                                                            //Autorizado
                                                                            xml = dataRow["XML_Autorizado"].ToString();
                                                                            arquivo = "NFE_" + dataRow["chave"].ToString() + ".xml";
                                                                            // CaminhoNaPasta throws if the name resolves outside
                                                                            // path. WriteAllText overwrites, which the existence
                                                                            // test above guards only for the primary name.
                                                                            System.IO.File.WriteAllText(CaminhoNaPasta(path, arquivo), xml);
                                                                            cls.Log_Registra("XML | " + r_mod_id + " |  OK  | " + path + arquivo, ref rtLog, ref maksCNPJ, ref lblStatus);
                                                                            //Cancelada
                                                                            xml = dataRow["XML_Cancelado"].ToString();
                                                                            arquivo = "NFE_" + dataRow["chave"].ToString() + "_Cancelada.xml";
                                                                            System.IO.File.WriteAllText(CaminhoNaPasta(path, arquivo), xml);
                                                                            cls.Log_Registra("XML | " + r_mod_id + " |  OK  | " + path + arquivo, ref rtLog, ref maksCNPJ, ref lblStatus);
                                                                        }
                                                                        else
                                                                        {
                                                                            // The text from column 5 is written as received,
                                                                            // without being loaded as XML.
                                                                            System.IO.File.WriteAllText(CaminhoNaPasta(path, arquivo), xml);
                                                                            cls.Log_Registra("XML | " + r_mod_id + " |  OK  | " + path + arquivo, ref rtLog, ref maksCNPJ, ref lblStatus);
                                                                        }
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    cls.Log_Registra("XML | " + r_mod_id + " | ERRO | " + path + arquivo + " | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                                                                }
                                                                break;
                                                            case "57":
                                                                //Cupom
                                                                try
                                                                {
                                                                    // Loading into an XmlDocument first means malformed
                                                                    // XML throws and is logged as ERRO instead of being
                                                                    // written.
                                                                    xml = dataRow["nf_nfe_autorizada_xml"].ToString();
                                                                    dom = new XmlDocument();
                                                                    dom.LoadXml(xml);
                                                                    // Always uses the intg\myNFeServer layout with an
                                                                    // NFE_ prefix, ignoring the INI setting that the
                                                                    // 55/65 branch reads.
                                                                    path = txtLocalSistema.Text + "\\intg\\myNFeServer\\Cupom\\" + CNPJ + "\\" + (dataRow["nf_tipo"].ToString() == "1" ? "Entrada" : "Saída") + "\\" + dtMod.Year.ToString("0000") + i.ToString("00") + "\\";
                                                                    arquivo = "NFE_" + dataRow["chave"].ToString() + ".xml";
                                                                    if (!(System.IO.File.Exists(path + arquivo)) && !(System.IO.File.Exists(path + arquivo.Replace("NFE_", "IMP_NFE_"))))
                                                                    {
                                                                        try
                                                                        {
                                                                            if (!System.IO.Directory.Exists(path))
                                                                                System.IO.Directory.CreateDirectory(path);
                                                                        }
                                                                        catch (Exception) { }
                                                                        dom.Save(CaminhoNaPasta(path, arquivo));
                                                                        cls.Log_Registra("XML | " + r_mod_id + " |  OK  | " + path + arquivo, ref rtLog, ref maksCNPJ, ref lblStatus);
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    cls.Log_Registra("XML | " + r_mod_id + " | ERRO | " + path + arquivo + " | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                                                                }
                                                                break;
                                                            case "59":
                                                                //Conhecimento
                                                                try
                                                                {
                                                                    xml = dataRow["nf_nfe_autorizada_xml"].ToString();
                                                                    dom = new XmlDocument();
                                                                    dom.LoadXml(xml);
                                                                    // Same flow as the Cupom branch, but under a
                                                                    // Conhecimento folder.
                                                                    path = txtLocalSistema.Text + "\\intg\\myNFeServer\\Conhecimento\\" + CNPJ + "\\" + (dataRow["nf_tipo"].ToString() == "1" ? "Entrada" : "Saída") + "\\" + dtMod.Year.ToString("0000") + i.ToString("00") + "\\";
                                                                    arquivo = "NFE_" + dataRow["chave"].ToString() + ".xml";
                                                                    if (!(System.IO.File.Exists(path + arquivo)) && !(System.IO.File.Exists(path + arquivo.Replace("NFE_", "IMP_NFE_"))))
                                                                    {
                                                                        try
                                                                        {
                                                                            if (!System.IO.Directory.Exists(path))
                                                                                System.IO.Directory.CreateDirectory(path);
                                                                        }
                                                                        catch (Exception) { }
                                                                        dom.Save(CaminhoNaPasta(path, arquivo));
                                                                        cls.Log_Registra("XML | " + r_mod_id + " |  OK  | " + path + arquivo, ref rtLog, ref maksCNPJ, ref lblStatus);
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    cls.Log_Registra("XML | " + r_mod_id + " | ERRO | " + path + arquivo + " | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                                                                }
                                                                break;
                                                            default:
                                                                break;
                                                        }
                                                    }
                                                    // For paged days, a non-empty notaFiscalID means
                                                    // this page had rows, so the loop requests the next
                                                    // page starting from that id.
                                                    if (qtd_notas > 200)
                                                    {
                                                        if (notaFiscalID != "")
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                            }
                                            // Reached after a failed call, an empty or null
                                            // result, or the single pass of a day with 200 notes
                                            // or fewer.
                                            break;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // An exception ends only the current day/model row; the
                                        // foreach moves on to the next one.
                                        cls.Log_Registra("Erro - " + erroMod + " | " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                                    }
                                    //--Fim buscando notas
                                }
                            }
                        }
                    }
                }
            }
            // Runs even when the folder was empty or missing, putting back the index saved before
            // the loop.
            listBoxIntegradas.SelectedIndex = Selected;
            //--Fim do Escritorio
            //Fim Sincronizando Contabil
            pgStatus.Maximum = 100;
            // Resets the bar to a plain 0..100 scale at zero for whatever uses it next.
            pgStatus.Value = 0;
            Application.DoEvents();
        }

        /// <summary>
        /// Joins pasta and arquivo with no separator, so pasta must end in a backslash, as every
        /// caller's path does. It returns the resolved full path and throws IOException when that
        /// path leaves pasta. For example, arquivo "..\x.xml" resolves to the parent folder and is
        /// rejected, and the caller's catch logs ERRO.
        /// </summary>
        private static string CaminhoNaPasta(string pasta, string arquivo)
        {
            string baseDir = System.IO.Path.GetFullPath(pasta).TrimEnd('\\') + "\\";
            string completo = System.IO.Path.GetFullPath(pasta + arquivo);
            if (!completo.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                throw new System.IO.IOException("Nome de arquivo inválido: " + arquivo);
            return completo;
        }
    }
}
