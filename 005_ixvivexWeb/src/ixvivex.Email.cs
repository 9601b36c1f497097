using System;
using System.Web.Mail;
using System.Net.Mail;


namespace _ixvivex.Web
{
	/// <summary>
	/// Holds one HTML message and sends it through SMTP; the sender, recipient, subject and body
	/// must be set before sending.
	/// </summary>
	public class clsEmail
	{
		//Métodos e propriedades da Classe clsEmail
		private string remetente;
		private string destinatario;
		private string assunto;
		private string conteudo;
		/// <summary>
		/// Default server; only the five-argument constructor or the ServidorSMTP setter replaces
		/// it.
		/// </summary>
		private string servidorSMTP = "smtp.mailhost.example";

		// Construtor
		public clsEmail(){}

		public clsEmail(string assunto, string conteudo, string destinatario, string remetente)
		{
			this.assunto = assunto;
			this.conteudo = conteudo;
			this.destinatario = destinatario;
			this.remetente = remetente;
		}

		public clsEmail(string assunto, string conteudo, string destinatario, string remetente, string servidorSMTP)
		{
			this.assunto = assunto;
			this.conteudo = conteudo;
			this.destinatario = destinatario;
			this.remetente = remetente;
			this.servidorSMTP = servidorSMTP;
		}

		/// <summary>
		/// Devolve o assunto do e-mail.
		/// </summary>
		public string Assunto
		{
			get
			{
				return assunto;
			}
			set
			{
				assunto = value;
			}
		}

		/// <summary>
		/// Retorna o conteúdo do e-mail.
		/// </summary>
		public string Conteudo
		{
			get
			{
				return conteudo;
			}
			set
			{
				conteudo = value;
			}
		}

		/// <summary>
		/// Retorna ou define o e-mail do destinatário.
		/// </summary>
		public string Destinatario
		{
			get
			{
				return destinatario;
			}
			set
			{
				destinatario = value;
			}
		}

		/// <summary>
		/// Retorna ou define o e-mail do remetente.
		/// </summary>
		public string Remetente
		{
			get
			{
				return remetente;
			}
			set
			{
				remetente = value;
			}
		}
		/// <summary>
		/// Retorna o Servidor do SMTP.
		/// </summary>
		public string ServidorSMTP
		{
			get
			{
				return servidorSMTP;
			}
			set
			{
				servidorSMTP = value;
			}
		}

		/// <summary>
		/// Sends to a single recipient address. Any failure is rethrown as a plain Exception with
		/// the same message and the original exception as its InnerException.
		/// </summary>
		public void _ixvivexEnviar() 
		{ 
			// faz o envio do email
			try 
			{ 
             
				System.Net.Mail.MailMessage email = new System.Net.Mail.MailMessage(); 
				// MailAddress throws on a null, empty or malformed address, so sending fails
				// before any SMTP connection is made.
				email.From = new System.Net.Mail.MailAddress(remetente); 
				email.To.Add( new System.Net.Mail.MailAddress(destinatario) ); 
				
				email.Subject = assunto; 
				email.Body = conteudo; 
				// The body is sent as HTML, so plain text loses its line breaks unless it is
				// marked up.
				email.IsBodyHtml = true; 
				System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient(servidorSMTP); 
				using (email)
				using (smtp)
				{
					smtp.Send(email); 
				}
				
			}  
			catch(Exception ex) 
			{ 
				// lança exceção do catch 
				throw new Exception(ex.Message, ex); 
			} 

		} 

	}
}
