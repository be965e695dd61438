<%@ Control Language="C#" Inherits="PROJETO.Header" %>
<div class="header">
    <span class="titulo">CAFINPI - Financeiro</span>
    <span class="usuario"><%: Page.User.Identity.Name %></span>
</div>
