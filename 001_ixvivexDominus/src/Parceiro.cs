/*
 * Holds a partner's registration number, name, abbreviation, site, support e-mail and telephone.
 * Each value is a property over a private field, with no checks and no defaults, so any field not
 * set reads as null. frmExemplo reads the name, abbreviation and support e-mail through
 * Usuario.Parceiro.
 */
namespace _ixvivex.Dominus
{
    public class Parceiro
    {
        #region Propriedades Privadas
        private string nuCnpjparceiro;
        private string nmParceiro;
        private string sgParceiro;
        private string dsSite;
        private string dsEmailsuporte;
        private string nuTelefone;
        #endregion

        #region Propriedades Públicas
        /// <summary>
        /// The setter stores the value as given, in any format and including null.
        /// </summary>
        public string NuCnpjparceiro
        {
            get { return nuCnpjparceiro; }
            set { nuCnpjparceiro = value; }
        }
        public string NmParceiro
        {
            get { return nmParceiro; }
            set { nmParceiro = value; }
        }
        public string SgParceiro
        {
            get { return sgParceiro; }
            set { sgParceiro = value; }
        }
        public string DsSite
        {
            get { return dsSite; }
            set { dsSite = value; }
        }
        public string DsEmailsuporte
        {
            get { return dsEmailsuporte; }
            set { dsEmailsuporte = value; }
        }
        public string NuTelefone
        {
            get { return nuTelefone; }
            set { nuTelefone = value; }
        }
        #endregion
    }
}
