using System.Configuration;
using System.Reflection;

/// <summary>
/// Makes the running configuration read its file again after a test has changed it.
/// </summary>
public static class Configuracao
{
    public static void Reler(string secao)
    {
        ConfigurationManager.RefreshSection(secao);
        // Mono's RefreshSection does nothing: its cached configuration is dropped so the file is read again.
        FieldInfo campo = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
        object sistema = campo == null ? null : campo.GetValue(null);
        FieldInfo cache = sistema == null ? null : sistema.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic);
        if (cache != null)
        {
            cache.SetValue(sistema, null);
        }
    }
}
