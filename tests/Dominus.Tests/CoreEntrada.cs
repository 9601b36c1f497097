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
/// with clsCriptografia as the programs keep them.
/// </summary>
public static class Entrada
{
    private static readonly string pasta = AppDomain.CurrentDomain.BaseDirectory;

    public static string Config
    {
        get { return Path.Combine(pasta, "Entrada.exe.config"); }
    }

    public static void Executar(Dictionary<string, string> configuracao, CrossAppDomainDelegate corpo, XElement extra = null)
    {
        string exe = Path.Combine(pasta, "Entrada.exe");
        if (!File.Exists(exe))
        {
            AssemblyBuilder ab = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("Entrada"), AssemblyBuilderAccess.Save, pasta);
            TypeBuilder tb = ab.DefineDynamicModule("Entrada", "Entrada.exe").DefineType("Entrada", TypeAttributes.Public);
            MethodBuilder main = tb.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), Type.EmptyTypes);
            main.GetILGenerator().Emit(OpCodes.Ret);
            tb.CreateType();
            ab.SetEntryPoint(main);
            ab.Save("Entrada.exe");
        }
        clsCriptografia cripto = new clsCriptografia();
        XElement config = new XElement("configuration", new XElement("appSettings", configuracao.Select(c => new XElement("add",
            new XAttribute("key", c.Key), new XAttribute("value", c.Key == "VersaoAtual" ? c.Value : cripto._ixvivexCriptografa(c.Value))))));
        if (extra != null)
        {
            config.AddFirst(extra.Elements());
        }
        config.Save(Config);

        AppDomain dominio = AppDomain.CreateDomain("Entrada", null, new AppDomainSetup { ApplicationBase = pasta, ConfigurationFile = Config });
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
