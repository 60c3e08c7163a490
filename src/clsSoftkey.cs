/*
 * Derives a machine-bound key string from the ProcessorId that WMI reports for the first
 * processor. Softkey calls Processador and appends a fixed suffix. It then turns every character
 * into its decimal character code and reverses the resulting digit string. Finally it folds each
 * run of eight digits into one character forced into the digit or uppercase letter range,
 * prefixing the result with EF.
 */
using System;
using System.Management;

namespace velviza
{
    class clsSoftkey
    {
        public string Softkey()
        {
            string p = Processador();
            string S = "Jaldeza";
            string Concat = p + S;

            //Remove espaços e prefixa EF
            Concat = "EF" + Concat.Replace(" ", "");

            //Trocar letras por numeros
            string numeros = "";
            // Each character becomes its code written in decimal, so 'E' gives 69 and 'F' gives
            // 70, which means every character contributes two or three digits.
            foreach (char c in Concat)
            {
                numeros += Convert.ToInt32(c).ToString();
            }

            //Verter
            string reverso = "";
            for (int i = numeros.Length; i > 0; i--)
            {
                reverso += numeros.Substring(i - 1, 1);
            }

            //Gerar Nova Chave com base nas novas regras
            string NumeroParaLetra = "EF";
            // Each pass consumes eight digits: the seven post-increments plus the loop's own
            // increment advance i by eight. Positions past the end are padded with 0, so a final
            // chunk of 12 reads as 12000000, and exactly one character is appended per chunk.
            for (int i = 0; i < reverso.Length; i++)
            {
                string n1 = (i >= reverso.Length) ? "0" : reverso.Substring(i++, 1);
                string n2 = (i >= reverso.Length) ? "0" : reverso.Substring(i++, 1);
                string n3 = (i >= reverso.Length) ? "0" : reverso.Substring(i++, 1);
                string n4 = (i >= reverso.Length) ? "0" : reverso.Substring(i++, 1);
                string n5 = (i >= reverso.Length) ? "0" : reverso.Substring(i++, 1);
                string n6 = (i >= reverso.Length) ? "0" : reverso.Substring(i++, 1);
                string n7 = (i >= reverso.Length) ? "0" : reverso.Substring(i++, 1);
                string n8 = (i >= reverso.Length) ? "0" : reverso.Substring(i, 1);

                string n = n1 + n2 + n3 + n4 + n5 + n6 + n7 + n8;

                //convete em numero
                int IntN = Convert.ToInt32(n);

                //teste pra tentar cair numa letra
                if (IntN > 400) IntN /= 5;
                // The divisions apply in sequence and each sees the result of the one before; for
                // a chunk value of 120 only the step above 100 applies, giving 60.
                if (IntN > 300) IntN /= 4;
                if (IntN > 200) IntN /= 3;
                if (IntN > 100) IntN /= 2;
                if (IntN > 90) IntN /= 2;

                // Adjusts the value until it is a digit code (48 to 57) or an uppercase letter
                // code (65 to 90). Below 48 it adds 15, from 58 to 64 it adds 10, and above 90 it
                // subtracts 30, so 60 from the example becomes 70, which is F. The loop ends
                // because values above 90 only fall, values below 48 rise into 48 to 62, and 58 to
                // 64 lands on 68 to 74.
                while (true)
                {
                    if (IntN < 48)
                    {
                        IntN += 15;
                        continue;
                    }
                    else if (IntN > 57 && IntN < 65)
                    {
                        IntN = IntN + 10;
                        continue;
                    }
                    else if (IntN > 90)
                    {
                        IntN = IntN - 30;
                        continue;
                    }

                    break;
                }

                NumeroParaLetra += Convert.ToChar(IntN).ToString();
            }

            return NumeroParaLetra.ToUpper();

        }

        /// <summary>
        /// Queries WMI's Win32_Processor and keeps only the first instance's ProcessorId; the
        /// result stays empty when the query yields no rows.
        /// </summary>
        public string Processador()
        {
            // Obtendo a colecção onde estão os dados do processador.
            ManagementObjectSearcher MOS = new ManagementObjectSearcher("Select ProcessorId From Win32_processor");
            ManagementObjectCollection MOC = MOS.Get();
            string ProcessadorId = "";

            //Percorrendo a colecção.
            foreach (ManagementObject MO in MOC)
            {
                ProcessadorId = MO["ProcessorId"].ToString();
                break;
            }
            return ProcessadorId;
        }
    }
}
