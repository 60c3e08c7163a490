/*
 * Writes a month's accounting entries, the rows of the first table in dsRegistroArquivos, to a
 * text file in one of several fixed layouts, with one method per layout. Every layout method
 * follows the same path: it builds the target folder from the system folder, the CNPJ and the year
 * and month, and stops with a log entry if the file is already there. It then logs the entry
 * count, resets the progress bar and builds the text row by row while pumping UI events, before
 * creating the folder and writing the text through the shared RemoverAcentos. Layout_ExactusA,
 * Layout_Configurado and Layout_SCI append to the caller's strDados, while the other three build a
 * local string. Any exception inside a method is logged with its message rather than thrown.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace velviza;

internal partial class clsExportacaoContabil
{
	/// <summary>
	/// Each entry becomes one line of fixed-width fields. A history longer than 29 characters is
	/// split over several lines, numbered from 1, and only the last of them carries the real value
	/// while the others carry twelve zeros. Besides the plain file name, a copy prefixed with IMP_
	/// in the same folder also counts as already existing, both at the start and before writing.
	/// Text accumulates in the caller's strDados, so whatever it held on entry is written too, and
	/// on failure the partial text stays there.
	/// </summary>
	protected void Layout_ExactusA(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, ref Label lblStatus, ref ProgressBar pgStatus)
	{
		try
		{
			// The folder is the system folder, then intg\Contabil\Lancamentos, then the CNPJ, then
			// the four-digit year followed by the two-digit month; mes 3 gives the suffix 03.
			strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
			if (File.Exists(strCaminho + "IMP_" + strFile) || File.Exists(strCaminho + strFile))
			{
				cls.Log_Registra("Arq. Contabil | " + strFile + " e/ou IMP_" + strFile + " |  Já Existe no diretorio: " + strCaminho + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
				return;
			}
			// The month and year used for the write folder default to the parameters. They are
			// replaced by a row's MES and ANO only when that row's history needs several lines.
			string str = mes.ToString();
			string str2 = ano.ToString();
			int num = 0;
			// A failure here, such as a missing first table, is ignored; the loop below then fails
			// on the same table and the outer handler logs it.
			try
			{
				num = dsRegistroArquivos.Tables[0].Rows.Count;
				if (num > 0)
				{
					cls.Log_Registra("Exportação Exactus A - " + mes + "/" + ano + " | " + num + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
				}
				pgStatus.Maximum = num;
				pgStatus.Value = 0;
			}
			catch (Exception)
			{
			}
			foreach (DataRow row in dsRegistroArquivos.Tables[0].Rows)
			{
				// The maximum is reset to the row count on each pass, which keeps Value++ within
				// the bar's range.
				pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
				pgStatus.Value++;
				// Application.DoEvents processes pending window messages, so the progress bar and
				// log repaint while the loop runs.
				Application.DoEvents();
				// The two-digit year is taken from the third and fourth characters of Ano, so 2024
				// gives 24. An Ano shorter than four characters throws, and the outer handler ends
				// the export.
				string text = row["Ano"].ToString().Substring(2, 2);
				string text2 = cls.SemFormatacao(row["Historico"].ToString());
				string text3 = row["Linha"].ToString();
				string text4 = row["Simbolo"].ToString();
				// The symbol field is always written as two blanks, whatever the row holds.
				text4 = "  ";
				// The document number, with spaces removed, is right-aligned in 9 characters by
				// prefixing blanks, so 123 becomes six blanks then 123. A number longer than 9
				// makes the Substring length negative, which throws and aborts the whole export.
				string text5 = row["Documento"].ToString().Replace(" ", "");
				text5 = "         ".Substring(0, 9 - text5.Length) + text5;
				// Ordem and, below, Historico_Padrao are right-aligned the same way in 5
				// characters, cut from the same 9-blank string; values longer than 5 throw.
				string text6 = row["Ordem"].ToString().Replace(" ", "");
				text6 = "         ".Substring(0, 5 - text6.Length) + text6;
				string text7 = row["Historico_Padrao"].ToString().Replace(" ", "");
				text7 = "         ".Substring(0, 5 - text7.Length) + text7;
				// Short histories are padded with blanks to exactly 29 characters, the width of
				// the history field.
				if (text2.Length < 29)
				{
					text2 = (text2 + "                              ").Substring(0, 29);
				}
				// Longer histories are split into 29-character pieces, one output line each.
				if (text2.Length > 29)
				{
					// The number of lines is the length divided by 29, rounded up. A 70-character
					// history gives 70 / 29 = 2 with remainder 12, so 3 lines.
					int num2 = text2.Length % 29;
					int num3 = text2.Length / 29;
					int num4;
					if (num2 == 0)
					{
						num4 = 0;
					}
					else
					{
						num4 = 1;
					}
					int num5 = num3 + num4;
					string text8 = "";
					int num6 = 1;
					do
					{
						if (text2.Length > 29)
						{
							text8 = text2.Substring(0, 29);
							text2 = text2.Replace(text8, "");
						}
						else
						{
							// The final piece is padded with blanks to 29 characters.
							text8 = text2 + "                                   ";
							text8 = text8.Substring(0, 29);
						}
						// Only the last line of a split entry carries the entry's Valor; the
						// earlier lines carry twelve zeros. The piece number num6 is written where
						// a single-line entry has the row's Linha.
						if (num6 == num5)
						{
							strDados = strDados + row["Devedora"]?.ToString() + row["Credora"]?.ToString() + text4 + text5 + text6 + text7 + num6 + text8 + row["Valor"]?.ToString() + row["Dia"]?.ToString() + row["Mes"]?.ToString() + text + row["Historico_Flexivel"]?.ToString() + row["Origem"]?.ToString() + row["Tipo"]?.ToString() + row["CNPJ_CPF"]?.ToString() + row["Nomenclatura"]?.ToString() + "  " + row["Centro_Custo_Devedor"]?.ToString() + row["Centro_Custo_Credor"]?.ToString() + row["Agrupamento_Devedor"]?.ToString() + row["Agrupamento_Credor"]?.ToString() + "\r\n";
						}
						else
						{
							strDados = strDados + row["Devedora"]?.ToString() + row["Credora"]?.ToString() + text4 + text5 + text6 + text7 + num6 + text8 + "000000000000" + row["Dia"]?.ToString() + row["Mes"]?.ToString() + text + row["Historico_Flexivel"]?.ToString() + row["Origem"]?.ToString() + row["Tipo"]?.ToString() + row["CNPJ_CPF"]?.ToString() + row["Nomenclatura"]?.ToString() + "  " + row["Centro_Custo_Devedor"]?.ToString() + row["Centro_Custo_Credor"]?.ToString() + row["Agrupamento_Devedor"]?.ToString() + row["Agrupamento_Credor"]?.ToString() + "\r\n";
						}
						// This remembers the row's month and year, so the folder for writing comes
						// from the last split entry.
						str = row["MES"].ToString();
						str2 = row["ANO"].ToString();
						num6++;
					}
					while (num6 <= num5);
				}
				else
				{
					// Entries whose history fits in 29 characters use the row's own Linha and
					// Valor on a single line.
					strDados = strDados + row["Devedora"]?.ToString() + row["Credora"]?.ToString() + text4 + text5 + text6 + text7 + text3 + text2 + row["Valor"]?.ToString() + row["Dia"]?.ToString() + row["Mes"]?.ToString() + text + row["Historico_Flexivel"]?.ToString() + row["Origem"]?.ToString() + row["Tipo"]?.ToString() + row["CNPJ_CPF"]?.ToString() + row["Nomenclatura"]?.ToString() + "  " + row["Centro_Custo_Devedor"]?.ToString() + row["Centro_Custo_Credor"]?.ToString() + row["Agrupamento_Devedor"]?.ToString() + row["Agrupamento_Credor"]?.ToString() + "\r\n";
				}
			}
			// Nothing is written when no text was accumulated, including anything the caller
			// passed in.
			if (strDados != "")
			{
				// This folder can differ from the one checked at the start when str and str2 were
				// taken from rows. Convert.ToInt32 throws on a non-numeric MES or ANO, and the
				// outer handler logs it.
				strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + Convert.ToInt32(str2).ToString("0000") + Convert.ToInt32(str).ToString("00") + "\\";
				// Folder creation errors are ignored here; if the folder is still missing,
				// WriteAllText throws and the outer handler logs it.
				try
				{
					if (!Directory.Exists(strCaminho))
					{
						Directory.CreateDirectory(strCaminho);
					}
				}
				catch (Exception)
				{
				}
				// The check is repeated because the folder may have changed since the first one.
				if (!File.Exists(strCaminho + "IMP_" + strFile) && !File.Exists(strCaminho + strFile))
				{
					// File.WriteAllText without an encoding writes UTF-8 without a byte order
					// mark, after the accented letters have been replaced.
					File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
					cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
				}
				else
				{
					cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
				}
			}
		}
		catch (Exception ex6)
		{
			// An error raised before the write leaves no file, and the message goes to the log.
			cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex6.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
		}
	}

	/// <summary>
	/// Each accented letter in the first string is replaced by the letter at the same position in
	/// the second, so the two strings must keep the same length and order; Ação becomes Acao.
	/// Letters not listed pass through unchanged, and a null text throws.
	/// </summary>
	public static string RemoverAcentos(string texto)
	{
		string text = "ÄÅÁÂÀÃäáâàãÉÊËÈéêëèÍÎÏÌíîïìÖÓÔÒÕöóôòõÜÚÛüúûùÇç";
		string text2 = "AAAAAAaaaaaEEEEeeeeIIIIiiiiOOOOOoooooUUUuuuuCc";
		for (int i = 0; i < text.Length; i++)
		{
			texto = texto.Replace(text[i].ToString(), text2[i].ToString());
		}
		return texto;
	}

	/// <summary>
	/// Each line is built from a user-defined layout held in the second table of
	/// dsRegistroArquivos. Each row of that table gives a column index into the entry row (coluna),
	/// a width (tamanho), a type (tipo) and an alignment (alinhamento). Fields are emitted in the
	/// order of the layout rows, and only the types Texto and Número produce output. Text
	/// accumulates in strDados.
	/// </summary>
	protected void Layout_Configurado(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, DataTable dt_Layout_Expor, ref Label lblStatus, ref ProgressBar pgStatus)
	{
		try
		{
			strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
			if (File.Exists(strCaminho + strFile))
			{
				cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
				return;
			}
			int num = 0;
			try
			{
				num = dsRegistroArquivos.Tables[0].Rows.Count;
				if (num > 0)
				{
					cls.Log_Registra("Exportação Layout Configurado - " + mes + "/" + ano + " | " + num + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
				}
				pgStatus.Maximum = num;
				pgStatus.Value = 0;
			}
			catch (Exception)
			{
			}
			foreach (DataRow row in dsRegistroArquivos.Tables[0].Rows)
			{
				pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
				pgStatus.Value++;
				Application.DoEvents();
				int num2 = 0;
				string text = "";
				string s = "";
				foreach (DataRow row2 in dsRegistroArquivos.Tables[1].Rows)
				{
					// coluna must parse as an integer index within the entry row; a non-numeric or
					// out-of-range value throws and ends the export.
					text = row[Convert.ToInt32(row2["coluna"].ToString())].ToString();
					num2 = Convert.ToInt32(row2["tamanho"].ToString());
					if (row2["tipo"].ToString() == "Texto")
					{
						// Texto fields are padded to the width with blanks. Right-aligned fields
						// keep the rightmost characters: width 5 and ab give three blanks then ab,
						// and width 3 and abcde give cde. Other fields keep the leftmost
						// characters, so abcde in width 3 gives abc.
						s = ((row2["alinhamento"].ToString() == "Direita") ? (new string(' ', num2) + text).Substring(text.Length, num2) : (text + new string(' ', num2)).Substring(0, num2));
						strDados += s;
					}
					if (row2["tipo"].ToString() == "Número")
					{
						// Número fields drop their spaces, get zeros prefixed and keep the
						// rightmost width digits. Width 6 and 12 34 give 001234, and longer values
						// lose their leftmost digits.
						s = new string('0', num2) + text.Replace(" ", "");
						s = s.Substring(s.Length - num2, num2);
						strDados += s;
					}
				}
				// Each entry ends with CRLF, even when no layout row produced text.
				strDados += "\r\n";
			}
			if (!(strDados != ""))
			{
				return;
			}
			// Here the folder is built from the mes and ano parameters, so it matches the one
			// checked at the start.
			strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
			try
			{
				if (!Directory.Exists(strCaminho))
				{
					Directory.CreateDirectory(strCaminho);
				}
			}
			catch (Exception)
			{
			}
			if (!File.Exists(strCaminho + strFile))
			{
				// Accents are replaced first, and SemFormatacao is then applied to the whole text
				// rather than field by field.
				File.WriteAllText(strCaminho + strFile, cls.SemFormatacao(RemoverAcentos(strDados)));
				cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
			}
			else
			{
				cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
			}
		}
		catch (Exception ex6)
		{
			cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO | " + ex6.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
		}
	}

	/// <summary>
	/// Each entry becomes one comma-separated line holding a sequence number, the date, the debit
	/// and credit accounts, the value with a decimal point, an empty field and the history, each
	/// followed by a comma. Text accumulates in strDados, and the folder comes from the mes and ano
	/// parameters.
	/// </summary>
	protected void Layout_SCI(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, DataTable dt_Layout_Expor, ref Label lblStatus, ref ProgressBar pgStatus)
	{
		try
		{
			strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
			if (File.Exists(strCaminho + strFile))
			{
				cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
				return;
			}
			int num = 0;
			try
			{
				num = dsRegistroArquivos.Tables[0].Rows.Count;
				if (num > 0)
				{
					cls.Log_Registra("Exportação SCI - " + mes + "/" + ano + " | " + num + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
				}
				pgStatus.Maximum = num;
				pgStatus.Value = 0;
			}
			catch (Exception)
			{
			}
			foreach (DataRow row in dsRegistroArquivos.Tables[0].Rows)
			{
				pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
				pgStatus.Value++;
				Application.DoEvents();
				// The sequence number is the progress bar's value, just incremented, so entries
				// are numbered from 1 in table order, given that the setup above reset it to zero.
				strDados = strDados + pgStatus.Value + ",";
				// ano, mes and dia are joined as stored with no separator, so their widths decide
				// the width of the date field.
				strDados = strDados + row["ano"]?.ToString() + row["mes"]?.ToString() + row["dia"]?.ToString() + ",";
				strDados = strDados + row["Devedora"]?.ToString() + ",";
				strDados = strDados + row["Credora"]?.ToString() + ",";
				// Valor carries two implied decimals, which follow the point. For example, "12345"
				// gives "123.45".
				string text = row["Valor"].ToString().Substring(0, row["Valor"].ToString().Length - 2);
				text = text + "." + row["Valor"].ToString().Substring(row["Valor"].ToString().Length - 2, 2);
				// A Valor shorter than two characters makes the Substring above throw, which ends
				// the export.
				strDados = strDados + text + ",";
				// An empty field sits between the value and the history.
				strDados += ",";
				strDados = strDados + row["historico"]?.ToString() + ",";
				strDados += "\r\n";
			}
			if (!(strDados != ""))
			{
				return;
			}
			strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
			try
			{
				if (!Directory.Exists(strCaminho))
				{
					Directory.CreateDirectory(strCaminho);
				}
			}
			catch (Exception)
			{
			}
			if (!File.Exists(strCaminho + strFile))
			{
				File.WriteAllText(strCaminho + strFile, RemoverAcentos(strDados));
				cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
			}
			else
			{
				cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
			}
		}
		catch (Exception ex6)
		{
			cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO  | " + ex6.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
		}
	}

	/// <summary>
	/// The output starts with a header line holding the period's closing date, the total of all
	/// values, the file name and the CNPJ, followed by one fixed-width L record per entry. Values
	/// are summed while the records are built, so the header is assembled after the loop and placed
	/// first at write time. The write folder and the header date come from the MES and ANO of the
	/// last row.
	/// </summary>
	protected void Layout_EBS(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, DataTable dt_Layout_Expor, ref Label lblStatus, ref ProgressBar pgStatus)
	{
		try
		{
			strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
			if (File.Exists(strCaminho + strFile))
			{
				cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
				return;
			}
			// num holds the running total of values for the header, and num2 numbers the records
			// from 1.
			double num = 0.0;
			string text = "";
			string text2 = "";
			long num2 = 1L;
			string text3 = "";
			string text4 = "";
			int num3 = 0;
			try
			{
				num3 = dsRegistroArquivos.Tables[0].Rows.Count;
				if (num3 > 0)
				{
					cls.Log_Registra("Exportação EBS - " + mes + "/" + ano + " | " + num3 + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
				}
				pgStatus.Maximum = num3;
				pgStatus.Value = 0;
			}
			catch (Exception)
			{
			}
			foreach (DataRow row in dsRegistroArquivos.Tables[0].Rows)
			{
				pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
				pgStatus.Value++;
				Application.DoEvents();
				text2 = row["data_conciliacao"].ToString();
				double num4 = Convert.ToDouble(row["valor"].ToString().Substring(0, row["valor"].ToString().Length - 2) + "," + row["valor"].ToString().Substring(row["valor"].ToString().Length - 2, 2));
				num += num4;
				// The history gets 25 blanks here and is later padded or cut to 300 characters.
				string text5 = row["HISTORICO"].ToString() + new string(' ', 25);
				// The record holds, in order: L, then DIA, MES and ANO as stored, then the debit
				// and credit accounts with hyphens removed, zero-prefixed and passed through Right
				// with width 6. These are followed by three zeros, 25 blanks, the value, three
				// zeros, two 14-blank fields, the five-digit sequence number, a bar, 90 blanks,
				// 000000 and two blanks, a bar, 32 blanks and the 300-character history. The value
				// is formatted to 16 characters and loses its separator and sign, leaving 15
				// digits, so 123.45 becomes 000000000012345.
				text = text + "L" + row["DIA"].ToString() + row["MES"].ToString() + row["ANO"].ToString() + Right(new string('0', 6) + row["DEVEDORA"].ToString().Replace("-", ""), 6) + Right(new string('0', 6) + row["CREDORA"].ToString().Replace("-", ""), 6) + "000" + new string(' ', 25) + num4.ToString("0000000000000.00").Replace(".", "").Replace(",", "").Replace("-", "") + "000" + new string(' ', 14) + new string(' ', 14) + num2.ToString("00000") + "|" + new string(' ', 90) + "000000  |" + new string(' ', 32) + (text5 + new string(' ', 300)).Substring(0, 300) + "\r\n";
				text3 = row["MES"].ToString();
				text4 = row["ANO"].ToString();
				num2++;
			}
			if (!(text != ""))
			{
				return;
			}
			string text6 = "";
			// The total uses the same 15-digit format, and its sign is removed when the header is
			// built.
			text6 = num.ToString("0000000000000.00").Replace(".", "").Replace(",", "");
			DateTime dateTime;
			// The closing date is the last day of the last row's month, found as the first day of
			// the next month minus one day. December rolls over to January 1 of the following
			// year, which gives December 31.
			if (Convert.ToInt32(text3) == 12)
			{
				dateTime = new DateTime(Convert.ToInt32(text4) + 1, 1, 1);
			}
			else
			{
				dateTime = new DateTime(Convert.ToInt32(text4), Convert.ToInt32(text3) + 1, 1);
			}
			dateTime = dateTime.AddDays(-1.0);
			// The header holds CM, the closing date as ddMMyyyy and the total. Next comes the file
			// name padded or cut to 20 characters, upper-cased and with .TXT removed, so the field
			// shrinks by four when that extension is present. It ends with OUT, 10 blanks, L, the
			// CNPJ with dots, hyphens, blanks and slashes stripped, 22 blanks and 00001.
			string value = "CM" + dateTime.Day.ToString("00") + dateTime.Month.ToString("00") + dateTime.Year.ToString("0000") + text6.Replace("-", "") + (strFile + new string(' ', 20)).Substring(0, 20).ToUpper().Replace(".TXT", "") + "OUT" + new string(' ', 10) + "L" + strCNPJ.Replace(".", "").Replace("-", "").Replace(" ", "").Replace("/", "") + new string(' ', 22) + "00001\r\n";
			strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + Convert.ToInt32(text4).ToString("0000") + Convert.ToInt32(text3).ToString("00") + "\\";
			try
			{
				if (!Directory.Exists(strCaminho))
				{
					Directory.CreateDirectory(strCaminho);
				}
			}
			catch (Exception)
			{
			}
			if (!File.Exists(strCaminho + strFile))
			{
				// The header goes first, followed by all records.
				File.WriteAllText(strCaminho + strFile, RemoverAcentos(value + text));
				cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
			}
			else
			{
				cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
			}
		}
		catch (Exception ex6)
		{
			cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO  | " + ex6.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
		}
	}

	/// <summary>
	/// Each entry becomes one fixed-width line, built in a local string; strDados is not used. The
	/// write folder comes from the MES and ANO of the last row.
	/// </summary>
	protected void Layout_CucaFresca(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, DataTable dt_Layout_Expor, ref Label lblStatus, ref ProgressBar pgStatus)
	{
		try
		{
			strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
			if (File.Exists(strCaminho + strFile))
			{
				cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
				return;
			}
			string text = "";
			string text2 = "";
			long num = 1L;
			string text3 = "";
			string text4 = "";
			int num2 = 0;
			try
			{
				num2 = dsRegistroArquivos.Tables[0].Rows.Count;
				if (num2 > 0)
				{
					cls.Log_Registra("Exportação Cuca Fresca - " + mes + "/" + ano + " | " + num2 + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
				}
				pgStatus.Maximum = num2;
				pgStatus.Value = 0;
			}
			catch (Exception)
			{
			}
			foreach (DataRow row in dsRegistroArquivos.Tables[0].Rows)
			{
				pgStatus.Maximum = dsRegistroArquivos.Tables[0].Rows.Count;
				pgStatus.Value++;
				Application.DoEvents();
				text2 = row["data_conciliacao"].ToString();
				double num3 = Convert.ToDouble(row["valor"].ToString().Substring(0, row["valor"].ToString().Length - 2) + "," + row["valor"].ToString().Substring(row["valor"].ToString().Length - 2, 2));
				string text5 = row["HISTORICO"].ToString();
				// Each line starts with the CNPJ padded or cut to 18 characters and five blanks.
				// Then come the debit and credit accounts in 14 characters each, five blanks, the
				// history padded or cut to 20 characters and three blanks.
				text = text + (strCNPJ + new string(' ', 18)).Substring(0, 18);
				text += "     ";
				text = text + (row["DEVEDORA"].ToString() + new string(' ', 14)).Substring(0, 14);
				text = text + (row["CREDORA"].ToString() + new string(' ', 14)).Substring(0, 14);
				text += "  ";
				text += "   ";
				text = text + (text5 + new string(' ', 20)).Substring(0, 20);
				text += "   ";
				// The date is DIA/MES/ANO with spaces removed, so its width depends on the stored
				// values.
				text += (row["DIA"].ToString() + "/" + row["MES"].ToString() + "/" + row["ANO"].ToString()).Replace(" ", "");
				// The value is formatted with nine integer digits and two decimals, then separator
				// and sign are stripped, leaving 11 digits.
				string text6 = num3.ToString("000000000.00").Replace(".", "").Replace(",", "")
					.Replace("-", "");
				// Because the dots were just stripped, IndexOf returns -1 and this branch runs for
				// every value. It puts a point back after nine digits, so 123.45 becomes
				// 000000123.45.
				if (text6.IndexOf(".") <= 0)
				{
					text6 = text6.Substring(0, 9) + "." + text6.Substring(9, 2);
				}
				text += text6;
				// The history follows again, this time padded or cut to 250 characters.
				text = text + (text5 + new string(' ', 250)).Substring(0, 250);
				text += "\r\n";
				text3 = row["MES"].ToString();
				text4 = row["ANO"].ToString();
				num++;
			}
			if (!(text != ""))
			{
				return;
			}
			strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + Convert.ToInt32(text4).ToString("0000") + Convert.ToInt32(text3).ToString("00") + "\\";
			try
			{
				if (!Directory.Exists(strCaminho))
				{
					Directory.CreateDirectory(strCaminho);
				}
			}
			catch (Exception)
			{
			}
			if (!File.Exists(strCaminho + strFile))
			{
				File.WriteAllText(strCaminho + strFile, RemoverAcentos(text));
				cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
			}
			else
			{
				cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
			}
		}
		catch (Exception ex6)
		{
			cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO  | " + ex6.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
		}
	}

	/// <summary>
	/// Each entry becomes one fixed-width line, sorted by DOCUMENTO and built in a local string.
	/// Two informational log lines are written on every call, even when the file already exists.
	/// The write folder comes from the MES and ANO of the last row in sorted order.
	/// </summary>
	protected void Layout_Bravo(int mes, int ano, ref DataSet dsRegistroArquivos, ref string strDados, ref string strCaminho, ref TextBox txtLocalSistema, ref string strCNPJ, ref string strFile, ref clsGeral cls, ref RichTextBox rtLog, ref ComboBox maksCNPJ, DataTable dt_Layout_Expor, ref Label lblStatus, ref ProgressBar pgStatus)
	{
		try
		{
			cls.Log_Registra("Geração Arquivo disponivel para este Layout", ref rtLog, ref maksCNPJ, ref lblStatus);
			cls.Log_Registra("Administração / Financeiro / Conciliação Contábil / Exportação Contábil", ref rtLog, ref maksCNPJ, ref lblStatus);
			strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + ano.ToString("0000") + mes.ToString("00") + "\\";
			if (File.Exists(strCaminho + strFile))
			{
				cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já Existe no diretorio: " + strCaminho + strFile + ", se desejar baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
				return;
			}
			string text = "";
			string text2 = "";
			long num = 1L;
			string text3 = "";
			string text4 = "";
			int num2 = 0;
			try
			{
				num2 = dsRegistroArquivos.Tables[0].Rows.Count;
				if (num2 > 0)
				{
					cls.Log_Registra("Exportação Bravo - " + mes + "/" + ano + " | " + num2 + " Lançamentos", ref rtLog, ref maksCNPJ, ref lblStatus);
				}
				pgStatus.Maximum = num2;
				pgStatus.Value = 0;
			}
			catch (Exception)
			{
			}
			// Sorting goes through a copy made from the default view. If it fails, for example
			// because there is no DOCUMENTO column, the rows keep their original order.
			DataTable dataTable = dsRegistroArquivos.Tables[0];
			try
			{
				DataView defaultView = dataTable.DefaultView;
				defaultView.Sort = "DOCUMENTO ASC";
				dataTable = defaultView.ToTable();
			}
			catch (Exception)
			{
			}
			foreach (DataRow row in dataTable.Rows)
			{
				// The bar's maximum follows the row count of the sorted table.
				if (pgStatus.Maximum != dataTable.Rows.Count)
				{
					pgStatus.Maximum = dataTable.Rows.Count;
				}
				pgStatus.Value++;
				Application.DoEvents();
				text2 = row["data_conciliacao"].ToString();
				double num3 = Convert.ToDouble(row["valor"].ToString().Substring(0, row["valor"].ToString().Length - 2) + "," + row["valor"].ToString().Substring(row["valor"].ToString().Length - 2, 2));
				string text5 = row["HISTORICO"].ToString();
				// The fields are DIA, MES and ANO with spaces removed, then the debit account
				// padded or cut to 10. The credit account is also cut to 10, since the 14 blanks
				// added are trimmed back to 10.
				text += (row["DIA"].ToString() + row["MES"].ToString() + row["ANO"].ToString()).Replace(" ", "");
				text = text + (row["DEVEDORA"].ToString() + new string(' ', 10)).Substring(0, 10);
				text = text + (row["CREDORA"].ToString() + new string(' ', 14)).Substring(0, 10);
				// Document numbers, spaces removed, are zero-padded on the left to 11 characters.
				// Numbers longer than 11 characters are written as 11 zeros.
				int num4 = 11 - row["DOCUMENTO"].ToString().Replace(" ", "").Length;
				text = ((num4 < 0) ? (text + new string('0', 11)) : (text + (new string('0', num4) + row["DOCUMENTO"].ToString().Replace(" ", "")).Substring(0, 11)));
				// The history passes through SemFormatacao and is padded or cut to 100 characters.
				text = text + (cls.SemFormatacao(text5) + new string(' ', 100)).Substring(0, 100);
				// The value is formatted to 17 characters and loses its separator and sign,
				// leaving 16 digits, so 123.45 becomes 0000000000012345.
				text += num3.ToString("00000000000000.00").Replace(".", "").Replace(",", "")
					.Replace("-", "");
				text += "\r\n";
				text3 = row["MES"].ToString();
				text4 = row["ANO"].ToString();
				num++;
			}
			if (!(text != ""))
			{
				return;
			}
			// The folder comes from the last sorted row's MES and ANO; non-numeric values throw,
			// and the handler below logs them.
			strCaminho = txtLocalSistema.Text + "\\intg\\Contabil\\Lancamentos\\" + strCNPJ + "\\" + Convert.ToInt32(text4).ToString("0000") + Convert.ToInt32(text3).ToString("00") + "\\";
			try
			{
				if (!Directory.Exists(strCaminho))
				{
					Directory.CreateDirectory(strCaminho);
				}
			}
			catch (Exception)
			{
			}
			if (!File.Exists(strCaminho + strFile))
			{
				File.WriteAllText(strCaminho + strFile, RemoverAcentos(text));
				cls.Log_Registra("Arq. Contabil | " + strFile + " |  OK  | " + strCaminho + strFile, ref rtLog, ref maksCNPJ, ref lblStatus);
			}
			else
			{
				cls.Log_Registra("Arq. Contabil | " + strFile + " |  Já existe no diretorio: " + strCaminho + strFile + ", caso deseje baixar novamente, exclua primeiro o arquivo e sincronize novamente!", ref rtLog, ref maksCNPJ, ref lblStatus);
			}
		}
		catch (Exception ex8)
		{
			cls.Log_Registra("Arq. Contabil | " + strFile + " |  ERRO  | " + ex8.Message, ref rtLog, ref maksCNPJ, ref lblStatus);
		}
	}
}
