/*
 * Serves a page of Telerik buttons bound to the "igreja" table, and one of those buttons opens a
 * report in a popup. On init, a request with no referrer is redirected to the start page, and
 * every other request is handed to GeneralDataPage. When an item is loaded with validation,
 * InitializeAlias copies each column of the current record into a typed public field. It then
 * republishes all of those fields, plus the page itself, in the provider's AliasVariables
 * dictionary. The click handler reads the name, CNPJ and jurisdiction back out of that dictionary,
 * so the dictionary must be filled before the handler runs.
 */
namespace PROJETO.DataPages
{
    using System;
    using System.Web.Profile;
    using PROJETO.DataProviders;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Data.SqlTypes;
    using System.Globalization;
    using Telerik.Web.UI;
    
    
    // Classe base para a página paginarelatoriosPage.
    public class paginarelatoriosPage : GeneralDataPage, System.Web.SessionState.IRequiresSessionState
    {
        
        /// <summary>
        /// These protected fields are filled by ASP.NET with the server controls that have matching
        /// IDs in the page markup, so renaming one without its markup ID leaves it null at run
        /// time.
        /// </summary>
        protected global::Telerik.Web.UI.RadStyleSheetManager styleSheetManager;

        protected global::Telerik.Web.UI.RadCodeBlock HeaderCodeBlock;

        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::Telerik.Web.UI.RadCodeBlock BodyCodeBlock;

        protected global::System.Web.UI.ScriptManager MainScriptManager;

        protected global::Telerik.Web.UI.RadWindowManager WindowSettings1;

        /// <summary>
        /// ShowFormulas rewrites this label's text so that angle brackets display as literal
        /// characters instead of being parsed as HTML.
        /// </summary>
        protected global::Telerik.Web.UI.RadLabel Label5;

        protected global::Telerik.Web.UI.RadButton Button25;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div1;

        protected global::Telerik.Web.UI.RadButton Button18;

        protected global::Telerik.Web.UI.RadButton Button19;

        protected global::Telerik.Web.UI.RadButton Button30;

        protected global::Telerik.Web.UI.RadButton Button31;

        protected global::Telerik.Web.UI.RadButton Button21;

        protected global::Telerik.Web.UI.RadButton Button39;

        protected global::Telerik.Web.UI.RadButton Button32;

        protected global::Telerik.Web.UI.RadButton Button38;

        protected global::Telerik.Web.UI.RadButton Button40;

        protected global::Telerik.Web.UI.RadButton Button37;

        protected global::Telerik.Web.UI.RadButton Button29;

        protected global::Telerik.Web.UI.RadButton Button28;

        protected global::Telerik.Web.UI.RadButton Button34;

        protected global::Telerik.Web.UI.RadButton Button26;

        protected global::Telerik.Web.UI.RadButton Button36;

        protected global::Telerik.Web.UI.RadButton Button35;

        protected global::Telerik.Web.UI.RadButton Button24;

        protected global::Telerik.Web.UI.RadButton Button22;

        protected global::Telerik.Web.UI.RadButton Button20;

        protected global::Telerik.Web.UI.RadButton Button41;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl LayoutContainer1;

        protected global::PROJETO.Header gvLayoutHeader;

        protected global::PROJETO.Sidebar_Financeiro gvLayoutSidebar;

        protected global::Telerik.Web.UI.RadAjaxLoadingPanel ___Form1_AjaxLoading;

        /// <summary>
        /// OnInit assigns this panel to base.AjaxPanel, and the click handler sends its postback
        /// scripts through it.
        /// </summary>
        protected global::Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;

        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;

        protected global::Telerik.Web.UI.RadCodeBlock EndCodeBlock;

        /// <summary>
        /// Stays null until CreateProvider runs. InitializeAlias, LoadItemFromControl and the click
        /// handler all dereference it, so the base class must create the provider before any of
        /// them is called.
        /// </summary>
        protected global::PROJETO.DataProviders.prvpaginarelatoriosPageProvider PageProvider;

        /// <summary>
        /// Hides the inherited Profile with a typed view of the same context profile. The cast
        /// throws InvalidCastException if the configured profile is not a DefaultProfile.
        /// </summary>
        protected new DefaultProfile Profile
        {
            get
            {
                return ((DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Gives the same typed access to the application object. The cast fails if the running
        /// application class is not the global.asax type.
        /// </summary>
        protected new ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// The constant overrides below describe the page to its base class: the form, the table,
        /// the database, the page file, the project, and the fact that the page neither inserts
        /// records nor requires authentication.
        /// </summary>
        public override string FormID
        {
            get
            {
                return "35688";
            }
        }
        
        public override string TableName
        {
            get
            {
                return "igreja";
            }
        }
        
        public override string DatabaseName
        {
            get
            {
                return "bradator_welvilix";
            }
        }
        
        public override string PageName
        {
            get
            {
                return "paginarelatoriosPage.aspx";
            }
        }
        
        public override string ProjectID
        {
            get
            {
                return "25BD3B22";
            }
        }
        
        public override string TableParameters
        {
            get
            {
                return "false";
            }
        }
        
        public override bool PageInsert
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// Each permission property is re-evaluated on every read, so a change in what the
        /// validation method returns takes effect immediately without caching.
        /// </summary>
        public override bool CanEdit
        {
            get
            {
                return UpdateValidation();
            }
        }
        
        public override bool CanInsert
        {
            get
            {
                return InsertValidation();
            }
        }
        
        public override bool CanDelete
        {
            get
            {
                return DeleteValidation();
            }
        }
        
        /// <summary>
        /// Viewing is always allowed, while editing, inserting and deleting depend on the
        /// validation methods above.
        /// </summary>
        public override bool CanView
        {
            get
            {
                return true;
            }
        }
        
        public override bool OpenInEditMode
        {
            get
            {
                return false;
            }
        }
        
        public override bool AuthenticationRequired
        {
            get
            {
                return false;
            }
        }
        
        public override void CreateProvider()
        {
            // Binds the provider to this page instance. The fields declared with that provider
            // type and the alias dictionary used below depend on this assignment.
            PageProvider = new PROJETO.DataProviders.prvpaginarelatoriosPageProvider(this);
        }
        
        private void InitializePageContent()
        {
        }
        
        protected override void OnInit(EventArgs e)
        {
            
            // Must run before base.OnInit so that the base class already sees the Ajax panel when
            // it initializes.
            base.AjaxPanel = MainAjaxPanel;
            
            // After an Ajax postback the client has to be re-initialized. The script waits 100
            // milliseconds before calling InitializeClient so that the updated markup is in place
            // first.
            if (this.IsPostBack)
            {
                MainAjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
            }
            // A request with no Referer header, such as a URL typed straight into the address bar,
            // is sent to the start page. In that case base.OnInit is skipped entirely, and the
            // single-argument Redirect ends the response.
            if ((System.Web.HttpContext.Current.Request.UrlReferrer == null))
            {
                System.Web.HttpContext.Current.Response.Redirect(PROJETO.Utility.StartPageName);
            }
            else
            {
                // PageInsert is always false here, so this branch always runs and asks for the
                // controls to be switched off before the base initialization.
                if (!(this.PageInsert))
                    this.DisableEnableContros(false);
                base.OnInit(e);
            }
        }
        
        /// <summary>
        /// Updating an item from the controls only refreshes the alias fields and the dictionary
        /// from that item; no control values are copied into it.
        /// </summary>
        public override void UpdateItemFromControl(GeneralDataProviderItem Item)
        {
            this.InitializeAlias(Item);
        }
        
        public override PROJETO.DataProviders.GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
        {
            // Starts from the provider's item for the current data provider. In Normal state that
            // item is replaced by the record at PageNumber, using absolute positioning.
            PROJETO.DataProviders.GeneralDataProviderItem ret = this.PageProvider.GetDataProviderItem(this.DataProvider);
            
            if ((this.PageState != FormStateEnum.Normal))
            {
            }
            else
            {
                ret = this.PageProvider.MainProvider.DataProvider.SelectItem(this.PageNumber, FormPositioningEnum.Absolute);
            }
            
            // Refreshing the aliases here is what fills AliasVariables for later readers such as
            // the click handler. When validation is off, the dictionary keeps whatever an earlier
            // call left in it.
            if (EnableValidation)
            {
                this.InitializeAlias(ret);
                // Only in Insert state are the auxiliary tables filled before the provider
                // validates the item.
                if ((this.PageState == FormStateEnum.Insert))
                {
                    this.FillAuxiliarTables();
                }
                this.PageProvider.Validate(ret);
            }
            // A null item contributes no errors, but it is still returned to the caller.
            if ((ret != null))
                this.PageErrors.Add(ret.Errors);
            return ret;
        }
        
        public override void DefineMask()
        {
        }
        
        public override void DefineStartScripts()
        {
        }
        
        public override void DisableEnableContros(bool Action)
        {
        }
        
        /// <summary>
        /// ShouldClearFields is not consulted. Only the combination of non-insert page and Normal
        /// state disables the controls, and any other state enables them.
        /// </summary>
        public override void ClearFields(bool ShouldClearFields)
        {
            if (((this.PageInsert == false) 
                        && (this.PageState == FormStateEnum.Normal)))
                this.DisableEnableContros(false);
            else
                this.DisableEnableContros(true);
        }
        
        public override void ShowInitialValues()
        {
        }
        
        public override void PageEdit()
        {
            // Controls are enabled before the base edit logic runs, so the base sees them in their
            // editable state.
            this.DisableEnableContros(true);
            base.PageEdit();
        }
        
        public override void ShowFormulas()
        {
            // For example, "a<b>" becomes "a&lt;b&gt;". Running this again leaves the text
            // unchanged because the replacements contain no angle brackets, but an existing
            // ampersand is not escaped.
            this.Label5.Text = this.Label5.Text.Replace("<", "&lt;");
            this.Label5.Text = this.Label5.Text.Replace(">", "&gt;");
        }
        
        public override void DefinePageContent(PROJETO.DataProviders.GeneralDataProviderItem Item)
        {
            // The local content hook runs first, and then the base class defines the page content
            // for the item.
            this.InitializePageContent();
            base.DefinePageContent(Item);
        }
        
        /// <summary>
        /// These public fields hold the typed values of the current record. Their initial values
        /// match the fallbacks InitializeAlias uses for a null item or a value that fails to parse.
        /// </summary>
        public int idField = 0;
        
        public string codigoField = "";
        
        public string nomeField = "";
        
        public string foneSecretariaField = "";
        
        public string contatoWhatsAppField = "";
        
        public string foneFinanceiroField = "";
        
        public string corPrimariaField = "";
        
        public string corSecundariaField = "";
        
        public string img01Field = "";
        
        public string img02Field = "";
        
        public string img03Field = "";
        
        public string faceBookField = "";
        
        public string youTubeField = "";
        
        public string instagramField = "";
        
        public string googloMapField = "";
        
        public string cnpjField = "";
        
        public System.Nullable<System.DateTime> CriadoEmField = new Nullable<System.DateTime>();
        
        public string CriadoPorField = "";
        
        public System.Nullable<System.DateTime> AtualizadoEmField = new Nullable<System.DateTime>();
        
        public string AtualizadoPorField = "";
        
        public string websiteField = "";
        
        public string pastor_presidenteField = "";
        
        public string tesoureiroField = "";
        
        public string jurisdicaoField = "";
        
        public bool contaibilidadeBRADATORField = false;
        
        public override void InitializeAlias(GeneralDataProviderItem Item)
        {
            // A new dictionary is created on every call, so any reference to the earlier
            // dictionary held elsewhere keeps the old values. Starting from an empty dictionary
            // also keeps the Add calls below from throwing on duplicate keys.
            this.PageProvider.AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
            PageProvider.AliasVariables.Clear();
            // Each column is read inside its own try block, so one missing or malformed column
            // falls back to its default without stopping the others.
            try
            {
                if ((Item != null))
                {
                    // Parses with the current culture and the default integer style. A formatted
                    // value with group separators, such as "1.234", throws here and leaves the id
                    // at 0.
                    this.idField = int.Parse(Item["id"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    this.idField = 0;
                }
            }
            catch
            {
                this.idField = 0;
            }
            try
            {
                if ((Item != null))
                {
                    this.codigoField = Item["codigo"].GetFormattedValue();
                }
                else
                {
                    this.codigoField = "";
                }
            }
            catch
            {
                this.codigoField = "";
            }
            try
            {
                if ((Item != null))
                {
                    this.nomeField = Item["nome"].GetFormattedValue();
                }
                else
                {
                    this.nomeField = "";
                }
            }
            catch
            {
                this.nomeField = "";
            }
            try
            {
                if ((Item != null))
                {
                    this.foneSecretariaField = Item["foneSecretaria"].GetFormattedValue();
                }
                else
                {
                    this.foneSecretariaField = "";
                }
            }
            catch
            {
                this.foneSecretariaField = "";
            }
            try
            {
                if ((Item != null))
                {
                    this.contatoWhatsAppField = Item["contatoWhatsApp"].GetFormattedValue();
                }
                else
                {
                    this.contatoWhatsAppField = "";
                }
            }
            catch
            {
                this.contatoWhatsAppField = "";
            }
            try
            {
                if ((Item != null))
                {
                    this.foneFinanceiroField = Item["foneFinanceiro"].GetFormattedValue();
                }
                else
                {
                    this.foneFinanceiroField = "";
                }
            }
            catch
            {
                this.foneFinanceiroField = "";
            }
            try
            {
                if ((Item != null))
                {
                    this.corPrimariaField = Item["corPrimaria"].GetFormattedValue();
                }
                else
                {
                    this.corPrimariaField = "";
                }
            }
            catch
            {
                this.corPrimariaField = "";
            }
            try
            {
                if ((Item != null))
                {
                    this.corSecundariaField = Item["corSecundaria"].GetFormattedValue();
                }
                else
                {
                    this.corSecundariaField = "";
                }
            }
            catch
            {
                this.corSecundariaField = "";
            }
            try
            {
                if ((Item != null))
                {
                    this.img01Field = Item["img01"].GetFormattedValue();
                }
                else
                {
                    this.img01Field = "";
                }
            }
            catch
            {
                this.img01Field = "";
            }
            try
            {
                if ((Item != null))
                {
                    this.img02Field = Item["img02"].GetFormattedValue();
                }
                else
                {
                    this.img02Field = "";
                }
            }
            catch
            {
                this.img02Field = "";
            }
            try
            {
                if ((Item != null))
                {
                    this.img03Field = Item["img03"].GetFormattedValue();
                }
                else
                {
                    this.img03Field = "";
                }
            }
            catch
            {
                this.img03Field = "";
            }
            try
            {
                if ((Item != null))
                {
                    this.faceBookField = Item["faceBook"].GetFormattedValue();
                }
                else
                {
                    this.faceBookField = "";
                }
            }
            catch
            {
                this.faceBookField = "";
            }
            try
            {
                if ((Item != null))
                {
                    this.youTubeField = Item["youTube"].GetFormattedValue();
                }
                else
                {
                    this.youTubeField = "";
                }
            }
            catch
            {
                this.youTubeField = "";
            }
            try
            {
                if ((Item != null))
                {
                    this.instagramField = Item["instagram"].GetFormattedValue();
                }
                else
                {
                    this.instagramField = "";
                }
            }
            catch
            {
                this.instagramField = "";
            }
            try
            {
                if ((Item != null))
                {
                    this.googloMapField = Item["googloMap"].GetFormattedValue();
                }
                else
                {
                    this.googloMapField = "";
                }
            }
            catch
            {
                this.googloMapField = "";
            }
            try
            {
                if ((Item != null))
                {
                    this.cnpjField = Item["cnpj"].GetFormattedValue();
                }
                else
                {
                    this.cnpjField = "";
                }
            }
            catch
            {
                this.cnpjField = "";
            }
            try
            {
                if ((Item != null))
                {
                    // The formatted text is parsed back with the current culture. Text that does
                    // not match that culture's date pattern throws and leaves the value null
                    // instead of a wrong date.
                    this.CriadoEmField = new Nullable<DateTime>(System.DateTime.Parse(Item["CriadoEm"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture));
                }
                else
                {
                    this.CriadoEmField = new Nullable<DateTime>();
                }
            }
            catch
            {
                this.CriadoEmField = new Nullable<DateTime>();
            }
            try
            {
                if ((Item != null))
                {
                    this.CriadoPorField = Item["CriadoPor"].GetFormattedValue();
                }
                else
                {
                    this.CriadoPorField = "";
                }
            }
            catch
            {
                this.CriadoPorField = "";
            }
            try
            {
                if ((Item != null))
                {
                    // Uses the same parse-or-null rule as the creation date above.
                    this.AtualizadoEmField = new Nullable<DateTime>(System.DateTime.Parse(Item["AtualizadoEm"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture));
                }
                else
                {
                    this.AtualizadoEmField = new Nullable<DateTime>();
                }
            }
            catch
            {
                this.AtualizadoEmField = new Nullable<DateTime>();
            }
            try
            {
                if ((Item != null))
                {
                    this.AtualizadoPorField = Item["AtualizadoPor"].GetFormattedValue();
                }
                else
                {
                    this.AtualizadoPorField = "";
                }
            }
            catch
            {
                this.AtualizadoPorField = "";
            }
            try
            {
                if ((Item != null))
                {
                    this.websiteField = Item["website"].GetFormattedValue();
                }
                else
                {
                    this.websiteField = "";
                }
            }
            catch
            {
                this.websiteField = "";
            }
            try
            {
                if ((Item != null))
                {
                    this.pastor_presidenteField = Item["pastor_presidente"].GetFormattedValue();
                }
                else
                {
                    this.pastor_presidenteField = "";
                }
            }
            catch
            {
                this.pastor_presidenteField = "";
            }
            try
            {
                if ((Item != null))
                {
                    this.tesoureiroField = Item["tesoureiro"].GetFormattedValue();
                }
                else
                {
                    this.tesoureiroField = "";
                }
            }
            catch
            {
                this.tesoureiroField = "";
            }
            try
            {
                if ((Item != null))
                {
                    this.jurisdicaoField = Item["jurisdicao"].GetFormattedValue();
                }
                else
                {
                    this.jurisdicaoField = "";
                }
            }
            catch
            {
                this.jurisdicaoField = "";
            }
            try
            {
                if ((Item != null))
                {
                    // The string-to-bool conversion is delegated to Utility. Any exception from
                    // the lookup or the conversion leaves the flag false.
                    this.contaibilidadeBRADATORField = Utility.StringConverterToBool(Item["contaibilidadeBRADATOR"].GetFormattedValue());
                }
                else
                {
                    this.contaibilidadeBRADATORField = false;
                }
            }
            catch
            {
                this.contaibilidadeBRADATORField = false;
            }
            // Publishes 26 entries: the 25 column fields plus the page itself under "BasePage".
            // Later readers index by these exact key strings, so renaming a key breaks the code
            // that looks it up.
            this.PageProvider.AliasVariables.Add("idField", this.idField);
            this.PageProvider.AliasVariables.Add("codigoField", this.codigoField);
            this.PageProvider.AliasVariables.Add("nomeField", this.nomeField);
            this.PageProvider.AliasVariables.Add("foneSecretariaField", this.foneSecretariaField);
            this.PageProvider.AliasVariables.Add("contatoWhatsAppField", this.contatoWhatsAppField);
            this.PageProvider.AliasVariables.Add("foneFinanceiroField", this.foneFinanceiroField);
            this.PageProvider.AliasVariables.Add("corPrimariaField", this.corPrimariaField);
            this.PageProvider.AliasVariables.Add("corSecundariaField", this.corSecundariaField);
            this.PageProvider.AliasVariables.Add("img01Field", this.img01Field);
            this.PageProvider.AliasVariables.Add("img02Field", this.img02Field);
            this.PageProvider.AliasVariables.Add("img03Field", this.img03Field);
            this.PageProvider.AliasVariables.Add("faceBookField", this.faceBookField);
            this.PageProvider.AliasVariables.Add("youTubeField", this.youTubeField);
            this.PageProvider.AliasVariables.Add("instagramField", this.instagramField);
            this.PageProvider.AliasVariables.Add("googloMapField", this.googloMapField);
            this.PageProvider.AliasVariables.Add("cnpjField", this.cnpjField);
            this.PageProvider.AliasVariables.Add("CriadoEmField", this.CriadoEmField);
            this.PageProvider.AliasVariables.Add("CriadoPorField", this.CriadoPorField);
            this.PageProvider.AliasVariables.Add("AtualizadoEmField", this.AtualizadoEmField);
            this.PageProvider.AliasVariables.Add("AtualizadoPorField", this.AtualizadoPorField);
            this.PageProvider.AliasVariables.Add("websiteField", this.websiteField);
            this.PageProvider.AliasVariables.Add("pastor_presidenteField", this.pastor_presidenteField);
            this.PageProvider.AliasVariables.Add("tesoureiroField", this.tesoureiroField);
            this.PageProvider.AliasVariables.Add("jurisdicaoField", this.jurisdicaoField);
            this.PageProvider.AliasVariables.Add("contaibilidadeBRADATORField", this.contaibilidadeBRADATORField);
            this.PageProvider.AliasVariables.Add("BasePage", this);
        }
        
        /// <summary>
        /// Builds the report URL from the alias dictionary and asks the client to open it with
        /// NavigatePopup. If the dictionary has not been filled, the lookup throws and the outer
        /// catch reports the error.
        /// </summary>
        protected void ___Button34_OnClick(object sender, EventArgs e)
        {
            bool ReturnValue = true;
            string url;
            Exception exc;
            try
            {
                // ResolveUrl turns the application-relative path into one the browser can use. The
                // braces are literal placeholders that are replaced one at a time below.
                url = ResolveUrl("~/Relatorios/EntradaMembroSemanal.aspx?Paramigreja={Paramigreja}&ParamCNPJ={ParamCNPJ}&ParamJurisdicao={ParamJurisdicao}");
                // Each value is percent-encoded so that separators inside it cannot break the
                // query string. For example, a name "A & B" becomes "A%20%26%20B".
                url = url.Replace("{Paramigreja}", Uri.EscapeDataString(Convert.ToString(PageProvider.AliasVariables["nomeField"])));
                url = url.Replace("{ParamCNPJ}", Uri.EscapeDataString(Convert.ToString(PageProvider.AliasVariables["cnpjField"])));
                url = url.Replace("{ParamJurisdicao}", Uri.EscapeDataString(Convert.ToString(PageProvider.AliasVariables["jurisdicaoField"])));
                try
                {
                    // On a first request the script is registered as a startup block. On a
                    // postback it is queued on the Ajax panel, because that is what runs on the
                    // client after an Ajax response.
                    if ((this.IsPostBack == false))
                    {
                        // JavaScriptStringEncode escapes quotes and backslashes so that the URL
                        // stays inside the single-quoted argument. Registration with the same type
                        // and key happens at most once per page.
                        this.ClientScript.RegisterStartupScript(GetType(), "OnClick_Nova janela do Browser", (("<script>NavigatePopup(\'" 
                                        + (HttpUtility.JavaScriptStringEncode(url) + "\');</script>"))));
                    }
                    else
                    {
                        this.AjaxPanel.ResponseScripts.Add("NavigatePopup(\'" + (HttpUtility.JavaScriptStringEncode(url) + "\');"));
                    }
                }
                catch (Exception ex)
                {
                    // The inner handler only captures the exception and rethrows it, so
                    // script-registration failures end up in the same outer handler as
                    // URL-building failures.
                    exc = ex;
                    throw;
                }
            }
            catch (Exception ex)
            {
                exc = ex;
                ReturnValue = false;
                // The error message goes into PageErrors under the key "Error", and ShowErrors
                // displays it instead of letting the exception escape the click.
                this.PageErrors.Add("Error", exc.Message);
                ShowErrors();
            }
        }
        
        public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
        {
            // Every server command addressed to this page is passed unchanged to the local command
            // handler, along with its target and parameters.
            ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
        }
    }
}
