<%@ Page Language="C#" Inherits="PROJETO.RelatoriosAppFinan" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Relatórios</title>
    <script type="text/javascript" src="<%= ResolveUrl("~/Scripts/projeto.js") %>"></script>
</head>
<body>
    <form id="Form1" runat="server">
        <h2><telerik:RadLabel ID="Label5" runat="server" Text="Relatórios" /></h2>
        <telerik:RadButton ID="Button34" runat="server" Text="Entrada de membros semanal" OnClick="___Button34_OnClick" />
    </form>
</body>
</html>
