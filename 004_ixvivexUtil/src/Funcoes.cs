using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using _ixvivex.Funcoes;

namespace _ixvivex.Util
{
    public class Funcoes
    {
        /// <summary>
        /// Returns the directory of the assembly holding this class, with a trailing separator.
        /// </summary>
        public static string getPathByAssembly()
        {
            string location = Assembly.GetExecutingAssembly().Location;

            return Path.GetDirectoryName(location) + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Removes the mask's literals and blanks, so an empty mask such as "  /  /" gives "".
        /// </summary>
        public static string RetiraMascara(string valor)
        {
            if (valor == null)
                return "";

            return clsUtil._ixvivexRetiraChar(valor).Replace(" ", "");
        }

        /// <summary>
        /// Every control under the container whose Tag holds a name is required. The first one
        /// left empty is named in a message and receives the focus.
        /// </summary>
        public static bool CamposObrigatorios(Control container)
        {
            foreach (Control ctrl in container.Controls)
            {
                if (ctrl.Tag is string && !string.IsNullOrEmpty((string)ctrl.Tag) && RetiraMascara(ctrl.Text) == "")
                {
                    MessageBox.Show("O campo [" + ctrl.Tag.ToString() + "] é obrigatório !", "Campo Obrigatório", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ctrl.Focus();
                    return false;
                }

                if (ctrl.Controls.Count > 0 && !CamposObrigatorios(ctrl))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// A CPF that is not 11 digits is invalid; otherwise the check digits decide.
        /// </summary>
        public static bool ValidaCPF(string cpf)
        {
            cpf = RetiraMascara(cpf);

            if (cpf.Length != 11)
                return false;

            return clsValidacao._ixvivexValidaCPF(cpf);
        }

        public static bool ValidaCNPJ(string cnpj)
        {
            return clsValidacao._ixvivexValidaCNPJ(cnpj);
        }

        public static string Replicate(string texto, int quantidade)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < quantidade; i++)
            {
                sb.Append(texto);
            }
            return sb.ToString();
        }

        public static void TratarExcecao(Exception ex)
        {
            MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void TratarExcecao(string mensagem, Exception ex)
        {
            MessageBox.Show(mensagem + "\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// One row per distinct value of campo, in the order given by ordem, keeping every column
        /// of the first row found for each value.
        /// </summary>
        public static DataTable SelectDistinct(DataTable dtOrigem, string campo, string ordem)
        {
            DataTable dtDistinct = dtOrigem.Clone();
            Hashtable valores = new Hashtable();

            foreach (DataRow row in dtOrigem.Select("", ordem))
            {
                if (!valores.ContainsKey(row[campo]))
                {
                    valores.Add(row[campo], null);
                    dtDistinct.ImportRow(row);
                }
            }
            return dtDistinct;
        }

        public static string MesExtenso(string mes)
        {
            string[] MesesAno = { "Janeiro", "Fevereiro", "Março", "Abril", "Maio", "Junho", "Julho", "Agosto", "Setembro", "Outubro", "Novembro", "Dezembro" };

            return MesesAno[Convert.ToInt32(mes) - 1];
        }

        public static void AparecerCampo(Control[] controles, bool visivel)
        {
            for (int i = 0; i < controles.Length; i++)
            {
                controles[i].Visible = visivel;
            }
        }
    }
}
