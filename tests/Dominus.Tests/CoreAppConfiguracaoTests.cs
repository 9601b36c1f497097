/*
 * Runs AppConfiguracao inside Entrada.Executar's separate domain. The first run uses a complete
 * encrypted config and the second uses one without NuCpf and with an empty NuCnpj.
 */
using System;
using System.Collections.Generic;
using System.IO;
using _ixvivex.Dominus;
using Xunit;

public class CoreAppConfiguracaoTests
{
    [Fact]
    public void LeEGravaValoresCriptografados()
    {
        Entrada.Executar(Entrada.Configuracao("52998224725"), LerEGravar);

        Dictionary<string, string> incompleta = Entrada.Configuracao("52998224725");
        incompleta.Remove("NuCpf");
        incompleta["NuCnpj"] = "";
        Entrada.Executar(incompleta, LerIncompleta);
    }

    private static void LerEGravar()
    {
        AppConfiguracao conf = new AppConfiguracao();
        Assert.Equal("52998224725", conf.NuCpf);
        Assert.Equal(1, conf.SqSistema);
        Assert.Equal(1, conf.SqGrupoEmpresa);
        Assert.Equal("12345678000195", conf.NuCnpj);
        Assert.Equal("frmNotaFiscal", conf.SgFormulario);
        Assert.Equal("1", conf.EmpresaSistema);
        Assert.Equal(10, conf.VersaoAtual);

        AppConfiguracao.setNuCpf("39053344705");
        AppConfiguracao.setSqGrupoEmpresa(2);
        // The setter writes the new CPF to the config file encrypted, so its plain digits never
        // appear in the text, yet a new instance reads them back.
        Assert.DoesNotContain("39053344705", File.ReadAllText(Entrada.Config));
        AppConfiguracao nova = new AppConfiguracao();
        Assert.Equal("39053344705", nova.NuCpf);
        Assert.Equal(2, nova.SqGrupoEmpresa);
        // The instance keeps what it loaded.
        Assert.Equal("52998224725", conf.NuCpf);
    }

    private static void LerIncompleta()
    {
        AppConfiguracao conf = new AppConfiguracao();
        Assert.Equal("", conf.NuCnpj);
        // A missing key throws with the corrupted-file message, while a key with an empty value
        // reads as "".
        Exception erro = Assert.Throws<Exception>(() => conf.NuCpf);
        Assert.StartsWith("Arquivo de configuração corrompido!", erro.Message);
        // Setting a key that is absent from the file fails with NullReferenceException.
        Assert.Throws<NullReferenceException>(() => AppConfiguracao.setNuCpf("39053344705"));
    }
}
