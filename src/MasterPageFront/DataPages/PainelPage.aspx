<%@ Page Language="C#" Inherits="PROJETO.DataPages.PainelPage" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Painel</title>
    <telerik:RadCodeBlock ID="HeaderCodeBlock" runat="server">
        <script type="text/javascript" src="<%= ResolveUrl("~/Scripts/projeto.js") %>"></script>
        <script type="text/javascript">
            function sweetAlert_SweetAlert1() { alert("Atenção: existe conta vencendo hoje!"); }
        </script>
    </telerik:RadCodeBlock>
    <telerik:RadStyleSheetManager ID="styleSheetManager" runat="server" />
</head>
<body>
    <form id="Form1" runat="server">
        <telerik:RadCodeBlock ID="BodyCodeBlock" runat="server"></telerik:RadCodeBlock>
        <asp:ScriptManager ID="MainScriptManager" runat="server" />
        <telerik:RadWindowManager ID="WindowSettings3" runat="server" />
        <telerik:RadWindowManager ID="WindowSettings2" runat="server" />
        <uc:Header ID="gvLayoutHeader" runat="server" />
        <div id="LayoutContainer1" runat="server" class="layout">
            <uc:Sidebar_Financeiro ID="gvLayoutSidebar" runat="server" />
            <telerik:RadAjaxLoadingPanel ID="___Form1_AjaxLoading" runat="server" />
            <telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server" LoadingPanelID="___Form1_AjaxLoading">
                <h2><telerik:RadLabel ID="Label5" runat="server" Text="Valores - Referente ao mês" /></h2>
                <asp:Repeater ID="Repeater2" runat="server"><ItemTemplate>
                    <div class="resumo">Entrada: <telerik:RadLabel ID="Label21" runat="server" />
                        Saída: <telerik:RadLabel ID="Label24" runat="server" />
                        Saldo: <telerik:RadLabel ID="Label27" runat="server" /></div>
                </ItemTemplate></asp:Repeater>

                <h3><telerik:RadLabel ID="Label1" runat="server" Text="Saldos do mês por conta" /></h3>
                <telerik:RadGrid ID="GridSaldos" runat="server" PageSize="20" AllowPaging="true" OnInit="Grid_Init"
                    OnNeedDataSource="Grid_NeedDataSource" OnItemCreated="GridSaldos_ItemCreated" OnItemDataBound="GridSaldos_ItemDataBound"
                    OnItemCommand="GridSaldos_ItemCommand" OnPreRender="GridSaldos_PreRender" OnUpdateCommand="Grid_UpdateCommand"
                    OnInsertCommand="Grid_InsertCommand" OnDeleteCommand="Grid_DeleteCommand">
                    <MasterTableView DataKeyNames="CT_NOME"><Columns>
                        <telerik:GridBoundColumn UniqueName="GridColumn11" DataField="CT_NOME" HeaderText="Conta" />
                        <telerik:GridBoundColumn UniqueName="GridColumn12" DataField="PENDENTE" HeaderText="Pendente" DataFormatString="{0:N2}" />
                        <telerik:GridBoundColumn UniqueName="GridColumn13" DataField="SALDO" HeaderText="Saldo" DataFormatString="{0:N2}" />
                    </Columns></MasterTableView>
                </telerik:RadGrid>

                <h3><telerik:RadLabel ID="Label28" runat="server" Text="Contas a pagar" /></h3>
                <telerik:RadLabel ID="Label30" runat="server" Text="Mês:" />
                <telerik:RadComboBox ID="CBMes" runat="server" AutoPostBack="true" OnItemsRequested="___CBMes_OnItemsRequested" />
                <asp:Repeater ID="Repeater1" runat="server"><HeaderTemplate><table class="contas"></HeaderTemplate><ItemTemplate>
                    <tr><td><telerik:RadLabel ID="Label6" runat="server" /></td><td><telerik:RadLabel ID="Label8" runat="server" /></td>
                        <td><telerik:RadLabel ID="Label9" runat="server" /></td><td><telerik:RadLabel ID="Label10" runat="server" /></td>
                        <td><telerik:RadLabel ID="Label29" runat="server" /></td><td><telerik:RadLabel ID="Label12" runat="server" /></td></tr>
                </ItemTemplate><FooterTemplate></table></FooterTemplate></asp:Repeater>
                <asp:Panel ID="Pager1" runat="server" CssClass="pager">
                    <asp:Button ID="__Pager1__Button1" runat="server" Text="&lt;&lt;" CommandArgument="F" OnClick="__Pager1__Click" />
                    <asp:Button ID="__Pager1__Button2" runat="server" Text="&lt;" CommandArgument="P" OnClick="__Pager1__Click" />
                    <asp:Button ID="__Pager1__Button3" runat="server" Text="1" CommandArgument="1" OnClick="__Pager1__Click" />
                    <asp:Button ID="__Pager1__Button4" runat="server" Text="2" CommandArgument="2" OnClick="__Pager1__Click" />
                    <asp:Button ID="__Pager1__Button5" runat="server" Text="3" CommandArgument="3" OnClick="__Pager1__Click" />
                    <asp:Button ID="__Pager1__Button6" runat="server" Text="4" CommandArgument="4" OnClick="__Pager1__Click" />
                    <asp:Button ID="__Pager1__Button7" runat="server" Text="5" CommandArgument="5" OnClick="__Pager1__Click" />
                    <asp:Button ID="__Pager1__Button8" runat="server" Text="&gt;" CommandArgument="N" OnClick="__Pager1__Click" />
                    <asp:Button ID="__Pager1__Button9" runat="server" Text="&gt;&gt;" CommandArgument="L" OnClick="__Pager1__Click" />
                </asp:Panel>

                <h3><telerik:RadLabel ID="Label38" runat="server" Text="Totais gerais" /></h3>
                <asp:Repeater ID="Repeater3" runat="server"><ItemTemplate>
                    <div class="totais">Total entrada: <telerik:RadLabel ID="Label32" runat="server" />
                        Total saída: <telerik:RadLabel ID="Label35" runat="server" />
                        Total saldo: <telerik:RadLabel ID="Label37" runat="server" /></div>
                </ItemTemplate></asp:Repeater>

                <h3><telerik:RadLabel ID="Label39" runat="server" Text="Saldo por conta" /></h3>
                <telerik:RadGrid ID="Grid2" runat="server" PageSize="20" AllowPaging="true" OnInit="Grid_Init"
                    OnNeedDataSource="Grid_NeedDataSource" OnItemCreated="Grid2_ItemCreated" OnItemDataBound="Grid2_ItemDataBound"
                    OnItemCommand="Grid2_ItemCommand" OnUpdateCommand="Grid_UpdateCommand" OnInsertCommand="Grid_InsertCommand" OnDeleteCommand="Grid_DeleteCommand">
                    <MasterTableView DataKeyNames="CT_NOME"><Columns>
                        <telerik:GridBoundColumn UniqueName="GridColumn_CT_NOME" DataField="CT_NOME" HeaderText="Conta" />
                        <telerik:GridBoundColumn UniqueName="GridColumn_TotalSaldo" DataField="TotalSaldo" HeaderText="Saldo" DataFormatString="{0:N2}" />
                    </Columns></MasterTableView>
                </telerik:RadGrid>

                <h3><telerik:RadLabel ID="Label2" runat="server" Text="Gráficos" /></h3>
                <telerik:RadTabStrip ID="TabControl1" runat="server" MultiPageID="TabControl1MultiPage" SelectedIndex="0">
                    <telerik:RadTab ID="TabItem1" runat="server" Text="Por tipo" PageViewID="TabPage1" />
                    <telerik:RadTab ID="TabItem2" runat="server" Text="Por conta" PageViewID="TabPage2" />
                    <telerik:RadTab ID="TabItem3" runat="server" Text="Por grupo" PageViewID="TabPage3" />
                </telerik:RadTabStrip>
                <telerik:RadMultiPage ID="TabControl1MultiPage" runat="server" SelectedIndex="0">
                    <telerik:RadPageView ID="TabPage1" runat="server"><telerik:RadHtmlChart ID="Graph1" runat="server" /></telerik:RadPageView>
                    <telerik:RadPageView ID="TabPage2" runat="server"><telerik:RadHtmlChart ID="Graph2" runat="server" /></telerik:RadPageView>
                    <telerik:RadPageView ID="TabPage3" runat="server"><telerik:RadHtmlChart ID="Graph3" runat="server" /></telerik:RadPageView>
                </telerik:RadMultiPage>

                <h3><telerik:RadLabel ID="Label31" runat="server" Text="Lançamentos do mês" /></h3>
                <div class="filtros">
                    Categoria <telerik:RadComboBox ID="ComboBox11" runat="server" OnItemsRequested="___ComboBox11_OnItemsRequested" />
                    Correntista <telerik:RadComboBox ID="ComboBox2" runat="server" OnItemsRequested="___ComboBox2_OnItemsRequested" />
                    Tipo <telerik:RadComboBox ID="ComboBox3" runat="server" OnItemsRequested="___ComboBox3_OnItemsRequested" />
                    Centro de custo <telerik:RadComboBox ID="ComboBox6" runat="server" OnItemsRequested="___ComboBox6_OnItemsRequested" />
                    Pago <telerik:RadComboBox ID="ComboBox5" runat="server" OnItemsRequested="___ComboBox5_OnItemsRequested" />
                    Conta <telerik:RadComboBox ID="ComboBox4" runat="server" OnItemsRequested="___ComboBox4_OnItemsRequested" />
                </div>
                <div id="LayoutCol19" runat="server">
                <telerik:RadGrid ID="Grid1" runat="server" PageSize="10" AllowPaging="true" AllowSorting="true" AllowFilteringByColumn="true"
                    OnInit="Grid_Init" OnNeedDataSource="Grid_NeedDataSource" OnItemCreated="Grid1_ItemCreated" OnItemDataBound="Grid1_ItemDataBound"
                    OnItemCommand="Grid1_ItemCommand" OnUpdateCommand="Grid_UpdateCommand" OnInsertCommand="Grid_InsertCommand" OnDeleteCommand="Grid_DeleteCommand">
                    <MasterTableView DataKeyNames="LANC_ID"><Columns>
                        <telerik:GridBoundColumn UniqueName="GridColumn14" DataField="Nome" HeaderText="Nome" />
                        <telerik:GridBoundColumn UniqueName="GridColumn23" DataField="COR_NOME" HeaderText="Correntista" />
                        <telerik:GridBoundColumn UniqueName="GridColumn16" DataField="LANC_DESCRICAO" HeaderText="Descrição" />
                        <telerik:GridBoundColumn UniqueName="GridColumn15" DataField="CAT_NOME" HeaderText="Categoria" />
                        <telerik:GridDateTimeColumn UniqueName="GridColumn17" DataField="LANC_DATA" HeaderText="Data" DataFormatString="{0:dd/MM/yyyy}" />
                        <telerik:GridBoundColumn UniqueName="GridColumn18" DataField="LANC_VALOR" HeaderText="Valor" DataFormatString="{0:N2}" />
                        <telerik:GridBoundColumn UniqueName="GridColumn19" DataField="LANC_TIPO" HeaderText="Tipo" />
                        <telerik:GridButtonColumn UniqueName="GridColumn22" CommandName="GridColumn22" Text="duplicar" />
                        <telerik:GridButtonColumn UniqueName="GridColumn21" CommandName="GridColumn21" Text="2ª via" />
                    </Columns></MasterTableView>
                </telerik:RadGrid>
                </div>
            </telerik:RadAjaxPanel>
        </div>
        <telerik:RadCodeBlock ID="EndCodeBlock" runat="server"></telerik:RadCodeBlock>
    </form>
</body>
</html>
