<%@ Page Language="C#" %>
<%@ Import Namespace="_ixvivex.Web" %>
<script runat="server">
	protected void Page_Load(object sender, EventArgs e)
	{
		clsMessage._ixvivexMensagemSemAjax("Sem \"ajax\"");
	}
</script>
<html>
<body>
	<form id="form1" runat="server"></form>
</body>
</html>
