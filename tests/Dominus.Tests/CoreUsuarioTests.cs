/*
 * Tests Usuario against the test SQL Server database, which the constructor starts before each
 * fact. The facts cover login by cpf, password, system and group, with its status flags, and then
 * permissions by form and module, password change and reset, saving of personal data and
 * fingerprint, and the encrypted authentication log. Each fact builds new Usuario instances and
 * reads results back through static queries or the XML log file, so an assertion sees what an
 * earlier call in the same fact wrote.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using _ixvivex.Dominus;
using _ixvivex.Funcoes;
using Xunit;

public class CoreUsuarioTests
{
    public CoreUsuarioTests()
    {
        // xUnit creates a new instance of the class for every fact, so this setup runs before each
        // one.
        SqlServerTeste.Iniciar();
    }

    [Fact]
    public void AutenticaComSenhaEGrupo()
    {
        // The four-argument form also takes a group; with it the group name, profile name and
        // partner fields are loaded.
        Usuario usuario = new Usuario("52998224725", "senha123", 1, 1);
        Assert.True(usuario.Autenticado);
        Assert.False(usuario.Inativo);
        Assert.False(usuario.FlSenhaExpirou);
        Assert.False(usuario.Root);
        Assert.Equal("Maria da Silva", usuario.NmUsuario);
        Assert.Equal("Prefeitura Municipal de Exemplo", usuario.NmGrupoEmpresa);
        Assert.Equal("Administrador", usuario.NmPerfil);
        Assert.Equal("PEX", usuario.Parceiro.SgParceiro);
        Assert.Equal("11222333000181", usuario.Parceiro.NuCnpjparceiro);
    }

    [Fact]
    public void AutenticacaoRecusaSenhaErradaEMarcaBloqueadoEExpirado()
    {
        // A wrong password leaves Autenticado false and the user's fields unloaded, so NmUsuario
        // stays null.
        Usuario errada = new Usuario("52998224725", "errada", 1);
        Assert.False(errada.Autenticado);
        Assert.Null(errada.NmUsuario);

        // A blocked user still authenticates, and the block shows only through Inativo, so callers
        // must check both.
        Usuario bloqueado = new Usuario("11144477735", "senha123", 1);
        Assert.True(bloqueado.Autenticado);
        Assert.True(bloqueado.Inativo);

        // 2020-01-02 is more than the group's 90 days ago (a DateDiff in months would not pass 90).
        Usuario expirado = new Usuario("12345678909", "senha123", 1);
        Assert.True(expirado.Autenticado);
        Assert.False(expirado.Inativo);
        Assert.True(expirado.FlSenhaExpirou);

        // Without a password only the cpf, system and group are checked.
        Usuario semSenha = new Usuario("98765432100", 1, 1);
        Assert.True(semSenha.Autenticado);
        Assert.True(semSenha.Root);
    }

    [Fact]
    public void PermissoesPorFormularioEModulo()
    {
        Usuario operador = new Usuario("39053344705", "senha123", 1);
        Assert.True(operador.AcessoNoFormulario("frmNotaFiscal"));
        Assert.False(operador.AcessoNoFormulario("frmEmpenho"));

        // The int array lists modules: FormularioEstaNoModulo asks whether a form belongs to a
        // given module, and FormularioApenasNoModulo whether it belongs to that module alone.
        Usuario usuario = new Usuario("52998224725", "senha123", 1, 1, new[] { 3, 7 });
        Assert.True(usuario.AcessoNoFormulario("frmBem"));
        Assert.True(usuario.FormularioEstaNoModulo("frmMaterial", 7));
        Assert.False(usuario.FormularioEstaNoModulo("frmMaterial", 3));
        Assert.True(usuario.FormularioApenasNoModulo("frmMaterial", 7));
        // frmLog is in systems 1 and 3.
        Assert.True(usuario.FormularioEstaNoModulo("frmLog", 3));
        Assert.False(usuario.FormularioApenasNoModulo("frmLog", 3));

        // With system 1 and group 1 the operator's permission table holds a single form, and the
        // sequence must equal that one-element array.
        DataTable permissoes = new Usuario("39053344705", "senha123", 1, 1).getPermissaoFormularioBySistema();
        Assert.Equal(new[] { "frmNotaFiscal" }, permissoes.Rows.Cast<DataRow>().Select(r => r["sg_formulario"].ToString()));
    }

    [Fact]
    public void AlteraERedefineSenha()
    {
        Usuario usuario = new Usuario("39053344705", "senha123", 1, 1);
        usuario.DsNovaSenha = "nova1";
        usuario.DsConfirmarSenha = "outra";
        // A mismatched new and confirm password throws, with this message, before the current
        // password is looked at; a wrong current password instead returns false.
        Exception erro = Assert.Throws<Exception>(() => usuario.AlterarSenha());
        Assert.Contains("Senhas não conferem!", erro.Message);

        usuario.DsConfirmarSenha = "nova1";
        usuario.DsSenha = "errada";
        Assert.False(usuario.AlterarSenha());
        usuario.DsSenha = "senha123";
        // Success stores the new password and clears the expired flag, as the next login with it
        // shows.
        Assert.True(usuario.AlterarSenha());
        Usuario depois = new Usuario("39053344705", "nova1", 1);
        Assert.True(depois.Autenticado);
        Assert.False(depois.FlSenhaExpirou);

        depois.DsSenha = "senha123";
        // RedefinirSenha sets the password back to DsSenha and sets FlAlterarSenha, so the next
        // login sees that the password must be changed.
        Assert.True(depois.RedefinirSenha());
        Usuario redefinido = new Usuario("39053344705", "senha123", 1);
        Assert.True(redefinido.Autenticado);
        Assert.True(redefinido.FlAlterarSenha);
    }

    [Fact]
    public void SalvaDadosPessoaisEDigital()
    {
        Usuario usuario = new Usuario("11144477735", "senha123", 1, 1);
        // The spaces around the e-mail are trimmed on save, while the masked phone is stored as
        // given.
        usuario.DsEmail = " joao.novo@exemplo.gov.br ";
        usuario.NuTelefone = "(79) 3000-1111";
        usuario.SalvarDadosPessoais();
        DataRow salvo = Usuario.getTodos().Select("nu_cpf = '11144477735'")[0];
        Assert.Equal("joao.novo@exemplo.gov.br", salvo["ds_email"]);
        Assert.Equal("(79) 3000-1111", salvo["nu_telefone"]);

        usuario.DsDigital = "ZGlnaXRhbA==";
        // The fingerprint is written for the user's cpf and read back through getDigitais; a cpf
        // with no user makes the call return false rather than throw.
        Assert.True(usuario.InserirAlterarDigital());
        Assert.Equal("ZGlnaXRhbA==", Usuario.getDigitais().Select("nu_cpf = '11144477735'")[0]["ds_digital"]);
        Assert.False(new Usuario { NuCpf = "00000000000", DsDigital = "x" }.InserirAlterarDigital());
    }

    [Fact]
    public void GravaLogAuthenticationCriptografado()
    {
        Usuario usuario = new Usuario("52998224725", "senha123", 1, 1);
        // The entry is written to LogAuthentication.xml in the assembly's folder, with each value
        // encrypted by clsCriptografia.
        usuario.setLogAuthentication("SE", "12345678000195");
        DataSet ds = new DataSet();
        ds.ReadXml(_ixvivex.Util.Funcoes.getPathByAssembly() + "LogAuthentication.xml");
        DataRow linha = ds.Tables["Authentication"].Rows[0];
        clsCriptografia cripto = new clsCriptografia();
        // The stored cpf must differ from the plain one, and decrypting it must give the plain one
        // back.
        Assert.NotEqual("52998224725", linha["nuCpf"]);
        Assert.Equal("52998224725", cripto._ixvivexDescriptografa(linha["nuCpf"].ToString()));
        // The password is not kept in the file, whose key ships with the program.
        Assert.False(ds.Tables["Authentication"].Columns.Contains("dsSenha"));
        Assert.Equal("1", cripto._ixvivexDescriptografa(linha["sqGrupoEmpresa"].ToString()));
        Assert.Equal("SE", cripto._ixvivexDescriptografa(linha["sgUf"].ToString()));
        Assert.Equal("12345678000195", cripto._ixvivexDescriptografa(linha["nuCnpj"].ToString()));
    }
}
