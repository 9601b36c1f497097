namespace _ixvivex.Dominus
{
    public enum Evento
    {
        Inserir = 0,
        Atualizar = 1,
        Excluir = 2
    }
}

namespace _ixvivex.Dominus.VersaoSistema
{
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public delegate void getVersaoInternetCompletedEventHandler(object sender, getVersaoInternetCompletedEventArgs e);
}
