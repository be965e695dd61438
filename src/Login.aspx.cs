using System;
using System.Linq;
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
                // Mono's RedirectFromLoginPage ignores defaultUrl (it falls back to index.aspx): go to a ReturnUrl of this site or the dashboard.
                FormsAuthentication.SetAuthCookie(Usuario.Text, false);
                string returnUrl = Request.QueryString["ReturnUrl"];
                // Only a path on this site is followed. Browsers read "//host" and "/\host" as
                // another host, and a control character could split the header. Anything else,
                // absent or not, goes to the start page.
                bool local = returnUrl != null && returnUrl.StartsWith("/") && !returnUrl.StartsWith("//") && !returnUrl.StartsWith("/\\") && !returnUrl.Any(char.IsControl);
                Response.Redirect(local ? returnUrl : Utility.StartPageName, false);
            }
            else
                Mensagem.Text = "Usuário ou senha inválidos.";
        }
    }
}
