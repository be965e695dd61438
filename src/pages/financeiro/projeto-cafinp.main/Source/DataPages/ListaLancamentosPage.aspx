<%@ Page Language="C#" Inherits="PROJETO.DataPages.ListaLancamentosPage" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Lançamentos</title>
    <telerik:RadCodeBlock ID="HeaderCodeBlock" runat="server">
        <script type="text/javascript" src="<%= ResolveUrl("~/Scripts/projeto.js") %>"></script>
    </telerik:RadCodeBlock>
    <telerik:RadStyleSheetManager ID="styleSheetManager" runat="server" />
</head>
<body>
    <form id="Form1" runat="server">
        <telerik:RadCodeBlock ID="BodyCodeBlock" runat="server"></telerik:RadCodeBlock>
        <asp:ScriptManager ID="MainScriptManager" runat="server" />
        <telerik:RadWindowManager ID="WindowSettings4" runat="server" />
        <telerik:RadWindowManager ID="WindowSettings3" runat="server" />
        <uc:Header ID="gvLayoutHeader" runat="server" />
        <div id="LayoutContainer1" runat="server" class="layout">
            <uc:Sidebar_Financeiro ID="gvLayoutSidebar" runat="server" />
            <telerik:RadAjaxLoadingPanel ID="___Form1_AjaxLoading" runat="server" />
            <telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server" LoadingPanelID="___Form1_AjaxLoading">
                <h2><telerik:RadLabel ID="Label1" runat="server" /></h2>
                <telerik:RadGrid ID="GridListaLancamentos" runat="server" PageSize="10" AllowPaging="true" AllowSorting="true"
                    AllowFilteringByColumn="true" AllowCustomPaging="true" OnInit="Grid_Init" OnNeedDataSource="Grid_NeedDataSource"
                    OnItemCommand="GridListaLancamentos_ItemCommand" OnItemCreated="GridListaLancamentos_ItemCreated"
                    OnItemDataBound="GridListaLancamentos_ItemDataBound" OnPreRender="GridListaLancamentos_PreRender"
                    OnUpdateCommand="Grid_UpdateCommand" OnInsertCommand="Grid_InsertCommand" OnDeleteCommand="Grid_DeleteCommand">
                    <MasterTableView DataKeyNames="LANC_ID"><Columns>
                        <telerik:GridBoundColumn UniqueName="GridColumn1" DataField="CAT_NOME" HeaderText="Categoria" />
                        <telerik:GridBoundColumn UniqueName="GridColumn2" DataField="LANC_DESCRICAO" HeaderText="Descrição" />
                        <telerik:GridDateTimeColumn UniqueName="GridColumn3" DataField="LANC_DATA" HeaderText="Data" DataFormatString="{0:dd/MM/yyyy}" />
                        <telerik:GridBoundColumn UniqueName="GridColumn4" DataField="LANC_TIPO" HeaderText="Tipo" />
                        <telerik:GridBoundColumn UniqueName="GridColumn8" DataField="CT_NOME" HeaderText="Conta" />
                        <telerik:GridBoundColumn UniqueName="GridColumn13" DataField="LANC_VALOR" HeaderText="Valor" DataType="System.Double" DataFormatString="{0:N2}" />
                        <telerik:GridButtonColumn UniqueName="GridColumn14" CommandName="GridColumn14" Text="Abrir" />
                        <telerik:GridButtonColumn UniqueName="GridColumn15" CommandName="GridColumn15" Text="Excluir" />
                        <telerik:GridButtonColumn UniqueName="GridColumn16" CommandName="GridColumn16" Text="Recibo" />
                    </Columns></MasterTableView>
                </telerik:RadGrid>
            </telerik:RadAjaxPanel>
        </div>
        <telerik:RadCodeBlock ID="EndCodeBlock" runat="server"></telerik:RadCodeBlock>
    </form>
</body>
</html>
