/*
 * Keeps a counter terminal's data in step with the remote database through the cls and ws objects.
 * It downloads four reference tables: the company, active products, the counter's movement types
 * and active cash registers. Each table goes to cls.DataTable_to_XML under its own name. It then
 * uploads pending files from the SyncOFF folder under the Windows directory: cash entries (_l.xml)
 * are inserted row by row into Caixa_Itens, and fiscal coupons (_f.xml) go to ws.Importar_NFCe
 * together with their item files. Every file that is accepted moves to SyncON, and any file that
 * fails stays in SyncOFF for the next run.
 */
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace velviza
{
    class clsBalcao
    {
        /// <summary>
        /// Swaps each accented letter for the letter at the same index in semAcentos, so both
        /// strings must keep equal length and matching order (46 characters each). For example,
        /// "Ação" becomes "Acao". texto must not be null.
        /// </summary>
        public static string removerAcentos(string texto)
        {
            string comAcentos = "ÄÅÁÂÀÃäáâàãÉÊËÈéêëèÍÎÏÌíîïìÖÓÔÒÕöóôòõÜÚÛüúûùÇç";
            string semAcentos = "AAAAAAaaaaaEEEEeeeeIIIIiiiiOOOOOoooooUUUuuuuCc";

            for (int i = 0; i < comAcentos.Length; i++)
            {
                texto = texto.Replace(comAcentos[i].ToString(), semAcentos[i].ToString());
            }
            return texto;
        }

        // the items file beside *_f.xml, in the same case: the upper-cased path names no file where names are case-sensitive
        private static string ArquivoItens(string arquivo)
        {
            // Drops the last 6 characters ("_f.xml") and appends the items suffix, so "123_f.xml"
            // gives "123_i.xml" and "123_F.XML" gives "123_I.XML".
            return arquivo.Substring(0, arquivo.Length - 6) + (arquivo.EndsWith("_f.xml") ? "_i.xml" : "_I.XML");
        }

        /// <summary>
        /// Doubles every single quote so the value stays inside a SQL string literal, turning
        /// "can't" into "can''t". Null gives an empty string.
        /// </summary>
        private static string EscaparSQL(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }

        /// <summary>
        /// maksCNPJ.Text identifies the client on every web service call and is also handed to each
        /// log call. tWS is passed unchanged to every web service call.
        /// </summary>
        public void Sincronizar(string dt_ini_sinc, ref clsGeral cls, ref clsWS ws, string Text, ref CheckBox chkBalcao, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref NotifyIcon notifyIcon1
            , ref ListBox listBoxIntegradas, ref clsRENTELIO RENTELIO, ref Label lblStatus, bool SubstituiCaracteresEspeciais, int tWS, ref ProgressBar pgStatus)
        {
            string strErro = ""; string strCampos = "";
            try
            {
                DataSet dsDados = new DataSet();
                // Credentials come from the Dados_Cliente section of the INI file. The password is
                // stored encrypted and decrypted here, and a null result becomes an empty string.
                string usuario = cls.LerINI("Dados_Cliente", "usuario", "") ?? "";
                string senha = cls.Descriptografar(cls.LerINI("Dados_Cliente", "senha", "")) ?? "";

                pgStatus.Maximum = 100;
                // DoEvents lets the form repaint the bar and log while this long synchronous
                // method runs on the UI thread.
                pgStatus.Value = 0; Application.DoEvents();

                cls.Log_Registra("Balcão | Inicio Download Tabelas... ", ref rtLog, ref maksCNPJ, ref lblStatus);

                //EMPRESA
                string Select = @"select empid, empRazao, empFantasia, empCNPJ,empInscr,Emptelefone,empfax,empemail,empbairro,empcep,empcidadecodigo,empcidade,empuf,empufcodigo,empcomplemento,empendereco,empnumero,empInvoice,emplogo,empexp,emp_recadorodape,empCRT,empAtividade,empInfAdiconal,empEmailContador,emp_contador_endereco,emp_contador_telefone,emp_contador_contato,emp_contador_contato_email,emp_contador_contato_telefone,emp_crc,empIM,empCNAE,emp_contador_nome,emp_contador_CNPJ_CPF from RENTELIO.dbo.empresa ";
                // The bar moves in quarters, one step before each of the four table downloads.
                pgStatus.Value = 25; Application.DoEvents();
                // The query's error text goes into strErro, which is only shown by the outer
                // catch. If the dataset comes back without tables, Tables[0] throws and the whole
                // run ends there, uploads included.
                dsDados = ws.Mobile_Select_DS(maksCNPJ.Text, usuario, senha, "RENTELIO_integracao", Select, ref strErro, tWS);
                strCampos = "";
                if (!cls.DataTable_to_XML(dsDados.Tables[0], ref strCampos, "empresa"))
                    cls.Log_Registra("Balcão | Empresa | ERRO | " + strCampos + " | ", ref rtLog, ref maksCNPJ, ref lblStatus);
                else
                {
                    cls.Log_Registra("Balcão | Empresa | Atualizado com Sucesso! ", ref rtLog, ref maksCNPJ, ref lblStatus);
                }

                //PRODUTO
                Select = @" select prod_id, prod_codbarras, prod_descr_abrev, prod_descricao, prod_unid, prod_vlr_unit_venda, prod_cod_for 
                            from RENTELIO.dbo.produto 
                            where prod_inativo=0";
                pgStatus.Value = 50; Application.DoEvents();
                dsDados = ws.Mobile_Select_DS(maksCNPJ.Text, usuario, senha, "RENTELIO_integracao", Select, ref strErro, tWS);
                strCampos = "";
                if (!cls.DataTable_to_XML(dsDados.Tables[0], ref strCampos, "produto"))
                    cls.Log_Registra("Balcão | Produto | ERRO | " + strCampos + " | ", ref rtLog, ref maksCNPJ, ref lblStatus);
                else
                {
                    cls.Log_Registra("Balcão | Produto | Atualizado com Sucesso! ", ref rtLog, ref maksCNPJ, ref lblStatus);
                }

                //tipo_movimento
                Select = @" select tpm_descricao as descricao, ltrim(tpm_balcao_sefaz) + ';' + tpm_descricao + ';' + ltrim(tpm_balcao_mov_sefaz) + ';' as tipo 
                            from RENTELIO.dbo.tipo_movimento where tpm_balcao=1";
                pgStatus.Value = 75; Application.DoEvents();
                dsDados = ws.Mobile_Select_DS(maksCNPJ.Text, usuario, senha, "RENTELIO_integracao", Select, ref strErro, tWS);
                strCampos = "";
                if (!cls.DataTable_to_XML(dsDados.Tables[0], ref strCampos, "tipo_movimento"))
                    cls.Log_Registra("Balcão | tipo_movimento | ERRO | " + strCampos + " | ", ref rtLog, ref maksCNPJ, ref lblStatus);
                else
                {
                    cls.Log_Registra("Balcão | tipo_movimento | Atualizado com Sucesso! ", ref rtLog, ref maksCNPJ, ref lblStatus);
                }

                //caixa
                Select = @" select cx_id, cx_descricao, sigla 
                            from RENTELIO.dbo.caixa where ativo=1 ";
                pgStatus.Value = 100; Application.DoEvents();
                dsDados = ws.Mobile_Select_DS(maksCNPJ.Text, usuario, senha, "RENTELIO_integracao", Select, ref strErro, tWS);
                strCampos = "";
                if (!cls.DataTable_to_XML(dsDados.Tables[0], ref strCampos, "caixa"))
                    cls.Log_Registra("Balcão | caixa | ERRO | " + strCampos + " | ", ref rtLog, ref maksCNPJ, ref lblStatus);
                else
                {
                    cls.Log_Registra("Balcão | caixa | Atualizado com Sucesso! ", ref rtLog, ref maksCNPJ, ref lblStatus);
                }
                cls.Log_Registra("Balcão | Concluido Download Tabelas! ", ref rtLog, ref maksCNPJ, ref lblStatus);

                cls.Log_Registra("Balcão | Iniciando Sincronização... ", ref rtLog, ref maksCNPJ, ref lblStatus);

                // The two folders are siblings: files wait in SyncOFF and are moved into SyncON
                // once the server has accepted them. If SyncOFF does not exist, GetFiles throws
                // into the outer catch.
                string SyncOFF = Environment.GetEnvironmentVariable("windir") + "\\Bririzo\\velviza\\SyncOFF\\";
                string SyncON = Environment.GetEnvironmentVariable("windir") + "\\Bririzo\\velviza\\SyncON\\";
                int contaArquivos = 0;
                // Counts every .xml or .XML file, item files included. The loops below step the
                // bar only for _l and _f files, so the bar may stop short of its end until the
                // final reset.
                foreach (string filename in Directory.GetFiles(SyncOFF, "*.*").Where(s => s.EndsWith(".xml") | s.EndsWith(".XML")).ToArray())
                {
                    contaArquivos++;
                }

                pgStatus.Maximum = contaArquivos;
                pgStatus.Value = 0; Application.DoEvents();

                int contador = 0;
                //Lançamentos
                foreach (string filename in Directory.GetFiles(SyncOFF, "*.*")
                                                .Where(s => s.EndsWith("_l.xml") | s.EndsWith("_L.XML")).ToArray())
                {
                    contador += 1; pgStatus.Value = contador; Application.DoEvents();
                    try
                    {
                        //Lendo arquivo
                        string strErro1 = "";
                        // Each row is expected to carry the columns valor, caixa, data, hora,
                        // historico and usuario.
                        DataTable dt = cls.XML_to_DataTableEx(ref strErro1, "lançamento", filename);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // Set when a row cannot be booked. Rows before it are already in the
                            // database, so the file is kept in SyncOFF, and on the next run the
                            // lookup skips those rows.
                            bool falhou = false;
                            foreach (DataRow row in dt.Rows)
                            {
                                //inserindo lançamento no caixa
                                double valor = Convert.ToDouble(row["valor"].ToString());
                                // The sign picks the type and the amount is then stored as a
                                // positive number. For example, -30 becomes DEBIT, cxi_tipo 1,
                                // value 30, while 0 also counts as DEBIT.
                                string tipo = valor > 0 ? "CREDIT" : "DEBIT";
                                if (valor < 0)
                                    valor = valor * -1;

                                //inserindo no banco de dados
                                string strErroWS = "";
                                // Identifies a row by register abbreviation, type, date and time
                                // (style 103, dd/mm/yyyy), amount, movement type, and historico
                                // used as both cxi_obs and cxi_doc. The same query serves as the
                                // duplicate check before the insert and the confirmation after it.
                                string sqlBusca = @" select top 1 cxi_id FROM RENTELIO.dbo.Caixa_Itens 
                                                where cxi_tipo=" + (tipo == "CREDIT" ? "0" : "1") +
                                   @" and cxi_cx_id=(select top 1 cx_id from RENTELIO.dbo.caixa where sigla = '" + EscaparSQL(row["caixa"].ToString()) + "')" +
                                   @" and convert(datetime,cxi_data,103) = convert(datetime,'" + EscaparSQL(row["data"].ToString()) + " " + EscaparSQL(row["hora"].ToString()) + "',103)" +
                                    @" and cxi_valor=" + valor.ToString().Replace(".", "").Replace(",", ".") +
                                   @" and cxi_tpm_id=(select top 1 tpm_id from RENTELIO.dbo.tipo_movimento where tpm_descricao='" + (tipo == "CREDIT" ? "CREDITO" : "DEBITO") + "')" +
                                   @" and cxi_obs='" + EscaparSQL(row["historico"].ToString()) + "'" +
                                    @" and cxi_doc='" + EscaparSQL(row["historico"].ToString()) + "'";
                                // a row booked by an earlier run of a file that then stayed in SyncOFF is not booked again
                                if ((ws.Mobile_Select(maksCNPJ.Text, usuario, senha, "RENTELIO_integracao", sqlBusca, "cxi_id", ref strErroWS, tWS) ?? "") != "")
                                    continue;
                                // Fills both cxi_valor and cxi_valor_recebido with the same
                                // amount, and resolves the user id from the file's usuario login.
                                string sqlWS = @"insert into RENTELIO.dbo.Caixa_Itens (cxi_cx_id, cxi_tipo, cxi_data, cxi_valor, cxi_valor_recebido, cxi_usu_id
                                        , cxi_tpm_id, cxi_obs, cxi_doc) VALUES ((select top 1 cx_id from RENTELIO.dbo.caixa where sigla='" + EscaparSQL(row["caixa"].ToString()) + "')" +
                                            ", " + (tipo == "CREDIT" ? "0" : "1") +
                                            ", convert(datetime,'" + EscaparSQL(row["data"].ToString()) + " " + EscaparSQL(row["hora"].ToString()) + "',103), " +
                                            valor.ToString().Replace(".", "").Replace(",", ".") + "," + valor.ToString().Replace(".", "").Replace(",", ".") + ", (select top 1 usuid " +
                                            " from RENTELIO.dbo.usuario where usulogin='" + EscaparSQL(row["usuario"].ToString()) + "') " +
                                            " , (select top 1 tpm_id from RENTELIO.dbo.tipo_movimento where tpm_descricao='" + (tipo == "CREDIT" ? "CREDITO" : "DEBITO") + "')" +
                                            ", '" + EscaparSQL(row["historico"].ToString()) + "'" +
                                            ",'" + EscaparSQL(row["historico"].ToString()) + "')";
                                ws.Mobile_SQL(maksCNPJ.Text, usuario, senha, "RENTELIO_integracao", sqlWS, ref strErroWS, tWS);

                                // strErroWS is shared with the lookup above, so text left by
                                // either call counts as a failure. The loop breaks at the first
                                // failing row.
                                if (strErroWS != "")
                                {
                                    cls.Log_Registra("Balcão | Arquivo " + filename + " | Erro ao sincronizar: " + strErroWS + ", entre com contato com suporte! ", ref rtLog, ref maksCNPJ, ref lblStatus);
                                    falhou = true;
                                    break;
                                }
                                else
                                {
                                    // A successful insert is accepted only if the lookup now finds
                                    // the row. An empty result leaves the file pending.
                                    string id = ws.Mobile_Select(maksCNPJ.Text, usuario, senha, "RENTELIO_integracao", sqlBusca, "cxi_id", ref strErroWS, tWS) ?? "";
                                    if (id == "")
                                    {
                                        cls.Log_Registra("Balcão | Arquivo " + filename + " não foi possivel sincronizar neste momento!", ref rtLog, ref maksCNPJ, ref lblStatus);
                                        falhou = true;
                                        break;
                                    }
                                }
                            }
                            //moviendo arquivo
                            if (!falhou)
                                File.Move(filename, filename.Replace(SyncOFF, SyncON));
                        }
                        else
                        {
                            // An unreadable or empty file stays in SyncOFF and is logged again on
                            // every run.
                            cls.Log_Registra("Balcão | Arquivo " + filename + " não está no padrão esperado, entre com contato com suporte! ", ref rtLog, ref maksCNPJ, ref lblStatus);
                            continue;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Per-file failures, such as a non-numeric valor or a missing column, are
                        // logged here and the loop moves on to the next file. The file is left in
                        // place.
                        cls.Log_Registra("Balcão | Arquivo " + filename + " | Erro ao Sincronizar: " + ex.Message + ", entre com contato com suporte! ", ref rtLog, ref maksCNPJ, ref lblStatus);
                        continue;
                    }
                }

                //lendo cupons fiscais
                foreach (string filename in Directory.GetFiles(SyncOFF, "*.*")
                                                .Where(s => s.EndsWith("_f.xml") | s.EndsWith("_F.XML")).ToArray())
                {
                    contador += 1; pgStatus.Value = contador; Application.DoEvents();
                    try
                    {
                        //Lendo arquivo
                        string strErro1 = "";
                        // The coupon header is read as the "financeiro" table and its lines as the
                        // "itens" table from the paired file.
                        DataTable dt = cls.XML_to_DataTableEx(ref strErro1, "financeiro", filename);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            
                            //Lendo arquiivo de itens
                            if (!File.Exists(ArquivoItens(filename)))
                            {
                                cls.Log_Registra("Balcão | Arquivo " + ArquivoItens(filename) + " não localizado, entre com contato com suporte! ", ref rtLog, ref maksCNPJ, ref lblStatus);
                                continue;
                            }
                            DataTable dtItens= cls.XML_to_DataTableEx(ref strErro1, "itens", ArquivoItens(filename));
                            if (dtItens == null || dtItens.Rows.Count <= 0)
                            {
                                cls.Log_Registra("Balcão | Arquivo " + filename + " não está no padrão esperado, entre com contato com suporte! ", ref rtLog, ref maksCNPJ, ref lblStatus);
                                continue;
                            }


                            //inserindo lançamento no caixa
                            string strErroNota = "";
                            // Both tables go to the server in one call. On failure its message is
                            // logged and both files stay in SyncOFF.
                            if (!ws.Importar_NFCe(maksCNPJ.Text, usuario, senha, dtItens, dt, ref strErroNota, tWS))
                            {
                                cls.Log_Registra("Balcão | Arquivo " + filename + " | Erro ao Sincronizar: " + strErroNota + ", entre com contato com suporte! ", ref rtLog, ref maksCNPJ, ref lblStatus);
                                continue;
                            }
                            // The coupon moves first, then its items file, whose target is built
                            // from SyncON plus the bare file name.
                            File.Move(filename, filename.Replace(SyncOFF, SyncON));
                            File.Move(ArquivoItens(filename), SyncON + Path.GetFileName(ArquivoItens(filename)));
                        }
                        else
                        {
                            cls.Log_Registra("Balcão | Arquivo " + filename + " não está no padrão esperado, entre com contato com suporte! ", ref rtLog, ref maksCNPJ, ref lblStatus);
                            continue;
                        }
                    }
                    catch (Exception ex)
                    {
                        cls.Log_Registra("Balcão | Arquivo " + filename + " | Erro ao Sincronizar: " + ex.Message + ", entre com contato com suporte! ", ref rtLog, ref maksCNPJ, ref lblStatus);
                        continue;
                    }
                }
                cls.Log_Registra("Balcão | Concluido Sincronização! ", ref rtLog, ref maksCNPJ, ref lblStatus);
                // Sets the bar back to a full 0–100 scale, whatever number of files was processed.
                pgStatus.Maximum = 100;
                pgStatus.Value = 100; Application.DoEvents();
            }
            catch (Exception ex)
            {
                // Catches anything outside the per-file blocks, such as a web service error, a
                // missing table or a missing folder. It logs the last strErro and strCampos, and
                // the rest of the run is abandoned.
                cls.Log_Registra("Balcão | ERRO | " + ex.Message + " | " + strErro + " | " + strCampos + " | ", ref rtLog, ref maksCNPJ, ref lblStatus);
                Application.DoEvents();
            }
        }
    }
}
