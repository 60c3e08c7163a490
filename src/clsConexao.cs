/*
 * Drives the database-connection part of a Windows Forms settings screen and runs SQL Server
 * queries. The combo box text picks the client software. ValidaSoftwareCliente enables or disables
 * the connection group box and shows the matching image. VerificaConexao tests the typed server,
 * user, password and database, either through per-partner helper classes or through
 * SQL_TestaConexao. SQL_TestaConexao, SQL_SelectDT and SQL_SelectDS each build a SQL Server
 * connection string from the same four values, use a fresh connection per call, and report failure
 * through the ref strErro string instead of throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using static velviza.clsConexao;

namespace velviza
{
    /// <summary>
    /// Has no fields, so every method works only on its arguments and instances are
    /// interchangeable, as VerificaConexao shows by creating a new one to test SQL Server.
    /// </summary>
    class clsConexao
    {
        public void ValidaSoftwareCliente(ref ComboBox cboSoftwareCliente, ref GroupBox gSoftwareConexao, ref PictureBox picImgSoftwareCliente, ref ImageList imgListSoftwareCliente)
        {
            //verificando software cliente
            switch (cboSoftwareCliente.Text)
            {
                // The image is looked up in the ImageList by the combo box text itself, so each
                // case label must match an image key; this option needs no connection settings, so
                // its fields are disabled.
                case "Eficatus":
                    {
                        gSoftwareConexao.Enabled = false;
                        picImgSoftwareCliente.Image = imgListSoftwareCliente.Images[cboSoftwareCliente.Text];
                        break;
                    }
                // The remaining named options all enable the connection fields and differ only in
                // the image key taken from the combo text.
                case "SQL Server":
                    {
                        gSoftwareConexao.Enabled = true;
                        picImgSoftwareCliente.Image = imgListSoftwareCliente.Images[cboSoftwareCliente.Text];
                        break;
                    }
                case "Firebird":
                    {
                        gSoftwareConexao.Enabled = true;
                        picImgSoftwareCliente.Image = imgListSoftwareCliente.Images[cboSoftwareCliente.Text];
                        break;
                    }
                case "Metaposto":
                    {
                        gSoftwareConexao.Enabled = true;
                        picImgSoftwareCliente.Image = imgListSoftwareCliente.Images[cboSoftwareCliente.Text];
                        break;
                    }
                case "Gerencial Software":
                    {
                        gSoftwareConexao.Enabled = true;
                        picImgSoftwareCliente.Image = imgListSoftwareCliente.Images[cboSoftwareCliente.Text];
                        break;
                    }
                case "ODBC":
                    {
                        gSoftwareConexao.Enabled = true;
                        picImgSoftwareCliente.Image = imgListSoftwareCliente.Images[cboSoftwareCliente.Text];
                        break;
                    }
                default:
                    {
                        // Any unlisted text, including an empty combo box, is treated like the
                        // option that needs no settings: fields disabled and that option's image
                        // shown.
                        gSoftwareConexao.Enabled = false;
                        picImgSoftwareCliente.Image = imgListSoftwareCliente.Images["Eficatus"];
                        break;
                    }
            }
        }
        /// <summary>
        /// Fixed prompt asking the user to choose one of the listed partner programs.
        /// </summary>
        public void MensagemParceiros()
        {
            MessageBox.Show("Selecione entre um de nossos parceiros homologados, caso software que utilize não esteja nesta lista entre em contato com Atendimento Eficatus pelo e-mail atendimento@suporte.example!");
        }
        public void MensagemServidor()
        {
            // Items are separated with "\n\r"; the user and password items share one line because
            // no separator sits between them.
            MessageBox.Show("Para configurar é necessário preencher os campos abaixo, caso tenha duvida converse com seu tecnico ou suporte software" +
                    "\n\r" +
                    "\t- Servidor » Informar IP ou Nome do Computador, se tiver instancia informar junto Exemplo: Servidor\\Instancia" +
                    "\n\r" +
                    "\t- Banco de Dados » Nome do Banco de Dados" +
                    "\n\r" +
                    "\n\r" +
                    "\t- Usuário: Nome do usuário que tem acesso ao banco de dados" +
                    "\t- Senha: Senha do usuário informado" +
                    "\n\r" +
                    "\n\r" +
                    "\t- Obs:" +
                    "\n\r" +
                    "\n\r" +
                    "\t-     Os dados são criptografados!" +
                    "\n\r");
        }
        public void VerificaConexao(ref ComboBox cboSoftwareCliente, ref TextBox txtServidor, ref TextBox txtSoftUsuario, ref TextBox txtSoftSenha, ref TextBox txtSoftBD, ref GroupBox gSoftwareConexao)
        {
            // Starts empty and is filled by the called checker with the error message when a test
            // fails.
            string strErro = "";
            switch (cboSoftwareCliente.Text)
            {
                // Two options hand the test to their own helper classes with the same four field
                // values; every named case ends with a message and returns.
                case "Metaposto":
                    {
                        clsMetaposto cla = new clsMetaposto();
                        //verificando conexao
                        if (!cla.VerificaConexao(txtServidor.Text, txtSoftUsuario.Text, txtSoftSenha.Text, txtSoftBD.Text, ref strErro))
                            MessageBox.Show("Erro: " + strErro);
                        else
                            MessageBox.Show("Conexão OK!");
                        return;
                    }

                case "Gerencial Software":
                    {
                        clsGerencialSoftware cla = new clsGerencialSoftware();
                        //verificando conexao
                        if (!cla.VerificaConexao(txtServidor.Text, txtSoftUsuario.Text, txtSoftSenha.Text, txtSoftBD.Text, ref strErro))
                            MessageBox.Show("Erro: " + strErro);
                        else
                            MessageBox.Show("Conexão OK!");
                        return;
                    }
                case "SQL Server":
                    {
                        // Reuses SQL_TestaConexao through a new instance, passing
                        // TipoBanco.SQL_Server, which is 0.
                        clsConexao cla = new clsConexao();
                        //verificando conexao
                        if (!cla.SQL_TestaConexao(txtServidor.Text, txtSoftUsuario.Text, txtSoftSenha.Text, txtSoftBD.Text, ref strErro, TipoBanco.SQL_Server))
                            MessageBox.Show("Erro: " + strErro);
                        else
                            MessageBox.Show("Conexão OK!");
                        return;
                    }
                // These options only show a contact message; no connection is attempted.
                case "Firebird":
                    {
                        MessageBox.Show("Entre em contato com suporte, informe que deseja utilizar o Firebird! ");
                        return;
                    }
                case "ODBC":
                    {
                        MessageBox.Show("Entre em contato com suporte, informe que deseja utilizar o ODBC! ");
                        return;
                    }
                case "Eficatus":
                    {
                        MessageBox.Show("Eficatus já tem integração 100% não é necessário configurar!");
                        return;
                    }
                default:
                    {
                        // Unlisted text shows no message and only disables the connection fields.
                        gSoftwareConexao.Enabled = false;
                        break;
                    }
            }
        }

        /// <summary>
        /// Integer codes matched by the switch in SQL_TestaConexao, whose cases use the literals 0,
        /// 1 and 2, so these constants must keep those values.
        /// </summary>
        public static class TipoBanco
        {
            public const int SQL_Server = 0;
            public const int Firebird = 1;
            public const int ODBC = 2;
        }

        /// <summary>
        /// Returns true only when a SQL Server connection opens; every other path ends in false.
        /// </summary>
        public bool SQL_TestaConexao(string servidor, string usario, string senha, string BD, ref string strErro, int iTipoBanco)
        {
            string stringSQLServer = "";
            switch (iTipoBanco)
            {
                case 0:
                    {
                        //SQL Server
                        stringSQLServer = @"Data Source=" + servidor + ";Password=" + senha + ";User ID=" + usario + "; Initial Catalog=" + BD;
                        // The connection is opened and closed at once; any exception, such as a
                        // wrong server name or a rejected login, is caught and its message
                        // returned in strErro.
                        SqlConnection objSQLServer = new SqlConnection(stringSQLServer);
                        try
                        {
                            objSQLServer.Open();
                            objSQLServer.Close();
                            return true;
                        }

                        catch (Exception errStrMsg)
                        {
                            strErro = errStrMsg.Message;
                            return false;
                        }
                    }
                // Codes 1 and 2 break out to the final return false without setting strErro, so
                // the caller sees whatever text it passed in, which for VerificaConexao is an
                // empty string.
                case 1:
                    {
                        //Firebird
                        break;
                    }

                case 2:
                    {
                        //ODBC
                        break;
                    }
                default:
                    {
                        // Example: a code of 5 yields "Tipo de Banco selecionado = 5 não
                        // reconhecido!".
                        strErro = "Tipo de Banco selecionado = " + iTipoBanco.ToString() + " não reconhecido!";
                        break;
                    }
            }
            return false;
        }

        /// <summary>
        /// Runs the query and returns its rows as a DataTable, setting qtdRegistros to the row
        /// count; on failure it returns null, leaves qtdRegistros unchanged and puts the message in
        /// strErro.
        /// </summary>
        public DataTable SQL_SelectDT(string servidor, string usario, string senha, string BD, string Select, ref int qtdRegistros, ref string strErro)
        {
            // The outer try catches errors raised before the connection exists, such as a
            // malformed connection string rejected by the SqlConnection constructor.
            try
            {
                string stringSQLServer = @"Data Source=" + servidor + ";Password=" + senha + ";User ID=" + usario + "; Initial Catalog=" + BD;
                SqlConnection objSQLServer = new SqlConnection(stringSQLServer);

                try
                {
                    // A newly created connection is closed, so this check always leads to Open
                    // here.
                    if (!(objSQLServer.State == ConnectionState.Open))
                        objSQLServer.Open();
                    SqlCommand objCommand = new SqlCommand(Select, objSQLServer);
                    SqlDataAdapter da = new SqlDataAdapter();
                    // CommandTimeout is in seconds and bounds how long the query may run before
                    // the command fails.
                    objCommand.CommandTimeout = 15000;
                    da.SelectCommand = objCommand;

                    DataTable dtResultado = new DataTable();
                    // Invariant culture makes the table's string comparisons and sorting
                    // independent of the machine's regional settings.
                    dtResultado.Locale = CultureInfo.InvariantCulture;
                    da.Fill(dtResultado);
                    qtdRegistros = dtResultado.Rows.Count;
                    if (objSQLServer.State == ConnectionState.Open)
                        objSQLServer.Close();
                    return dtResultado;
                }

                catch (Exception objExc1)
                {
                    strErro = objExc1.Message;
                    // Closes the connection when the failure came after Open, for example from
                    // invalid query text.
                    if (objSQLServer.State == ConnectionState.Open)
                        objSQLServer.Close();
                    return null;
                }
            }

            catch (Exception objExc)
            {
                strErro = objExc.Message;
                return null;
            }
        }

        /// <summary>
        /// Same inputs and outputs as SQL_SelectDT but returns a DataSet; the connection object is
        /// created before the try, so an exception from its constructor is not caught here.
        /// </summary>
        public DataSet SQL_SelectDS(string servidor, string usario, string senha, string BD, string Select, ref int qtdRegistros, ref string strErro)
        {
            string stringSQLServer = @"Data Source=" + servidor + ";Password=" + senha + ";User ID=" + usario + "; Initial Catalog=" + BD;
            SqlConnection objSQLServer = new SqlConnection(stringSQLServer);

            try
            {
                // The adapter receives the connection string rather than objSQLServer, so it opens
                // and closes its own connection while objSQLServer is opened and closed
                // separately.
                System.Data.SqlClient.SqlDataAdapter dtAdapter = new System.Data.SqlClient.SqlDataAdapter(Select, stringSQLServer);
                DataSet System_DataSet = new DataSet();
                DataTable dtResultado = new DataTable();
                objSQLServer.Open();
                dtAdapter.SelectCommand.CommandTimeout = 1500;
                // The query executes twice: this fill into a standalone table supplies
                // qtdRegistros, and the next fill builds the returned DataSet, so the count
                // reflects the first execution.
                dtAdapter.Fill(dtResultado);
                qtdRegistros = dtResultado.Rows.Count;
                dtAdapter.Fill(System_DataSet);

                objSQLServer.Close();
                return System_DataSet;
            }
            catch (Exception ex)
            {
                strErro = ex.Message;
                // Closes the separately opened connection only when the failure happened after
                // Open succeeded.
                if (objSQLServer.State == System.Data.ConnectionState.Open)
                    objSQLServer.Close();
                return null;
            }
        }
    }
}
