<%@ Page Language="C#" %>
<%@ Import Namespace="_ixvivex.Web" %>
<script runat="server">
	protected void Page_Load(object sender, EventArgs e)
	{
		Response.Write("<p>antes</p>");
		clsFuncoes._3tngeraWord();
	}
</script>
<html>
<body>
	<h1>Relatório de propostas</h1>
</body>
</html>
