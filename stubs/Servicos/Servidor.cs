// Stand-in for the web services the programs call: WSLicitari (/WSLicitari.asmx) and
// VersaoSistema (/VersaoSistema.asmx). A SOAP 1.1 server on 127.0.0.1 answering each operation
// from the tables of a seed file, filtered by the request's parameters.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace Servicos
{
    public class Servidor
    {
        const string nsSoap = "http://schemas.xmlsoap.org/soap/envelope/";
        const string nsTempuri = "http://tempuri.org/";

        private DataSet dsBanco = new DataSet("Banco");
        private HttpListener listener;
        private Thread thread;

        public Servidor(string seedPath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(seedPath);
            foreach (XmlElement xTabela in doc.DocumentElement.SelectNodes("Tabela"))
            {
                DataTable dt = new DataTable(xTabela.GetAttribute("nome"));
                foreach (XmlElement xColuna in xTabela.SelectNodes("Coluna"))
                    dt.Columns.Add(xColuna.GetAttribute("nome"), getTipo(xColuna.GetAttribute("tipo")));
                foreach (XmlElement xLinha in xTabela.SelectNodes("Linha"))
                {
                    DataRow dr = dt.NewRow();
                    foreach (DataColumn dc in dt.Columns)
                        if (xLinha.HasAttribute(dc.ColumnName))
                            dr[dc] = Convert.ChangeType(xLinha.GetAttribute(dc.ColumnName), dc.DataType, CultureInfo.InvariantCulture);
                    dt.Rows.Add(dr);
                }
                dsBanco.Tables.Add(dt);
            }
        }

        private static Type getTipo(string tipo)
        {
            switch (tipo)
            {
                case "int": return typeof(int);
                case "float": return typeof(double);
                case "decimal": return typeof(decimal);
                case "bit": return typeof(bool);
                case "datetime": return typeof(DateTime);
                default: return typeof(string);
            }
        }

        /// <summary>
        /// Porta 0 escolhe uma porta livre; devolve a porta em uso.
        /// </summary>
        public int Iniciar(int porta)
        {
            if (porta == 0)
            {
                TcpListener tcp = new TcpListener(IPAddress.Loopback, 0);
                tcp.Start();
                porta = ((IPEndPoint)tcp.LocalEndpoint).Port;
                tcp.Stop();
            }
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + porta + "/");
            listener.Start();
            thread = new Thread(Atender);
            thread.IsBackground = true;
            thread.Start();
            return porta;
        }

        public void Parar()
        {
            listener.Close();
        }

        private void Atender()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                Responder(ctx);
            }
        }

        /// <summary>
        /// Every request is read as a SOAP envelope. A GET such as ?wsdl therefore gets a fault
        /// with status 500 here, unlike ASMX, which returns the service description.
        /// </summary>
        private void Responder(HttpListenerContext ctx)
        {
            string resposta;
            try
            {
                XmlDocument req = new XmlDocument();
                using (StreamReader sr = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    req.LoadXml(sr.ReadToEnd());
                XmlNamespaceManager ns = new XmlNamespaceManager(req.NameTable);
                // Only the SOAP 1.1 envelope is recognized. ASMX also accepts SOAP 1.2, which here
                // ends in a fault.
                ns.AddNamespace("soap", nsSoap);
                // The operation is taken from the Body's element and the SOAPAction header is
                // ignored, unlike ASMX, which by default routes by that header.
                XmlElement xOperacao = (XmlElement)req.SelectSingleNode("/soap:Envelope/soap:Body/*", ns);
                Dictionary<string, string> parametros = new Dictionary<string, string>();
                foreach (XmlNode xParametro in xOperacao.ChildNodes)
                    if (xParametro is XmlElement)
                        parametros[xParametro.LocalName] = xParametro.InnerText;

                DataSet ds = Executar(ctx.Request.Url.AbsolutePath, xOperacao.LocalName, parametros);
                resposta = getEnvelope(xOperacao.LocalName, ds);
                ctx.Response.StatusCode = 200;
            }
            catch (Exception ex)
            {
                resposta = getFault(ex.Message);
                ctx.Response.StatusCode = 500;
            }
            byte[] bytes = new UTF8Encoding(false).GetBytes(resposta);
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.OutputStream.Close();
        }

        private DataSet Executar(string caminho, string operacao, Dictionary<string, string> parametros)
        {
            if (caminho.EndsWith("/VersaoSistema.asmx", StringComparison.OrdinalIgnoreCase) && operacao == "getVersaoInternet")
                return Selecionar("Versao", "sq_sistema", getParametro(parametros, "sqSistema"));

            if (!caminho.EndsWith("/WSLicitari.asmx", StringComparison.OrdinalIgnoreCase))
                throw new Exception("Serviço não encontrado: " + caminho);

            switch (operacao)
            {
                case "getMunicipioByUF":
                    return Selecionar("Municipio", "sg_uf", getParametro(parametros, "sgUF"));
                case "getLicitacaoByMunicipio":
                    return Selecionar("Licitacao", "sg_uf", getParametro(parametros, "sgUF"), "cd_municipio", getParametro(parametros, "cdMunicipio"));
                case "getItensByLicitacao":
                    return Selecionar("ItensLicitacao", "nu_cnpj", getParametro(parametros, "nuCnpj"), "dt_ano", getParametro(parametros, "dtAno"), "sq_licitacao", getParametro(parametros, "sqLicitacao"));
            }
            throw new Exception("Operação desconhecida: " + operacao);
        }

        private static string getParametro(Dictionary<string, string> parametros, string nome)
        {
            string valor;
            return parametros.TryGetValue(nome, out valor) ? valor : null;
        }

        /// <summary>
        /// As linhas da tabela cujas colunas têm os valores pedidos, aos pares coluna, valor.
        /// </summary>
        private DataSet Selecionar(string tabela, params string[] filtro)
        {
            DataTable dtOrigem = dsBanco.Tables[tabela];
            DataTable dt = dtOrigem.Clone();
            foreach (DataRow dr in dtOrigem.Rows)
            {
                bool confere = true;
                for (int i = 0; i < filtro.Length; i += 2)
                    confere &= Convert.ToString(dr[filtro[i]], CultureInfo.InvariantCulture) == filtro[i + 1];
                if (confere)
                    dt.ImportRow(dr);
            }
            DataSet ds = new DataSet("NewDataSet");
            ds.Tables.Add(dt);
            ds.AcceptChanges();
            return ds;
        }

        private static string getEnvelope(string operacao, DataSet ds)
        {
            StringBuilder sb = new StringBuilder();
            XmlWriterSettings cfg = new XmlWriterSettings();
            cfg.OmitXmlDeclaration = true;
            using (XmlWriter xw = XmlWriter.Create(sb, cfg))
            {
                xw.WriteStartElement("soap", "Envelope", nsSoap);
                xw.WriteStartElement("soap", "Body", nsSoap);
                xw.WriteStartElement(operacao + "Response", nsTempuri);
                xw.WriteStartElement(operacao + "Result", nsTempuri);
                ds.WriteXmlSchema(xw);
                ds.WriteXml(xw, XmlWriteMode.DiffGram);
                xw.WriteEndElement();
                xw.WriteEndElement();
                xw.WriteEndElement();
                xw.WriteEndElement();
            }
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + sb.ToString();
        }

        private static string getFault(string mensagem)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                "<soap:Envelope xmlns:soap=\"" + nsSoap + "\"><soap:Body><soap:Fault>" +
                "<faultcode>soap:Server</faultcode><faultstring>" + System.Security.SecurityElement.Escape(mensagem) + "</faultstring>" +
                "</soap:Fault></soap:Body></soap:Envelope>";
        }
    }
}
