using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Xml.Linq;
using _ixvivex.Funcoes;

/// <summary>
/// AppConfiguracao opens the entry assembly's .config. Under xunit.console (Mono) the test's AppDomain has no entry
/// assembly (Assembly.GetEntryAssembly() is null), so code that reads it runs here in a new AppDomain whose entry
/// assembly is an empty Entrada.exe: its config, Entrada.exe.config, holds the settings given, the six encrypted
/// with clsCriptografia as the programs keep them. Both live in a folder of this test process, so runs side by side
/// do not share the settings; frmLog also finds a copy of Entrada.exe beside the test dll (frmLog.cs:2121).
/// </summary>
public static class Entrada
{
    private static readonly string pasta = Path.Combine(Path.GetTempPath(), "dominus-entrada-" + System.Diagnostics.Process.GetCurrentProcess().Id);

    public static string Config
    {
        get { return Path.Combine(pasta, "Entrada.exe.config"); }
    }

    public static void Executar(Dictionary<string, string> configuracao, CrossAppDomainDelegate corpo, XElement extra = null)
    {
        string exe = Path.Combine(pasta, "Entrada.exe");
        if (!File.Exists(exe))
        {
            Directory.CreateDirectory(pasta);
            AppDomain.CurrentDomain.DomainUnload += (s, e) => Directory.Delete(pasta, true);
            AssemblyBuilder ab = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("Entrada"), AssemblyBuilderAccess.Save, pasta);
            TypeBuilder tb = ab.DefineDynamicModule("Entrada", "Entrada.exe").DefineType("Entrada", TypeAttributes.Public);
            MethodBuilder main = tb.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), Type.EmptyTypes);
            main.GetILGenerator().Emit(OpCodes.Ret);
            tb.CreateType();
            ab.SetEntryPoint(main);
            ab.Save("Entrada.exe");
        }
        if (!File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Entrada.exe")))
        {
            File.Copy(exe, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Entrada.exe"));
        }
        clsCriptografia cripto = new clsCriptografia();
        XElement config = new XElement("configuration", new XElement("appSettings", configuracao.Select(c => new XElement("add",
            new XAttribute("key", c.Key), new XAttribute("value", c.Key == "VersaoAtual" ? c.Value : cripto._ixvivexCriptografa(c.Value))))));
        if (extra != null)
        {
            config.AddFirst(extra.Elements());
        }
        config.Save(Config);

        AppDomain dominio = AppDomain.CreateDomain("Entrada", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = Config });
        try
        {
            dominio.ExecuteAssembly(exe);
            Executor executor = (Executor)dominio.CreateInstanceAndUnwrap(typeof(Executor).Assembly.FullName, typeof(Executor).FullName);
            string erro = executor.Executar(corpo);
            if (erro != null)
            {
                throw new Xunit.Sdk.XunitException(erro);
            }
        }
        finally
        {
            AppDomain.Unload(dominio);
        }
    }

    public static Dictionary<string, string> Configuracao(string nuCpf)
    {
        return new Dictionary<string, string> { { "NuCpf", nuCpf }, { "SgFormulario", "frmNotaFiscal" }, { "EmpresaSistema", "1" },
            { "SqSistema", "1" }, { "SqGrupoEmpresa", "1" }, { "NuCnpj", "12345678000195" }, { "VersaoAtual", "10" } };
    }
}

/// <summary>
/// Runs the body inside the new domain and brings back its failure as text (xunit's assertion exceptions do not
/// cross domains).
/// </summary>
public class Executor : MarshalByRefObject
{
    public string Executar(CrossAppDomainDelegate corpo)
    {
        try
        {
            corpo();
            return null;
        }
        catch (Exception e)
        {
            return e.ToString();
        }
    }
}
