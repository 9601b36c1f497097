/*
 * Reads system data through stored procedures called with clsAcessoDados. It covers the version
 * and FTP settings for one system number, the systems a user can see by CPF and company group, and
 * the full system list. The version lookup falls back to VersaoSistema.VersaoSistema when the
 * database path throws. The other two lookups rethrow any failure. SistemaConfiguracao carries the
 * version result back to the caller.
 */
using System;
using _ixvivex.Dados;
using System.Data;
using _ixvivex.Util;

namespace _ixvivex.Dominus
{
    public class Sistema
    {
        /// <summary>
        /// Returns a default SistemaConfiguracao when no row comes back, with NrVersao 0 and null
        /// strings. Only the first row is read, whichever source supplies it.
        /// </summary>
        public static SistemaConfiguracao getVersaoInternet(int sqSistema)
        {
            SistemaConfiguracao retVal = new SistemaConfiguracao();
            try
            {
                clsAcessoDados objAcessoDados = new clsAcessoDados();
                objAcessoDados._ixvivexAddParametro("@sq_sistema", SqlDbType.Int, sqSistema);
                DataTable dt = objAcessoDados._ixvivexGetDataTable("alriria_Dominus.dbo.pd_ObterVersao");
                if (dt.Rows.Count > 0)
                {
                    // A non-numeric nr_versao throws here, and inside the try that sends control
                    // to the fallback below.
                    retVal.NrVersao = Convert.ToInt32(dt.Rows[0]["nr_versao"].ToString());
                    retVal.DsVersao = dt.Rows[0]["ds_versao"].ToString();
                    retVal.FtpServidor = dt.Rows[0]["ftpServidor"].ToString();
                    retVal.FtpUsuario = dt.Rows[0]["ftpUsuario"].ToString();
                    retVal.FtpSenha = dt.Rows[0]["ftpSenha"].ToString();
                }
            }
            catch (Exception)
            {
                // Any exception in the database path, including one from the conversions above,
                // switches to this source. Exceptions raised here are not caught and reach the
                // caller.
                VersaoSistema.VersaoSistema versao = new VersaoSistema.VersaoSistema();
                // Only the first table of the returned DataSet is read.
                DataTable dt = versao.getVersaoInternet(sqSistema).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    retVal.NrVersao = Convert.ToInt32(dt.Rows[0]["nr_versao"].ToString());
                    retVal.DsVersao = dt.Rows[0]["ds_versao"].ToString();
                    retVal.FtpServidor = dt.Rows[0]["ftpServidor"].ToString();
                    retVal.FtpUsuario = dt.Rows[0]["ftpUsuario"].ToString();
                    retVal.FtpSenha = dt.Rows[0]["ftpSenha"].ToString();
                }
            }
            return retVal;
        }

        /// <summary>
        /// Sends the user's NuCpf and SqGrupoEmpresa as parameters. Any failure is rethrown as a
        /// new Exception carrying only the original message.
        /// </summary>
        public static DataTable getSistemaByUsuario(Usuario usuario)
        {
            try
            {
                clsAcessoDados objAcessoDados = new clsAcessoDados();

                objAcessoDados._ixvivexAddParametro("@nu_cpf", SqlDbType.VarChar, usuario.NuCpf);
                objAcessoDados._ixvivexAddParametro("@sq_grupoEmpresa", SqlDbType.Int, usuario.SqGrupoEmpresa);

                return objAcessoDados._ixvivexGetDataTable("alriria_Dominus.dbo.pd_ObterSistemaPorUsuario");
            }
            catch (Exception error)
            {
                throw new Exception(error.Message);
            }
        }

        /// <summary>
        /// Takes no parameters and returns the procedure's whole result table, with the same
        /// rethrow as getSistemaByUsuario.
        /// </summary>
        public static DataTable getSistema()
        {
            try
            {
                clsAcessoDados objAcessoDados = new clsAcessoDados();
                return objAcessoDados._ixvivexGetDataTable("alriria_Dominus.dbo.pd_ObterSistema");
            }
            catch (Exception error)
            {
                throw new Exception(error.Message);
            }
        }
    }
}

/// <summary>
/// Declared outside the namespace, so it sits in the global namespace. It holds the version number,
/// description and FTP settings filled by Sistema.getVersaoInternet.
/// </summary>
public class SistemaConfiguracao
{
   private int nrVersao;       
   private string dsVersao;
   private string ftpServidor;
   private string ftpUsuario;
   private string ftpSenha;

   public int NrVersao
   {
       get { return nrVersao; }
       set { nrVersao = value; }
   }

   public string DsVersao
   {
       get { return dsVersao; }
       set { dsVersao = value; }
   }

   public string FtpServidor
   {
       get { return ftpServidor; }
       set { ftpServidor = value; }
   }

   public string FtpUsuario
   {
       get { return ftpUsuario; }
       set { ftpUsuario = value; }
   }

   public string FtpSenha
   {
       get { return ftpSenha; }
       set { ftpSenha = value; }
   }
}
