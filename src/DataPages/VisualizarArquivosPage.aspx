<%@ Page Language="C#" Inherits="PROJETO.DataPages.VisualizarArquivosPage" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Visualizar arquivo</title>
    <telerik:RadCodeBlock ID="HeaderCodeBlock" runat="server">
        <script type="text/javascript" src="<%= ResolveUrl("~/Scripts/projeto.js") %>"></script>
    </telerik:RadCodeBlock>
    <telerik:RadStyleSheetManager ID="styleSheetManager" runat="server" />
</head>
<body>
    <form id="Form1" runat="server">
        <telerik:RadCodeBlock ID="BodyCodeBlock" runat="server"></telerik:RadCodeBlock>
        <asp:ScriptManager ID="MainScriptManager" runat="server" />
        <telerik:RadAjaxLoadingPanel ID="___Form1_AjaxLoading" runat="server" />
        <telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server" LoadingPanelID="___Form1_AjaxLoading">
            <p>Arquivo <telerik:RadTextBox ID="RadTextBox1" runat="server" ReadOnly="true" Width="400px" />
               Ano <telerik:RadTextBox ID="RadTextBox2" runat="server" ReadOnly="true" Width="60px" />
               Mês <telerik:RadTextBox ID="RadTextBox3" runat="server" ReadOnly="true" Width="40px" />
               Igreja <telerik:RadTextBox ID="RadTextBox4" runat="server" ReadOnly="true" Width="80px" /></p>
            <iframe id="IFrame1" src="<%: ParamLink %>" style="width:100%;height:600px;border:1px solid #ccc;"></iframe>
        </telerik:RadAjaxPanel>
        <telerik:RadCodeBlock ID="EndCodeBlock" runat="server"></telerik:RadCodeBlock>
    </form>
</body>
</html>
