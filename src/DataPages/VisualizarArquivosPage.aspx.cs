/*
 * Runs a read-only data page bound to the TB_LANCAMENTO table. OnInit takes ParamLink,
 * ParamCodigoIGreja, ParamMes and ParamAno from the query string, falls back to session state and
 * then to a default, and ShowFormulas copies them into four RadTextBox controls. InitializeAlias
 * turns each column of the current provider item into a typed public field, using a default when
 * the item is null or a parse fails. It then publishes those fields, the four parameters and the
 * page itself in the provider's AliasVariables dictionary. LoadItemFromControl and
 * UpdateItemFromControl both call InitializeAlias, and PageProvider is assigned only in
 * CreateProvider, so that call has to come first.
 */
namespace PROJETO.DataPages
{
    
   /// <summary>
   /// Implementing IRequiresSessionState gives the handler access to session state, which the
   /// session fallback in OnInit depends on. Without it, those Session reads would throw, the
   /// exceptions would be swallowed, and the page would quietly use the query-string values or the
   /// defaults.
   /// </summary>
   public class VisualizarArquivosPage : PROJETO.DataPages.GeneralDataPage, System.Web.SessionState.IRequiresSessionState
    {
        
        /// <summary>
        /// Assigned only in CreateProvider. LoadItemFromControl, InitializeAlias and validation all
        /// go through it, and each of them throws a NullReferenceException if it is still null.
        /// </summary>
        protected PROJETO.DataProviders.PrvVisualizarArquivosPageProvider PageProvider;
        
        protected global::Telerik.Web.UI.RadStyleSheetManager styleSheetManager;
        
        protected global::Telerik.Web.UI.RadCodeBlock HeaderCodeBlock;
        
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        
        protected global::Telerik.Web.UI.RadCodeBlock BodyCodeBlock;
        
        protected global::System.Web.UI.ScriptManager MainScriptManager;
        
        /// <summary>
        /// The four text boxes show the resolved parameters: RadTextBox1 shows ParamLink,
        /// RadTextBox2 ParamAno, RadTextBox3 ParamMes and RadTextBox4 ParamCodigoIGreja, as set in
        /// ShowFormulas.
        /// </summary>
        protected global::Telerik.Web.UI.RadTextBox RadTextBox1;
        
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl IFrame1;
        
        protected global::Telerik.Web.UI.RadTextBox RadTextBox2;
        
        protected global::Telerik.Web.UI.RadTextBox RadTextBox3;
        
        protected global::Telerik.Web.UI.RadTextBox RadTextBox4;
        
        protected global::Telerik.Web.UI.RadAjaxLoadingPanel ___Form1_AjaxLoading;
        
        /// <summary>
        /// OnInit hands this panel to the base class as its AjaxPanel and uses it to queue client
        /// script on postbacks.
        /// </summary>
        protected global::Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;
        
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        
        protected global::Telerik.Web.UI.RadCodeBlock EndCodeBlock;
        
        /// <summary>
        /// One public field per column of the current record, each filled by InitializeAlias. The
        /// initial values here are the same defaults InitializeAlias assigns when there is no item
        /// or a value cannot be parsed: 0, empty string, false, or a Nullable DateTime with no
        /// value.
        /// </summary>
        public long LANC_IDField = 0;

        public string LANC_DESCRICAOField = "";

        public System.Nullable<System.DateTime> LANC_DATAField = new System.Nullable<System.DateTime>();

        public string LANC_TIPOField = "";

        public double LANC_VALORField = 0;

        public bool LANC_PAGOField = false;

        public System.Nullable<System.DateTime> LANC_DATA_HORA_INCLUSAOField = new System.Nullable<System.DateTime>();

        public long COR_IDField = 0;

        public long CAT_IDField = 0;

        public long CT_IDField = 0;

        public long CC_IDField = 0;

        public string nota_reciboField = "";

        public long id_membroField = 0;

        public bool tipo_ofertanteField = false;

        public string plano_contaField = "";

        public string forma_pagamentoField = "";

        public string CAT_NOMEField = "";

        public long mesReferenciaField = 0;

        public long anoReferenciaField = 0;

        public long GC_IDField = 0;

        public string CriadoPorField = "";

        public System.Nullable<System.DateTime> AtualizadoEmField = new System.Nullable<System.DateTime>();

        public string AtualizadoPorField = "";

        public string anexo2Field = "";

        public string anexo3Field = "";

        public long idLancamentoMissaoField = 0;

        public long mesRecebidoField = 0;

        public System.Nullable<System.DateTime> DataRecebidoField = new System.Nullable<System.DateTime>();

        public string codIgrejaField = "";

        /// <summary>
        /// Request parameters resolved in OnInit. Once that has run, ParamLink and
        /// ParamCodigoIGreja are never null (at worst ""), and ParamMes and ParamAno are at worst
        /// "0".
        /// </summary>
        public string ParamLink = "";

        public string ParamCodigoIGreja = "";

        public string ParamMes = "";

        public string ParamAno = "";

        /// <summary>
        /// Fixed identifiers reported to GeneralDataPage through overrides. They are literal
        /// strings, not computed, so changing one changes what the base class sees for this page.
        /// </summary>
        public override string FormID
        {
            get
            {
                return "36480";
            }
        }
        
        public override string TableName
        {
            get
            {
                return "TB_LANCAMENTO";
            }
        }
        
        public override string DatabaseName
        {
            get
            {
                return "bradator_cafinpi";
            }
        }
        
        public override string PageName
        {
            get
            {
                return "VisualizarArquivosPage.aspx";
            }
        }
        
        public override string ProjectID
        {
            get
            {
                return "25BD3B22";
            }
        }
        
        /// <summary>
        /// Returns the string "false", not a bool, because the overridden member is typed as
        /// string.
        /// </summary>
        public override string TableParameters
        {
            get
            {
                return "false";
            }
        }
        
        /// <summary>
        /// A constant false. OnInit therefore always disables the controls, and in ClearFields the
        /// result depends on PageState alone.
        /// </summary>
        public override bool PageInsert
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// CanEdit, CanInsert and CanDelete are re-evaluated on every read by delegating to the
        /// base validation methods, so their values can change during the request; CanView is a
        /// constant true.
        /// </summary>
        public override bool CanEdit
        {
            get
            {
                return base.UpdateValidation();
            }
        }
        
        public override bool CanInsert
        {
            get
            {
                return base.InsertValidation();
            }
        }
        
        public override bool CanDelete
        {
            get
            {
                return base.DeleteValidation();
            }
        }
        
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
        
        /// <summary>
        /// Hides the inherited Profile with a cast to DefaultProfile. If the configured profile is
        /// of some other type, the cast throws an InvalidCastException the first time it is read.
        /// </summary>
        protected new System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Hides the inherited ApplicationInstance with a cast to ASP.global_asax, so it throws an
        /// InvalidCastException if the running application object is of another type.
        /// </summary>
        protected new ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Passes the page itself to the provider so it can reach the page. Every other member that
        /// uses PageProvider depends on this having run.
        /// </summary>
        public override void CreateProvider()
        {
            this.PageProvider = new PROJETO.DataProviders.PrvVisualizarArquivosPageProvider(this);
        }
        
        /// <summary>
        /// Intentionally empty hook. DefinePageContent calls it after the masks are applied and
        /// before base.DefinePageContent.
        /// </summary>
        private void InitializePageContent()
        {
        }
        
        /// <summary>
        /// The parameters and AjaxPanel are set before base.OnInit, so they are already in place
        /// when the base initialization and the Init handlers run.
        /// </summary>
        protected override void OnInit(System.EventArgs e)
        {
            // The query string takes priority. The session value is read only when the query value
            // is null or empty, and a non-empty query value is never overwritten.
            this.ParamLink = System.Web.HttpContext.Current.Request.QueryString["ParamLink"];
            // If the session key is missing, ToString on the null entry throws a
            // NullReferenceException, and so does a null Session. The empty catch swallows it and
            // the value stays null or empty for the default check below.
            try
            {
                if ((string.IsNullOrEmpty(this.ParamLink) == true))
                {
                    this.ParamLink = System.Web.HttpContext.Current.Session["ParamLink"].ToString();
                }
            }
            catch
            {
            }
            // Makes ParamLink non-null so later code can call methods on it. Both sources being
            // empty leaves "".
            if ((string.IsNullOrEmpty(this.ParamLink) == true))
            {
                this.ParamLink = "";
            }
            this.ParamCodigoIGreja = System.Web.HttpContext.Current.Request.QueryString["ParamCodigoIGreja"];
            // Same query-then-session lookup as ParamLink, with the same swallowed exception when
            // the session has no entry.
            try
            {
                if ((string.IsNullOrEmpty(this.ParamCodigoIGreja) == true))
                {
                    this.ParamCodigoIGreja = System.Web.HttpContext.Current.Session["ParamCodigoIGreja"].ToString();
                }
            }
            catch
            {
            }
            if ((string.IsNullOrEmpty(this.ParamCodigoIGreja) == true))
            {
                this.ParamCodigoIGreja = "";
            }
            // Same lookup pattern for the month parameter.
            this.ParamMes = System.Web.HttpContext.Current.Request.QueryString["ParamMes"];
            try
            {
                if ((string.IsNullOrEmpty(this.ParamMes) == true))
                {
                    this.ParamMes = System.Web.HttpContext.Current.Session["ParamMes"].ToString();
                }
            }
            catch
            {
            }
            // Defaults to "0" rather than "". With no query value and no session entry,
            // ShowFormulas parses "0" and RadTextBox3 shows "0".
            if ((string.IsNullOrEmpty(this.ParamMes) == true))
            {
                this.ParamMes = "0";
            }
            // Same lookup pattern for the year parameter.
            this.ParamAno = System.Web.HttpContext.Current.Request.QueryString["ParamAno"];
            try
            {
                if ((string.IsNullOrEmpty(this.ParamAno) == true))
                {
                    this.ParamAno = System.Web.HttpContext.Current.Session["ParamAno"].ToString();
                }
            }
            catch
            {
            }
            // Defaults to "0" like ParamMes, so RadTextBox2 shows "0" when neither source supplies
            // a year.
            if ((string.IsNullOrEmpty(this.ParamAno) == true))
            {
                this.ParamAno = "0";
            }
            // Must be assigned before base.OnInit so the base class has the panel when it
            // initializes.
            base.AjaxPanel = this.MainAjaxPanel;
            // Only on postbacks, queues a client script through the AJAX panel's ResponseScripts
            // that calls InitializeClient after a 100 ms delay.
            if ((this.IsPostBack == true))
            {
                this.MainAjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
            }
            // PageInsert is a constant false, so this branch runs on every request and the page
            // starts with its controls disabled.
            if ((this.PageInsert == false))
            {
                this.DisableEnableContros(false);
            }
            base.OnInit(e);
        }
        
        public override void UpdateItemFromControl(PROJETO.DataProviders.GeneralDataProviderItem Item)
        {
            if (((this.PageState != FormStateEnum.Normal) 
                        && (this.IsPostBack == true)))
            {
            }
            // The only effect of this method is to rebuild the alias dictionary and the typed
            // fields from Item; the controls are not read.
            this.InitializeAlias(Item);
        }
        
        public override PROJETO.DataProviders.GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
        {
            // Starts from the provider's current item. States other than Normal keep that item as
            // it is.
            PROJETO.DataProviders.GeneralDataProviderItem CurrentItem = this.PageProvider.GetDataProviderItem(this.DataProvider);
            if ((this.PageState != FormStateEnum.Normal))
            {
            }
            else
            {
                // In Normal state, replaces the item with the record at PageNumber using absolute
                // positioning. It can be null, which the later null check handles.
                CurrentItem = this.PageProvider.MainProvider.DataProvider.SelectItem(this.PageNumber, PROJETO.DataProviders.FormPositioningEnum.Absolute);
            }
            // With validation off, the method only gathers errors and returns the item. Aliases
            // are not refreshed and Validate is not called.
            if ((EnableValidation == true))
            {
                // The aliases are refreshed before Validate so validation sees the current item's
                // field values and the resolved parameters.
                this.InitializeAlias(CurrentItem);
                // Auxiliary tables are filled only in Insert state, and before Validate runs.
                if ((this.PageState == FormStateEnum.Insert))
                {
                    this.FillAuxiliarTables();
                }
                this.PageProvider.Validate(CurrentItem);
            }
            // Errors are collected only when there is an item. A null item is returned without
            // adding anything to PageErrors.
            if ((CurrentItem != null))
            {
                this.PageErrors.Add(CurrentItem.Errors);
            }
            return CurrentItem;
        }
        
        public override void DefineMask()
        {
        }
        
        public override void DefineStartScripts()
        {
            PROJETO.Utility.SetControlTabOnEnter(this.RadTextBox1);
            PROJETO.Utility.SetControlTabOnEnter(this.RadTextBox2);
            PROJETO.Utility.SetControlTabOnEnter(this.RadTextBox3);
            PROJETO.Utility.SetControlTabOnEnter(this.RadTextBox4);
        }
        
        public override void DisableEnableContros(bool Action)
        {
        }
        
        public override void ClearFields(bool ShouldClearFields)
        {
            if ((ShouldClearFields == true))
            {
            }
            // Since PageInsert is always false, the controls are disabled in Normal state and
            // enabled in every other state, whatever ShouldClearFields is.
            if (((this.PageInsert == false) 
                        && (this.PageState == FormStateEnum.Normal)))
            {
                this.DisableEnableContros(false);
            }
            else
            {
                this.DisableEnableContros(true);
            }
        }
        
        public override void ShowInitialValues()
        {
        }
        
        public override void PageEdit()
        {
            // Controls are enabled before the base edit logic runs, so that logic finds them
            // editable.
            this.DisableEnableContros(true);
            base.PageEdit();
        }
        
        public override void ShowFormulas()
        {
            try
            {
                // The try also covers a null ParamLink, which ends up as "", although OnInit
                // already turns null into "".
                this.RadTextBox1.Text = this.ParamLink.ToString();
            }
            catch
            {
                this.RadTextBox1.Text = "";
            }
            // Removes every occurrence of the current culture's NaN text. For example, under a
            // culture whose NaN text is "NaN", a ParamLink of "xNaNy" is shown as "xy".
            this.RadTextBox1.Text = this.RadTextBox1.Text.Replace(double.NaN.ToString(), "");
            try
            {
                // Parsing through int normalizes the year text. For example, "0012" shows as "12".
                // Non-numeric text, or a value outside the int range (OverflowException), is
                // caught and shows as "".
                this.RadTextBox2.Text = int.Parse(this.ParamAno).ToString();
            }
            catch
            {
                this.RadTextBox2.Text = "";
            }
            this.RadTextBox2.Text = this.RadTextBox2.Text.Replace(double.NaN.ToString(), "");
            try
            {
                // Month text goes through the same int normalization: "07" shows as "7", and "abc"
                // shows as "".
                this.RadTextBox3.Text = int.Parse(this.ParamMes).ToString();
            }
            catch
            {
                this.RadTextBox3.Text = "";
            }
            this.RadTextBox3.Text = this.RadTextBox3.Text.Replace(double.NaN.ToString(), "");
            try
            {
                // Shown exactly as resolved, with no numeric parsing, so leading zeros and letters
                // are kept.
                this.RadTextBox4.Text = this.ParamCodigoIGreja.ToString();
            }
            catch
            {
                this.RadTextBox4.Text = "";
            }
            // Removes the culture's NaN text from the shown value, the same way as for the other
            // boxes.
            this.RadTextBox4.Text = this.RadTextBox4.Text.Replace(double.NaN.ToString(), "");
        }
        
        /// <summary>
        /// Masks are applied to all four boxes before the empty local hook and the base content
        /// setup run.
        /// </summary>
        public override void DefinePageContent(PROJETO.DataProviders.GeneralDataProviderItem Item)
        {
            this.ApplyMasks(this.RadTextBox1);
            this.ApplyMasks(this.RadTextBox2);
            this.ApplyMasks(this.RadTextBox3);
            this.ApplyMasks(this.RadTextBox4);
            this.InitializePageContent();
            base.DefinePageContent(Item);
        }
        
        public override void InitializeAlias(PROJETO.DataProviders.GeneralDataProviderItem Item)
        {
            // A new dictionary on every call keeps the Add calls below from throwing an
            // ArgumentException over duplicate keys left by an earlier call. Any reference held to
            // the old dictionary keeps the old values.
            this.PageProvider.AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
            this.PageProvider.AliasVariables.Clear();
            try
            {
                if ((Item != null))
                {
                    // Each column follows the same pattern: a null Item gives the default, and a
                    // missing column or failed parse throws into the catch, which gives the same
                    // default. long.Parse uses the default integer style, so formatted text such
                    // as "1.234" fails and becomes 0.
                    this.LANC_IDField = long.Parse(Item["LANC_ID"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    this.LANC_IDField = 0;
                }
            }
            catch
            {
                this.LANC_IDField = 0;
            }
            try
            {
                if ((Item != null))
                {
                    this.LANC_DESCRICAOField = Item["LANC_DESCRICAO"].GetFormattedValue();
                }
                else
                {
                    this.LANC_DESCRICAOField = "";
                }
            }
            catch
            {
                this.LANC_DESCRICAOField = "";
            }
            try
            {
                if ((Item != null))
                {
                    // Date columns are parsed with the current culture. Any failure leaves a
                    // Nullable with no value, not DateTime.MinValue.
                    this.LANC_DATAField = System.DateTime.Parse(Item["LANC_DATA"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    this.LANC_DATAField = new System.Nullable<System.DateTime>();
                }
            }
            catch
            {
                this.LANC_DATAField = new System.Nullable<System.DateTime>();
            }
            try
            {
                if ((Item != null))
                {
                    this.LANC_TIPOField = Item["LANC_TIPO"].GetFormattedValue();
                }
                else
                {
                    this.LANC_TIPOField = "";
                }
            }
            catch
            {
                this.LANC_TIPOField = "";
            }
            try
            {
                if ((Item != null))
                {
                    // double.Parse follows the current culture's separators. "1,5" is 1.5 where
                    // comma is the decimal separator, but 15 where comma is the group separator.
                    // Unparseable text becomes 0.
                    this.LANC_VALORField = double.Parse(Item["LANC_VALOR"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    this.LANC_VALORField = 0;
                }
            }
            catch
            {
                this.LANC_VALORField = 0;
            }
            try
            {
                if ((Item != null))
                {
                    // Boolean columns go through PROJETO.Utility.StringConverterToBool, and any
                    // exception it throws leaves false.
                    this.LANC_PAGOField = PROJETO.Utility.StringConverterToBool(Item["LANC_PAGO"].GetFormattedValue());
                }
                else
                {
                    this.LANC_PAGOField = false;
                }
            }
            catch
            {
                this.LANC_PAGOField = false;
            }
            try
            {
                if ((Item != null))
                {
                    this.LANC_DATA_HORA_INCLUSAOField = System.DateTime.Parse(Item["LANC_DATA_HORA_INCLUSAO"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    this.LANC_DATA_HORA_INCLUSAOField = new System.Nullable<System.DateTime>();
                }
            }
            catch
            {
                this.LANC_DATA_HORA_INCLUSAOField = new System.Nullable<System.DateTime>();
            }
            try
            {
                if ((Item != null))
                {
                    this.COR_IDField = long.Parse(Item["COR_ID"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    this.COR_IDField = 0;
                }
            }
            catch
            {
                this.COR_IDField = 0;
            }
            try
            {
                if ((Item != null))
                {
                    this.CAT_IDField = long.Parse(Item["CAT_ID"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    this.CAT_IDField = 0;
                }
            }
            catch
            {
                this.CAT_IDField = 0;
            }
            try
            {
                if ((Item != null))
                {
                    this.CT_IDField = long.Parse(Item["CT_ID"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    this.CT_IDField = 0;
                }
            }
            catch
            {
                this.CT_IDField = 0;
            }
            try
            {
                if ((Item != null))
                {
                    this.CC_IDField = long.Parse(Item["CC_ID"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    this.CC_IDField = 0;
                }
            }
            catch
            {
                this.CC_IDField = 0;
            }
            try
            {
                if ((Item != null))
                {
                    // Text columns are taken as formatted, with no parsing. Only a null item or a
                    // failing lookup gives "".
                    this.nota_reciboField = Item["nota_recibo"].GetFormattedValue();
                }
                else
                {
                    this.nota_reciboField = "";
                }
            }
            catch
            {
                this.nota_reciboField = "";
            }
            try
            {
                if ((Item != null))
                {
                    this.id_membroField = long.Parse(Item["id_membro"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    this.id_membroField = 0;
                }
            }
            catch
            {
                this.id_membroField = 0;
            }
            try
            {
                if ((Item != null))
                {
                    this.tipo_ofertanteField = PROJETO.Utility.StringConverterToBool(Item["tipo_ofertante"].GetFormattedValue());
                }
                else
                {
                    this.tipo_ofertanteField = false;
                }
            }
            catch
            {
                this.tipo_ofertanteField = false;
            }
            try
            {
                if ((Item != null))
                {
                    this.plano_contaField = Item["plano_conta"].GetFormattedValue();
                }
                else
                {
                    this.plano_contaField = "";
                }
            }
            catch
            {
                this.plano_contaField = "";
            }
            try
            {
                if ((Item != null))
                {
                    this.forma_pagamentoField = Item["forma_pagamento"].GetFormattedValue();
                }
                else
                {
                    this.forma_pagamentoField = "";
                }
            }
            catch
            {
                this.forma_pagamentoField = "";
            }
            try
            {
                if ((Item != null))
                {
                    this.CAT_NOMEField = Item["CAT_NOME"].GetFormattedValue();
                }
                else
                {
                    this.CAT_NOMEField = "";
                }
            }
            catch
            {
                this.CAT_NOMEField = "";
            }
            try
            {
                if ((Item != null))
                {
                    this.mesReferenciaField = long.Parse(Item["mesReferencia"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    this.mesReferenciaField = 0;
                }
            }
            catch
            {
                this.mesReferenciaField = 0;
            }
            try
            {
                if ((Item != null))
                {
                    this.anoReferenciaField = long.Parse(Item["anoReferencia"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    this.anoReferenciaField = 0;
                }
            }
            catch
            {
                this.anoReferenciaField = 0;
            }
            try
            {
                if ((Item != null))
                {
                    this.GC_IDField = long.Parse(Item["GC_ID"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    this.GC_IDField = 0;
                }
            }
            catch
            {
                this.GC_IDField = 0;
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
                    // Same date parsing as LANC_DATA. A failure gives a Nullable with no value.
                    this.AtualizadoEmField = System.DateTime.Parse(Item["AtualizadoEm"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    this.AtualizadoEmField = new System.Nullable<System.DateTime>();
                }
            }
            catch
            {
                this.AtualizadoEmField = new System.Nullable<System.DateTime>();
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
                    this.anexo2Field = Item["anexo2"].GetFormattedValue();
                }
                else
                {
                    this.anexo2Field = "";
                }
            }
            catch
            {
                this.anexo2Field = "";
            }
            try
            {
                if ((Item != null))
                {
                    this.anexo3Field = Item["anexo3"].GetFormattedValue();
                }
                else
                {
                    this.anexo3Field = "";
                }
            }
            catch
            {
                this.anexo3Field = "";
            }
            try
            {
                if ((Item != null))
                {
                    this.idLancamentoMissaoField = long.Parse(Item["idLancamentoMissao"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    this.idLancamentoMissaoField = 0;
                }
            }
            catch
            {
                this.idLancamentoMissaoField = 0;
            }
            try
            {
                if ((Item != null))
                {
                    this.mesRecebidoField = long.Parse(Item["mesRecebido"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    this.mesRecebidoField = 0;
                }
            }
            catch
            {
                this.mesRecebidoField = 0;
            }
            try
            {
                if ((Item != null))
                {
                    // Same date parsing as the other date columns.
                    this.DataRecebidoField = System.DateTime.Parse(Item["DataRecebido"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    this.DataRecebidoField = new System.Nullable<System.DateTime>();
                }
            }
            catch
            {
                this.DataRecebidoField = new System.Nullable<System.DateTime>();
            }
            try
            {
                if ((Item != null))
                {
                    this.codIgrejaField = Item["codIgreja"].GetFormattedValue();
                }
                else
                {
                    this.codIgrejaField = "";
                }
            }
            catch
            {
                this.codIgrejaField = "";
            }
            // The keys match the field names. Value-type fields are boxed on Add, so each entry is
            // a snapshot, and later changes to a field do not reach the dictionary until
            // InitializeAlias runs again.
            this.PageProvider.AliasVariables.Add("LANC_IDField", this.LANC_IDField);
            this.PageProvider.AliasVariables.Add("LANC_DESCRICAOField", this.LANC_DESCRICAOField);
            this.PageProvider.AliasVariables.Add("LANC_DATAField", this.LANC_DATAField);
            this.PageProvider.AliasVariables.Add("LANC_TIPOField", this.LANC_TIPOField);
            this.PageProvider.AliasVariables.Add("LANC_VALORField", this.LANC_VALORField);
            this.PageProvider.AliasVariables.Add("LANC_PAGOField", this.LANC_PAGOField);
            this.PageProvider.AliasVariables.Add("LANC_DATA_HORA_INCLUSAOField", this.LANC_DATA_HORA_INCLUSAOField);
            this.PageProvider.AliasVariables.Add("COR_IDField", this.COR_IDField);
            this.PageProvider.AliasVariables.Add("CAT_IDField", this.CAT_IDField);
            this.PageProvider.AliasVariables.Add("CT_IDField", this.CT_IDField);
            this.PageProvider.AliasVariables.Add("CC_IDField", this.CC_IDField);
            this.PageProvider.AliasVariables.Add("nota_reciboField", this.nota_reciboField);
            this.PageProvider.AliasVariables.Add("id_membroField", this.id_membroField);
            this.PageProvider.AliasVariables.Add("tipo_ofertanteField", this.tipo_ofertanteField);
            this.PageProvider.AliasVariables.Add("plano_contaField", this.plano_contaField);
            this.PageProvider.AliasVariables.Add("forma_pagamentoField", this.forma_pagamentoField);
            this.PageProvider.AliasVariables.Add("CAT_NOMEField", this.CAT_NOMEField);
            this.PageProvider.AliasVariables.Add("mesReferenciaField", this.mesReferenciaField);
            this.PageProvider.AliasVariables.Add("anoReferenciaField", this.anoReferenciaField);
            this.PageProvider.AliasVariables.Add("GC_IDField", this.GC_IDField);
            this.PageProvider.AliasVariables.Add("CriadoPorField", this.CriadoPorField);
            this.PageProvider.AliasVariables.Add("AtualizadoEmField", this.AtualizadoEmField);
            this.PageProvider.AliasVariables.Add("AtualizadoPorField", this.AtualizadoPorField);
            this.PageProvider.AliasVariables.Add("anexo2Field", this.anexo2Field);
            this.PageProvider.AliasVariables.Add("anexo3Field", this.anexo3Field);
            this.PageProvider.AliasVariables.Add("idLancamentoMissaoField", this.idLancamentoMissaoField);
            this.PageProvider.AliasVariables.Add("mesRecebidoField", this.mesRecebidoField);
            this.PageProvider.AliasVariables.Add("DataRecebidoField", this.DataRecebidoField);
            this.PageProvider.AliasVariables.Add("codIgrejaField", this.codIgrejaField);
            // The parameters are added as resolved by OnInit, so the provider sees the
            // query-or-session value and never null.
            this.PageProvider.AliasVariables.Add("ParamLink", this.ParamLink);
            this.PageProvider.AliasVariables.Add("ParamCodigoIGreja", this.ParamCodigoIGreja);
            this.PageProvider.AliasVariables.Add("ParamMes", this.ParamMes);
            this.PageProvider.AliasVariables.Add("ParamAno", this.ParamAno);
            // Exposes the page object itself under the key "BasePage", so the provider can reach
            // members that are not in the dictionary.
            this.PageProvider.AliasVariables.Add("BasePage", this);
        }
        
        /// <summary>
        /// Server command requests get no handling of their own on this page; they are passed on
        /// unchanged to ExecuteLocalCommandRequest.
        /// </summary>
        public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
        {
            this.ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
        }
    }
}
