namespace Licitari.LicitariService {
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LicitariService.WSLicitariSoap")]
    public interface WSLicitariSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getMunicipioByUF", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DataSet getMunicipioByUF(string key, string sgUF);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getLicitacaoByMunicipio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DataSet getLicitacaoByMunicipio(string key, string sgUF, string cdMunicipio);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getItensByLicitacao", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DataSet getItensByLicitacao(string key, string nuCnpj, string dtAno, int sqLicitacao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getVersaoInternet", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DataSet getVersaoInternet(string key);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class WSLicitariSoapClient : System.ServiceModel.ClientBase<WSLicitariSoap>, WSLicitariSoap {
        
        public WSLicitariSoapClient() {
        }
        
        public WSLicitariSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WSLicitariSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WSLicitariSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WSLicitariSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public DataSet getMunicipioByUF(string key, string sgUF) {
            return base.Channel.getMunicipioByUF(key, sgUF);
        }
        
        public DataSet getLicitacaoByMunicipio(string key, string sgUF, string cdMunicipio) {
            return base.Channel.getLicitacaoByMunicipio(key, sgUF, cdMunicipio);
        }
        
        public DataSet getItensByLicitacao(string key, string nuCnpj, string dtAno, int sqLicitacao) {
            return base.Channel.getItensByLicitacao(key, nuCnpj, dtAno, sqLicitacao);
        }
        
        public DataSet getVersaoInternet(string key) {
            return base.Channel.getVersaoInternet(key);
        }
    }
}
