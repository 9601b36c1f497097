/*
 * Spells a money amount in uppercase Portuguese words for reais and centavos. SetNumero rounds the
 * amount to cents and splits it into a list of groups, lowest first: cents, then units, thousands,
 * millions and so on, three digits each. ToString walks the groups from highest down to units and
 * turns each into words with its scale name through NumToString. It joins them with E, adds the
 * currency word and finally the cents. Helper predicates read the shared group list to choose DE,
 * the H prefix and REAL or REAIS.
 */
using System;
using System.Text;
using System.Collections;

namespace _ixvivex.Util
{
    public class ValorPorExtenso
    {
        /// <summary>
        /// Group values as boxed ints, lowest first: index 0 holds cents (0 to 99), index 1 units
        /// (0 to 999), index 2 thousands, and so on. With the parameterless constructor the list
        /// stays empty, so ToString, which reads index 0, throws until SetNumero runs.
        /// </summary>
        private ArrayList numeroLista;
        /// <summary>
        /// Remaining amount in cents while SetNumero splits it; AddRemainder divides it down to
        /// zero.
        /// </summary>
        private long num;
        /// <summary>
        /// Scale names, singular then plural, indexed by group position; row 0 names the cents, and
        /// row 1 is empty because units carry no scale word.
        /// </summary>
        private static readonly string[,] qualificadores =
        {
                {"CENTAVO", "CENTAVOS"},
                {"", ""},
                {"MIL", "MIL"},
                {"MILHÃO", "MILHÕES"}, 
                {"BILHÃO", "BILHÕES"},
                {"TRILHÃO", "TRILHÕES"}, 
                {"QUATRILHÃO", "QUATRILHÕES"},
                {"QUINTILHÃO", "QUINTILHÕES"}, 
                {"SEXTILHÃO", "SEXTILHÕES"}, 
                {"SETILHÃO", "SETILHÕES"},
                {"OCTILHÃO", "OCTILHÕES"}, 
                {"NONILHÃO", "NONILHÕES"}, 
                {"DECILHÃO", "DECILHÕES"}
        };

        /// <summary>
        /// Row 0 spells 0 to 19 and row 1 the tens from twenty, at index tens minus 2. In row 2
        /// (hundreds), index 0 is the exact hundred and index 1 the hundred followed by more
        /// digits.
        /// </summary>
        private static readonly string[,] numeros =
        {
                {"ZERO", "UM", "DOIS", "TRÊS", "QUATRO", "CINCO", "SEIS", "SETE", "OITO", "NOVE", "DEZ", "ONZE", "DOZE", "TREZE", "QUATORZE", "QUINZE", "DEZESSEIS", "DEZESSETE", "DEZOITO", "DEZENOVE"},
                {"VINTE", "TRINTA", "QUARENTA", "CINQÜENTA", "SESSENTA", "SETENTA", "OITENTA", "NOVENTA", null, null, null, null, null, null, null, null, null, null, null, null},
                {"CEM", "CENTO", "DUZENTOS", "TREZENTOS", "QUATROCENTOS", "QUINHENTOS", "SEISCENTOS", "SETECENTOS", "OITOCENTOS", "NOVECENTOS", null, null, null, null, null, null, null, null, null, null}
        };

        public ValorPorExtenso()
        {
            numeroLista = new System.Collections.ArrayList();
        }
        public ValorPorExtenso(decimal dec)
        {
            numeroLista = new System.Collections.ArrayList();
            SetNumero(dec);
        }
        public void SetNumero(decimal dec)
        {
            // The amount is rounded to cents and converted to an integer count of cents;
            // Convert.ToInt64 throws for amounts above about 92 quadrillion.
            dec = decimal.Round(dec, 2);
            // Decimal.Round uses banker's rounding by default, so 0.125 becomes 0.12 before
            // scaling to 12 cents.
            dec *= 100;

            num = Convert.ToInt64(dec);
            numeroLista.Clear();
            // A zero amount still gets a cents group and a units group so ToString can index both;
            // ToString then returns an empty string.
            if (num == 0)
            {
                numeroLista.Add(0);
                numeroLista.Add(0);
                return;
            }


            // Example: 1234.56 becomes 123456 cents; this step stores 56, then the loop stores 234
            // and 1, giving [56, 234, 1].
            AddRemainder(100); // add os centavos

            while (num != 0)
            {
                AddRemainder(1000);
            }
        }

        private void AddRemainder(int divisor)
        {
            long division = num / divisor;
            int remainder =
            (int)(num % divisor);

            numeroLista.Add(remainder);
            num = division;
        }

        private bool TemMaisGrupos(int ps)
        {
            for (; ps > 0; ps--)
            {
                if ((int)(numeroLista[ps]) != 0 && (!TemMaisGrupos(ps - 1)))
                {
                    return true;
                }
            }
            return true;
        }

        private bool EhPrimeiroGrupoUm()
        {
            if ((int)(numeroLista[numeroLista.Count - 1]) == 1)
                return true;
            return false;
        }

        private bool EhUltimoGrupo(int ps)
        {
            if ((ps > 0) && ((int)(numeroLista[ps]) != 0))
                return true;
            return !TemMaisGrupos(ps - 1);
        }

        /// <summary>
        /// Index 0 (cents) and indexes past the end count as zero, so cents never trigger the E
        /// between reais groups.
        /// </summary>
        private bool EhGrupoZero(int ps)
        {
            if ((ps <= 0) || (ps >= numeroLista.Count))
                return true;
            return ((int)(numeroLista[ps]) == 0);
        }

        /// <summary>
        /// True when units and thousands are zero and exactly one group above them is nonzero;
        /// cents are not checked. For example, 1000000 gives [0, 0, 0, 1], so ToString produces HUM
        /// MILHÃO DE REAIS.
        /// </summary>
        private bool EhUnicoGrupo()
        {
            if (numeroLista.Count <= 3)
                return false;
            if ((!EhGrupoZero(1)) || (!EhGrupoZero(2)))
                return false;
            bool temGrupo = false;
            for (int i = 3; i < numeroLista.Count; i++)
                if ((int)(numeroLista[i]) != 0)
                    if (temGrupo)
                        return false;
                    else
                        temGrupo = true;
            return true;
        }

        /// <summary>
        /// Spells one group of 0 to 999, then its scale word, which is singular only when the group
        /// is exactly 1; zero gives an empty string. Example: 342 splits into ind3 3, ind2 42 and
        /// ind1 2, yielding TREZENTOS E QUARENTA E DOIS.
        /// </summary>
        private string NumToString(int numero, int escala)
        {
            int ind1 = numero % 10;
            int ind2 = numero % 100;
            int ind3 = numero / 100;

            StringBuilder str = new StringBuilder();
            if (numero != 0)
            {
                if (ind3 != 0)
                {
                    if ((ind2 == 0) && (ind3 == 1))
                        str.Append(numeros[2, 0]);
                    else
                        str.Append(numeros[2, ind3]);
                }

                if ((str.Length > 0) && (ind2 != 0))
                    str.Append(" E ");

                if (ind2 > 19)
                {
                    ind2 /= 10;
                    str.Append(numeros[1, ind2 - 2]);
                    if (ind1 != 0)
                    {
                        str.Append(" E ");
                        str.Append(numeros[0, ind1]);
                    }
                }
                else if ((ind3 == 0) || (ind2 != 0))
                {
                    str.Append(numeros[0, ind2]);
                }

                str.Append(" ");
                if (numero == 1)
                    str.Append(qualificadores[escala, 0]);
                else
                    str.Append(qualificadores[escala, 1]);

            }
            return str.ToString();
        }
        /// <summary>
        /// Declared with new, so it hides rather than overrides Object.ToString, and a call through
        /// an object-typed reference does not reach it.
        /// </summary>
        public new string ToString()
        {
            int maxGrupo = numeroLista.Count - 1;
            StringBuilder str = new StringBuilder();

            // E is added only before a nonzero group, and zero groups add no text: [0, 5, 2] gives
            // DOIS MIL E CINCO.
            for (int i = maxGrupo; i > 0; i--)
            {
                if ((str.Length > 0) && (!EhGrupoZero(i)))
                    str.Append(" E ");
                str.Append(NumToString((int)numeroLista[i], i));
            }

            if (str.Length > 0)
            {
                // Removes the trailing space left by the empty units scale word.
                while (str.ToString().EndsWith(" "))
                    str.Length -= 1;
                if (EhUnicoGrupo())
                    str.Append(" DE");
                // When the highest group is 1, the text starts with H, giving HUM; 1.50, stored as
                // [50, 1], yields HUM REAL E CINQÜENTA CENTAVOS.
                if (EhPrimeiroGrupoUm())
                    str.Insert(0, "H");
                // REAL is used only when there are no thousand groups and the units group is 1;
                // 1001 takes REAIS.
                if ((numeroLista.Count == 2) && (((int)(numeroLista[1]) == 1)))
                    str.Append(" REAL");
                else
                    str.Append(" REAIS");
                if (((int)(numeroLista[0])) != 0)
                    str.Append(" E ");
            }

            // Cents come last; below one real the reais part is empty, so 0.50, stored as [50],
            // gives just CINQÜENTA CENTAVOS.
            if (((int)(numeroLista[0])) != 0)
                str.Append(NumToString((int)(numeroLista[0]), 0));


            return str.ToString();
        }

    }
}
