using System.Configuration;

namespace Licitari
{
    /// <summary>
    /// Chave de acesso ao WSLicitari, lida do appSettings ServiceKey.
    /// </summary>
    public static class ServiceKey
    {
        public static readonly string Key = ConfigurationManager.AppSettings["ServiceKey"];
    }
}
