/*
 * Checks Brazilian registration numbers (CPF, CNPJ and state registration) against their
 * check-digit rules. Each method first passes its input through clsUtil._ixvivexRetiraChar and
 * works only on the returned string. It then recomputes the check digits from weighted digit sums
 * and compares them with the digits typed. The CPF method replaces every exception with an
 * Exception carrying a Portuguese message. The CNPJ method lets exceptions from digit conversion
 * reach the caller, and the state-registration method turns every exception into false. Nothing is
 * shared between calls.
 */
using System;
using System.Security.Cryptography;
using System.Security;

namespace _ixvivex.Funcoes
{
    #region <<< Validações  >>>
    /// <summary>
    /// Class responsável pelas validações de campos de formulário.
    /// Ex. Validar CGC de pessoa jurídica, validar CPF de pessoa física,
    /// inscrição estadual.
    /// 
    /// DOCUMENTAÇÃO SOBRE IE
    /// http://www.testedeinscricaoestadual.com.br/funcoes.htm
    /// </summary>
    public class clsValidacao
    {
        /// <summary>
        /// Validar se o CPF está de acordo com a regra de cálculo de CPF
        /// </summary>
        /// <param name="CPF"></param>
        /// <returns></returns>
        public static bool _ixvivexValidaCPF(string CPF)
        {
            // Both catches throw a new Exception, so callers get either a bool or an Exception
            // with a Portuguese message, never the original exception type.
            try
            {

                // The argument is replaced by the string returned from clsUtil._ixvivexRetiraChar,
                // so every length and digit test below runs on that result.
                CPF = _ixvivex.Funcoes.clsUtil._ixvivexRetiraChar(CPF);

                // Repeated-digit strings have to be rejected here because each of them passes the
                // arithmetic below: for d repeated, both sums leave a remainder that yields d
                // again (and 0 for zeros).
                if ((CPF.Length != 11) || (CPF == "11111111111") || (CPF == "22222222222") || (CPF == "33333333333") || (CPF == "44444444444") || (CPF == "55555555555") || (CPF == "55555555555") || (CPF == "66666666666") || (CPF == "77777777777") || (CPF == "88888888888") || (CPF == "99999999999") || (CPF == "00000000000"))
                {
                    return false;
                }
                else
                {
                    String cpfF = CPF.Substring(0, 9);
                    String cpfS = CPF.Substring(9, 2);

                    int soma = 0;
                    int i;
                    for (i = 0; i < 9; i++)
                    {
                        // First check digit: the nine leading digits get weights 10 down to 2. For
                        // 11144477735 the sum is 10+9+8+28+24+20+28+21+14 = 162.
                        soma += Convert.ToInt32(CPF.Substring(i, 1)) * (10 - i);
                    }
                    int resto;
                    // 162 % 11 = 8, so resto = 3, which matches the tenth character. Remainders 1
                    // and 0 give 10 and 11, which the next test maps to 0.
                    resto = 11 - (soma % 11);
                    if ((resto == 10) || (resto == 11))
                    {
                        resto = 0;
                    }
                    // The method returns at the first mismatch, so the second digit is computed
                    // only after the first one has matched.
                    if (resto != Convert.ToInt32(CPF.Substring(9, 1)))
                    {
                        return false;
                    }
                    soma = 0;
                    int j;
                    for (j = 0; j < 10; j++)
                    {
                        // Second check digit: the first ten digits, including the already verified
                        // first check digit, get weights 11 down to 2. For the example the sum is
                        // 204, 204 % 11 = 6 and 11 - 6 = 5 matches the last character.
                        soma += Convert.ToInt32(CPF.Substring(j, 1)) * (11 - j);
                    }
                    resto = 11 - (soma % 11);
                    if ((resto == 10) || (resto == 11))
                    {
                        resto = 0;
                    }
                    if (resto != Convert.ToInt32(CPF.Substring(10, 1)))
                    {
                        return false;
                    }
                    return true;
                }
            }
            catch (FormatException)
            {
                // A FormatException here comes from Convert.ToInt32 meeting a non-digit character
                // among the 11 characters.
                throw new Exception("CPF no formato Inválido. Verifique a conversão do CPF se está correta.");
            }
            catch (Exception)
            {
                // Any other exception is replaced as well, with a shorter message and without the
                // original attached as inner exception.
                throw new Exception("CPF no formato Inválido.");
            }
        }

        /// <summary>
        /// Validar se o CNPJ está de acordo com a regra de cálculo
        /// </summary>
        /// <param name="cnpj"></param>
        /// <returns></returns>
        public static bool _ixvivexValidaCNPJ(string cnpj)
        {
            // As in the CPF check, the input is replaced by the result of
            // clsUtil._ixvivexRetiraChar. This method has no try, so exceptions from that call or
            // from digit conversion reach the caller.
            cnpj = _ixvivex.Funcoes.clsUtil._ixvivexRetiraChar(cnpj);

            // Only exactly 14 characters go on; the fixed Substring offsets below rely on that
            // length.
            if (cnpj.Length != 14)
                return false;

            String tempCnpj, caracter, digitos;
            int soma;
            int indexCnpj;
            int peso;

            switch (cnpj)
            {
                case "11111111111111":
                    return false;

                case "00000000000000":
                    return false;

                case "22222222222222":
                    return false;

                case "33333333333333":
                    return false;

                case "44444444444444":
                    return false;

                case "55555555555555":
                    return false;

                case "66666666666666":
                    return false;

                case "77777777777777":
                    return false;

                case "88888888888888":
                    return false;

                case "99999999999999":
                    return false;

                default:
                    // Separa os digitos verificadores
                    digitos = cnpj.Substring(12, 2);

                    // Separa os digitos a serem verificados
                    cnpj = cnpj.Substring(0, 12);
                    // At this point the two typed check digits are held as a string and cnpj has
                    // been cut to its 12 base digits.
                    soma = 0;
                    indexCnpj = 0;
                    peso = 2;

                    // Faz a soma dos digitos a serem verificados
                    for (indexCnpj = 11; indexCnpj >= 0; indexCnpj--)
                    {
                        caracter = cnpj.Substring(indexCnpj, 1);
                        // Convert.ToInt16 throws FormatException on a non-digit character, and
                        // nothing in this method catches it.
                        int digito = Convert.ToInt16(caracter);
                        // The weight is captured before it advances. Walking from the rightmost
                        // digit, the weights are therefore 2, 3, ..., 9 and then restart at 2. For
                        // base 112223330001 they read 5,4,3,2,9,8,7,6,5,4,3,2 from left to right,
                        // and the sum is 102.
                        int pesoDigito = peso;

                        peso = peso < 9 ? peso + 1 : 2;
                        soma += digito * pesoDigito;
                    }

                    // Encontra primeiro digito verificador

                    int mod1 = soma % 11;
                    // A remainder below 2 gives 0, otherwise 11 minus the remainder: 102 % 11 = 3,
                    // so digito1 = 8.
                    int digito1 = mod1 < 2 ? 0 : 11 - mod1;

                    // Encontra segundo digito verificador

                    soma = 0;
                    indexCnpj = 11;
                    // The reset restarts the second pass from the rightmost base digit with the
                    // same starting weight.
                    peso = 2;
                    for (indexCnpj = 11; indexCnpj >= 0; indexCnpj--)
                    {
                        caracter = cnpj.Substring(indexCnpj, 1);
                        int digito = Convert.ToInt16(caracter);

                        // Here the weight advances before it is used. The rightmost base digit
                        // therefore gets 3, the weights climb to 9 and then restart at 2, and
                        // weight 2 is left for digito1, which is added after the loop.
                        peso = peso < 9 ? peso + 1 : 2;
                        soma += digito * peso;
                    }
                    // For the example the loop sum is 104, and adding 2 × 8 gives 120. 120 % 11 =
                    // 10, so digito2 = 1 and the expected suffix is "81".
                    soma += (2 * digito1);
                    int mod2 = soma % 11;
                    int digito2 = mod2 < 2 ? 0 : 11 - mod2;

                    // Primeiro e segundo dígitos verificadores encontrados
                    tempCnpj = digito1.ToString() + digito2.ToString();

                    // Verifica dos dígitos confere!
                    return digitos == tempCnpj;
            }
        }

        /// <summary>
        /// Valida inscrição estadual.
        /// A SiglaEstado aceita a sigla do estado
        /// Ex. SP
        /// </summary>
        /// <param name="SiglaEstado"></param>
        /// <param name="Codigo"></param>
        /// <returns></returns>
        public static bool _ixvivexValidaInscricao(String SiglaEstado, String Codigo)
        {
            // Any exception in the branches is caught below and turned into false. This covers
            // Substring running past the end of a short code, a non-digit passed to
            // Convert.ToInt32 and a null SiglaEstado at ToUpper.
            try
            {
                // SiglaEstado is compared after ToUpper, so lower-case state codes match. Each
                // branch reads only the leading characters it needs from this string, so
                // characters beyond that length are not examined.
                Codigo = _ixvivex.Funcoes.clsUtil._ixvivexRetiraChar(Codigo);

                //<VALIDAR AC>
                if (SiglaEstado.ToUpper().Equals("AC"))
                {
                    String dig = "";

                    // AC reads 13 digits: 11 base digits, then two check digits at offsets 11 and
                    // 12.
                    String numero = Codigo.Substring(0, 11);
                    dig = Codigo.Substring(11, 2);
                    // Weights run 4, 3, 2 and then 9 down to 2, because a weight of 2 is set to 10
                    // just before the decrement.
                    int peso = 4;

                    int soma = 0;
                    for (int index = 0; index < numero.Length; index++)
                    {

                        soma += peso * Convert.ToInt32(numero[index].ToString());

                        if (peso == 2) { peso = 10; }
                        peso--;

                    }
                    int mod = soma % 11;
                    int diff = 11 - mod;

                    int dig1 = 0;
                    // 11 - mod is 10 or 11 when the remainder is 1 or 0, and both of those cases
                    // give a check digit of 0.
                    if ((diff != 10) && (diff != 11))
                    {
                        dig1 = diff;
                    }

                    // The second digit is computed over the 11 base digits plus dig1, with weights
                    // 5,4,3,2,9,...,2 from the same wrap rule.
                    peso = 5;

                    soma = 0;
                    numero = numero + dig1.ToString();

                    for (int index = 0; index < numero.Length; index++)
                    {

                        soma += peso * Convert.ToInt32(numero[index].ToString());

                        if (peso == 2)
                        { peso = 10; }

                        peso--;
                    }
                    mod = soma % 11;
                    diff = 11 - mod;

                    int dig2 = 0;
                    if ((diff != 10) && (diff != 11))
                    {
                        dig2 = diff;

                    }
                    String temp = dig1.ToString() + dig2.ToString();

                    // The two typed characters are compared as a string with the two computed
                    // digits joined together.
                    return (dig.Equals(temp));
                }
                //</VALIDAR AC>


                //<VALIDAR SE AL PB PA AC AM CE RN SC MS ES MA>
                else if (SiglaEstado.ToUpper().Equals("SE") ||
                         SiglaEstado.ToUpper().Equals("AL") ||
                         SiglaEstado.ToUpper().Equals("PB") ||
                         SiglaEstado.ToUpper().Equals("PA") ||
                         SiglaEstado.ToUpper().Equals("AC") ||
                         SiglaEstado.ToUpper().Equals("AM") ||
                         SiglaEstado.ToUpper().Equals("CE") ||
                         SiglaEstado.ToUpper().Equals("RN") ||
                         SiglaEstado.ToUpper().Equals("SC") ||
                         SiglaEstado.ToUpper().Equals("MS") ||
                         SiglaEstado.ToUpper().Equals("ES") ||
                         SiglaEstado.ToUpper().Equals("MA"))
                {
                    String dig = "";

                    // This branch reads nine digits: eight base digits weighted 9 down to 2, then
                    // one check digit.
                    String numero = Codigo.Substring(0, 8);
                    dig = Codigo.Substring(8, 1);
                    int peso = 9;

                    int soma = 0;
                    for (int index = 0; index < numero.Length; index++)
                    {
                        soma += peso * Convert.ToInt32(numero[index].ToString());
                        peso--;
                    }
                    int mod = soma % 11;
                    int diff = 11 - mod;

                    int digito = 0;
                    // Example: base 24000004 gives 18 + 32 + 8 = 58, 58 % 11 = 3, so the check
                    // digit must be 8. Remainders 0 and 1 give 0.
                    if ((diff != 10) && (diff != 11))
                    {
                        digito = diff;
                    }
                    // A non-digit in dig makes Convert.ToInt32 throw, and the outer catch turns
                    // that into false.
                    return (digito == Convert.ToInt32(dig));
                }

                //</VALIDAR SE AL PB PA AC AM CE RN SC MS ES MA>

                // <VALIDAR GO>
                else if (SiglaEstado.ToUpper().Equals("GO"))
                {
                    String dig = "";

                    String numero = Codigo.Substring(0, 8);
                    dig = Codigo.Substring(8, 1);

                    // For this one base a check digit of 0 or 1 is accepted at once; with any
                    // other digit the base still goes through the general rule below.
                    if (numero == "11094402")
                    {
                        if ((dig == "1") || (dig == "0"))
                            return true;
                    }

                    int peso = 9;

                    int soma = 0;
                    for (int index = 0; index < numero.Length; index++)
                    {
                        soma += peso * Convert.ToInt32(numero[index].ToString());

                        peso--;
                    }

                    // The digit follows from mod. A remainder of 0 needs 0. A remainder of 1 needs
                    // 1 when the base lies in 10103105..10119997 and 0 outside that range. Any
                    // other remainder needs 11 - mod.
                    int mod = soma % 11;

                    if ((mod == 0) && (dig == "0"))
                        return true;

                    if (((mod == 1) && ((Convert.ToInt32(numero) >= 10103105) && (Convert.ToInt32(numero) <= 10119997))))
                    {
                        if (dig == "1")
                            return true;
                    }
                    if (((mod == 1) && ((Convert.ToInt32(numero) < 10103105) || (Convert.ToInt32(numero) > 10119997))))
                    {
                        if (dig == "0")
                            return true;
                    }

                    // When none of these cases returns true, the branch ends and the method
                    // reaches the final return false.
                    if ((mod != 1) && (mod != 0) && (Convert.ToInt32(dig) == (11 - mod)))
                    {
                        return true;
                    }

                }
                // </VALIDAR GO>

                // <VALIDAR PE>
                else if (SiglaEstado.ToUpper().Equals("PE"))
                {
                    String dig = "";

                    // PE reads 14 digits: 13 base digits and one check digit.
                    String numero = Codigo.Substring(0, 13);
                    dig = Codigo.Substring(13, 1);
                    int peso = 5;

                    int soma = 0;
                    for (int index = 0; index < numero.Length; index++)
                    {

                        soma += peso * Convert.ToInt32(numero[index].ToString());

                        // This branch wraps at 1 instead of 2, giving the weights
                        // 5,4,3,2,1,9,8,7,6,5,4,3,2 for the 13 base digits.
                        if (peso == 1)
                        {
                            peso = 10;
                        }
                        peso--;
                    }
                    int mod = soma % 11;
                    int diff = 11 - mod;

                    // diff is 10 or 11 when the remainder is 1 or 0 and is reduced to 0 or 1; any
                    // smaller diff is the digit itself.
                    if (diff > 9)
                    {
                        diff -= 10;

                        if (dig == diff.ToString())
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (dig == diff.ToString())
                        {
                            return true;
                        }
                    }
                }
                // </VALIDAR PE>

                // <VALIDAR AP>
                else if (SiglaEstado.ToUpper().Equals("AP"))
                {
                    String prefixo = "";
                    prefixo = Codigo.Substring(0, 2);
                    // The base is the first eight digits with the prefix included, and the ninth
                    // digit is the check digit. Codes not starting with 03 are rejected before any
                    // arithmetic.
                    String numero = Codigo.Substring(0, 8);
                    String digito = Codigo.Substring(8, 1);
                    int p = 0;
                    int d = 0;

                    if (prefixo != "03")
                    {
                        return false;
                    }

                    int peso = 9;
                    int soma = 0;

                    // The base value selects an offset p, added to the sum, and a digit d, used
                    // when 11 - mod is 11. 3000001..3017000 gives p 5 and d 0, and
                    // 3017001..3019022 gives p 9 and d 1. From 3019023 up, and for 3000000, both
                    // stay 0.
                    if ((Convert.ToInt32(numero) >= 3000001) && (Convert.ToInt32(numero) <= 3017000))
                    {
                        p = 5;
                        d = 0;
                    }
                    else if ((Convert.ToInt32(numero) >= 3017001) && (Convert.ToInt32(numero) <= 3019022))
                    {
                        p = 9;
                        d = 1;
                    }
                    else if ((Convert.ToInt32(numero) >= 3019023))
                    {
                        p = 0;
                        d = 0;
                    }

                    for (int i = 0; i < numero.Length; i++)
                    {
                        soma += peso * Convert.ToInt32(numero[i].ToString());
                        peso--;
                    }
                    // p is added after the weights 9 down to 2 have been applied to the eight
                    // digits.
                    soma += p;
                    int mod = soma % 11;
                    int diff = 11 - mod;

                    // An 11 - mod of 10 needs digit 0, and 11 needs d. Any other value is the
                    // digit itself.
                    if (diff == 10)
                    {
                        if (digito == "0")
                        {
                            return true;
                        }
                    }
                    else if (diff == 11)
                    {
                        if (digito == d.ToString())
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (digito == diff.ToString())
                        {
                            return true;
                        }
                    }
                }
                // </VALIDAR AP>

                //<VALIDAR RO>
                else if (SiglaEstado.ToUpper().Equals("RO"))
                {
                    String dig = "";

                    // RO reads 14 digits: 13 base digits weighted 6,5,4,3,2 and then 9 down to 2,
                    // followed by one check digit.
                    String numero = Codigo.Substring(0, 13);
                    dig = Codigo.Substring(13, 1);
                    int peso = 6;

                    int soma = 0;

                    for (int index = 0; index < numero.Length; index++)
                    {
                        soma += peso * Convert.ToInt32(numero[index].ToString());

                        if (peso == 2) { peso = 10; }
                        peso--;
                    }
                    int mod = soma % 11;
                    int diff = 11 - mod;

                    // Values of 10 and 11 become 0 and 1 by subtracting 10.
                    if (diff == 10 || diff == 11)
                    {
                        diff -= 10;
                        if (dig == diff.ToString())
                        {
                            return true;
                        }
                    }
                    else if (dig == diff.ToString())
                    {
                        return true;
                    }
                }
                //</VALIDAR RO>

                //<VALIDAR DF>
                else if (SiglaEstado.ToUpper().Equals("DF"))
                {
                    String prefixo = "";
                    prefixo = Codigo.Substring(0, 2);

                    // DF uses the same weight pattern and zero rule as AC, over 11 base digits and
                    // two check digits, but the code must also start with 07.
                    String numero = Codigo.Substring(0, 11);
                    String digito = Codigo.Substring(11, 2);

                    if (prefixo != "07")
                    {
                        return false;
                    }

                    int peso = 4;
                    int soma = 0;

                    int digito1 = 0;
                    int digito2 = 0;

                    for (int i = 0; i < numero.Length; i++)
                    {
                        soma += peso * Convert.ToInt32(numero[i].ToString());
                        if (peso == 2)
                        {
                            peso = 10;
                        }
                        peso--;
                    }
                    int mod = soma % 11;
                    int diff = 11 - mod;

                    if (diff == 10 || diff == 11)
                    {
                        digito1 = 0;
                    }
                    else
                    {
                        digito1 = diff;
                    }
                    // The first computed digit is appended before the second pass, which then
                    // weights 12 digits 5,4,3,2,9,...,2.
                    numero += digito1.ToString();

                    peso = 5;
                    soma = 0;

                    for (int i = 0; i < numero.Length; i++)
                    {
                        soma += peso * Convert.ToInt32(numero[i].ToString());

                        if (peso == 2)
                        {
                            peso = 10;
                        }
                        peso--;
                    }
                    mod = soma % 11;
                    diff = 11 - mod;

                    if (diff == 10 || diff == 11)
                    {
                        digito2 = 0;
                    }
                    else
                    {
                        digito2 = diff;
                    }

                    if (digito == digito1.ToString() + digito2.ToString())
                    {
                        return true;
                    }
                }
                //</VALIDAR DF>

                //<VALIDAR PR>
                else if (SiglaEstado.ToUpper().Equals("PR"))
                {
                    String dig = "";

                    // PR reads ten digits: eight base digits and two check digits.
                    String numero = Codigo.Substring(0, 8);
                    dig = Codigo.Substring(8, 2);
                    int digito1 = 0;
                    // The weights wrap from 2 back to 7. The first digit uses 3,2,7,6,5,4,3,2, and
                    // the second uses 4,3,2,7,6,5,4,3,2 over nine digits.
                    int peso = 3;

                    int soma = 0;
                    for (int i = 0; i < numero.Length; i++)
                    {
                        soma += peso * Convert.ToInt32(numero[i].ToString());
                        if (peso == 2)
                        {
                            peso = 8;
                        }
                        peso--;
                    }
                    int mod = soma % 11;
                    int diff = 11 - mod;

                    // Remainders 0 and 1 give 0, otherwise the digit is 11 - mod; the second digit
                    // below follows the same rule.
                    digito1 = (mod == 0 || mod == 1) ? 0 : diff;
                    numero += digito1.ToString();

                    peso = 4;
                    soma = 0;

                    for (int i = 0; i < numero.Length; i++)
                    {
                        soma += peso * Convert.ToInt32(numero[i].ToString());

                        if (peso == 2)
                        {
                            peso = 8;
                        }
                        peso--;
                    }
                    mod = soma % 11;

                    int digito2 = 0;

                    if (mod == 1 || mod == 0)
                    {
                        digito2 = 0;
                    }
                    else
                    {
                        digito2 = 11 - mod;
                    }

                    if (dig == digito1.ToString() + digito2.ToString())
                    {
                        return true;
                    }
                }
                //</VALIDAR PR>

                //<VALIDAR RR>
                else if (SiglaEstado.ToUpper().Equals("RR"))
                {
                    String dig = "";

                    String numero = Codigo.Substring(0, 8);
                    dig = Codigo.Substring(8, 1);
                    // RR weights its eight base digits 1 through 8 and uses the sum modulo 9
                    // directly as the check digit, so no remainder needs mapping.
                    int peso = 1;

                    int soma = 0;
                    for (int i = 0; i < numero.Length; i++)
                    {
                        soma += peso * Convert.ToInt32(numero[i].ToString());
                        peso++;

                    }
                    int mod = soma % 9;
                    if (dig == mod.ToString())
                    {
                        return true;
                    }
                }
                //</VALIDAR RR>


                //<VALIDAR MT>
                else if (SiglaEstado.ToUpper().Equals("MT"))
                {
                    String dig = "";

                    // MT reads 11 digits: ten base digits weighted 3, 2 and then 9 down to 2,
                    // followed by one check digit.
                    String numero = Codigo.Substring(0, 10);
                    dig = Codigo.Substring(10, 1);
                    int peso = 3;

                    int soma = 0;
                    for (int i = 0; i < numero.Length; i++)
                    {
                        soma += peso * Convert.ToInt32(numero[i].ToString());
                        if (peso == 2)
                        {
                            peso = 10;
                        }
                        peso--;

                    }
                    int mod = soma % 11;
                    int diff = 11 - mod;

                    // A remainder of 0 or 1 needs digit 0; any other remainder needs 11 - mod.
                    if (mod == 0 || mod == 1)
                    {
                        if (dig == "0")
                        {
                            return true;
                        }
                    }
                    else if (dig == diff.ToString())
                    {
                        return true;
                    }
                }
                //</VALIDAR MT>


                //<VALIDAR RJ>
                else if (SiglaEstado.ToUpper().Equals("RJ"))
                {
                    String dig = "";

                    // RJ reads eight digits. The first base digit is weighted 2, after which the
                    // weight wraps to 7 and falls to 2 over the other six.
                    String numero = Codigo.Substring(0, 7);
                    dig = Codigo.Substring(7, 1);
                    int peso = 2;

                    int soma = 0;
                    for (int i = 0; i < numero.Length; i++)
                    {
                        soma += peso * Convert.ToInt32(numero[i].ToString());
                        if (peso == 2)
                        {
                            peso = 8;
                        }
                        peso--;

                    }
                    int mod = soma % 11;
                    int diff = 11 - mod;

                    // A remainder of 0 or 1 needs 0; any other remainder needs 11 - mod.
                    if (mod <= 1)
                    {
                        if (dig == "0")
                        {
                            return true;
                        }
                    }
                    else if (dig == diff.ToString())
                    {
                        return true;
                    }
                }
                //</VALIDAR RJ>

                //<VALIDAR MG>
                else if (SiglaEstado.ToUpper().Equals("MG"))
                {
                    String dig = "";

                    String numero = Codigo.Substring(0, 11);
                    String digito = Codigo.Substring(11, 2);

                    int peso = 0;
                    int cont = 1;
                    int soma = 0;
                    int digito1 = 0;

                    // A 0 is inserted after the third digit, giving 12 characters for the first
                    // check digit. The plain 11 base digits are used for the second.
                    dig = Codigo.Substring(0, 3) + "0" + Codigo.Substring(3, 8);

                    String temp = "";

                    for (int i = 0; i < dig.Length; i++)
                    {
                        // Multipliers alternate 1, 2, 1, 2, because at 1 the counter is set to 3
                        // before the decrement. The decimal digits of each product are added
                        // separately, so 2 × 7 = 14 adds 1 + 4 = 5.
                        peso = cont * Convert.ToInt32(dig[i].ToString());
                        temp = peso.ToString();
                        for (int j = 0; j < temp.Length; j++)
                        {
                            soma += Convert.ToInt32(temp[j].ToString());
                        }
                        if (cont == 1)
                        {
                            cont = 3;
                        }
                        cont--;
                    }
                    // This rounds soma up to the next multiple of ten strictly above it: soma 47
                    // gives 57 - 7 = 50.
                    int dezena = soma + 10;

                    int dez = Convert.ToInt32(soma.ToString().Substring(soma.ToString().Length - 1, 1));

                    dezena -= dez;

                    // For 47 this is (50 - 47) % 10 = 3. A soma already ending in 0 gives 10 % 10
                    // = 0.
                    digito1 = (dezena - soma) % 10;

                    cont = 3;
                    soma = 0;
                    numero = numero + digito1.ToString();

                    // The second digit uses 12 digits (the 11 base digits plus digito1) with
                    // weights 3, 2 and then 11 down to 2, wrapping when the counter reaches 2.
                    for (int i = 0; i < numero.Length; i++)
                    {
                        soma += cont * Convert.ToInt32(numero[i].ToString());
                        if (cont == 2)
                        {
                            cont = 12;
                        }
                        cont--;
                    }
                    int mod = soma % 11;
                    int diff = 11 - mod;

                    int digito2 = 0;

                    if (mod == 0 || mod == 1)
                    {
                        digito2 = 0;
                    }
                    else
                    {
                        digito2 = diff;
                    }

                    if (digito == digito1.ToString() + digito2.ToString())
                    {
                        return true;
                    }
                }
                //</VALIDAR MG>

                //<VALIDAR SP>
                else if (SiglaEstado.ToUpper().Equals("SP"))
                {
                    // Pega os 12 primeiros caracteres da inscrição
                    String inscricaoEstadual = Codigo.Substring(0, 12);

                    #region Confere o dígito da inscrição Estadual

                    // The first check digit is the ninth character. The first eight digits are
                    // weighted 1,3,4,5,6,7,8,10, and the remainder modulo 11 itself is the digit.
                    int soma = 0;
                    int[] multiplicador = new int[8] { 1, 3, 4, 5, 6, 7, 8, 10 }; // São 8 dígitos os da frente

                    for (int x = 0; x <= 7; x++)
                    {
                        soma = soma + (Convert.ToInt32(inscricaoEstadual.Substring(x, 1)) * multiplicador[x]);
                    }

                    int resto = soma % 11;

                    // Unlike the other states, the remainder is used directly, and only a
                    // remainder of 10 is mapped to 0.
                    if (resto >= 10) resto = 0;

                    // Remonta a Inscrição Estadual com o primeiro dígito
                    String validaIE = inscricaoEstadual.Substring(0, 8) + resto.ToString() + inscricaoEstadual.Substring(9, 2);

                    #endregion

                    #region Confere o dígito da inscrição Estadual

                    // validaIE now holds the first eight typed digits, the computed ninth and the
                    // typed tenth and eleventh. The second digit is taken from the first 11 typed
                    // characters, including the typed ninth, with weights 3,2,10 down to 2.
                    soma = 0;

                    int[] multiplicador2 = new int[11]; // São 11 dígitos
                    multiplicador2[0] = 3;
                    multiplicador2[1] = 2;
                    multiplicador2[2] = 10;
                    multiplicador2[3] = 9;
                    multiplicador2[4] = 8;
                    multiplicador2[5] = 7;
                    multiplicador2[6] = 6;
                    multiplicador2[7] = 5;
                    multiplicador2[8] = 4;
                    multiplicador2[9] = 3;
                    multiplicador2[10] = 2;

                    for (int x = 0; x <= 10; x++)
                    {
                        soma = soma + (Convert.ToInt32(inscricaoEstadual.Substring(x, 1)) * multiplicador2[x]);
                    }

                    resto = (soma % 11);

                    if (resto >= 10) resto = 0;

                    // Adiciona o último referente ao Segundo código
                    validaIE = validaIE + resto.ToString();
                    #endregion

                    // Comparing the rebuilt 12 characters with the typed ones checks both digits
                    // at once: a wrong ninth or twelfth character makes the strings differ.
                    if (validaIE == inscricaoEstadual)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                //</VALIDAR SP>

                //<VALIDAR BA>
                else if (SiglaEstado.ToUpper().Equals("BA"))
                {
                    String dig = "";

                    // BA reads eight digits: six base digits, then two check digits. The check
                    // digit in the last position is computed first, from the base alone.
                    String numero = Codigo.Substring(0, 6);
                    dig = Codigo.Substring(6, 2);
                    int peso = 7;
                    int digito2 = 0;

                    int soma = 0;

                    // A leading 6, 7 or 9 selects modulus 11, and any other leading digit selects
                    // modulus 10. Both paths weight the six base digits 7 down to 2.
                    if (Codigo.Substring(0, 1) == "6" || Codigo.Substring(0, 1) == "7" || Codigo.Substring(0, 1) == "9")
                    {
                        for (int index = 0; index < numero.Length; index++)
                        {
                            soma += peso * Convert.ToInt32(numero[index].ToString());
                            peso--;
                        }
                        int mod = soma % 11;
                        int diff = 11 - mod;

                        if (mod == 0 || mod == 1)
                        {
                            digito2 = 0;
                        }
                        else
                        {
                            digito2 = diff;
                        }

                        // digito2 is appended so that the second pass weights seven digits 8 down
                        // to 2 to get digito1, which is the first of the two typed check digits.
                        numero = numero + digito2.ToString();

                        peso = 8;

                        soma = 0;

                        for (int index = 0; index < numero.Length; index++)
                        {
                            soma += peso * Convert.ToInt32(numero[index].ToString());
                            peso--;
                        }
                        mod = soma % 11;
                        diff = 11 - mod;

                        int digito1 = (mod == 0 || mod == 1) ? 0 : diff;

                        if (dig == digito1.ToString() + digito2.ToString())
                        {
                            return true;
                        }
                    }
                    else
                    {
                        peso = 7;
                        soma = 0;
                        for (int index = 0; index < numero.Length; index++)
                        {
                            soma += peso * Convert.ToInt32(numero[index].ToString());
                            peso--;
                        }
                        // Under modulus 10 a remainder of 0 gives 0, otherwise the digit is 10 -
                        // mod.
                        int mod = soma % 10;
                        int diff = 10 - mod;

                        if (mod == 0)
                        {
                            digito2 = 0;
                        }
                        else
                        {
                            digito2 = diff;
                        }
                        numero = numero + digito2.ToString();
                        peso = 8;
                        soma = 0;

                        for (int index = 0; index < numero.Length; index++)
                        {
                            soma += peso * Convert.ToInt32(numero[index].ToString());
                            peso--;
                        }
                        mod = soma % 10;
                        diff = 10 - mod;

                        int digito1 = (mod == 0) ? 0 : diff;

                        if (dig == digito1.ToString() + digito2.ToString())
                        {
                            return true;
                        }
                    }
                }
                //</VALIDAR BA>

            }
            catch (Exception)
            {
                // An exception in any branch is reported as an invalid registration rather than
                // passed on.
                return false;
            }

            // This is reached for an unrecognised SiglaEstado and for every branch whose checks
            // did not return true.
            return false;
        }

    }

    #endregion

}
