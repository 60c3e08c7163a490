/*
 * Runs single-value lookups by building SQL text and sending it through clsWS.Mobile_Select, which
 * returns the named column as a string. Two helpers escape values and identifiers before they are
 * joined into the SQL. Every lookup returns "" when the call throws.
 */
using System;
using System.Linq;
namespace velviza
{
    class clsRENTELIO
    {
         /// <summary>
         /// ValidaEstacao sends this field as its key, while the other lookups use the same text as
         /// a literal.
         /// </summary>
         public string chave = "RENTELIO_integracao"; // Não alterar, utilizado para validar servidor.
         private const string CNPJ_BRIRIZO = "00.000.000/0000-00",
            usuario = "USUARIO",
            senha = "SENHA";

     private static string Sql(string valor)
     {
         // Doubles single quotes so the value fits inside a SQL string literal. For example,
         // O'Neil becomes O''Neil, and null becomes an empty string.
         return (valor ?? "").Replace("'", "''");
     }
     /// <summary>
     /// Removes one enclosing bracket pair, undoing its "]]" escaping, and then brackets again.
     /// Both "[a]]b]" and "a]b" give "[a]]b]", so the name is never double-escaped.
     /// </summary>
     private static string Identificador(string nome)
     {
         nome = nome ?? "";
         if (nome.Length >= 2 && nome.StartsWith("[") && nome.EndsWith("]"))
         {
             nome = nome.Substring(1, nome.Length - 2).Replace("]]", "]");
         }
         return "[" + nome.Replace("]", "]]") + "]";
     }
     /// <summary>
     /// Looks up the station by base and softkey, using the caller's CNPJ rather than the class
     /// constant.
     /// </summary>
     public string ValidaEstacao(ref clsWS ws, string CNPJ, string strBase, string estacao, ref string strRetorno,int ws_servidor)
     {
         try
         {
             return ws.Mobile_Select(CNPJ, usuario, senha, chave, " select top 1 nome from bririzo.dbo.velviza where base='" + Sql(strBase) + "' and softkey='" + Sql(estacao) + "'", "nome", ref strRetorno, ws_servidor);
         }
         catch (Exception)
         {
             return "";
         }
     }
     public string RetEmpresa(ref clsWS ws, string CNPJ, ref string strRetorno,int ws_servidor)
     {
         try
         {
             // The CNPJ argument is used as the database name, bracketed by Identificador.
             return ws.Mobile_Select(CNPJ_BRIRIZO, usuario, senha, "RENTELIO_integracao", " select empCNPJ from " + Identificador(CNPJ) + ".dbo.empresa ", "empCNPJ", ref strRetorno,ws_servidor);
         }
         catch (Exception)
         {
             return "";
         }
     }
     public string PrimeiroLicenciamento(ref clsWS ws, string strBase, ref string strRetorno, int ws_servidor)
     {
         try
         {
             // Gives the earliest sn_data for the base, formatted with the day fixed to 01 as in
             // "01/MM/yyyy".
             return ws.Mobile_Select(CNPJ_BRIRIZO, usuario, senha, "RENTELIO_integracao", "select top 1 format(ss.sn_data,'01/MM/yyyy') as data from bririzo.dbo.senha ss where ss.sn_base='" + Sql(strBase) + "' order by ss.sn_data", "data", ref strRetorno, ws_servidor);
         }
         catch (Exception)
         {
             return "";
         }
     }
     public string QuantidadeLanc(ref clsWS ws, string strBase, ref string strRetorno, int ws_servidor)
     {
         try
         {
             // Reads the quantity from an active (sn_ativo=1) row only.
             return ws.Mobile_Select(CNPJ_BRIRIZO, usuario, senha, "RENTELIO_integracao", "select top 1 velviza_qtdLanc as qtd from bririzo.dbo.senha ss where ss.sn_base='" + Sql(strBase) + "' and ss.sn_ativo=1", "qtd", ref strRetorno, ws_servidor);
         }
         catch (Exception)
         {
             return "";
         }
     }
    }
}
