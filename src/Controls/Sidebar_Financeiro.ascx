<%@ Control Language="C#" Inherits="PROJETO.Sidebar_Financeiro" %>
<ul class="sidebar">
    <li><a href="<%= ResolveUrl("~/MasterPageFront/DataPages/PainelPage.aspx") %>">Painel</a></li>
    <li><a href="<%= ResolveUrl("~/PROJETO/_DataPages/LanContasPagRecPage.aspx") %>">Contas a pagar / receber</a></li>
    <li><a href="<%= ResolveUrl("~/pages/financeiro/projeto-cafinp.main/Source/DataPages/ListaLancamentosPage.aspx") %>">Lançamentos</a></li>
    <li><a href="<%= ResolveUrl("~/DataPages/VisualizarArquivosPage.aspx") %>">Arquivos</a></li>
    <li><a href="<%= ResolveUrl("~/Relatorios/paginarelatoriosPage.aspx") %>">Relatórios</a></li>
    <li><a href="<%= ResolveUrl("~/web/projeto/App_Financeiro/RelatoriosAppFinan.aspx") %>">Relatórios (app)</a></li>
</ul>
