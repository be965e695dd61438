<%@ Page Language="C#" Inherits="PROJETO.DataPages.paginarelatoriosPage" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Relatórios</title>
    <telerik:RadCodeBlock ID="HeaderCodeBlock" runat="server">
        <script type="text/javascript" src="<%= ResolveUrl("~/Scripts/projeto.js") %>"></script>
    </telerik:RadCodeBlock>
    <telerik:RadStyleSheetManager ID="styleSheetManager" runat="server" />
</head>
<body>
    <form id="Form1" runat="server">
        <telerik:RadCodeBlock ID="BodyCodeBlock" runat="server"></telerik:RadCodeBlock>
        <asp:ScriptManager ID="MainScriptManager" runat="server" />
        <telerik:RadWindowManager ID="WindowSettings1" runat="server" />
        <uc:Header ID="gvLayoutHeader" runat="server" />
        <div id="LayoutContainer1" runat="server" class="layout">
            <uc:Sidebar_Financeiro ID="gvLayoutSidebar" runat="server" />
            <telerik:RadAjaxLoadingPanel ID="___Form1_AjaxLoading" runat="server" />
            <telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server" LoadingPanelID="___Form1_AjaxLoading">
                <h2><telerik:RadLabel ID="Label5" runat="server" Text="Relatórios" /></h2>
                <div id="Div1" runat="server" class="botoes">
                    <telerik:RadButton ID="Button34" runat="server" Text="Entrada de membros semanal" OnClick="___Button34_OnClick" />
                </div>
            </telerik:RadAjaxPanel>
        </div>
        <telerik:RadCodeBlock ID="EndCodeBlock" runat="server"></telerik:RadCodeBlock>
    </form>
</body>
</html>
