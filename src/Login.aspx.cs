using System;
using System.Web.Security;

namespace PROJETO
{
    // Sign-in stand-in: Forms authentication against the one user in Web.config's credentials.
    public class Login : System.Web.UI.Page
    {
        protected global::System.Web.UI.WebControls.TextBox Usuario;
        protected global::System.Web.UI.WebControls.TextBox Senha;
        protected global::System.Web.UI.WebControls.Label Mensagem;

        protected void Entrar_Click(object sender, EventArgs e)
        {
#pragma warning disable 618
            if (FormsAuthentication.Authenticate(Usuario.Text, Senha.Text))
#pragma warning restore 618
            {
                // Mono's RedirectFromLoginPage ignores defaultUrl (it falls back to index.aspx): go to ReturnUrl or the dashboard.
                FormsAuthentication.SetAuthCookie(Usuario.Text, false);
                Response.Redirect(Request.QueryString["ReturnUrl"] ?? Utility.StartPageName, false);
            }
            else
                Mensagem.Text = "Usuário ou senha inválidos.";
        }
    }
}
