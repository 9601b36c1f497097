/*
 * Event data that pairs a proposal name with a tab name; both values are fixed when the object is
 * built.
 */
namespace Licitari {
    using System;
    
    
    public class PropostaEventArgs : EventArgs {
        
        public string NmProposta {
            get;
            private set;
        }
        
        public string TabName {
            get;
            private set;
        }
        
        /// <summary>
        /// Stores both arguments as given, with no check for null or empty strings.
        /// </summary>
        public PropostaEventArgs(string nmProposta, string tabName) {
            this.NmProposta = nmProposta;
            this.TabName = tabName;
        }
    }
}
