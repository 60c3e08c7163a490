using System;

namespace velviza
{
    /// <summary>
    /// Connection test plus SQL-building methods; each SQL_ method returns only a fixed string,
    /// ignoring its date and CpfCnpj arguments.
    /// </summary>
    class clsGerencialSoftware
    {

        /// <summary>
        /// strErro receives clsConexao's error text through the ref; the literal 1 is passed on
        /// unchanged.
        /// </summary>
        public bool VerificaConexao(String Servidor, String Usuario, String Senha, String BD, ref String strErro)
        {
            /*Envia o gerencial para a Class que trata a String de conexão e testa a conexão.
             Envia pois é onde será carregado a String de conexão, para que os SQL_... possam utiliza-lá*/

            return new clsConexao().SQL_TestaConexao(Servidor, Usuario, Senha, BD, ref strErro, 1);

        }

        public String SQL_Caixa(String dataInicio, String dataTermino)
        {
            return "SQL_Caixa";
        }

        public String SQL_Banco(String dataInicio, String dataTermino)
        {
            return "SQL_Banco";

        }

            public String SQL_ContasReceber(String dataInicio, String dataTermino, String CpfCnpj)
        {
            return "SQL_ContasReceber";

        }

        public String SQL_ContasPagar(String dataInicio, String dataTermino, String CpfCnpj)
        {
            return "SQL_ContasPagar";
        }

 

 
    }
}
