<%@ Page Language="C#" Inherits="PROJETO.Login" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Entrar - CAFINPI</title></head>
<body>
    <form id="Form1" runat="server">
        <h1>CAFINPI - Entrar</h1>
        <p>Usuário <asp:TextBox ID="Usuario" runat="server" /></p>
        <p>Senha <asp:TextBox ID="Senha" runat="server" TextMode="Password" /></p>
        <asp:Button ID="Entrar" runat="server" Text="Entrar" OnClick="Entrar_Click" />
        <p><asp:Label ID="Mensagem" runat="server" ForeColor="Red" /></p>
    </form>
</body>
</html>
