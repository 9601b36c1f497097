<%@ Page Language="C#" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="_ixvivex.Web" %>
<script runat="server">
	public class Produto
	{
		public string Nome { get; set; }
		public string Unidade { get; set; }
	}

	// ?fonte=~/Templates/x&template=nome&qtd=n&lote=n&palavras=n&palavrasUnidade=n&tag=ul&mapa=0
	protected void Page_Load(object sender, EventArgs e)
	{
		string[] nomes = { "Papel <b>sulfite</b> A4 75 g", "Caneta azul", "Grampeador de mesa", "Clipe de aço", "Pasta suspensa" };
		List<Produto> produtos = new List<Produto>();
		for (int i = 0; i < Convert.ToInt32(Request["qtd"]); i++)
			produtos.Add(new Produto { Nome = nomes[i], Unidade = i == 1 ? null : "UN" });

		RepeaterHtmlTemplate rep = Request["template"] == null
			? new RepeaterHtmlTemplate(Request["fonte"], RepeaterHtmlTemplate.Ambiente.WEB)
			: new RepeaterHtmlTemplate(Request["fonte"], Request["template"]);
		if (Request["mapa"] != "0")
		{
			if (Request["palavras"] != null)
				rep.Map("nome", "Nome", Convert.ToInt32(Request["palavras"]));
			else
				rep.Map("nome", "Nome");
			if (Request["palavrasUnidade"] != null)
				rep.Map("unidade", "Unidade", Convert.ToInt32(Request["palavrasUnidade"]));
			else
				rep.Map("unidade", "Unidade");
		}
		rep.ItensPorLote = Convert.ToInt32(Request["lote"] ?? "1");
		if (Request["tag"] != null)
		{
			rep.BeginTag = "<" + Request["tag"] + ">";
			rep.EndTag = "</" + Request["tag"] + ">";
		}
		rep.SetDataSource<Produto>(produtos);
		Response.Write(rep.ToHtml());
		Response.End();
	}
</script>
