/*
 * Performs HTTP GET and POST requests for a page and returns the response body as text. Each
 * instance keeps one cookie container that all of its requests share, so cookies set by one
 * response go out with later requests from the same instance. CreateWebRequest sets the common
 * headers and, when the configuration has a ProxyAutenticar key, the proxy built by getProxy. Get
 * and Post encode parameters with MountQuery, buffer the body with DownloadStream and decode it,
 * and hand back the final address and content type through their ref arguments.
 */
using System;
using System.Data;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Net;
using System.IO;
using System.Text;
using System.Collections.Specialized;

/// <summary>
/// Descrição resumida de funcoes
/// </summary>
namespace _ixvivex.Web
{
	public class RequisicaoWeb
	{
		/// <summary>
		/// Assigned to every request in CreateWebRequest, which is what carries a session cookie
		/// from one call to the next on the same instance.
		/// </summary>
		private CookieContainer cookieContainer;
		private HttpWebRequest webRequest;

		public RequisicaoWeb()
		{
			cookieContainer = new CookieContainer();
		}
		/// <summary>
		/// Reads ProxyAutenticar, ProxyEndereco, ProxyUsuario, ProxySenha and ProxyDominio from the
		/// app settings. When ProxyAutenticar is false, the returned WebProxy has no address or
		/// credentials set. Convert.ToBoolean accepts only "true" or "false", in any case, and
		/// throws FormatException for anything else.
		/// </summary>
		public static WebProxy getProxy()
		{
			//Le os dados do Arquivo Web.Config para o Proxy
			NetworkCredential autentication;
			
			WebProxy proxyConfig = new WebProxy();

			bool isProxyAuthenticate = Convert.ToBoolean(ConfigurationManager.AppSettings["ProxyAutenticar"].ToString());
					
			if(isProxyAuthenticate)
			{
				string address = ConfigurationManager.AppSettings["ProxyEndereco"].ToString();
				string user = ConfigurationManager.AppSettings["ProxyUsuario"].ToString();
				string password = ConfigurationManager.AppSettings["ProxySenha"].ToString();
				string domain = ConfigurationManager.AppSettings["ProxyDominio"].ToString();

				// An empty domain selects the two-argument credential, so no domain is sent.
				if (domain != "")
				{
					autentication = new NetworkCredential(user, password, domain);
				}
				else
				{
					autentication = new NetworkCredential(user, password);
				}
				proxyConfig.Address = new Uri("http://"+address);
				proxyConfig.BypassProxyOnLocal = true;
				proxyConfig.Credentials = autentication;
			}
			
			return proxyConfig;
		}

		/// <summary>
		/// Returns true only when a key named exactly ProxyAutenticar exists. CreateWebRequest
		/// checks this before calling getProxy, which reads that key directly.
		/// </summary>
		public static bool isContainsProxy()
		{
			//Testa se existe um tag ProxyAutenticar no Web.Config
			foreach (string key in ConfigurationManager.AppSettings.AllKeys)
			{
                if (key != "ProxyAutenticar") continue;
				return true;
			}

			return false;
		}
	
		private HttpWebRequest CreateWebRequest(Uri uri)
		{
			webRequest = (HttpWebRequest)WebRequest.Create(uri);
			webRequest.ProtocolVersion = HttpVersion.Version10;
			webRequest.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 5.1; pt-BR. rv:1.8.0.12) Gecko/20070508 Firefox/1.5.0.12";
			webRequest.Accept = "text/xml,application/xml,application/xhtml+xml,text/html;q=0.9,text/plain;q=0.8,image/png,*/*;q=0.5";
			webRequest.Headers["Accept-Language"] = "pt-br,pt;q=0.8,en-us;q=0.5,en;q=0.3";
			webRequest.Headers["Accept-Charset"] = "ISO-8859-1,utf-8;q=0.7,*;q=0.7";
			webRequest.Headers["UA-CPU"] = "x86";
			webRequest.KeepAlive = true;
			// 300000 ms is five minutes, applied to GetResponse and GetRequestStream.
			webRequest.Timeout = 300000;
			webRequest.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
			webRequest.CookieContainer = this.cookieContainer;

			if (isContainsProxy())
			{
				webRequest.Proxy = getProxy();
			}

			return webRequest;
		}

		/// <summary>
		/// Copies the whole body into a MemoryStream in 1024-byte reads and rewinds it, so the
		/// caller can read it from the start after the response is closed.
		/// </summary>
		public Stream DownloadStream(HttpWebResponse webResponse)
		{
			Stream destStream = new MemoryStream();
			long lenght = webResponse.ContentLength;
			// A length of -1 means the server sent no Content-Length; it is treated as 0.
			if (lenght == -1)
				lenght = 0;

			using (Stream srcStream = webResponse.GetResponseStream())
			{
				int bytesRead = 0;
				byte[] buffer = new byte[1024];
				// The loop keeps going while bytes arrive and ends at the end of the stream.
				while ((bytesRead = srcStream.Read(buffer, 0, buffer.Length)) > 0)
				{
					lenght = lenght - bytesRead;
					destStream.Write(buffer, 0, bytesRead);
				}
			}

			// Ensure that the position is at the begining of the stream
			destStream.Position = 0;		

			return destStream;
		}

        public string Get(ref Uri uri, ref string contentType, NameValueCollection requestParameters)
        {
            try
            {               
                if (requestParameters != null)
                {
                    string query = MountQuery(requestParameters);
                    uri = new Uri(uri.AbsoluteUri + "?" + query);
                }

                webRequest = CreateWebRequest(uri);
                webRequest.Method = "GET";

                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
                // From here on, uri holds the address that actually answered, which differs from
                // the requested one when redirects were followed.
                uri = webResponse.ResponseUri;
                contentType = webResponse.ContentType;

                try
                {
                    Stream stream = DownloadStream(webResponse);                    
                    // The body is decoded in the charset the response declares, ISO-8859-1 when it declares none.
                    using (StreamReader sr = new StreamReader(stream, Encoding.GetEncoding(String.IsNullOrEmpty(webResponse.CharacterSet) ? "iso-8859-1" : webResponse.CharacterSet)))
                    {
                        return sr.ReadToEnd();
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    webResponse.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

		/// <summary>
		/// Sends the parameters as a form-encoded body. requestParameters must not be null, because
		/// MountQuery reads its keys without a check.
		/// </summary>
		public string Post(ref Uri uri, ref string contentType, NameValueCollection requestParameters)
		{
			try
			{
				webRequest = CreateWebRequest(uri);
				webRequest.Method = "POST";
				webRequest.ContentType = "application/x-www-form-urlencoded";
				webRequest.AllowWriteStreamBuffering = true;

				string query = MountQuery(requestParameters);

				// ASCII suffices because MountQuery has already percent-encoded the values.
				// ContentLength must be set before GetRequestStream is called.
				byte[] postBytes = Encoding.ASCII.GetBytes(query);
				webRequest.ContentLength = postBytes.Length;

				Stream requestStream = webRequest.GetRequestStream();
				requestStream.Write(postBytes, 0, postBytes.Length);
				requestStream.Close();

				HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
				uri = webResponse.ResponseUri;
				contentType = webResponse.ContentType;

				try
				{
					Stream stream = DownloadStream(webResponse);					
					using (StreamReader sr = new StreamReader(stream, Encoding.GetEncoding(String.IsNullOrEmpty(webResponse.CharacterSet) ? "iso-8859-1" : webResponse.CharacterSet)))
					{
						return sr.ReadToEnd();
					}
				}
				catch (Exception ex)
				{
					throw ex;
				}
				finally
				{
					requestStream.Close();
					webResponse.Close();
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Joins the pairs as key=value with "&amp;" between them. Values are URL-encoded as
		/// ISO-8859-1, and keys are appended unchanged. For example, {a:"x y", b:"ç"} gives
		/// "a=x+y&amp;b=%e7". A key added twice yields its values joined by a comma, so "1" and "2"
		/// become "1%2c2". An empty collection gives "".
		/// </summary>
		private string MountQuery(NameValueCollection keyValues)
		{
			StringBuilder query = new StringBuilder();

            bool hasValue = false;
			foreach (string key in keyValues.Keys)
			{
                if (hasValue)
                    query.Append("&");

                hasValue = true;              

				query.Append(key).Append("=").Append(HttpUtility.UrlEncode(keyValues[key],Encoding.GetEncoding("iso-8859-1")));
			}

			return query.ToString();
		}
	}
}
