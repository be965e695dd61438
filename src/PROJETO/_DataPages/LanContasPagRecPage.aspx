<%@ Page Language="C#" Inherits="PROJETO.DataPages.LanContasPagRecPage" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Contas a pagar / receber</title>
    <telerik:RadCodeBlock ID="HeaderCodeBlock" runat="server">
        <script type="text/javascript" src="<%= ResolveUrl("~/Scripts/projeto.js") %>"></script>
        <script type="text/javascript">
            function sweetAlert_SweetAlert1() {
                alert("Parcelas geradas com sucesso!");
            }
        </script>
    </telerik:RadCodeBlock>
    <telerik:RadStyleSheetManager ID="styleSheetManager" runat="server" />
</head>
<body>
    <form id="Form1" runat="server">
        <telerik:RadCodeBlock ID="BodyCodeBlock" runat="server"></telerik:RadCodeBlock>
        <asp:ScriptManager ID="MainScriptManager" runat="server" />
        <uc:Header runat="server" />
        <div id="LayoutContainer1" runat="server" class="layout">
            <uc:Sidebar_Financeiro runat="server" />
            <telerik:RadAjaxLoadingPanel ID="___Form1_AjaxLoading" runat="server" />
            <telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server" LoadingPanelID="___Form1_AjaxLoading">
                <h2><telerik:RadLabel ID="Label26" runat="server" Text="Lançar contas a pagar / receber" /></h2>
                <div id="Div2" runat="server" class="campos">
                    <p><telerik:RadLabel ID="Label27" runat="server" Text="Descrição" />
                       <telerik:RadTextBox ID="RadTextBox1" runat="server" Width="400px" /></p>
                    <p><telerik:RadLabel ID="Label28" runat="server" Text="Primeiro vencimento" />
                       <telerik:RadDatePicker ID="DatePicker1" runat="server" /></p>
                    <p><telerik:RadLabel ID="Label29" runat="server" Text="Tipo" />
                       <telerik:RadComboBox ID="ComboBox1" runat="server" OnItemsRequested="___ComboBox1_OnItemsRequested" /></p>
                    <p><telerik:RadLabel ID="Label30" runat="server" Text="Centro de custo" />
                       <telerik:RadComboBox ID="ComboBox2" runat="server" OnItemsRequested="___ComboBox2_OnItemsRequested" /></p>
                    <p><telerik:RadLabel ID="Label33" runat="server" Text="Grupo" />
                       <telerik:RadComboBox ID="ComboBox5" runat="server" OnItemsRequested="___ComboBox5_OnItemsRequested" /></p>
                    <p><telerik:RadLabel ID="Label32" runat="server" Text="Categoria" />
                       <telerik:RadComboBox ID="ComboBox4" runat="server" OnItemsRequested="___ComboBox4_OnItemsRequested" /></p>
                    <p><telerik:RadLabel ID="Label31" runat="server" Text="Conta" />
                       <telerik:RadComboBox ID="ComboBox3" runat="server" OnItemsRequested="___ComboBox3_OnItemsRequested" /></p>
                    <p><telerik:RadLabel ID="Label34" runat="server" Text="Parcelas" />
                       <telerik:RadTextBox ID="RadTextBox2" runat="server" Width="60px" /></p>
                    <p><telerik:RadLabel ID="Label35" runat="server" Text="Valor" />
                       <telerik:RadTextBox ID="RadTextBox3" runat="server" Width="120px" /></p>
                    <p><telerik:RadCheckBox ID="RadCheckBox2" runat="server" Text="Membro" /></p>
                    <p><telerik:RadLabel ID="Label36" runat="server" Text="Prestador de Serviço / Visitante" />
                       <telerik:RadComboBox ID="CBCorrentista" runat="server" OnItemsRequested="___CBCorrentista_OnItemsRequested" />
                       <telerik:RadComboBox ID="ComboBox7" runat="server" OnItemsRequested="___ComboBox7_OnItemsRequested" /></p>
                </div>
                <p>
                    <telerik:RadButton ID="Button24" runat="server" Text="Gerar" OnClick="___Button24_OnClick" />
                </p>
            </telerik:RadAjaxPanel>
        </div>
        <telerik:RadCodeBlock ID="EndCodeBlock" runat="server"></telerik:RadCodeBlock>
    </form>
</body>
</html>
