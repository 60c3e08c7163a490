/*
 * Builds and refreshes the folder trees used for file exchange. Every path is read from text boxes
 * on the main form, and counts are written back into tab, checkbox and list box captions.
 * ProcessaPastasEscritorio lays out an intg tree under the configured system folder: fixed
 * subfolders, plus, for each company in listBoxIntegradas, Entrada and Saída folders per document
 * kind, each with a folder for the current year and month. ProcessaPastasCliente creates each
 * configured client folder with its Enviada subfolder and counts or lists the files waiting at its
 * top level. CarregarListaArquivos runs the office pass and then the client pass. Most failures
 * are swallowed folder by folder; the ones reported go through cls.Log_Registra with rtLog,
 * maksCNPJ and lblStatus.
 */
namespace velviza
{
	using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.Devices;
    using Microsoft.VisualBasic.PowerPacks;
    using System;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public partial class frmPrincipal : Form
    {
        /// <summary>
        /// Builds the office-side tree under txtLocalSistema.Text only when that path is non-empty
        /// and already exists, so the root itself is never created here. Each CreateDirectory call
        /// has its own empty catch, so a folder that cannot be made neither stops the others nor
        /// gets reported. When the root is blank or missing, the else branch only logs and returns.
        /// </summary>
        protected void ProcessaPastasEscritorio()
        {
            if (txtLocalSistema.Text != "" && Directory.Exists(txtLocalSistema.Text))
            {
                // This outer catch also has an empty body. An exception thrown outside the inner
                // try blocks, such as reading a null SelectedValue, ends the company loop and
                // leaves the remaining companies without folders.
                try
                {
                    if (Directory.Exists(txtLocalSistema.Text))
                    {
                        // Each path is checked first, so existing folders are left untouched.
                        // Directory.CreateDirectory also builds any missing parents, so a child
                        // call does not depend on its parent's call having succeeded.
                        if (!Directory.Exists(txtLocalSistema.Text + @"\intg"))
                        {
                            try { Directory.CreateDirectory(txtLocalSistema.Text + @"\intg"); }
                            catch (Exception) { }
                        }
                        if (!Directory.Exists(txtLocalSistema.Text + @"\intg\Manager"))
                        {
                            try { Directory.CreateDirectory(txtLocalSistema.Text + @"\intg\Manager"); }
                            catch (Exception) { }
                        }
                        if (!Directory.Exists(txtLocalSistema.Text + @"\intg\Manager\Empresas"))
                        {
                            try { Directory.CreateDirectory(txtLocalSistema.Text + @"\intg\Manager\Empresas"); }
                            catch (Exception) { }
                        }
                        // Contabil\Lancamentos is the root under which the loop below adds one
                        // accounting folder per company.
                        if (!Directory.Exists(txtLocalSistema.Text + @"\intg\Contabil"))
                        {
                            try { Directory.CreateDirectory(txtLocalSistema.Text + @"\intg\Contabil"); }
                            catch (Exception) { }
                        }
                        if (!Directory.Exists(txtLocalSistema.Text + @"\intg\Contabil\Lancamentos"))
                        {
                            try { Directory.CreateDirectory(txtLocalSistema.Text + @"\intg\Contabil\Lancamentos"); }
                            catch (Exception) { }
                        }
                        // myNFeServer holds three document kinds, notas, cupom and conhecimento,
                        // and the loop gives each of them the same per-company Entrada and Saída
                        // layout.
                        if (!Directory.Exists(txtLocalSistema.Text + @"\intg\myNFeServer"))
                        {
                            try { Directory.CreateDirectory(txtLocalSistema.Text + @"\intg\myNFeServer"); }
                            catch (Exception) { }
                        }
                        if (!Directory.Exists(txtLocalSistema.Text + @"\intg\myNFeServer\notas"))
                        {
                            try { Directory.CreateDirectory(txtLocalSistema.Text + @"\intg\myNFeServer\notas"); }
                            catch (Exception) { }
                        }
                        if (!Directory.Exists(txtLocalSistema.Text + @"\intg\myNFeServer\cupom"))
                        {
                            try { Directory.CreateDirectory(txtLocalSistema.Text + @"\intg\myNFeServer\cupom"); }
                            catch (Exception) { }
                        }
                        if (!Directory.Exists(txtLocalSistema.Text + @"\intg\myNFeServer\conhecimento"))
                        {
                            try { Directory.CreateDirectory(txtLocalSistema.Text + @"\intg\myNFeServer\conhecimento"); }
                            catch (Exception) { }
                        }
                        // Iterates by index because the company key is read through SelectedValue,
                        // which only reports the selected item. With an empty list the loop does
                        // nothing and only the fixed folders above exist.
                        for (int i = 0; i < listBoxIntegradas.Items.Count; i++)
                        {
                            // Setting SelectedIndex raises SelectedIndexChanged once per company
                            // and leaves the last item selected when the loop ends. Any handler on
                            // that event therefore runs for every company during this refresh.
                            listBoxIntegradas.SelectedIndex = i;
                            // Strips commas, spaces, hyphens, slashes and dots to get a plain
                            // folder name; a formatted value such as 12.345.678/0001-90 becomes
                            // 12345678000190. Other characters pass through unchanged, and two
                            // entries that differ only in that punctuation map to the same folder.
                            var sCNPJ = listBoxIntegradas.SelectedValue.ToString().Replace(",", "").Replace(" ", "").Replace("-", "").Replace("/", "").Replace(".", "");
                            // The company folder comes first, then Entrada and Saída, each holding
                            // the current year-month folder; five folders per document kind.
                            if (!Directory.Exists(txtLocalSistema.Text + @"\intg\myNFeServer\notas\" + sCNPJ))
                            {
                                try { Directory.CreateDirectory(txtLocalSistema.Text + @"\intg\myNFeServer\notas\" + sCNPJ); }
                                catch (Exception) { }
                            }
                            if (!Directory.Exists(txtLocalSistema.Text + @"\intg\myNFeServer\notas\" + sCNPJ + @"\Entrada"))
                            {
                                try { Directory.CreateDirectory(txtLocalSistema.Text + @"\intg\myNFeServer\notas\" + sCNPJ + @"\Entrada"); }
                                catch (Exception) { }
                            }
                            // The month folder name is the four-digit year followed by the
                            // two-digit month, so month 3 ends in 03 and names sort in time order.
                            // Only the current month is created on each pass; earlier months are
                            // never added here.
                            if (!Directory.Exists(txtLocalSistema.Text + @"\intg\myNFeServer\notas\" + sCNPJ + @"\Entrada\" + DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00")))
                            {
                                try { Directory.CreateDirectory(txtLocalSistema.Text + @"\intg\myNFeServer\notas\" + sCNPJ + @"\Entrada\" + DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00")); }
                                catch (Exception) { }
                            }
                            // The Saída branch mirrors Entrada, including its own current
                            // year-month folder, and keeps the accented name exactly as written.
                            if (!Directory.Exists(txtLocalSistema.Text + @"\intg\myNFeServer\notas\" + sCNPJ + @"\Saída"))
                            {
                                try { Directory.CreateDirectory(txtLocalSistema.Text + @"\intg\myNFeServer\notas\" + sCNPJ + @"\Saída"); }
                                catch (Exception) { }
                            }
                            if (!Directory.Exists(txtLocalSistema.Text + @"\intg\myNFeServer\notas\" + sCNPJ + @"\Saída\" + DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00")))
                            {
                                try { Directory.CreateDirectory(txtLocalSistema.Text + @"\intg\myNFeServer\notas\" + sCNPJ + @"\Saída\" + DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00")); }
                                catch (Exception) { }
                            }
                            // cupom repeats the notas layout: company folder, Entrada and Saída,
                            // each side with the current year-month folder.
                            if (!Directory.Exists(txtLocalSistema.Text + @"\intg\myNFeServer\cupom\" + sCNPJ))
                            {
                                try { Directory.CreateDirectory(txtLocalSistema.Text + @"\intg\myNFeServer\cupom\" + sCNPJ); }
                                catch (Exception) { }
                            }
                            if (!Directory.Exists(txtLocalSistema.Text + @"\intg\myNFeServer\cupom\" + sCNPJ + @"\Entrada"))
                            {
                                try { Directory.CreateDirectory(txtLocalSistema.Text + @"\intg\myNFeServer\cupom\" + sCNPJ + @"\Entrada"); }
                                catch (Exception) { }
                            }
                            if (!Directory.Exists(txtLocalSistema.Text + @"\intg\myNFeServer\cupom\" + sCNPJ + @"\Entrada\" + DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00")))
                            {
                                try { Directory.CreateDirectory(txtLocalSistema.Text + @"\intg\myNFeServer\cupom\" + sCNPJ + @"\Entrada\" + DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00")); }
                                catch (Exception) { }
                            }
                            if (!Directory.Exists(txtLocalSistema.Text + @"\intg\myNFeServer\cupom\" + sCNPJ + @"\Saída"))
                            {
                                try { Directory.CreateDirectory(txtLocalSistema.Text + @"\intg\myNFeServer\cupom\" + sCNPJ + @"\Saída"); }
                                catch (Exception) { }
                            }
                            if (!Directory.Exists(txtLocalSistema.Text + @"\intg\myNFeServer\cupom\" + sCNPJ + @"\Saída\" + DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00")))
                            {
                                try { Directory.CreateDirectory(txtLocalSistema.Text + @"\intg\myNFeServer\cupom\" + sCNPJ + @"\Saída\" + DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00")); }
                                catch (Exception) { }
                            }
                            // conhecimento gets the same five per-company folders as notas and
                            // cupom.
                            if (!Directory.Exists(txtLocalSistema.Text + @"\intg\myNFeServer\conhecimento\" + sCNPJ))
                            {
                                try { Directory.CreateDirectory(txtLocalSistema.Text + @"\intg\myNFeServer\conhecimento\" + sCNPJ); }
                                catch (Exception) { }
                            }
                            if (!Directory.Exists(txtLocalSistema.Text + @"\intg\myNFeServer\conhecimento\" + sCNPJ + @"\Entrada"))
                            {
                                try { Directory.CreateDirectory(txtLocalSistema.Text + @"\intg\myNFeServer\conhecimento\" + sCNPJ + @"\Entrada"); }
                                catch (Exception) { }
                            }
                            if (!Directory.Exists(txtLocalSistema.Text + @"\intg\myNFeServer\conhecimento\" + sCNPJ + @"\Entrada\" + DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00")))
                            {
                                try { Directory.CreateDirectory(txtLocalSistema.Text + @"\intg\myNFeServer\conhecimento\" + sCNPJ + @"\Entrada\" + DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00")); }
                                catch (Exception) { }
                            }
                            if (!Directory.Exists(txtLocalSistema.Text + @"\intg\myNFeServer\conhecimento\" + sCNPJ + @"\Saída"))
                            {
                                try { Directory.CreateDirectory(txtLocalSistema.Text + @"\intg\myNFeServer\conhecimento\" + sCNPJ + @"\Saída"); }
                                catch (Exception) { }
                            }
                            if (!Directory.Exists(txtLocalSistema.Text + @"\intg\myNFeServer\conhecimento\" + sCNPJ + @"\Saída\" + DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00")))
                            {
                                try { Directory.CreateDirectory(txtLocalSistema.Text + @"\intg\myNFeServer\conhecimento\" + sCNPJ + @"\Saída\" + DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00")); }
                                catch (Exception) { }
                            }
                            // Lancamentos has no Entrada/Saída split, only the year-month folder
                            // under the company key. CreateDirectory builds missing parents, so
                            // this call also creates Lancamentos\<key> when it is absent, and the
                            // check that follows then finds it present.
                            if (!Directory.Exists(txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + sCNPJ + @"\" + DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00")))
                            {
                                try { Directory.CreateDirectory(txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + sCNPJ + @"\" + DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00")); }
                                catch (Exception) { }
                            }
                            if (!Directory.Exists(txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + sCNPJ))
                            {
                                try { Directory.CreateDirectory(txtLocalSistema.Text + @"\intg\Contabil\Lancamentos\" + sCNPJ); }
                                catch (Exception) { }
                            }
                        }
                    }
                }
                catch (Exception) { }
            }
            else
            {
                // Reached when the path is blank or does not exist; a non-empty path that is
                // missing is always reported.
                if (!Directory.Exists(txtLocalSistema.Text) && txtLocalSistema.Text != "")
                {
                    cls.Log_Registra("*** Caminho configurado para Sistema Contabilidade não localizado, favor revisar!", ref rtLog, ref maksCNPJ, ref this.lblStatus);
                }
                else
                {
                    // A blank path is reported only while groupBoxContador is visible; when the
                    // group is hidden, an empty path passes without any message.
                    if (groupBoxContador.Visible)
                        cls.Log_Registra("*** A configuração do Caminho para o Sistema de Contabilidade é Obrigatoria, para funcionar a sincronização!", ref rtLog, ref maksCNPJ, ref this.lblStatus);
                }
            }
        }

        /// <summary>
        /// For each client document folder that has a path set, this creates the folder and its
        /// Enviada subfolder, plus Duplicado or Recebida where used. It then shows the number of
        /// files waiting in the folder's own top level on the tab or checkbox caption. GetFiles is
        /// not recursive, so files already moved into Enviada are not counted as pending. Errors
        /// are logged except when the window title is "velviza Escritório"; the contas a pagar
        /// count, plano de contas count and produtor rural branches log even then.
        /// </summary>
        protected void ProcessaPastasCliente()
        {
            // iTotPasta is shared by every section below and reset to 0 before each count.
            int iTotPasta = 0;
            // All list boxes are emptied first. A section whose path is blank ends with an empty
            // list, while its tab caption keeps whatever count the previous refresh wrote.
            listBoxOFX_XLS.Items.Clear();
            listBoxXMLNFE.Items.Clear();
            listBoxXMLNFS.Items.Clear();
            listBoxTXTNFS.Items.Clear();
            listBoxDocAnexos.Items.Clear();
            listBoxDocAnexos_Enviados.Items.Clear();
            listBoxDocAnexos_Recebidos.Items.Clear();
            
            if (txtCaminhoExtratoBancarioOFX.Text != "")
            {
                if (!Directory.Exists(txtCaminhoExtratoBancarioOFX.Text))
                {
                    // Only a failure on the top-level folder is logged. A failing Enviada creation
                    // is silent, and the count below still runs against the top level.
                    try { Directory.CreateDirectory(txtCaminhoExtratoBancarioOFX.Text); }
                    catch (Exception ex) { if (this.Text != "velviza Escritório") { cls.Log_Registra("Banco - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); } }
                }
                if (!Directory.Exists(txtCaminhoExtratoBancarioOFX.Text + @"\Enviada"))
                {
                    try { Directory.CreateDirectory(txtCaminhoExtratoBancarioOFX.Text + @"\Enviada"); }
                    catch (Exception) { }
                }
                try
                {
                    iTotPasta = 0;
                    this.listBoxOFX_XLS.Items.Clear();
                    // EndsWith is case-sensitive, so only all-lowercase or all-uppercase
                    // extensions match; a file named extrato.Ofx is neither listed nor counted.
                    foreach (string s in Directory.GetFiles(this.txtCaminhoExtratoBancarioOFX.Text, "*.*").Where(s => s.EndsWith(".ofx") || s.EndsWith(".xls") || s.EndsWith(".xlsx") || s.EndsWith(".OFX") || s.EndsWith(".XLS") || s.EndsWith(".XLSX")))
                    {
                        iTotPasta = iTotPasta + 1;
                        // Replace removes the folder prefix but not the separator: with path
                        // C:\dados and file C:\dados\a.ofx the entry becomes \a.ofx. Replace also
                        // removes that same text anywhere else it occurs in the name.
                        listBoxOFX_XLS.Items.Add(s.Replace(this.txtCaminhoExtratoBancarioOFX.Text, ""));
                    }
                    // With zero files the caption is Banco followed by a trailing space; three
                    // files give Banco 3.
                    tabBanco.Text = "Banco " + (iTotPasta > 0 ? iTotPasta.ToString() : "");
                }
                catch (Exception ex) { if (this.Text != "velviza Escritório") { cls.Log_Registra("Banco - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); } }
            }
            
            if (txtCaminhoCaixa.Text != "")
            {
                if (!Directory.Exists(this.txtCaminhoCaixa.Text))
                {
                    try { Directory.CreateDirectory(this.txtCaminhoCaixa.Text); }
                    catch (Exception ex) { if (this.Text != "velviza Escritório") { cls.Log_Registra("Caixa - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); } }
                }
                if (!Directory.Exists(this.txtCaminhoCaixa.Text + @"\Enviada"))
                {
                    try { Directory.CreateDirectory(this.txtCaminhoCaixa.Text + @"\Enviada"); }
                    catch (Exception) { }
                }
                try
                {
                    iTotPasta = 0;
                    // Caixa files are only counted, not listed; the accepted extensions are txt,
                    // xls and xlsx, in all lowercase or all uppercase.
                    foreach (string s in Directory.GetFiles(this.txtCaminhoCaixa.Text, "*.*").Where(s => s.EndsWith(".txt") || s.EndsWith(".xls") || s.EndsWith(".xlsx") || s.EndsWith(".TXT") || s.EndsWith(".XLS") || s.EndsWith(".XLSX")))
                    {
                        iTotPasta = iTotPasta + 1;
                    }
                    tabCaixa.Text = "Caixa " + (iTotPasta > 0 ? iTotPasta.ToString() : ""); ;
                }
                catch (Exception ex) { if (this.Text != "velviza Escritório") { cls.Log_Registra("Caixa - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); } }
            }
            
            // CR
            if (txtCaminhoCR.Text != "")
            {
                if (!Directory.Exists(this.txtCaminhoCR.Text))
                {
                    try { Directory.CreateDirectory(this.txtCaminhoCR.Text); }
                    catch (Exception ex) { if (this.Text != "velviza Escritório") { cls.Log_Registra("Contas a Receber - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); } }
                }
                if (!Directory.Exists(this.txtCaminhoCR.Text + @"\Enviada"))
                {
                    try { Directory.CreateDirectory(this.txtCaminhoCR.Text + @"\Enviada"); }
                    catch (Exception) { }
                }
                try
                {
                    iTotPasta = 0;
                    // Contas a receber runs the same create, count and caption steps as Caixa,
                    // with the same extension set.
                    foreach (string s in Directory.GetFiles(this.txtCaminhoCR.Text, "*.*").Where(s => s.EndsWith(".txt") || s.EndsWith(".xls") || s.EndsWith(".xlsx") || s.EndsWith(".TXT") || s.EndsWith(".XLS") || s.EndsWith(".XLSX")))
                    {
                        iTotPasta = iTotPasta + 1;
                    }
                    tabCR.Text = "Contas a Receber " + (iTotPasta > 0 ? iTotPasta.ToString() : "");
                }
                catch (Exception ex) { if (this.Text != "velviza Escritório") { cls.Log_Registra("Contas a Receber - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); } }
            }
            
            // CP
            if (txtCaminhoCP.Text != "")
            {
                if (!Directory.Exists(this.txtCaminhoCP.Text))
                {
                    try { Directory.CreateDirectory(this.txtCaminhoCP.Text); }
                    catch (Exception ex) { if (this.Text != "velviza Escritório") { cls.Log_Registra("Contas a Pagar - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); } }
                }
                if (!Directory.Exists(this.txtCaminhoCP.Text + @"\Enviada"))
                {
                    try { Directory.CreateDirectory(this.txtCaminhoCP.Text + @"\Enviada"); }
                    catch (Exception) { }
                }
                try
                {
                    iTotPasta = 0;
                    // Contas a pagar counts the same txt, xls and xlsx set, and its count goes to
                    // tabCP.
                    foreach (string s in Directory.GetFiles(this.txtCaminhoCP.Text, "*.*").Where(s => s.EndsWith(".txt") || s.EndsWith(".xls") || s.EndsWith(".xlsx") || s.EndsWith(".TXT") || s.EndsWith(".XLS") || s.EndsWith(".XLSX")))
                    {
                        iTotPasta = iTotPasta + 1;
                    }
                    tabCP.Text = "Contas a Pagar " + (iTotPasta > 0 ? iTotPasta.ToString() : "");
                }
                catch (Exception ex) { cls.Log_Registra("Contas a Pagar - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); }
            }
            
            // PlanoContas
            if (txtCaminhoPContas.Text != "")
            {
                if (!Directory.Exists(this.txtCaminhoPContas.Text))
                {
                    try { Directory.CreateDirectory(this.txtCaminhoPContas.Text); }
                    catch (Exception ex) { if (this.Text != "velviza Escritório") { cls.Log_Registra("Plano_de_Contas - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); } }
                }
                if (!Directory.Exists(this.txtCaminhoPContas.Text + @"\Enviada"))
                {
                    try { Directory.CreateDirectory(this.txtCaminhoPContas.Text + @"\Enviada"); }
                    catch (Exception) { }
                }
                try
                {
                    iTotPasta = 0;
                    // The plano de contas count includes only files ending in .txt or .TXT.
                    foreach (string s in Directory.GetFiles(this.txtCaminhoPContas.Text, "*.*").Where(s => s.EndsWith(".txt") || s.EndsWith(".TXT")))
                    {
                        iTotPasta = iTotPasta + 1;
                    }
                    // This count is written to the txtPContas control's Text rather than to a tab
                    // caption.
                    txtPContas.Text = "Plano de Contas " + (iTotPasta > 0 ? iTotPasta.ToString() : "");
                }
                catch (Exception ex) { cls.Log_Registra("Plano_de_Contas - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); }
            }
            
            if (txtCaminhoXMLNFE.Text != "")
            {
                if (!Directory.Exists(this.txtCaminhoXMLNFE.Text))
                {
                    try { Directory.CreateDirectory(this.txtCaminhoXMLNFE.Text); }
                    catch (Exception ex) { if (this.Text != "velviza Escritório") { cls.Log_Registra("XML NFEntrada - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); } }
                }
                if (!Directory.Exists(this.txtCaminhoXMLNFE.Text + @"\Enviada"))
                {
                    try { Directory.CreateDirectory(this.txtCaminhoXMLNFE.Text + @"\Enviada"); }
                    catch (Exception) { }
                }
                // XML entrada also gets a Duplicado folder beside Enviada; Duplicado is created
                // here but never counted or listed.
                if (!Directory.Exists(this.txtCaminhoXMLNFE.Text + @"\Duplicado"))
                {
                    try { Directory.CreateDirectory(this.txtCaminhoXMLNFE.Text + @"\Duplicado"); }
                    catch (Exception) { }
                }
                try
                {
                    iTotPasta = 0;
                    // The *.xml pattern uses the file system's wildcard matching, which ignores
                    // case on Windows, unlike the EndsWith filters above. A pattern with a
                    // three-letter extension also matches longer extensions that start with it,
                    // such as .xmlx.
                    foreach (string s in Directory.GetFiles(this.txtCaminhoXMLNFE.Text, "*.xml"))
                    {
                        iTotPasta = iTotPasta + 1;
                        // Entries keep the leading separator, as in the bank list.
                        listBoxXMLNFE.Items.Add(s.Replace(this.txtCaminhoXMLNFE.Text, ""));
                    }
                    tabNFEntrada.Text = "XML Entrada " + (iTotPasta > 0 ? iTotPasta.ToString() : "");
                }
                catch (Exception ex) { if (this.Text != "velviza Escritório") { cls.Log_Registra("XML - NFEntrada - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); } }
            }
            
            if (txtCaminhoXMLNFS.Text != "")
            {
                if (!Directory.Exists(this.txtCaminhoXMLNFS.Text))
                {
                    try { Directory.CreateDirectory(this.txtCaminhoXMLNFS.Text); }
                    catch (Exception ex) { if (this.Text != "velviza Escritório") { cls.Log_Registra("XML NFSaida - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); } }
                }
                if (!Directory.Exists(this.txtCaminhoXMLNFS.Text + @"\Enviada"))
                {
                    try { Directory.CreateDirectory(this.txtCaminhoXMLNFS.Text + @"\Enviada"); }
                    catch (Exception) { }
                }
                if (!Directory.Exists(this.txtCaminhoXMLNFS.Text + @"\Duplicado"))
                {
                    try { Directory.CreateDirectory(this.txtCaminhoXMLNFS.Text + @"\Duplicado"); }
                    catch (Exception) { if (this.Text != "velviza Escritório") { } }
                }
                try
                {
                    iTotPasta = 0;
                    // Same listing as XML entrada, filling listBoxXMLNFS and the tabNFSaida
                    // caption.
                    foreach (string s in Directory.GetFiles(this.txtCaminhoXMLNFS.Text, "*.xml"))
                    {
                        iTotPasta = iTotPasta + 1;
                        listBoxXMLNFS.Items.Add(s.Replace(this.txtCaminhoXMLNFS.Text, ""));
                    }
                    tabNFSaida.Text = "XML Saída " + (iTotPasta > 0 ? iTotPasta.ToString() : "");
                }
                catch (Exception ex) { if (this.Text != "velviza Escritório") { cls.Log_Registra("XML NFSaida - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); } }
            }
            
            // Produtor rural gets Enviada and Duplicado, counts the same txt, xls and xlsx set as
            // Caixa, and shows the count on tabProdRural under the LCDPR label.
            if (txtCaminhoProdutorRural.Text != "")
            {
                if (!Directory.Exists(this.txtCaminhoProdutorRural.Text))
                {
                    try { Directory.CreateDirectory(this.txtCaminhoProdutorRural.Text); }
                    catch (Exception ex) { cls.Log_Registra("Produtor Rural - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); }
                }
                if (!Directory.Exists(this.txtCaminhoProdutorRural.Text + @"\Enviada"))
                {
                    try { Directory.CreateDirectory(this.txtCaminhoProdutorRural.Text + @"\Enviada"); }
                    catch (Exception) { }
                }
                if (!Directory.Exists(this.txtCaminhoProdutorRural.Text + @"\Duplicado"))
                {
                    try { Directory.CreateDirectory(this.txtCaminhoProdutorRural.Text + @"\Duplicado"); }
                    catch (Exception) { }
                }
                
                try
                {
                    iTotPasta = 0;
                    foreach (string s in Directory.GetFiles(this.txtCaminhoProdutorRural.Text, "*.*").Where(s => s.EndsWith(".txt") || s.EndsWith(".xls") || s.EndsWith(".xlsx") || s.EndsWith(".TXT") || s.EndsWith(".XLS") || s.EndsWith(".XLSX")))
                    {
                        iTotPasta = iTotPasta + 1;
                    }
                    tabProdRural.Text = "LCDPR " + (iTotPasta > 0 ? iTotPasta.ToString() : "");
                }
                catch (Exception ex) { cls.Log_Registra("Produtor Rural " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); }
            }
            
            // TXT saída gets Enviada and Duplicado folders, like the XML sections.
            if (txtCaminhoTXTNFS.Text != "")
            {
                if (!Directory.Exists(this.txtCaminhoTXTNFS.Text))
                {
                    try { Directory.CreateDirectory(this.txtCaminhoTXTNFS.Text); }
                    catch (Exception ex) { if (this.Text != "velviza Escritório") { cls.Log_Registra("TXT Saida Importação - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); } }
                }
                if (!Directory.Exists(this.txtCaminhoTXTNFS.Text + @"\Enviada"))
                {
                    try { Directory.CreateDirectory(this.txtCaminhoTXTNFS.Text + @"\Enviada"); }
                    catch (Exception) { if (this.Text != "velviza Escritório") { } }
                }
                if (!Directory.Exists(this.txtCaminhoTXTNFS.Text + @"\Duplicado"))
                {
                    try { Directory.CreateDirectory(this.txtCaminhoTXTNFS.Text + @"\Duplicado"); }
                    catch (Exception) { if (this.Text != "velviza Escritório") { } }
                }
                try
                {
                    iTotPasta = 0;
                    // Only this folder's TXT files feed listBoxTXTNFS, and the count goes to the
                    // chkVelviza_txtNFe caption.
                    foreach (string s in Directory.GetFiles(this.txtCaminhoTXTNFS.Text, "*.txt"))
                    {
                        iTotPasta = iTotPasta + 1;
                        listBoxTXTNFS.Items.Add(s.Replace(this.txtCaminhoTXTNFS.Text, ""));
                    }
                    chkVelviza_txtNFe.Text = "TXT - Saída Imp. " + (iTotPasta > 0 ? iTotPasta.ToString() : "");
                }
                catch (Exception ex) { if (this.Text != "velviza Escritório") { cls.Log_Registra("TXT - Saída Imp. " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); } }
            }

            // This counter looks only under the Windows directory taken from the windir
            // environment variable, never under a configured path, and only while chkBalcao is
            // checked. If that folder is absent, the caption keeps its previous text.
            if (chkBalcao.Checked)
            {
                if (System.IO.Directory.Exists(System.Environment.GetEnvironmentVariable("windir") + @"\Bririzo\velviza\SyncOFF\"))
                {
                    try
                    {
                        iTotPasta = 0;
                        // Files ending in .xml or .XML are counted; nothing is created or listed
                        // for this folder.
                        foreach (string s in Directory.GetFiles(System.Environment.GetEnvironmentVariable("windir") + @"\Bririzo\velviza\SyncOFF\", "*.*").Where(s => s.EndsWith(".xml") || s.EndsWith(".XML")))
                        {
                            iTotPasta = iTotPasta + 1;
                        }
                        // Counts above 99 are capped. 150 files show Balcão Offline, two spaces
                        // and > 99, because the second literal also starts with a space; 7 files
                        // show Balcão Offline 7.
                        chkBalcao.Text = "Balcão Offline " + (iTotPasta > 0 ? (iTotPasta > 99 ? " > 99" : iTotPasta.ToString()) : "");
                    }
                    catch (Exception ex) { if (this.Text != "velviza Escritório") { cls.Log_Registra("Balcão Offline - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); } }
                }
            }
            
            // Documentos e anexos is the only section that also lists its Enviada and Recebida
            // folders, into listBoxDocAnexos_Enviados and listBoxDocAnexos_Recebidos.
            if (txtCaminhoDocAnexos.Text != "")
            {
                if (!Directory.Exists(txtCaminhoDocAnexos.Text))
                {
                    try { Directory.CreateDirectory(txtCaminhoDocAnexos.Text); }
                    catch (Exception ex) { if (this.Text != "velviza Escritório") { cls.Log_Registra("Documentos e Anexos - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); } }
                }
                if (!Directory.Exists(txtCaminhoDocAnexos.Text + @"\Enviada"))
                {
                    try { Directory.CreateDirectory(txtCaminhoDocAnexos.Text + @"\Enviada"); }
                    catch (Exception) { }
                }
                if (!Directory.Exists(txtCaminhoDocAnexos.Text + @"\Recebida"))
                {
                    try { Directory.CreateDirectory(txtCaminhoDocAnexos.Text + @"\Recebida"); }
                    catch (Exception) { }
                }
                try
                {
                    iTotPasta = 0;
                    // Every top-level file is taken, with no extension filter.
                    foreach (string s in Directory.GetFiles(txtCaminhoDocAnexos.Text, "*.*"))
                    {
                        iTotPasta = iTotPasta + 1;
                        // The prefix removed here includes the trailing backslash, so entries are
                        // bare file names, unlike the bank and XML lists.
                        listBoxDocAnexos.Items.Add(s.Replace(txtCaminhoDocAnexos.Text + "\\", ""));
                    }
                    chkDocAnexos.Text = "Documentos e Anexos " + (iTotPasta > 0 ? iTotPasta.ToString() : "");
                    // The checkbox is hidden each time this section runs, after its caption has
                    // been updated.
                    chkDocAnexos.Visible = false;
                    // If Enviada could not be created above, GetFiles throws here, the catch below
                    // logs it, and the Recebida list stays empty.
                    foreach (string s in Directory.GetFiles(txtCaminhoDocAnexos.Text + @"\Enviada", "*.*"))
                    {
                        iTotPasta = iTotPasta + 1;
                        listBoxDocAnexos_Enviados.Items.Add(s.Replace(txtCaminhoDocAnexos.Text + @"\Enviada\", ""));
                    }
                    foreach (string s in Directory.GetFiles(txtCaminhoDocAnexos.Text + @"\Recebida", "*.*"))
                    {
                        iTotPasta = iTotPasta + 1;
                        listBoxDocAnexos_Recebidos.Items.Add(s.Replace(txtCaminhoDocAnexos.Text + @"\Recebida\", ""));
                    }
                }
                catch (Exception ex) { if (this.Text != "velviza Escritório") { cls.Log_Registra("Documentos e Anexos - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus); } }
            }
        }
        /// <summary>
        /// Prepares the office folders first, then creates and counts the client folders. Both read
        /// the current text box values, so a changed path takes effect on the next call.
        /// </summary>
        protected void CarregarListaArquivos()
        {
            ProcessaPastasEscritorio();
            ProcessaPastasCliente();
        }
    }
}
