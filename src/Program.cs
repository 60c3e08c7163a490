/*
 * Creates the working folder tree on disk and refreshes the form's file lists and counters from
 * it, using the paths typed into the form's text boxes. ProcessaPastasEscritorio builds a fixed
 * tree under the system path. It then adds folders for each company in listBoxIntegradas, named by
 * its digits-only CNPJ, with Entrada and Saída subfolders and a folder for the current year and
 * month. ProcessaPastasCliente makes each configured client folder and its Enviada, Duplicado or
 * Recebida subfolders, then fills list boxes and tab captions with file counts.
 * CarregarListaArquivos runs the two in that order. Program.Main picks the first form to open from
 * the first command-line argument.
 */
using System;
using System.IO;
using System.Linq;

namespace velviza
{
    public partial class frmPrincipal : System.Windows.Forms.Form
    {
        #region "Metodos"
        /// <summary>
        /// Builds the office-side tree under txtLocalSistema.Text. Existing folders are left alone,
        /// so repeated calls only fill in what is missing. Each Directory.CreateDirectory call has
        /// its own try with an empty catch, so one failed folder does not stop the folders after
        /// it. Problems with the path itself are reported through cls.Log_Registra instead of
        /// throwing.
        /// </summary>
        protected void ProcessaPastasEscritorio()
        {
            // An empty path fails the first test before Directory.Exists is called. Both an empty
            // path and a path that does not exist go to the else branch, which decides which
            // message, if any, to log.
            if (txtLocalSistema.Text != "" && Directory.Exists(txtLocalSistema.Text))
            {
                // Catches anything the per-folder catches do not cover. An example is a null
                // SelectedValue in the company loop, whose ToString call throws. That exception
                // ends the rest of the run silently, including the remaining companies.
                try
                {
                    if (Directory.Exists(txtLocalSistema.Text) == true)
                    {
                        // Fixed part of the tree, created top-down: intg, then Manager\Empresas,
                        // Contabil\Lancamentos, and myNFeServer with its notas, cupom and
                        // conhecimento branches. The company loop below adds per-company folders
                        // under notas, cupom, conhecimento and Lancamentos.
                        if (Directory.Exists(txtLocalSistema.Text + "\\intg") == false)
                        {
                            // A failed create is ignored, whether from missing permission, invalid
                            // characters in the typed path or a read-only drive. The next check
                            // still runs.
                            try
                            {
                                Directory.CreateDirectory(txtLocalSistema.Text + "\\intg");
                            }
                            catch
                            {
                            }
                        }
                        if (Directory.Exists(txtLocalSistema.Text + "\\intg\\Manager") == false)
                        {
                            try
                            {
                                Directory.CreateDirectory(txtLocalSistema.Text + "\\intg\\Manager");
                            }
                            catch
                            {
                            }
                        }
                        if (Directory.Exists(txtLocalSistema.Text + "\\intg\\Manager\\Empresas") == false)
                        {
                            try
                            {
                                Directory.CreateDirectory(txtLocalSistema.Text + "\\intg\\Manager\\Empresas");
                            }
                            catch
                            {
                            }
                        }
                        if (Directory.Exists(txtLocalSistema.Text + "\\intg\\Contabil") == false)
                        {
                            try
                            {
                                Directory.CreateDirectory(txtLocalSistema.Text + "\\intg\\Contabil");
                            }
                            catch
                            {
                            }
                        }
                        if (Directory.Exists(txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos") == false)
                        {
                            try
                            {
                                Directory.CreateDirectory(txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos");
                            }
                            catch
                            {
                            }
                        }
                        // myNFeServer is the parent of three branches with the same layout: notas,
                        // cupom and conhecimento. Each receives CNPJ\Entrada\yearmonth and
                        // CNPJ\Saída\yearmonth folders for every listed company.
                        if (Directory.Exists(txtLocalSistema.Text + "\\intg\\myNFeServer") == false)
                        {
                            try
                            {
                                Directory.CreateDirectory(txtLocalSistema.Text + "\\intg\\myNFeServer");
                            }
                            catch
                            {
                            }
                        }
                        if (Directory.Exists(txtLocalSistema.Text + "\\intg\\myNFeServer\\notas") == false)
                        {
                            try
                            {
                                Directory.CreateDirectory(txtLocalSistema.Text + "\\intg\\myNFeServer\\notas");
                            }
                            catch
                            {
                            }
                        }
                        if (Directory.Exists(txtLocalSistema.Text + "\\intg\\myNFeServer\\cupom") == false)
                        {
                            try
                            {
                                Directory.CreateDirectory(txtLocalSistema.Text + "\\intg\\myNFeServer\\cupom");
                            }
                            catch
                            {
                            }
                        }
                        if (Directory.Exists(txtLocalSistema.Text + "\\intg\\myNFeServer\\conhecimento") == false)
                        {
                            try
                            {
                                Directory.CreateDirectory(txtLocalSistema.Text + "\\intg\\myNFeServer\\conhecimento");
                            }
                            catch
                            {
                            }
                        }
                        // One pass per company in listBoxIntegradas. An empty list box creates
                        // only the fixed tree above.
                        for (int i = 0; i < listBoxIntegradas.Items.Count; i++)
                        {
                            // Selecting item i is how SelectedValue is made to return that item's
                            // value. As a side effect, any SelectedIndexChanged handlers fire for
                            // each item, and the last item is left selected after the loop.
                            listBoxIntegradas.SelectedIndex = i;

                            // Strips commas, spaces, hyphens, slashes and dots so the value can
                            // serve as a folder name. For example, "12.345.678/0001-90" becomes
                            // "12345678000190". Other characters, letters included, pass through
                            // unchanged.
                            var CNPJEmpresa = listBoxIntegradas.SelectedValue.ToString().Replace(",", "").Replace(" ", "").Replace("-", "").Replace("/", "").Replace(".", "");
                            // Company folder under notas. It is created before its Entrada and
                            // Saída children, although Directory.CreateDirectory would also make
                            // it when a child is created.
                            if (Directory.Exists(txtLocalSistema.Text + "\\intg\\myNFeServer\\notas\\" + CNPJEmpresa) == false)
                            {
                                try
                                {
                                    Directory.CreateDirectory(txtLocalSistema.Text + "\\intg\\myNFeServer\\notas\\" + CNPJEmpresa);
                                }
                                catch
                                {
                                }
                            }
                            if (Directory.Exists(txtLocalSistema.Text + "\\intg\\myNFeServer\\notas\\" + CNPJEmpresa + "\\Entrada") == false)
                            {
                                try
                                {
                                    Directory.CreateDirectory(txtLocalSistema.Text + "\\intg\\myNFeServer\\notas\\" + CNPJEmpresa + "\\Entrada");
                                }
                                catch
                                {
                                }
                            }
                            // The month folder name is the current year padded to four digits
                            // followed by the month padded to two. Month 3 therefore ends in "03",
                            // and the year and month digits sort in calendar order. Only the
                            // current month's folder is made here, so a new month gets its folder
                            // on the first call made during that month.
                            if (Directory.Exists(txtLocalSistema.Text + "\\intg\\myNFeServer\\notas\\" + CNPJEmpresa + "\\Entrada\\" + System.DateTime.Now.Year.ToString("0000") + System.DateTime.Now.Month.ToString("00")) == false)
                            {
                                try
                                {
                                    Directory.CreateDirectory(txtLocalSistema.Text + "\\intg\\myNFeServer\\notas\\" + CNPJEmpresa + "\\Entrada\\" + System.DateTime.Now.Year.ToString("0000") + System.DateTime.Now.Month.ToString("00"));
                                }
                                catch
                                {
                                }
                            }
                            // The folder name is spelled with an accented í. A path built with
                            // plain "Saida" names a different folder.
                            if (Directory.Exists(txtLocalSistema.Text + "\\intg\\myNFeServer\\notas\\" + CNPJEmpresa + "\\Saída") == false)
                            {
                                try
                                {
                                    Directory.CreateDirectory(txtLocalSistema.Text + "\\intg\\myNFeServer\\notas\\" + CNPJEmpresa + "\\Saída");
                                }
                                catch
                                {
                                }
                            }
                            if (Directory.Exists(txtLocalSistema.Text + "\\intg\\myNFeServer\\notas\\" + CNPJEmpresa + "\\Saída\\" + System.DateTime.Now.Year.ToString("0000") + System.DateTime.Now.Month.ToString("00")) == false)
                            {
                                try
                                {
                                    Directory.CreateDirectory(txtLocalSistema.Text + "\\intg\\myNFeServer\\notas\\" + CNPJEmpresa + "\\Saída\\" + System.DateTime.Now.Year.ToString("0000") + System.DateTime.Now.Month.ToString("00"));
                                }
                                catch
                                {
                                }
                            }
                            // The cupom branch repeats the notas layout for the same company:
                            // CNPJ, then Entrada and Saída, each with the current year-month
                            // folder.
                            if (Directory.Exists(txtLocalSistema.Text + "\\intg\\myNFeServer\\cupom\\" + CNPJEmpresa) == false)
                            {
                                try
                                {
                                    Directory.CreateDirectory(txtLocalSistema.Text + "\\intg\\myNFeServer\\cupom\\" + CNPJEmpresa);
                                }
                                catch
                                {
                                }
                            }
                            if (Directory.Exists(txtLocalSistema.Text + "\\intg\\myNFeServer\\cupom\\" + CNPJEmpresa + "\\Entrada") == false)
                            {
                                try
                                {
                                    Directory.CreateDirectory(txtLocalSistema.Text + "\\intg\\myNFeServer\\cupom\\" + CNPJEmpresa + "\\Entrada");
                                }
                                catch
                                {
                                }
                            }
                            if (Directory.Exists(txtLocalSistema.Text + "\\intg\\myNFeServer\\cupom\\" + CNPJEmpresa + "\\Entrada\\" + System.DateTime.Now.Year.ToString("0000") + System.DateTime.Now.Month.ToString("00")) == false)
                            {
                                try
                                {
                                    Directory.CreateDirectory(txtLocalSistema.Text + "\\intg\\myNFeServer\\cupom\\" + CNPJEmpresa + "\\Entrada\\" + System.DateTime.Now.Year.ToString("0000") + System.DateTime.Now.Month.ToString("00"));
                                }
                                catch
                                {
                                }
                            }
                            if (Directory.Exists(txtLocalSistema.Text + "\\intg\\myNFeServer\\cupom\\" + CNPJEmpresa + "\\Saída") == false)
                            {
                                try
                                {
                                    Directory.CreateDirectory(txtLocalSistema.Text + "\\intg\\myNFeServer\\cupom\\" + CNPJEmpresa + "\\Saída");
                                }
                                catch
                                {
                                }
                            }
                            if (Directory.Exists(txtLocalSistema.Text + "\\intg\\myNFeServer\\cupom\\" + CNPJEmpresa + "\\Saída\\" + System.DateTime.Now.Year.ToString("0000") + System.DateTime.Now.Month.ToString("00")) == false)
                            {
                                try
                                {
                                    Directory.CreateDirectory(txtLocalSistema.Text + "\\intg\\myNFeServer\\cupom\\" + CNPJEmpresa + "\\Saída\\" + System.DateTime.Now.Year.ToString("0000") + System.DateTime.Now.Month.ToString("00"));
                                }
                                catch
                                {
                                }
                            }
                            // The conhecimento branch repeats the same layout again.
                            if (Directory.Exists(txtLocalSistema.Text + "\\intg\\myNFeServer\\conhecimento\\" + CNPJEmpresa) == false)
                            {
                                try
                                {
                                    Directory.CreateDirectory(txtLocalSistema.Text + "\\intg\\myNFeServer\\conhecimento\\" + CNPJEmpresa);
                                }
                                catch
                                {
                                }
                            }
                            if (Directory.Exists(txtLocalSistema.Text + "\\intg\\myNFeServer\\conhecimento\\" + CNPJEmpresa + "\\Entrada") == false)
                            {
                                try
                                {
                                    Directory.CreateDirectory(txtLocalSistema.Text + "\\intg\\myNFeServer\\conhecimento\\" + CNPJEmpresa + "\\Entrada");
                                }
                                catch
                                {
                                }
                            }
                            if (Directory.Exists(txtLocalSistema.Text + "\\intg\\myNFeServer\\conhecimento\\" + CNPJEmpresa + "\\Entrada\\" + System.DateTime.Now.Year.ToString("0000") + System.DateTime.Now.Month.ToString("00")) == false)
                            {
                                try
                                {
                                    Directory.CreateDirectory(txtLocalSistema.Text + "\\intg\\myNFeServer\\conhecimento\\" + CNPJEmpresa + "\\Entrada\\" + System.DateTime.Now.Year.ToString("0000") + System.DateTime.Now.Month.ToString("00"));
                                }
                                catch
                                {
                                }
                            }
                            if (Directory.Exists(txtLocalSistema.Text + "\\intg\\myNFeServer\\conhecimento\\" + CNPJEmpresa + "\\Saída") == false)
                            {
                                try
                                {
                                    Directory.CreateDirectory(txtLocalSistema.Text + "\\intg\\myNFeServer\\conhecimento\\" + CNPJEmpresa + "\\Saída");
                                }
                                catch
                                {
                                }
                            }
                            if (Directory.Exists(txtLocalSistema.Text + "\\intg\\myNFeServer\\conhecimento\\" + CNPJEmpresa + "\\Saída\\" + System.DateTime.Now.Year.ToString("0000") + System.DateTime.Now.Month.ToString("00")) == false)
                            {
                                try
                                {
                                    Directory.CreateDirectory(txtLocalSistema.Text + "\\intg\\myNFeServer\\conhecimento\\" + CNPJEmpresa + "\\Saída\\" + System.DateTime.Now.Year.ToString("0000") + System.DateTime.Now.Month.ToString("00"));
                                }
                                catch
                                {
                                }
                            }
                            // Lancamentos has no Entrada or Saída level, only CNPJ\yearmonth. The
                            // month folder is requested first, and Directory.CreateDirectory
                            // creates the missing CNPJ parent in the same call. The check below
                            // therefore normally finds the company folder already present and only
                            // acts if that call failed.
                            if (Directory.Exists(txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + CNPJEmpresa + "\\" + System.DateTime.Now.Year.ToString("0000") + System.DateTime.Now.Month.ToString("00")) == false)
                            {
                                try
                                {
                                    Directory.CreateDirectory(txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + CNPJEmpresa + "\\" + System.DateTime.Now.Year.ToString("0000") + System.DateTime.Now.Month.ToString("00"));
                                }
                                catch
                                {
                                }
                            }
                            if (Directory.Exists(txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + CNPJEmpresa) == false)
                            {
                                try
                                {
                                    Directory.CreateDirectory(txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + CNPJEmpresa);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
                // This branch is reached when the path is empty or does not exist. A non-empty but
                // missing path is always reported.
                if (!Directory.Exists(txtLocalSistema.Text) && txtLocalSistema.Text != "")
                {
                    cls.Log_Registra("*** Caminho configurado para Sistema Contabilidade não localizado, favor revisar!", ref rtLog, ref maksCNPJ, ref lblStatus);
                }
                else
                {
                    // An empty path is reported only while groupBoxContador is visible. Otherwise
                    // the method returns without creating anything or logging.
                    if (groupBoxContador.Visible == true)
                    {
                        cls.Log_Registra("*** A configuração do Caminho para o Sistema de Contabilidade é Obrigatoria, para funcionar a sincronização!", ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
            }
        }
        /// <summary>
        /// Refreshes the client-side folders. For each configured path it creates the folder and
        /// its fixed subfolders, counts or lists the matching files at the top level, and writes
        /// the count into a tab or control caption. Each section is independent: an empty path
        /// skips it, and its errors are caught inside it, so the sections after it still run.
        /// </summary>
        protected void ProcessaPastasCliente()
        {
            // Cont is shared by every section. Each section resets it to 0 before counting.
            Int32 Cont = 0;
            //Extrato bancario OFX
            listBoxOFX_XLS.Items.Clear();
            //XML Entrada
            listBoxXMLNFE.Items.Clear();
            //XML Saida
            listBoxXMLNFS.Items.Clear();
            // The lists are cleared first so a repeated refresh does not add the same entries
            // twice. Only the bank, XML entrada, XML saída, TXT saída and document lists are
            // filled here. The other sections only count files.
            listBoxTXTNFS.Items.Clear();
            listBoxDocAnexos.Items.Clear();
            listBoxDocAnexos_Enviados.Items.Clear();
            listBoxDocAnexos_Recebidos.Items.Clear();
            // With an empty path the section is skipped entirely, and tabBanco keeps whatever
            // caption it had before.
            if (txtCaminhoExtratoBancarioOFX.Text != "")
            {
                if (!Directory.Exists(txtCaminhoExtratoBancarioOFX.Text))
                {
                    try
                    {
                        Directory.CreateDirectory(txtCaminhoExtratoBancarioOFX.Text);
                    }
                    catch (Exception ex)
                    {
                        // Errors are logged only when the form caption is not "velviza Escritório";
                        // with that caption they are dropped. If the folder is still missing when
                        // listed, GetFiles throws and the catch below handles it under the same
                        // rule.
                        if (this.Text != "velviza Escritório")
                        {
                            cls.Log_Registra("Banco - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                        }
                    }
                }
                // The Enviada subfolder is created quietly. Directory.GetFiles lists only the top
                // level by default, so files inside Enviada are not counted in the caption below.
                if (Directory.Exists(txtCaminhoExtratoBancarioOFX.Text + "\\Enviada") == false)
                {
                    try
                    {
                        Directory.CreateDirectory(txtCaminhoExtratoBancarioOFX.Text + "\\Enviada");
                    }
                    catch
                    {
                    }
                }
                try
                {
                    Cont = 0;
                    listBoxOFX_XLS.Items.Clear();
                    // Directory.EndsWith here is case-sensitive, so only all-lowercase or
                    // all-uppercase extensions match. For example, "extrato.Ofx" is not listed.
                    // The .xls test does not match .xlsx names, which is why .xlsx is listed
                    // separately.
                    foreach (var file in Directory.GetFiles(txtCaminhoExtratoBancarioOFX.Text, "*.*")
                        .Where(s => (s.EndsWith(".ofx")
                        || s.EndsWith(".xls")
                        || s.EndsWith(".xlsx")
                        || s.EndsWith(".OFX")
                        || s.EndsWith(".XLS")
                        || s.EndsWith(".XLSX"))))
                    {
                        Cont += 1;
                        // Removing the root path leaves the leading separator. "C:\Banco" with
                        // file "C:\Banco\extrato.ofx" shows as "\extrato.ofx". Replace removes
                        // every occurrence of the root text, not just the first.
                        listBoxOFX_XLS.Items.Add(file.Replace(txtCaminhoExtratoBancarioOFX.Text, ""));
                    }
                    // Three matching files give "Banco 3". Zero gives "Banco " with a trailing
                    // space and no number.
                    tabBanco.Text = "Banco " + (Cont > 0 ? Cont.ToString() : "");
                }
                catch (Exception ex)
                {
                    if (this.Text != "velviza Escritório")
                    {
                        cls.Log_Registra("Banco - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
            }
            if (txtCaminhoCaixa.Text != "")
            {
                if (!Directory.Exists(txtCaminhoCaixa.Text))
                {
                    try
                    {
                        Directory.CreateDirectory(txtCaminhoCaixa.Text);
                    }
                    catch (Exception ex)
                    {
                        if (this.Text != "velviza Escritório")
                        {
                            cls.Log_Registra("Caixa - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                        }
                    }
                }
                if (Directory.Exists(txtCaminhoCaixa.Text + "\\Enviada") == false)
                {
                    try
                    {
                        Directory.CreateDirectory(txtCaminhoCaixa.Text + "\\Enviada");
                    }
                    catch
                    {
                    }
                }
                try
                {
                    Cont = 0;
                    // Caixa files are counted but not added to any list. The loop body exists only
                    // to increment Cont.
                    foreach (var file in Directory.GetFiles(txtCaminhoCaixa.Text, "*.*")
                        .Where(s => (s.EndsWith(".txt")
                        || s.EndsWith(".xls")
                        || s.EndsWith(".xlsx")
                        || s.EndsWith(".TXT")
                        || s.EndsWith(".XLS")
                        || s.EndsWith(".XLSX"))))
                    {
                        Cont += 1;
                    }
                    // The caption follows the same rule: "Caixa 2" for two files, "Caixa " for
                    // none.
                    tabCaixa.Text = "Caixa " + (Cont > 0 ? Cont.ToString() : "");
                }
                catch (Exception ex)
                {
                    if (this.Text != "velviza Escritório")
                    {
                        cls.Log_Registra("Caixa - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
            }
            if (txtCaminhoCR.Text != "")
            {
                if (!Directory.Exists(txtCaminhoCR.Text))
                {
                    try
                    {
                        Directory.CreateDirectory(txtCaminhoCR.Text);
                    }
                    catch (Exception ex)
                    {
                        if (this.Text != "velviza Escritório")
                        {
                            cls.Log_Registra("Contas a Receber - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                        }
                    }
                }
                if (Directory.Exists(txtCaminhoCR.Text + "\\Enviada") == false)
                {
                    try
                    {
                        Directory.CreateDirectory(txtCaminhoCR.Text + "\\Enviada");
                    }
                    catch
                    {
                    }
                }
                try
                {
                    Cont = 0;
                    // Contas a Receber uses the same txt/xls/xlsx filter and the same case rule as
                    // Caixa.
                    foreach (var file in Directory.GetFiles(txtCaminhoCR.Text, "*.*")
                        .Where(s => (s.EndsWith(".txt")
                        || s.EndsWith(".xls")
                        || s.EndsWith(".xlsx")
                        || s.EndsWith(".TXT")
                        || s.EndsWith(".XLS")
                        || s.EndsWith(".XLSX"))))
                    {
                        Cont += 1;
                    }
                    tabCR.Text = "Contas a Receber " + (Cont > 0 ? Cont.ToString() : "");
                }
                catch (Exception ex)
                {
                    if (this.Text != "velviza Escritório")
                    {
                        cls.Log_Registra("Contas a Receber - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
            }
            if (txtCaminhoCP.Text != "")
            {
                if (!Directory.Exists(txtCaminhoCP.Text))
                {
                    try
                    {
                        Directory.CreateDirectory(txtCaminhoCP.Text);
                    }
                    catch (Exception ex)
                    {
                        if (this.Text != "velviza Escritório")
                        {
                            cls.Log_Registra("Contas a Pagar - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                        }
                    }
                }
                if (Directory.Exists(txtCaminhoCP.Text + "\\Enviada") == false)
                {
                    try
                    {
                        Directory.CreateDirectory(txtCaminhoCP.Text + "\\Enviada");
                    }
                    catch
                    {
                    }
                }
                try
                {
                    Cont = 0;
                    // Contas a Pagar uses the same filter and counting.
                    foreach (var file in Directory.GetFiles(txtCaminhoCP.Text, "*.*")
                        .Where(s => (s.EndsWith(".txt")
                        || s.EndsWith(".xls")
                        || s.EndsWith(".xlsx")
                        || s.EndsWith(".TXT")
                        || s.EndsWith(".XLS")
                        || s.EndsWith(".XLSX"))))
                    {
                        Cont += 1;
                    }
                    tabCP.Text = "Contas a Pagar " + (Cont > 0 ? Cont.ToString() : "");
                }
                catch (Exception ex)
                {
                    // Unlike most sections, a listing failure here is logged whatever the form
                    // caption is.
                    cls.Log_Registra("Contas a Pagar - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                }
            }
            if (txtCaminhoPContas.Text != "")
            {
                if (!Directory.Exists(txtCaminhoPContas.Text))
                {
                    try
                    {
                        Directory.CreateDirectory(txtCaminhoPContas.Text);
                    }
                    catch (Exception ex)
                    {
                        if (this.Text != "velviza Escritório")
                        {
                            cls.Log_Registra("Plano_de_Contas - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                        }
                    }
                }
                if (Directory.Exists(txtCaminhoPContas.Text + "\\Enviada") == false)
                {
                    try
                    {
                        Directory.CreateDirectory(txtCaminhoPContas.Text + "\\Enviada");
                    }
                    catch
                    {
                    }
                }
                try
                {
                    Cont = 0;
                    // The chart-of-accounts folder accepts only .txt or .TXT files.
                    foreach (var file in Directory.GetFiles(txtCaminhoPContas.Text, "*.*")
                        .Where(s => (s.EndsWith(".txt")
                        || s.EndsWith(".TXT"))))
                    {
                        Cont += 1;
                    }
                    // The count goes into txtPContas.Text, not a tab caption. For example, 4 files
                    // give "Plano de Contas 4".
                    txtPContas.Text = "Plano de Contas " + (Cont > 0 ? Cont.ToString() : "");
                }
                catch (Exception ex)
                {
                    // This failure is also logged whatever the form caption is.
                    cls.Log_Registra("Plano_de_Contas - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                }
            }
            if (txtCaminhoXMLNFE.Text != "")
            {
                if (!Directory.Exists(txtCaminhoXMLNFE.Text))
                {
                    try
                    {
                        Directory.CreateDirectory(txtCaminhoXMLNFE.Text);
                    }
                    catch (Exception ex)
                    {
                        if (this.Text != "velviza Escritório")
                        {
                            cls.Log_Registra("XML NFEntrada - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                        }
                    }
                }
                if (Directory.Exists(txtCaminhoXMLNFE.Text + "\\Enviada") == false)
                {
                    try
                    {
                        Directory.CreateDirectory(txtCaminhoXMLNFE.Text + "\\Enviada");
                    }
                    catch
                    {
                    }
                }
                // The XML entrada folder also gets a Duplicado subfolder, created quietly like
                // Enviada.
                if (Directory.Exists(txtCaminhoXMLNFE.Text + "\\Duplicado") == false)
                {
                    try
                    {
                        Directory.CreateDirectory(txtCaminhoXMLNFE.Text + "\\Duplicado");
                    }
                    catch
                    {
                    }
                }
                try
                {
                    Cont = 0;
                    // Listing and any extension matching are handed to cls.ArquivosDaPasta with
                    // ".xml". Each returned path is shortened by removing the root text, as in the
                    // bank list.
                    foreach (var file in cls.ArquivosDaPasta(txtCaminhoXMLNFE.Text, ".xml"))
                    {
                        Cont += 1;
                        listBoxXMLNFE.Items.Add(file.Replace(txtCaminhoXMLNFE.Text, ""));
                    }
                    // The count goes to the XML Entrada tab, for example "XML Entrada 5".
                    tabNFEntrada.Text = "XML Entrada " + (Cont > 0 ? Cont.ToString() : "");
                }
                catch (Exception ex)
                {
                    if (this.Text != "velviza Escritório")
                    {
                        cls.Log_Registra("XML - NFEntrada - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
            }
            if (txtCaminhoXMLNFS.Text != "")
            {
                if (!Directory.Exists(txtCaminhoXMLNFS.Text))
                {
                    try
                    {
                        Directory.CreateDirectory(txtCaminhoXMLNFS.Text);
                    }
                    catch (Exception ex)
                    {
                        if (this.Text != "velviza Escritório")
                        {
                            cls.Log_Registra("XML NFSaida - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                        }
                    }
                }
                if (Directory.Exists(txtCaminhoXMLNFS.Text + "\\Enviada") == false)
                {
                    try
                    {
                        Directory.CreateDirectory(txtCaminhoXMLNFS.Text + "\\Enviada");
                    }
                    catch
                    {
                    }
                }
                // Duplicado for XML saída. A failure here is caught and not logged, whatever the
                // caption.
                if (Directory.Exists(txtCaminhoXMLNFS.Text + "\\Duplicado") == false)
                {
                    try
                    {
                        Directory.CreateDirectory(txtCaminhoXMLNFS.Text + "\\Duplicado");
                    }
                    catch (Exception ex)
                    {
                        if (this.Text != "velviza Escritório")
                        {
                        }
                    }
                }
                try
                {
                    Cont = 0;
                    // Same listing as XML entrada, for the saída folder and listBoxXMLNFS.
                    foreach (var file in cls.ArquivosDaPasta(txtCaminhoXMLNFS.Text, ".xml"))
                    {
                        Cont += 1;
                        listBoxXMLNFS.Items.Add(file.Replace(txtCaminhoXMLNFS.Text, ""));
                    }
                    tabNFSaida.Text = "XML Saída " + (Cont > 0 ? Cont.ToString() : "");
                }
                catch (Exception ex)
                {
                    if (this.Text != "velviza Escritório")
                    {
                        cls.Log_Registra("XML NFSaida - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
            }
            if (txtCaminhoProdutorRural.Text != "")
            {
                if (!Directory.Exists(txtCaminhoProdutorRural.Text))
                {
                    try
                    {
                        Directory.CreateDirectory(txtCaminhoProdutorRural.Text);
                    }
                    catch (Exception ex)
                    {
                        // For Produtor Rural, a failure to create the root folder is logged
                        // whatever the form caption is.
                        cls.Log_Registra("Produtor Rural - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
                if (Directory.Exists(txtCaminhoProdutorRural.Text + "\\Enviada") == false)
                {
                    try
                    {
                        Directory.CreateDirectory(txtCaminhoProdutorRural.Text + "\\Enviada");
                    }
                    catch
                    {
                    }
                }
                if (Directory.Exists(txtCaminhoProdutorRural.Text + "\\Duplicado") == false)
                {
                    try
                    {
                        Directory.CreateDirectory(txtCaminhoProdutorRural.Text + "\\Duplicado");
                    }
                    catch
                    {
                    }
                }
                try
                {
                    Cont = 0;
                    // Counted with the txt/xls/xlsx filter. The result is shown on tabProdRural
                    // under the label "LCDPR".
                    foreach (var file in Directory.GetFiles(txtCaminhoProdutorRural.Text, "*.*")
                        .Where(s => (s.EndsWith(".txt")
                        || s.EndsWith(".xls")
                        || s.EndsWith(".xlsx")
                        || s.EndsWith(".TXT")
                        || s.EndsWith(".XLS")
                        || s.EndsWith(".XLSX"))))
                    {
                        Cont += 1;
                    }
                    tabProdRural.Text = "LCDPR " + (Cont > 0 ? Cont.ToString() : "");
                }
                catch (Exception ex)
                {
                    // Logged whatever the form caption is.
                    cls.Log_Registra("Produtor Rural " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                }
            }
            if (txtCaminhoTXTNFS.Text != "")
            {
                if (!Directory.Exists(txtCaminhoTXTNFS.Text))
                {
                    try
                    {
                        Directory.CreateDirectory(txtCaminhoTXTNFS.Text);
                    }
                    catch (Exception ex)
                    {
                        if (this.Text != "velviza Escritório")
                        {
                            cls.Log_Registra("TXT Saida Importação - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                        }
                    }
                }
                if (Directory.Exists(txtCaminhoTXTNFS.Text + "\\Enviada") == false)
                {
                    try
                    {
                        Directory.CreateDirectory(txtCaminhoTXTNFS.Text + "\\Enviada");
                    }
                    catch (Exception ex)
                    {
                        if (this.Text != "velviza Escritório")
                        {
                        }
                    }
                }
                if (Directory.Exists(txtCaminhoTXTNFS.Text + "\\Duplicado") == false)
                {
                    try
                    {
                        Directory.CreateDirectory(txtCaminhoTXTNFS.Text + "\\Duplicado");
                    }
                    catch (Exception ex)
                    {
                        if (this.Text != "velviza Escritório")
                        {
                        }
                    }
                }
                try
                {
                    Cont = 0;
                    // Files come from cls.ArquivosDaPasta with ".txt". Names are listed with the
                    // root text removed, which leaves the leading separator.
                    foreach (var file in cls.ArquivosDaPasta(txtCaminhoTXTNFS.Text, ".txt"))
                    {
                        Cont += 1;
                        listBoxTXTNFS.Items.Add(file.Replace(txtCaminhoTXTNFS.Text, ""));
                    }
                    // The count goes to the chkVelviza_txtNFe check box text.
                    chkVelviza_txtNFe.Text = "TXT - Saída Imp. " + (Cont > 0 ? Cont.ToString() : "");
                }
                catch (Exception ex)
                {
                    if (this.Text != "velviza Escritório")
                    {
                        cls.Log_Registra("TXT - Saída Imp. " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
            }
            // The offline counter runs only while chkBalcao is checked. Its folder sits under the
            // Windows directory given by the windir variable and is never created here. If the
            // folder is missing, the caption keeps its previous text.
            if (chkBalcao.Checked == true)
            {
                if (Directory.Exists(Environment.GetEnvironmentVariable("windir") + "\\Bririzo\\velviza\\SyncOFF\\"))
                {
                    try
                    {
                        Cont = 0;
                        // Only .xml or .XML files at the top level of SyncOFF are counted.
                        foreach (var file in Directory.GetFiles(Environment.GetEnvironmentVariable("windir") + "\\Bririzo\\velviza\\SyncOFF\\", "*.*")
                            .Where(s => (s.EndsWith(".xml")
                        || s.EndsWith(".XML"))))
                        {
                            Cont += 1;
                        }
                        // Counts above 99 are capped in the caption. For example, 150 files give
                        // "Balcão Offline  > 99" with two spaces, 7 give "Balcão Offline 7", and
                        // none give "Balcão Offline ".
                        chkBalcao.Text = "Balcão Offline " + (Cont > 0 ? (Cont > 99 ? " > 99" : Cont.ToString()) : "");
                    }
                    catch (Exception ex)
                    {
                        if (this.Text != "velviza Escritório")
                        {
                            cls.Log_Registra("Balcão Offline - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                        }
                    }
                }
            }
            // The documents folder gets two subfolders, Enviada and Recebida. Each subfolder's
            // contents fill its own list box.
            if (txtCaminhoDocAnexos.Text != "")
            {
                if (!Directory.Exists(txtCaminhoDocAnexos.Text))
                {
                    try
                    {
                        Directory.CreateDirectory(txtCaminhoDocAnexos.Text);
                    }
                    catch (Exception ex)
                    {
                        if (this.Text != "velviza Escritório")
                        {
                            cls.Log_Registra("Documentos e Anexos - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                        }
                    }
                }
                if (Directory.Exists(txtCaminhoDocAnexos.Text + "\\Enviada") == false)
                {
                    try
                    {
                        Directory.CreateDirectory(txtCaminhoDocAnexos.Text + "\\Enviada");
                    }
                    catch
                    {
                    }
                }
                if (Directory.Exists(txtCaminhoDocAnexos.Text + "\\Recebida") == false)
                {
                    try
                    {
                        Directory.CreateDirectory(txtCaminhoDocAnexos.Text + "\\Recebida");
                    }
                    catch
                    {
                    }
                }
                try
                {
                    Cont = 0;
                    // Every file is taken, with no extension filter.
                    foreach (var file in Directory.GetFiles(txtCaminhoDocAnexos.Text, "*.*"))
                    {
                        Cont += 1;
                        // The root plus its separator is removed, so the list shows bare names.
                        // "C:\Docs\contrato.pdf" under root "C:\Docs" shows as "contrato.pdf".
                        listBoxDocAnexos.Items.Add(file.Replace(txtCaminhoDocAnexos.Text + "\\", ""));
                    }
                    // The caption is set from the root count alone and then the check box is
                    // hidden. The Enviada and Recebida loops below add to Cont after this point,
                    // so they do not change the caption.
                    chkDocAnexos.Text = "Documentos e Anexos " + (Cont > 0 ? Cont.ToString() : "");
                    chkDocAnexos.Visible = false;

                    // Lists the Enviada subfolder. If it is missing, GetFiles throws, and the
                    // Recebida listing after it in the same try is skipped.
                    foreach (var file in Directory.GetFiles(txtCaminhoDocAnexos.Text + "\\Enviada", "*.*"))
                    {
                        Cont += 1;
                        listBoxDocAnexos_Enviados.Items.Add(file.Replace(txtCaminhoDocAnexos.Text + "\\Enviada\\", ""));
                    }

                    // Lists the Recebida subfolder, stripping the root and "\Recebida\" so only
                    // the file name remains.
                    foreach (var file in Directory.GetFiles(txtCaminhoDocAnexos.Text + "\\Recebida", "*.*"))
                    {
                        Cont += 1;
                        listBoxDocAnexos_Recebidos.Items.Add(file.Replace(txtCaminhoDocAnexos.Text + "\\Recebida\\", ""));
                    }
                }
                catch (Exception ex)
                {
                    if (this.Text != "velviza Escritório")
                    {
                        cls.Log_Registra("Documentos e Anexos - " + ex.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
                    }
                }
            }
        }
        /// <summary>
        /// Refreshes folders and lists in two steps: the office tree for all integrated companies
        /// first, then the client folders with their counters. Both read only the form's controls,
        /// so callers need no other setup.
        /// </summary>
        protected void CarregarListaArquivos()
        {
            ProcessaPastasEscritorio();
            ProcessaPastasCliente();
        }
        #endregion
    }

    /// <summary>
    /// Entry point. It configures WinForms and starts the message loop on one of two forms.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// velviza.exe sinc_xml abre a sincronização de XML no lugar da tela principal;
        /// velviza.exe offline abre a tela principal e, carregada, o Balcão Offline pelo seu menu.
        /// </summary>
        [System.STAThread]
        static void Main(string[] args)
        {
            // Under Mono a web-service call made on the UI thread waits on its WinForms context and never returns.
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
            // Visual styles and the text-rendering default must be set before any window is
            // created. SetCompatibleTextRenderingDefault throws if called after that point.
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            // The argument is compared in lowercase, so "SINC_XML" also selects XML sync.
            // Arguments after the first are ignored, and no argument gives "", which opens the
            // main form.
            string parametro = args.Length > 0 ? args[0].ToLower() : "";
            if (parametro == "sinc_xml")
            {
                // The XML sync form runs as the only window. Returning afterwards keeps
                // frmPrincipal from being created in this mode.
                System.Windows.Forms.Application.Run(new frmLerXML());
                return;
            }
            frmPrincipal principal = new frmPrincipal();
            if (parametro == "offline")
            {
                // The handler is attached before Application.Run, so it runs when the form's Load
                // event fires, before the form is first shown.
                principal.Load += (sender, e) => principal.AbrirBalcaoOffline();
            }
            // Blocks until the main form closes, and the process ends when Main returns.
            System.Windows.Forms.Application.Run(principal);
        }
    }
}
