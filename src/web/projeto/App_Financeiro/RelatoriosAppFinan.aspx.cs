/*
 * Makes every load pass Utility.CheckAuthentication, escapes angle brackets in Label5's text and
 * sets the thread culture through Utility before the page builds its controls. The button handler
 * resolves a report URL with both query parameters left empty and registers a startup script that
 * hands it to the client-side NavigatePopup function, so the report opens from the browser after
 * the postback response.
 */
namespace PROJETO
{
    /// <summary>
    /// Represents the RelatoriosAppFinan page class.
    /// </summary>
    public partial class RelatoriosAppFinan : System.Web.UI.Page
    {
        /// <summary>
        /// Returns typed Page.Profile property.
        /// </summary>
        protected new System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
           
        /// <summary>
        /// Returns typed Page.Application property.
        /// </summary>
        protected new ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        
        /// <summary>
        /// OnLoad override.
        /// </summary>
        /// <param name="e">Event args.</param>
        protected override void OnLoad(System.EventArgs e)
        {
            try
            {
            // Check if the user is authenticated
            Utility.CheckAuthentication(this, true);
            // Runs only after the authentication check returns, so the label escaping happens only
            // when that call does not throw.
            InitializePageContent();

            // The returned string is discarded; calling this makes the page emit the client
            // postback script even when no control on the page needs it.
            this.Page.ClientScript.GetPostBackEventReference(new System.Web.UI.PostBackOptions(this));
            }
            catch (System.Exception)
            {
            throw;
            }
        }
    
        /// <summary>
        /// ShowFormulas.
        /// </summary>
        public void ShowFormulas()
        {
            // Substitui caracteres maior/menor
            Label5.Text = Label5.Text.Replace("<", "&lt;");
            // Replacing "<" first is harmless here because "&lt;" contains no ">"; for example
            // "a<b>" becomes "a&lt;b&gt;".
            Label5.Text = Label5.Text.Replace(">", "&gt;");
        }
    
        /// <summary>
        /// InitializePageContent.
        /// </summary>    
        private void InitializePageContent()
        {
            ShowFormulas();
        }
    
         /// <summary>
        /// Button34_OnClick
        /// </summary>   
        protected void ___Button34_OnClick(object sender, System.EventArgs e)
        {
    
            // Declarations
            bool ReturnValue = true;
            string url;
            System.Exception exc;
    
            try
            {
            url = this.ResolveUrl("~/Relatorios/EntradaMembroSemanal.aspx?Paramigreja={Paramigreja}&ParamCNPJ={ParamCNPJ}");
            url = url.Replace("{Paramigreja}", "");
            // With both placeholders removed, the query string ends as "?Paramigreja=&ParamCNPJ=",
            // so both parameters are sent with empty values.
            url = url.Replace("{ParamCNPJ}", "");
    
            // Open Window in Browser
            try
            {
            // The URL is placed inside a single-quoted script string; the key ties this
            // registration to the page type, so a second registration with the same key in one
            // request is ignored.
            ClientScript.RegisterStartupScript(this.GetType(), "OnClick_Nova janela do Browser", "<script>NavigatePopup('" + url + "');</script>");
            
            }
            catch (System.Exception excUrl)
            {
            exc = excUrl;
            throw;
            }
        }
        catch (System.Exception ex)
        {
        exc = ex;
        ReturnValue = false;
        throw;
        }
        
    }
    /// <summary>
    /// InitializeCulture.
    /// </summary>
    protected override void InitializeCulture()
    {
        // The runtime calls this early in the page lifecycle, before controls are created, so
        // culture-dependent formatting and parsing later in the request use the culture set here.
        Utility.SetThreadCulture();
    }
}
}
