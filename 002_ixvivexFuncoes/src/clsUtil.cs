using System;

namespace _ixvivex.Funcoes
{
    #region MÉTODO PARA TRABALHAR COM STRING E DATETIME
    /// <summary>
    /// Classe utilitária que auxilia no manuseio das operações diárias, tais como conversão de tipos e
    /// processamento de dados.
    /// </summary>
    public class clsUtil
    {

        /// <summary>
        /// Método responsável por retorna a dia da semana por extenso.
        /// </summary>
        /// <param name="data">Data que será utilizada para extrair o dia da semana.</param>
        public string _ixvivexDiaExtenso(DateTime data)
        {
            // The array order must match the numeric values of DayOfWeek, with Sunday as 0 and
            // Saturday as 6, because the weekday's number is used directly as the index.
            string[] DiasSemana = {"Domingo","Segunda-Feira","Terça-Feira","Quarta-Feira","Quinta-Feira","Sexta-Feira","Sábado"};
            byte DiaSemana = 0;
            string NomeDiaSemana;
            try
            {
                // Each case stores the enum's own numeric value, so Monday gives index 1 and
                // "Segunda-Feira". The default branch leaves the index at 0, which is Sunday.
                switch (data.DayOfWeek)
                {
                    case DayOfWeek.Monday:
                        DiaSemana = Convert.ToByte(DayOfWeek.Monday);
                        break;
                    case DayOfWeek.Saturday:
                        DiaSemana = Convert.ToByte(DayOfWeek.Saturday);
                        break;
                    case DayOfWeek.Sunday:
                        DiaSemana = Convert.ToByte(DayOfWeek.Sunday);
                        break;
                    case DayOfWeek.Thursday:
                        DiaSemana = Convert.ToByte(DayOfWeek.Thursday);
                        break;
                    case DayOfWeek.Tuesday:
                        DiaSemana = Convert.ToByte(DayOfWeek.Tuesday);
                        break;
                    case DayOfWeek.Wednesday:
                        DiaSemana = Convert.ToByte(DayOfWeek.Wednesday);
                        break;
                    case DayOfWeek.Friday:
                        DiaSemana = Convert.ToByte(DayOfWeek.Friday);
                        break;
                    default:
                        break;
                }
                // Any failure in this block is rethrown as a generic Exception with a Portuguese
                // message, and the original exception is not kept.
                NomeDiaSemana = DiasSemana[DiaSemana];
            }
            catch(Exception){
            throw new Exception("Não possível retornar o dia da semana. Verifique se a data está no formato correto para ser convertido para DateTime.");
            }
             return NomeDiaSemana;

        }

        
        /// <summary>
        /// Método responsável por retorna o mês do ano por extenso.
        /// </summary>
        /// <param name="data">Data que será utilizada para extrair o mês do ano.</param>
        public string _ixvivexMesExtenso(DateTime data)
        {
            string[] MesesAno = { "Janeiro", "Fevereiro", "Março", "Abril", "Maio", "Junho", "Julho", "Agosto", "Setembro", "Outubro", "Novembro", "Dezembro" };
            
            string NomeMesAno;
            try
            {
                // DateTime.Month runs from 1 to 12, so subtracting 1 gives the zero-based index
                // into MesesAno, and 1 maps to "Janeiro".
                NomeMesAno = MesesAno[data.Month-1];
               
            }
                
            catch (Exception)
            {
                throw new Exception("Não possível retornar o mês do ano. Verifique se a data está no formato correto para ser convertido para DateTime.");
            }
            
           
            return NomeMesAno;

        }


        /// <summary>
        /// Método responável por retornar a data por extenso.
        /// </summary>
        /// <param name="data">Data que será formatada.</param>
        public string _ixvivexDataExtenso(DateTime data)
        {
            string Dia, Mes, Ano, DataExtenso;
            try
            {
                Dia = data.Day.ToString();
                Mes = this._ixvivexMesExtenso(data);
                Ano = data.Year.ToString();
                // The result has the form "day de Month de year". The day has no leading zero and
                // the month name comes from _ixvivexMesExtenso.
                DataExtenso = Dia + " de " + Mes + " de " + Ano;
            }
            catch (Exception)
            {
                throw new Exception("Não possível retornar a data por extenso. Verifique se a data está no formato correto para ser convertido para DateTime.");
            }
            
            return DataExtenso;
        }

        
        /// <summary>
        /// Método responsável por substituir os caracteres de acentuação de uma determinada string.
        /// </summary>
        public string _ixvivexRetiraAcentos(string Texto)
        {
            // The two strings are matched by position: the character at index i here is replaced
            // by the character at the same index in strSemAcentos. Both strings must keep the same
            // length and order when letters are added.
            string strAcentos = @"ÄÃÁÂÀäãáâàÉÊËÈéêëèÍÎÏÌíîïìÖÓÒÔÕöóôòõÜÛÚÙÜüúùûÇç";

            string strSemAcentos = @"AAAAAaaaaaEEEEeeeeIIIIiiiiOOOOOoooooUUUUUuuuuCc";

            // Each Replace runs over the whole text, so the cost grows with the number of mapped
            // characters times the text length. A null Texto throws NullReferenceException.
            for (int i = 0; i < strAcentos.Length; i++)
            {
                Texto = Texto.Replace(strAcentos[i].ToString(), strSemAcentos[i].ToString());
            }

            return Texto;
        }

        
        /// <summary>
        /// Método responsável por retirar caracter como barra, ponto e traço de uma determinada string.
        /// </summary>
        /// <param name="Valor">String que será processada.</param>
        public static  string _ixvivexRetiraChar(string Valor)
        {
            // Only these six punctuation characters are removed. Spaces and all other characters
            // stay in the result.
            Valor = Valor.Replace(".", "");
            Valor = Valor.Replace("-", "");
            Valor = Valor.Replace("/", "");
            Valor = Valor.Replace("(", "");
            Valor = Valor.Replace(")", "");
            Valor = Valor.Replace(",", "");
            return Valor;

        }

        
        /// <summary>
        /// Método responsável por formatar o cnpj/cpf.
        /// </summary>
        public static string _ixvivexFormataCnpjCpf(string CnpjCpf)
        {
            string CpfCnpj = "";
            string a, b, c, d;
            string a1, b1, c1, d1, e1;
            // An input of exactly 11 characters is treated as a CPF and 14 as a CNPJ. Any other
            // length returns an empty string. The input should contain digits only, without
            // separators.
            if (CnpjCpf.Length == 11)
            {
                a = CnpjCpf.Substring(0, 3);
                b = CnpjCpf.Substring(3, 3);
                c = CnpjCpf.Substring(6, 3);
                d = CnpjCpf.Substring(9, 2);
                // For example, "12345678901" becomes "123.456.789-01".
                CpfCnpj = a + "." + b + "." + c + "-" + d;
            }
            else if (CnpjCpf.Length == 14)
            {
                a1 = CnpjCpf.Substring(0, 2);
                b1 = CnpjCpf.Substring(2, 3);
                c1 = CnpjCpf.Substring(5, 3);
                d1 = CnpjCpf.Substring(8, 4);
                e1 = CnpjCpf.Substring(12, 2);
                // For example, "12345678000190" becomes "12.345.678/0001-90".
                CpfCnpj = a1 + "." + b1 + "." + c1 + "/" + d1 + "-" + e1;
            }
            return CpfCnpj;

        }

        
        /// <summary>
        /// Método responsável por truncar o valor de um determinado double.
        /// </summary>
        public static double _ixvivexTruncar(double valor)
        {
            // The value is cut to two decimals without rounding. For example, 12.345 becomes
            // 1234.5, then 1234, then 12.34. Math.Truncate goes toward zero, so -2.567 becomes
            // -2.56. The product is truncated as a decimal, which keeps 15 significant digits:
            // 0.29 * 100 is 28.999999999999996 as a double but 29 as a decimal.
            valor *= 100;
            valor = (double)Math.Truncate((decimal)valor);
            valor /= 100;
            return valor;
        }


        /// <summary>
        /// Método responsável por completar uma string à direita até o tamanho informado.
        /// </summary>
        /// <param name="text">Uma string que será processada.</param>
        /// <param name="with">Valor que será utilizado no processo de completar a string caso esta esteja abaixo do tamanho informado através do parametro 
        /// length.</param>
        /// <param name="length">Tamanho mínimo que a string deverá conter.</param>
        /// <returns>Retorna a string já processada.</returns>
        public static string Completar(string text, string with, int length)
        {
            return Completar(text, with, length, false);
        }


        /// <summary>
        /// Método responsável por completar uma string com zeros à esquerda até o tamanho informado.
        /// </summary>
        /// <param name="text">Uma string que será processada.</param>
        /// <param name="length">Tamanho mínimo que a string deverá conter.</param>
        /// <returns>Retorna a string já processada.</returns>
        public static string Completar(string text, int length)
        {
            // Pads on the left with "0". For example, ("42", 5) gives "00042".
            return Completar(text, "0", length, true);
        }


        /// <summary>
        ///    Método responsável por completar uma string até o tamanho informado.
        /// </summary>
        /// <param name="text">Uma string que será processada.</param>
        /// <param name="with">Valor que será utilizado no processo de completar a string caso esta esteja abaixo do tamanho informado através do parametro
        /// length.</param>
        /// <param name="length">Tamanho mínimo que a string deverá conter.</param>
        /// <param name="left">Caso true é informado o preenchimento acontecerá na parte esquerda da string.</param>
        public static string Completar(string text, string with, int length, bool left)
        {
            // From here on, length holds the number of repetitions still needed. If text is
            // already as long as requested or longer, the loops do not run and text is returned
            // unchanged, never shortened.
            length = length - text.Length;

            if (left)
            {
                for (int i = 0; i < length; i++)
                {
                    // The whole "with" string is added on each pass. A "with" longer than one
                    // character can therefore make the result longer than the requested length.
                    text = with + text;
                }
            }
            else
            {
                for (int i = 0; i < length; i++)
                {
                    text = text + with;
                }
            }

            return text;
        }


        #region enums para manipulação de datas

        /// <summary>
        /// Enumeração que trás todas as parametrizações de datas como Dia, Ano, Mês, etc.
        /// </summary>
        public enum DateInterval
        {
            Day,
            Hour,
            Minute,
            Month,
            Quarter,
            Second,
            Week,
            Year,
        };

        #endregion


        /// <summary>
        /// Método que calcula a diferença entre duas datas.
        /// </summary>
        /// <param name="Interval">Indica qual o tipo de intervalo que será utilizado para calcular a diferença entre as datas.
        /// Isto é configurado através da enumeração DateInterval.</param>
        /// <param name="StartDate">Data de início que será utilizada no cálculo que será efetuado. </param>
        /// <param name="EndDate">Data final que será utilizada no cálculo que será efetuado.</param>
        /// <returns>Retorna a diferença entre as datas informadas no formato informado através da enum DateInterval.</returns>
        public static Int64 DateDiff(DateInterval Interval, DateTime StartDate, DateTime EndDate)
        {
            Int64 lngDateDiffValue = 0;
            // The difference is EndDate minus StartDate, so it is negative when EndDate is
            // earlier. Both raw tick counts are used as they are, regardless of DateTimeKind.
            System.TimeSpan TS = new System.TimeSpan(EndDate.Ticks - StartDate.Ticks);

            switch (Interval)
            {
                case DateInterval.Day:
                    // TS.Days counts whole days only, so 1 day and 23 hours gives 1.
                    lngDateDiffValue = (long)TS.Days;
                    break;
                case DateInterval.Hour:
                    // Casting the fractional totals to long drops the fraction toward zero. For
                    // example, 90 minutes gives 1 hour.
                    lngDateDiffValue = (long)TS.TotalHours;
                    break;
                case DateInterval.Minute:
                    lngDateDiffValue = (long)TS.TotalMinutes;
                    break;
                case DateInterval.Month:
                    // A month is counted as a fixed 30 days. For example, 59 days gives 1 and 60
                    // days gives 2.
                    lngDateDiffValue = (long)(TS.Days / 30);
                    break;
                case DateInterval.Quarter:
                    // A quarter is counted as three 30-day months, so 89 days gives 0 and 90 days
                    // gives 1.
                    lngDateDiffValue = (long)((TS.Days / 30) / 3);
                    break;
                case DateInterval.Second:
                    lngDateDiffValue = (long)TS.TotalSeconds;
                    break;
                case DateInterval.Week:
                    lngDateDiffValue = (long)(TS.Days / 7);
                    break;
                case DateInterval.Year:
                    // A year is counted as a fixed 365 days, so 730 days gives 2 whatever leap
                    // days fall in between.
                    lngDateDiffValue = (long)(TS.Days / 365);
                    break;
            }

            return (lngDateDiffValue);
        }
    }
    #endregion
}
