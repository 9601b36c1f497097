// Proxy of the VersaoSistema web service (SOAP 1.1, http://tempuri.org/). Its address is the
// setting _ixvivex_Dominus_VersaoSistema_VersaoSistema in the program's .config.
namespace _ixvivex.Dominus.VersaoSistema {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="VersaoSistemaSoap", Namespace="http://tempuri.org/")]
    public partial class VersaoSistema : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public VersaoSistema() {
            this.Url = global::_ixvivex.Dominus.Properties.Settings.Default._ixvivex_Dominus_VersaoSistema_VersaoSistema;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getVersaoInternet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet getVersaoInternet(int sqSistema) {
            object[] results = this.Invoke("getVersaoInternet", new object[] {
                        sqSistema});
            return ((System.Data.DataSet)(results[0]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getVersaoInternetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getVersaoInternetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }
}
