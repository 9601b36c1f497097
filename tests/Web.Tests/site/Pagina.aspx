<%@ Page Language="C#" Inherits="_ixvivex.Web.clsDesign" %>
<%@ Import Namespace="_ixvivex.Web" %>
<script runat="server">
	protected void Page_Load(object sender, EventArgs e)
	{
		_ixvivexMascara(txtCpf, Mascara.CPF);
		_ixvivexMascara(txtCep, Mascara.CEP);
		_ixvivexMascara(txtTel, Mascara.TelDDD);
		_ixvivexMascara(txtCnpj, Mascara.CNPJ);
		_ixvivexMascara(txtData, Mascara.DATA);
		_ixvivexMascara(txtValor, Mascara.MONEY);
		_ixvivexMascara(txtHora, Mascara.HORA);
		_ixvivexBgTextBox(txtCpf);

		gvItens.DataSource = new string[] { "um", "dois", "três" };
		gvItens.DataBind();
		_ixvivexBgLinhaGridView(gvItens, "#ffff99", "#ffffff", "#eeeeee");

		clsMessage._ixvivexMensagem("Proposta 'salva'", "Lista.aspx?id=1");
	}
</script>
<html>
<body>
	<form id="form1" runat="server">
		<asp:ScriptManager ID="smPagina" runat="server" />
		<asp:TextBox ID="txtCpf" runat="server" />
		<asp:TextBox ID="txtCep" runat="server" />
		<asp:TextBox ID="txtTel" runat="server" />
		<asp:TextBox ID="txtCnpj" runat="server" />
		<asp:TextBox ID="txtData" runat="server" />
		<asp:TextBox ID="txtValor" runat="server" />
		<asp:TextBox ID="txtHora" runat="server" />
		<asp:GridView ID="gvItens" runat="server" />
	</form>
</body>
</html>
