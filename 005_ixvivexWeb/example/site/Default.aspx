<%@ Page Language="C#" Inherits="_ixvivex.Web.clsDesign" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="_ixvivex.Web" %>
<script runat="server">
	public class Produto
	{
		public string Descricao { get; set; }
		public string Unidade { get; set; }
		public decimal Valor { get; set; }
	}

	protected void Page_Load(object sender, EventArgs e)
	{
		_ixvivexMascara(txtCpf, Mascara.CPF);
		_ixvivexMascara(txtData, Mascara.DATA);
		_ixvivexMascara(txtValor, Mascara.MONEY);

		clsMessage._ixvivexMensagem("Bem-vindo ao exemplo do _ixvivex.Web.");

		List<Produto> produtos = new List<Produto>();
		produtos.Add(new Produto { Descricao = "Papel sulfite A4 75 g/m² pacote com 500 folhas", Unidade = "PCT", Valor = 22.90m });
		produtos.Add(new Produto { Descricao = "Caneta esferográfica azul", Unidade = "UN", Valor = 1.35m });
		produtos.Add(new Produto { Descricao = "Grampeador de mesa para 25 folhas", Unidade = "UN", Valor = 18.00m });
		produtos.Add(new Produto { Descricao = "Clipe de aço número 2 caixa com 100", Unidade = "CX", Valor = 3.20m });

		RepeaterHtmlTemplate lista = new RepeaterHtmlTemplate("~/Templates/Lista.xml", RepeaterHtmlTemplate.Ambiente.WEB);
		lista.Map("descricao", "Descricao", 4);
		lista.Map("unidade", "Unidade");
		lista.Map("valor", "Valor");
		lista.BeginTag = "<table id=\"produtos\">";
		lista.EndTag = "</table>";
		lista.SetDataSource<Produto>(produtos);
		litProdutos.Text = lista.ToHtml();
	}
</script>
<html>
<head>
	<title>Exemplo _ixvivex.Web</title>
	<script type="text/javascript">
		function txtBoxFormat(form, id, mascara, evento) {
			var tecla = evento.which || evento.keyCode;
			if (tecla < 48 || tecla > 57) return tecla < 32;
			var campo = document.getElementById(id);
			var digitos = (campo.value + String.fromCharCode(tecla)).replace(/\D/g, "");
			var texto = "";
			for (var i = 0, d = 0; i < mascara.length && d < digitos.length; i++)
				texto += mascara.charAt(i) == "9" ? digitos.charAt(d++) : mascara.charAt(i);
			campo.value = texto;
			return false;
		}
		function currencyFormat(campo, milhar, decimal, evento) {
			var tecla = evento.which || evento.keyCode;
			if (tecla < 48 || tecla > 57) return tecla < 32;
			var digitos = (campo.value + String.fromCharCode(tecla)).replace(/\D/g, "").replace(/^0+/, "");
			while (digitos.length < 3) digitos = "0" + digitos;
			var inteiro = digitos.substr(0, digitos.length - 2).replace(/\B(?=(\d{3})+$)/g, milhar);
			campo.value = inteiro + decimal + digitos.substr(digitos.length - 2);
			return false;
		}
	</script>
</head>
<body>
	<form id="form1" runat="server">
		<asp:ScriptManager ID="smPagina" runat="server" />
		CPF: <asp:TextBox ID="txtCpf" runat="server" />
		Data: <asp:TextBox ID="txtData" runat="server" />
		Valor: <asp:TextBox ID="txtValor" runat="server" />
		<asp:Literal ID="litProdutos" runat="server" />
	</form>
</body>
</html>
