/*
 * Shows the accounting entries of the currently open reference month in a read-only Telerik
 * RadGrid, with row buttons that open edit, delete or receipt pages. When the grid needs data,
 * Grid_NeedDataSource calls InitializeGridData to add the month and year condition to the grid
 * provider's FiltroAtual and set the default order. It then turns each column's filter function
 * into SQL text for InitialFilter, turns the sort expressions into OrderBy, and fetches one page.
 * GridListaLancamentos_ItemCommand turns the clicked row's data keys into a key condition and
 * loads that row into the provider. It then queues a client-side Navigate script whose target
 * depends on LANC_TIPO. All of this goes through PageProvider, which CreateProvider must set
 * first, while InitializeAlias copies parameter values into public fields and into the provider's
 * AliasVariables.
 */
namespace PROJETO.DataPages {
    using COMPONENTS;
    using COMPONENTS.Data;
    using PROJETO;
    using PROJETO.DataPages;
    using PROJETO.DataProviders;
    using TB_MES_REFERENCIA = PROJETO.EnvironmentVariable.bradator_cafinpi.TB_MES_REFERENCIA;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    
    
    /// <summary>
    /// Code-behind for the entries list; the GeneralDataPage base drives the lifecycle and calls
    /// the overrides below, and IRequiresSessionState gives the page read-write session state.
    /// </summary>
    public class ListaLancamentosPage : PROJETO.DataPages.GeneralDataPage, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// Protected control fields are filled by ASP.NET from the markup by matching control IDs,
        /// so they are null until the control tree exists.
        /// </summary>
        protected Telerik.Web.UI.RadStyleSheetManager styleSheetManager;
        
        protected Telerik.Web.UI.RadCodeBlock HeaderCodeBlock;
        
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        
        protected Telerik.Web.UI.RadCodeBlock BodyCodeBlock;
        
        protected System.Web.UI.ScriptManager MainScriptManager;
        
        protected Telerik.Web.UI.RadWindowManager WindowSettings4;
        
        protected Telerik.Web.UI.RadWindowManager WindowSettings3;
        
        protected Telerik.Web.UI.RadLabel Label1;
        
        protected Telerik.Web.UI.RadButton Button17;
        
        protected Telerik.Web.UI.RadButton Button19;
        
        protected Telerik.Web.UI.RadButton Button18;
        
        protected System.Web.UI.HtmlControls.HtmlGenericControl Div1;
        
        /// <summary>
        /// The only grid on the page; GetGridProvider, InitializeGridData and
        /// LoadItemFromGridControl recognise it by the ID "GridListaLancamentos".
        /// </summary>
        protected Telerik.Web.UI.RadGrid GridListaLancamentos;
        
        protected System.Web.UI.HtmlControls.HtmlGenericControl LayoutContainer1;
        
        protected PROJETO.Header gvLayoutHeader;
        
        protected PROJETO.Sidebar_Financeiro gvLayoutSidebar;
        
        protected Telerik.Web.UI.RadAjaxLoadingPanel ___Form1_AjaxLoading;
        
        protected Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;
        
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        protected Telerik.Web.UI.RadCodeBlock EndCodeBlock;
        
        /// <summary>
        /// Created in CreateProvider; it holds listaLancamentosProvider for the grid and
        /// AUX_VV_MESABERTOProvider for the open-month label, and receives AliasVariables from
        /// InitializeAlias.
        /// </summary>
        protected PROJETO.DataProviders.ProvListaLancamentosPageProvider PageProvider;
        
        /// <summary>
        /// Set on every grid command and read in GridListaLancamentos_PreRender; since each request
        /// gets a new page instance, it is true only when the current postback carried a "Filter"
        /// command.
        /// </summary>
        private bool GridListaLancamentos_IsFiltering;
        
        /// <summary>
        /// Casts the context profile; the cast throws InvalidCastException if the configured
        /// profile is not a DefaultProfile.
        /// </summary>
        protected new System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Typed access to the application instance through a cast to the generated global_asax
        /// class.
        /// </summary>
        protected new ASP.global_asax ApplicationInstance {
            get {
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Fixed identifiers consumed by the base page; their literal values are used as they
        /// stand.
        /// </summary>
        public override string FormID {
            get {
                return "33305";
            }
        }
        
        public override string TableName {
            get {
                return "TB_PARAMETRO";
            }
        }
        
        public override string DatabaseName {
            get {
                return "bradator_cafinpi";
            }
        }
        
        public override string PageName {
            get {
                return "ListaLancamentosPage.aspx";
            }
        }
        
        public override string ProjectID {
            get {
                return "25BD3B22";
            }
        }
        
        /// <summary>
        /// Unlike the flags below, this returns the string "true", not a bool.
        /// </summary>
        public override string TableParameters {
            get {
                return "true";
            }
        }
        
        /// <summary>
        /// False here, so OnInit and ClearFields always take the "not inserting" branch.
        /// </summary>
        public override bool PageInsert {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Together with CanInsert and CanDelete returning false and CanView returning true, this
        /// makes the page view-only at the page level; the grid's own buttons are governed
        /// separately by setGridPerm through PageOperations.
        /// </summary>
        public override bool CanEdit {
            get {
                return false;
            }
        }
        
        public override bool CanInsert {
            get {
                return false;
            }
        }
        
        public override bool CanDelete {
            get {
                return false;
            }
        }
        
        public override bool CanView {
            get {
                return true;
            }
        }
        
        public override bool OpenInEditMode {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Must run before any member that touches PageProvider; InitializeAlias, ShowFormulas and
        /// the grid handlers all dereference it.
        /// </summary>
        public override void CreateProvider() {
            this.PageProvider = new PROJETO.DataProviders.ProvListaLancamentosPageProvider(this);
        }
        
        /// <summary>
        /// Empty hook called by DefinePageContent before the base implementation.
        /// </summary>
        private void InitializePageContent() {
        }
        
        /// <summary>
        /// Resetting to page 0 and clearing DataSource makes Rebind raise NeedDataSource with a
        /// fresh query; otherwise a stale page index could point past the end of a shorter result.
        /// </summary>
        public override void GridRebind() {
            this.GridListaLancamentos.CurrentPageIndex = 0;
            this.GridListaLancamentos.DataSource = null;
            this.GridListaLancamentos.Rebind();
        }
        
        /// <summary>
        /// An empty grid that is not the result of filtering loses its header and filter row, so a
        /// month without entries shows just the empty grid. When a filter returns zero rows, the
        /// filter row stays, so the user can still change or clear the filter. An open insert form
        /// keeps the header even when there are no rows.
        /// </summary>
        protected void GridListaLancamentos_PreRender(object sender, EventArgs e) {
            if (((this.GridListaLancamentos.MasterTableView.Items.Count == 0) 
                        && (this.GridListaLancamentos_IsFiltering != true))) {
                if ((this.GridListaLancamentos.MasterTableView.IsItemInserted != true)) {
                    this.GridListaLancamentos.ShowHeader = false;
                }
                else {
                    this.GridListaLancamentos.ShowHeader = true;
                }
                this.GridListaLancamentos.AllowFilteringByColumn = false;
                this.GridListaLancamentos.MasterTableView.AllowFilteringByColumn = false;
            }
            else {
                this.GridListaLancamentos.ShowHeader = true;
                this.GridListaLancamentos.AllowFilteringByColumn = true;
                this.GridListaLancamentos.MasterTableView.AllowFilteringByColumn = true;
            }
        }
        
        /// <summary>
        /// AjaxPanel is assigned before base.OnInit so that the base lifecycle already writes its
        /// scripts into MainAjaxPanel.
        /// </summary>
        protected override void OnInit(System.EventArgs e) {
            this.AjaxPanel = this.MainAjaxPanel;
            if (this.IsPostBack) {
                // Queued only on postbacks and delayed 100 ms so that the client scripts run after
                // the AJAX response has updated the DOM.
                this.AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
            }
            this.AjaxPanel.ResponseScripts.Add("setTimeout(\"RegisterClientValidateScript();\",100);");
            if ((this.PageInsert != true)) {
                // PageInsert is false, so this call always runs; DisableEnableContros is empty in
                // this class.
                this.DisableEnableContros(false);
            }
            base.OnInit(e);
        }
        
        /// <summary>
        /// The state check has an empty body, so the only effect is to rebuild the alias variables
        /// from Item.
        /// </summary>
        public override void UpdateItemFromControl(PROJETO.DataProviders.GeneralDataProviderItem Item) {
            if (((this.PageState != FormStateEnum.Normal) 
                        && (this.IsPostBack == true))) {
            }
            this.InitializeAlias(Item);
        }
        
        /// <summary>
        /// In Normal state the item is re-read from the main provider at PageNumber with absolute
        /// positioning, replacing the one from GetDataProviderItem; in other states the
        /// GetDataProviderItem result is kept.
        /// </summary>
        public override PROJETO.DataProviders.GeneralDataProviderItem LoadItemFromControl(bool EnableValidation) {
            PROJETO.DataProviders.GeneralDataProviderItem Item = this.PageProvider.GetDataProviderItem(this.DataProvider);
            if ((this.PageState != FormStateEnum.Normal)) {
            }
            else {
                Item = this.PageProvider.MainProvider.DataProvider.SelectItem(this.PageNumber, FormPositioningEnum.Absolute);
            }
            // With validation on, aliases are refreshed first so that Validate sees current
            // parameter values, and auxiliary tables are filled only for inserts.
            if ((EnableValidation == true)) {
                this.InitializeAlias(Item);
                if ((this.PageState == FormStateEnum.Insert)) {
                    this.FillAuxiliarTables();
                }
                this.PageProvider.Validate(Item);
            }
            // A null item adds no errors, but the null is still returned to the caller.
            if ((Item != null)) {
                this.PageErrors.Add(Item.Errors);
            }
            return Item;
        }
        
        public override void DefineMask() {
        }
        
        public override void DefineStartScripts() {
        }
        
        public override void DisableEnableContros(bool Action) {
        }
        
        /// <summary>
        /// The ShouldClearFields branch is empty; only the enable state changes, with controls
        /// disabled in Normal state and enabled in Insert or Edit.
        /// </summary>
        public override void ClearFields(bool ShouldClearFields) {
            if (ShouldClearFields) {
            }
            if (((this.PageInsert != true) 
                        && (this.PageState == FormStateEnum.Normal))) {
                this.DisableEnableContros(false);
            }
            else {
                this.DisableEnableContros(true);
            }
        }
        
        public override void ShowInitialValues() {
        }
        
        /// <summary>
        /// Controls are enabled before base.PageEdit runs, so the base sees them editable.
        /// </summary>
        public override void PageEdit() {
            this.DisableEnableContros(true);
            base.PageEdit();
        }
        
        /// <summary>
        /// Builds the heading as month text, a slash and the year. The year goes through int.Parse,
        /// so a formatted value of "0042" is shown as 42, and a non-numeric year throws and falls
        /// into the catch, which leaves the label empty.
        /// </summary>
        public override void ShowFormulas() {
            try {
                this.Label1.Text = "Lançamentos  - Referente ao mês: " + this.PageProvider.AUX_VV_MESABERTOProvider["Mes"].GetFormattedValue() 
                                + "/" 
                                + int.Parse(this.PageProvider.AUX_VV_MESABERTOProvider["anoReferencia"].GetFormattedValue());
            }
            catch {
                this.Label1.Text = "";
            }
            // Strips the current culture's text for NaN, which a formatted numeric value can
            // contain, and then escapes angle brackets so the label shows them as text rather than
            // as markup.
            this.Label1.Text = this.Label1.Text.Replace(double.NaN.ToString(), "");
            this.Label1.Text = this.Label1.Text.Replace("<", "&lt;");
            this.Label1.Text = this.Label1.Text.Replace(">", "&gt;");
        }
        
        /// <summary>
        /// InitializePageContent is empty, so this method only adds the base behaviour.
        /// </summary>
        public override void DefinePageContent(PROJETO.DataProviders.GeneralDataProviderItem Item) {
            this.InitializePageContent();
            base.DefinePageContent(Item);
        }
        
        /// <summary>
        /// Reads seven parameter fields from Item into the public fields at the end of the class,
        /// then publishes them in AliasVariables. Each field is parsed on its own with the current
        /// culture. A null Item or a parse failure sets only that field to 0, so a long field
        /// formatted with a group separator, such as "1.234", fails long.Parse and becomes 0
        /// without affecting the others.
        /// </summary>
        public override void InitializeAlias(PROJETO.DataProviders.GeneralDataProviderItem Item) {
            // A fresh dictionary on each call lets the Add calls below run without duplicate-key
            // exceptions, even though InitializeAlias runs many times per request.
            this.PageProvider.AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
            this.PageProvider.AliasVariables.Clear();
            try {
                if ((Item != null)) {
                    this.PAR_CAT_TRANSFField = long.Parse(Item["PAR_CAT_TRANSF"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else 
                    {
                        this.PAR_CAT_TRANSFField = 0;
                    }
            }
            catch (System.Exception e) {
                this.PAR_CAT_TRANSFField = 0;
            }
            try {
                if ((Item != null)) {
                    this.CC_SAIDA_CONTRIBUICAOMMField = long.Parse(Item["CC_SAIDA_CONTRIBUICAOMM"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else 
                    {
                        this.CC_SAIDA_CONTRIBUICAOMMField = 0;
                    }
            }
            catch (System.Exception e) {
                this.CC_SAIDA_CONTRIBUICAOMMField = 0;
            }
            try {
                if ((Item != null)) {
                    this.PAR_CENTROCUSTOField = long.Parse(Item["PAR_CENTROCUSTO"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else 
                    {
                        this.PAR_CENTROCUSTOField = 0;
                    }
            }
            catch (System.Exception e) {
                this.PAR_CENTROCUSTOField = 0;
            }
            // The two percentage fields are doubles parsed with the current culture, so they parse
            // correctly only if the culture matches how GetFormattedValue formats them.
            try {
                if ((Item != null)) {
                    this.PERC_REPASSE_AMField = double.Parse(Item["PERC_REPASSE_AM"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else 
                    {
                        this.PERC_REPASSE_AMField = 0;
                    }
            }
            catch (System.Exception e) {
                this.PERC_REPASSE_AMField = 0;
            }
            try {
                if ((Item != null)) {
                    this.PERC_REPASSE_NACIONALField = double.Parse(Item["PERC_REPASSE_NACIONAL"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else 
                    {
                        this.PERC_REPASSE_NACIONALField = 0;
                    }
            }
            catch (System.Exception e) {
                this.PERC_REPASSE_NACIONALField = 0;
            }
            try {
                if ((Item != null)) {
                    this.CAT_MISSOES_AMField = long.Parse(Item["CAT_MISSOES_AM"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else 
                    {
                        this.CAT_MISSOES_AMField = 0;
                    }
            }
            catch (System.Exception e) {
                this.CAT_MISSOES_AMField = 0;
            }
            try {
                if ((Item != null)) {
                    this.CAT_MISSOES_NACIONALField = long.Parse(Item["CAT_MISSOES_NACIONAL"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else 
                    {
                        this.CAT_MISSOES_NACIONALField = 0;
                    }
            }
            catch (System.Exception e) {
                this.CAT_MISSOES_NACIONALField = 0;
            }
            // Each key is the public field's name, so code reading AliasVariables sees the same
            // values as code reading the fields.
            this.PageProvider.AliasVariables.Add("PAR_CAT_TRANSFField", PAR_CAT_TRANSFField);
            this.PageProvider.AliasVariables.Add("CC_SAIDA_CONTRIBUICAOMMField", CC_SAIDA_CONTRIBUICAOMMField);
            this.PageProvider.AliasVariables.Add("PAR_CENTROCUSTOField", PAR_CENTROCUSTOField);
            this.PageProvider.AliasVariables.Add("PERC_REPASSE_AMField", PERC_REPASSE_AMField);
            this.PageProvider.AliasVariables.Add("PERC_REPASSE_NACIONALField", PERC_REPASSE_NACIONALField);
            this.PageProvider.AliasVariables.Add("CAT_MISSOES_AMField", CAT_MISSOES_AMField);
            this.PageProvider.AliasVariables.Add("CAT_MISSOES_NACIONALField", CAT_MISSOES_NACIONALField);
            // Gives the provider's alias consumers a reference back to this page.
            this.PageProvider.AliasVariables.Add("BasePage", this);
        }
        
        /// <summary>
        /// Server commands are not handled here; every one is passed on to
        /// ExecuteLocalCommandRequest.
        /// </summary>
        public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters) {
            this.ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
        }
        
        /// <summary>
        /// Returns null for any grid ID except GridListaLancamentos. For that grid, it reuses the
        /// provider's current Item if there is one and otherwise asks for a new one. It then
        /// applies relation fields, copies six columns from GridData, refreshes the aliases, and
        /// validates if asked.
        /// </summary>
        public override PROJETO.DataProviders.GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string GridId) {
            PROJETO.DataProviders.GeneralDataProviderItem Item = null;
            if ((GridId == "GridListaLancamentos")) {
                if ((this.PageProvider.listaLancamentosProvider.DataProvider.Item == null)) {
                    Item = this.PageProvider.listaLancamentosProvider.GetDataProviderItem();
                }
                else {
                    Item = this.PageProvider.listaLancamentosProvider.DataProvider.Item;
                }
                // Relation fields are set before the GridData copies, so a value present in both
                // ends up as the GridData value.
                this.PageProvider.listaLancamentosProvider.RaiseSetRelationFields(this.PageProvider.listaLancamentosProvider, Item);
                Item.SetFieldValue(Item["CAT_NOME"], this.PageProvider.listaLancamentosProvider.GridData["CAT_NOME"]);
                Item.SetFieldValue(Item["LANC_DESCRICAO"], this.PageProvider.listaLancamentosProvider.GridData["LANC_DESCRICAO"]);
                Item.SetFieldValue(Item["LANC_DATA"], this.PageProvider.listaLancamentosProvider.GridData["LANC_DATA"]);
                Item.SetFieldValue(Item["LANC_TIPO"], this.PageProvider.listaLancamentosProvider.GridData["LANC_TIPO"]);
                Item.SetFieldValue(Item["CT_NOME"], this.PageProvider.listaLancamentosProvider.GridData["CT_NOME"]);
                Item.SetFieldValue(Item["LANC_VALOR"], this.PageProvider.listaLancamentosProvider.GridData["LANC_VALOR"]);
                this.PageProvider.listaLancamentosProvider.InitializeAlias(Item);
                if ((EnableValidation == true)) {
                    this.PageProvider.listaLancamentosProvider.Validate(Item);
                }
            }
            return Item;
        }
        
        /// <summary>
        /// Hides the insert command bar when inserts are not allowed. It hides the first column
        /// when it is an edit column and updates are not allowed, and the last column when it is a
        /// button column with command name "Delete" and deletes are not allowed.
        /// </summary>
        public override void setGridPerm() {
            if ((this.PageOperations.AllowInsert != true)) {
                this.GridListaLancamentos.MasterTableView.CommandItemDisplay = Telerik.Web.UI.GridCommandItemDisplay.None;
            }
            // Columns[0] is read here before the Columns.Count check below, so this line relies on
            // the grid having at least one column.
            if (((this.GridListaLancamentos.Columns[0] is Telerik.Web.UI.GridEditCommandColumn) 
                        && (this.PageOperations.AllowUpdate != true))) {
                this.GridListaLancamentos.Columns[0].Visible = false;
            }
            if (((this.GridListaLancamentos.Columns.Count != 0) 
                        && (this.GridListaLancamentos.Columns[(this.GridListaLancamentos.Columns.Count - 1)] is Telerik.Web.UI.GridButtonColumn))) {
                if ((((Telerik.Web.UI.GridButtonColumn)(this.GridListaLancamentos.Columns[(this.GridListaLancamentos.Columns.Count - 1)])).CommandName == "Delete")) {
                    if ((this.PageOperations.AllowDelete != true)) {
                        this.GridListaLancamentos.Columns[(this.GridListaLancamentos.Columns.Count - 1)].Visible = false;
                    }
                }
            }
        }
        
        /// <summary>
        /// For a row in edit mode, this sizes every editor to 78 px, adds the attributes read by
        /// the jQuery validationEngine, and applies input masks. For the filter row, it adds the
        /// "hasFilterButton" CSS class to the nine filterable column cells.
        /// </summary>
        protected void GridListaLancamentos_ItemCreated(object sender, Telerik.Web.UI.GridItemEventArgs e) {
            if (((e.Item is Telerik.Web.UI.GridEditableItem) 
                        && e.Item.IsInEditMode)) {
                Telerik.Web.UI.GridEditableItem editedItem = ((Telerik.Web.UI.GridEditableItem)(e.Item));
                // Applies only when the first column is the edit command column and updates are
                // allowed.
                if (((this.GridListaLancamentos.Columns[0].ColumnType == "GridEditCommandColumn") 
                            && (this.PageOperations.AllowUpdate != false))) {
                    // Toggles the width: a visible column at 20 becomes 70, and any other width or
                    // hidden state becomes 20, so each edit-item creation flips the edit column
                    // between the two widths.
                    if (((this.GridListaLancamentos.Columns[0].HeaderStyle.Width == 20) 
                                && (this.GridListaLancamentos.Columns[0].Visible == true))) {
                        this.GridListaLancamentos.Columns[0].HeaderStyle.Width = 70;
                    }
                    else {
                        this.GridListaLancamentos.Columns[0].HeaderStyle.Width = 20;
                    }
                }
                // Each editor lookup casts to a specific editor type, so GridColumn1, 2, 4, 8 and
                // 13 must stay text-box columns and GridColumn3 must stay a date-time column, or
                // the cast throws.
                System.Web.UI.WebControls.TextBox textBox = ((Telerik.Web.UI.GridTextBoxColumnEditor)(editedItem.EditManager.GetColumnEditor("GridColumn1"))).TextBoxControl;
                textBox.Width = 78;
                // The funcCall name refers to a client-side function, GridColumn1_Validation,
                // which the validation engine calls; the message is shown when it fails.
                textBox.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn1_Validation]]");
                textBox.Attributes.Add("data-validation-message", "Nome não pode ser vazio!");
                textBox = ((Telerik.Web.UI.GridTextBoxColumnEditor)(editedItem.EditManager.GetColumnEditor("GridColumn2"))).TextBoxControl;
                textBox.Width = 78;
                Telerik.Web.UI.RadDatePicker datePickerGridColumn3 = ((Telerik.Web.UI.GridDateTimeColumnEditor)(editedItem.EditManager.GetColumnEditor("GridColumn3"))).PickerControl;
                datePickerGridColumn3.Width = 78;
                datePickerGridColumn3.DateInput.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn3_Validation]]");
                datePickerGridColumn3.DateInput.Attributes.Add("data-validation-message", "LANC_DATA não pode ser vazio!");
                // The mask "dd/MM/yyyy" spans 10 characters: two for day, two for month, four for
                // year and two slashes.
                PROJETO.Mask.SetMask(datePickerGridColumn3.DateInput, "dd/MM/yyyy", 10, false);
                // The blur handler and the isGrid marker are set next to each mask, presumably for
                // the client mask script; ApplyMasks then registers the mask for the control.
                datePickerGridColumn3.DateInput.Attributes.Add("onblur", "OnMaskBlur();");
                datePickerGridColumn3.DateInput.Attributes.Add("isGrid", "true");
                this.ApplyMasks(datePickerGridColumn3.DateInput);
                textBox = ((Telerik.Web.UI.GridTextBoxColumnEditor)(editedItem.EditManager.GetColumnEditor("GridColumn4"))).TextBoxControl;
                textBox.Width = 78;
                textBox = ((Telerik.Web.UI.GridTextBoxColumnEditor)(editedItem.EditManager.GetColumnEditor("GridColumn8"))).TextBoxControl;
                textBox.Width = 78;
                textBox.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn8_Validation]]");
                textBox.Attributes.Add("data-validation-message", "CT_NOME não pode ser vazio!");
                textBox = ((Telerik.Web.UI.GridTextBoxColumnEditor)(editedItem.EditManager.GetColumnEditor("GridColumn13"))).TextBoxControl;
                textBox.Width = 78;
                textBox.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn13_Validation]]");
                textBox.Attributes.Add("data-validation-message", "LANC_VALOR não pode ser vazio!");
                // The mask length 11 is the 8 integer digits, the comma and the 2 decimal digits
                // of "99999999,99".
                PROJETO.Mask.SetMask(textBox, "99999999,99", 11, true);
                textBox.Attributes.Add("onblur", "OnMaskBlur();");
                textBox.Attributes.Add("isGrid", "true");
                this.ApplyMasks(textBox);
                // Re-attaches the validation engine to the grid after each AJAX response, since
                // the edit row is recreated on every postback.
                this.AjaxPanel.ResponseScripts.Add("jQuery(\"#GridListaLancamentos\").validationEngine();");
                // Base-page hook run after the editors are configured, only for items in edit
                // mode.
                this.GridItemCreatedFinished(sender, e);
            }
            else {
                if ((e.Item is Telerik.Web.UI.GridFilteringItem)) {
                    Telerik.Web.UI.GridFilteringItem filterItem = ((Telerik.Web.UI.GridFilteringItem)(e.Item));
                    filterItem["GridColumn1"].CssClass = "hasFilterButton";
                    filterItem["GridColumn2"].CssClass = "hasFilterButton";
                    filterItem["GridColumn3"].CssClass = "hasFilterButton";
                    filterItem["GridColumn4"].CssClass = "hasFilterButton";
                    filterItem["GridColumn8"].CssClass = "hasFilterButton";
                    filterItem["GridColumn13"].CssClass = "hasFilterButton";
                    filterItem["GridColumn14"].CssClass = "hasFilterButton";
                    filterItem["GridColumn15"].CssClass = "hasFilterButton";
                    filterItem["GridColumn16"].CssClass = "hasFilterButton";
                }
            }
        }
        
        protected void GridListaLancamentos_ItemDataBound(object sender, Telerik.Web.UI.GridItemEventArgs e) {
        }
        
        /// <summary>
        /// Handles every grid command, and the order matters. It resets the filtering flag, adjusts
        /// grid state for the insert, filter, edit, expand and export commands, and, for commands
        /// on existing data rows, loads that row and dispatches the three navigation columns.
        /// Finally it records the chosen filter function.
        /// </summary>
        protected void GridListaLancamentos_ItemCommand(object source, Telerik.Web.UI.GridCommandEventArgs e) {
            Telerik.Web.UI.RadGrid sourceGrid = ((Telerik.Web.UI.RadGrid)(source));
            // Recomputed on every command, so any non-filter command turns the flag off for this
            // request's PreRender.
            GridListaLancamentos_IsFiltering = (e.CommandName == "Filter");
            if ((e.CommandName == "InitInsert")) {
                // Closes any open edit rows so that only the insert form is open.
                sourceGrid.MasterTableView.ClearEditItems();
            }
            if ((e.CommandName == "Filter")) {
                // Hides the group panel, footer and status bar during filtering while keeping the
                // header that PreRender might otherwise hide.
                sourceGrid.MasterTableView.ShowHeader = true;
                sourceGrid.ShowGroupPanel = false;
                sourceGrid.ShowFooter = false;
                sourceGrid.ShowStatusBar = false;
            }
            if ((e.CommandName == "Edit")) {
                // Closes a pending insert form when a row enters edit mode.
                e.Item.OwnerTableView.IsItemInserted = false;
            }
            if ((e.CommandName == "ExpandCollapse")) {
                // Collapses every other expanded row, so at most one row stays expanded after an
                // ExpandCollapse.
                foreach (Telerik.Web.UI.GridItem gridItem in e.Item.OwnerTableView.Items) {
                    if (((gridItem.Expanded == true) 
                                && (gridItem != e.Item))) {
                        gridItem.Expanded = false;
                    }
                }
            }
            if ((((e.CommandName == "ExportToWord") 
                        || (e.CommandName == "ExportToPdf")) 
                        || ((e.CommandName == "ExportToExcel") 
                        || (e.CommandName == "ExportToCsv")))) {
                // Paging is turned off and IgnorePaging set so the export covers every row, not
                // just the current page.
                sourceGrid.AllowPaging = false;
                sourceGrid.ExportSettings.IgnorePaging = true;
                sourceGrid.ExportSettings.OpenInNewWindow = true;
            }
            // Applies only to existing data rows, not insert rows, and skips Cancel, Update and
            // Insert, which have their own handlers.
            if ((((e.Item is Telerik.Web.UI.GridDataItem) 
                        && ((e.Item is Telerik.Web.UI.GridDataInsertItem == false) 
                        && (e.Item is Telerik.Web.UI.GridEditFormInsertItem == false))) 
                        && ((e.CommandName != "Cancel") 
                        && ((e.CommandName != "Update") 
                        && (e.CommandName != "Insert"))))) {
                PROJETO.DataProviders.GeneralGridProvider theProvider = this.GetGridProvider(sourceGrid);
                System.Collections.Hashtable keys = new System.Collections.Hashtable();
                Telerik.Web.UI.GridDataItem dataItem = ((Telerik.Web.UI.GridDataItem)(e.Item));
                // A numeric CommandArgument is a row index in the owner table, so "3" retargets
                // the command to Items[3]. An empty or non-numeric argument keeps the clicked row.
                if (((e.CommandArgument != null) 
                            && (e.CommandArgument.ToString() != ""))) {
                    int commandArgument = 0;
                    if (int.TryParse(e.CommandArgument.ToString(), out commandArgument)) {
                        dataItem = e.Item.OwnerTableView.Items[commandArgument];
                    }
                }
                dataItem.ExtractValues(keys);
                // The month and year condition is added to FiltroAtual before the key condition
                // below is combined with it.
                this.InitializeGridData(sourceGrid);
                string sqlCondition = "";
                System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> gridFields = theProvider.DataProvider.CreateItemFields();
                // Each data key is stored in keys under its field alias when one exists, and under
                // the raw key name otherwise, and adds one "<quoted key> = <value> AND " term.
                // With the single key LANC_ID = 15, the condition is "<quoted LANC_ID> = 15 AND ",
                // and the Substring below drops the last 5 characters, " AND ".
                foreach (string key in dataItem.OwnerTableView.DataKeyNames) {
                    if ((theProvider.DataProvider.Item.GetFieldAliasByFieldName(key) != "")) {
                        keys[theProvider.DataProvider.Item.GetFieldAliasByFieldName(key)] = dataItem.GetDataKeyValue(key);
                    }
                    else {
                        keys[key] = dataItem.GetDataKeyValue(key);
                    }
                    COMPONENTS.Data.FieldBase gridField = theProvider.DataProvider.GetFieldByName(gridFields, key);
                    // A key with no matching field definition is formatted as FieldType.Object by
                    // ToSql.
                    FieldType fieldType = ((gridField != null) ? gridField.FieldType : FieldType.Object);
                    if ((theProvider.DataProvider.Item.GetFieldAliasByFieldName(key) != "")) {
                        sqlCondition = (sqlCondition 
                                    + (this.Dao.PoeColAspas(key) 
                                    + (" = " 
                                    + (this.Dao.ToSql(keys[theProvider.DataProvider.Item.GetFieldAliasByFieldName(key)].ToString(), fieldType) + " AND "))));
                    }
                    else {
                        sqlCondition = (sqlCondition 
                                    + (this.Dao.PoeColAspas(key) 
                                    + (" = " 
                                    + (this.Dao.ToSql(keys[key].ToString(), fieldType) + " AND "))));
                    }
                }
                if ((sqlCondition.Length > 0)) {
                    // An empty filter becomes the key condition alone; otherwise the result is
                    // "(<existing filter>) AND <key condition>".
                    if (string.IsNullOrEmpty(theProvider.DataProvider.FiltroAtual)) {
                        theProvider.DataProvider.FiltroAtual = sqlCondition.Substring(0, (sqlCondition.Length - 5));
                    }
                    else {
                        theProvider.DataProvider.FiltroAtual = string.Format("({0}) AND {1}", theProvider.DataProvider.FiltroAtual, sqlCondition.Substring(0, (sqlCondition.Length - 5)));
                    }
                }
                // Loads the matching row into theProvider.DataProvider.Item; the switch below
                // reads LANC_TIPO and LANC_ID from that item.
                theProvider.SelectItem(this, sourceGrid.ID, keys);
                switch (e.CommandName) {
                    // Row button that opens the entry. The two tests on LANC_TIPO are complements,
                    // so exactly one page is opened: the transfer page for "Transferência" and the
                    // entry page for anything else. Each test has its own try, so a failure in one
                    // is reported without stopping the other.
                    case "GridColumn14":
                        try {
                            if ((System.Convert.ToString(theProvider.DataProvider.Item["LANC_TIPO"].GetValue()) != "Transferência")) {
                                // The template holds four placeholders, which are replaced one by
                                // one below; the three link values are escaped with
                                // Uri.EscapeDataString, while LANC_ID is converted with
                                // Convert.ToInt32, so a non-numeric id throws into the outer
                                // catch.
                                string url = this.ResolveUrl("~/Finaneiro/LancamentosPage.aspx?ParamLancamento={ParamLancamento}&ParamLink={Para" +
                                        "mLink}&ParamLink2={ParamLink2}&ParamLink3={ParamLink3}");
                                url = url.Replace("{ParamLancamento}", System.Convert.ToInt32(theProvider.DataProvider.Item["LANC_ID"].GetValue()).ToString());
                                url = url.Replace("{ParamLink}", System.Uri.EscapeDataString(System.Convert.ToString(theProvider.DataProvider.Item["nota_recibo"].GetValue())));
                                // The two attachment values come from a different provider's Item,
                                // GridListaLancamentos_TB_LANCAMENTOProvider, not from the row
                                // loaded into theProvider.
                                url = url.Replace("{ParamLink2}", System.Uri.EscapeDataString(System.Convert.ToString(this.PageProvider.listaLancamentosProvider.GridListaLancamentos_TB_LANCAMENTOProvider.Item["anexo2"].GetValue())));
                                url = url.Replace("{ParamLink3}", System.Uri.EscapeDataString(System.Convert.ToString(this.PageProvider.listaLancamentosProvider.GridListaLancamentos_TB_LANCAMENTOProvider.Item["anexo3"].GetValue())));
                                // The inner catch ignores a failure to queue the script. The outer
                                // catch turns errors from reading or converting the item's values
                                // into a page error shown by ShowErrors.
                                try {
                                    this.AjaxPanel.ResponseScripts.Add("Navigate(\'" + System.Web.HttpUtility.JavaScriptStringEncode(url) + "\', true, null, { Modal: false, Center: false });");
                                }
                                catch (System.Exception) {
                                }
                            }
                        }
                        catch (System.Exception ex) {
                            this.PageErrors.Add("Error", ex.Message);
                            this.ShowErrors();
                        }
                        try {
                            if ((System.Convert.ToString(theProvider.DataProvider.Item["LANC_TIPO"].GetValue()) == "Transferência")) {
                                string url = this.ResolveUrl("~/Finaneiro/TransferenciaPage.aspx?ParamTransf={ParamTransf}");
                                url = url.Replace("{ParamTransf}", System.Convert.ToInt32(theProvider.DataProvider.Item["LANC_ID"].GetValue()).ToString());
                                try {
                                    this.AjaxPanel.ResponseScripts.Add("Navigate(\'" + url + "\', true, null, { Modal: false, Center: false });");
                                }
                                catch (System.Exception) {
                                }
                            }
                        }
                        catch (System.Exception ex) {
                            this.PageErrors.Add("Error", ex.Message);
                            this.ShowErrors();
                        }
                        break;
                    // Row button that opens a delete process page: the transfer deletion page for
                    // "Transferência", and the entry deletion page for every other type. Both
                    // receive the row's LANC_ID.
                    case "GridColumn15":
                        try {
                            if ((System.Convert.ToString(theProvider.DataProvider.Item["LANC_TIPO"].GetValue()) != "Transferência")) {
                                string url = this.ResolveUrl("~/Finaneiro/Processos/Processo_Excluir_Lancamento.aspx?ParamLancID={ParamLancID" +
                                        "}");
                                url = url.Replace("{ParamLancID}", System.Convert.ToInt32(theProvider.DataProvider.Item["LANC_ID"].GetValue()).ToString());
                                try {
                                    this.AjaxPanel.ResponseScripts.Add("Navigate(\'" + url + "\', true, null, { Modal: false, Center: false });");
                                }
                                catch (System.Exception) {
                                }
                            }
                        }
                        catch (System.Exception ex) {
                            this.PageErrors.Add("Error", ex.Message);
                            this.ShowErrors();
                        }
                        try {
                            if ((System.Convert.ToString(theProvider.DataProvider.Item["LANC_TIPO"].GetValue()) == "Transferência")) {
                                string url = this.ResolveUrl("~/Finaneiro/Processos/Processo_Excluir_Transferencia.aspx?ParamTF_ID={ParamTF_ID}");
                                url = url.Replace("{ParamTF_ID}", System.Convert.ToInt32(theProvider.DataProvider.Item["LANC_ID"].GetValue()).ToString());
                                try {
                                    this.AjaxPanel.ResponseScripts.Add("Navigate(\'" + url + "\', true, null, { Modal: false, Center: false });");
                                }
                                catch (System.Exception) {
                                }
                            }
                        }
                        catch (System.Exception ex) {
                            this.PageErrors.Add("Error", ex.Message);
                            this.ShowErrors();
                        }
                        break;
                    // Row button that opens a receipt: the entry receipt for "Receita" and the
                    // exit receipt for "Despesa". Any other type, such as "Transferência", opens
                    // nothing.
                    case "GridColumn16":
                        try {
                            if ((System.Convert.ToString(theProvider.DataProvider.Item["LANC_TIPO"].GetValue()) == "Receita")) {
                                string url = this.ResolveUrl("~/Relatorios/ReciboEntrada.aspx?ParamIDLancamento={ParamIDLancamento}");
                                url = url.Replace("{ParamIDLancamento}", System.Convert.ToInt32(theProvider.DataProvider.Item["LANC_ID"].GetValue()).ToString());
                                try {
                                    this.AjaxPanel.ResponseScripts.Add("Navigate(\'" + url + "\', true, null, { Modal: false, Center: false });");
                                }
                                catch (System.Exception) {
                                }
                            }
                        }
                        catch (System.Exception ex) {
                            this.PageErrors.Add("Error", ex.Message);
                            this.ShowErrors();
                        }
                        try {
                            if ((System.Convert.ToString(theProvider.DataProvider.Item["LANC_TIPO"].GetValue()) == "Despesa")) {
                                string url = this.ResolveUrl("~/Relatorios/ReciboSaida.aspx?ParamIdLancamento={ParamIdLancamento}");
                                url = url.Replace("{ParamIdLancamento}", System.Convert.ToInt32(theProvider.DataProvider.Item["LANC_ID"].GetValue()).ToString());
                                try {
                                    this.AjaxPanel.ResponseScripts.Add("Navigate(\'" + url + "\', true, null, { Modal: false, Center: false });");
                                }
                                catch (System.Exception) {
                                }
                            }
                        }
                        catch (System.Exception ex) {
                            this.PageErrors.Add("Error", ex.Message);
                            this.ShowErrors();
                        }
                        break;
                    default:
                        break;
                }
            }
            // For a Filter command, CommandArgument is a Pair of the filter function name and the
            // column's unique name. Storing the function on the column makes Grid_NeedDataSource
            // pick it up; a function name that is not a GridKnownFunction member makes Enum.Parse
            // throw.
            if ((e.CommandName == "Filter")) {
                System.Web.UI.Pair filteringArgs = ((System.Web.UI.Pair)(e.CommandArgument));
                sourceGrid.MasterTableView.Columns.FindByUniqueName(filteringArgs.Second.ToString()).CurrentFilterFunction = ((Telerik.Web.UI.GridKnownFunction)(System.Enum.Parse(typeof(Telerik.Web.UI.GridKnownFunction), filteringArgs.First.ToString())));
            }
        }
        
        /// <summary>
        /// Maps a column's .NET type name to the FieldType that ToSql uses for formatting. Decimal
        /// and Double both map to Numeric, Int64 and Long both map to Long, and unlisted names such
        /// as "String" fall back to Object.
        /// </summary>
        protected COMPONENTS.Data.FieldType ReplaceDataType(string dataType) {
            switch (dataType) {
                case "Binary":
                    return COMPONENTS.Data.FieldType.Binary;
                case "Boolean":
                    return COMPONENTS.Data.FieldType.Boolean;
                case "DateTime":
                    return COMPONENTS.Data.FieldType.DateTime;
                case "Decimal":
                    return COMPONENTS.Data.FieldType.Numeric;
                case "Double":
                    return COMPONENTS.Data.FieldType.Numeric;
                case "Int32":
                    return COMPONENTS.Data.FieldType.Int32;
                case "Int64":
                    return COMPONENTS.Data.FieldType.Long;
                case "Long":
                    return COMPONENTS.Data.FieldType.Long;
                case "Memo":
                    return COMPONENTS.Data.FieldType.Memo;
                default:
                    return COMPONENTS.Data.FieldType.Object;
            }
        }
        
        /// <summary>
        /// Closes any edit or insert form when the page moves to another record.
        /// </summary>
        public override void RefreshOnNavigation() {
            this.GridListaLancamentos.MasterTableView.ClearEditItems();
            this.GridListaLancamentos.MasterTableView.IsItemInserted = false;
        }
        
        /// <summary>
        /// Removes the Between and NotBetween options from the grid's filter menu;
        /// Grid_NeedDataSource has no case for them.
        /// </summary>
        protected void Grid_Init(object sender, System.EventArgs e) {
            Telerik.Web.UI.RadGrid currentGrid = ((Telerik.Web.UI.RadGrid)(sender));
            Telerik.Web.UI.GridFilterMenu menu = currentGrid.FilterMenu;
            int i = 0;
            // The index advances only when nothing was removed, because RemoveAt shifts later
            // items down. With [EqualTo, Between, NotBetween], i=1 removes Between, NotBetween
            // moves to index 1 and is removed on the next pass, and the loop ends.
            while ((i < menu.Items.Count)) {
                if (((menu.Items[i]).Value == "Between") 
                            || ((menu.Items[i]).Value == "NotBetween")) {
                    menu.Items.RemoveAt(i);
                }
                else {
                    i = (i + 1);
                }
            }
        }
        
        /// <summary>
        /// Builds the grid's data on every NeedDataSource: the month filter, then the column filter
        /// conditions, then the sort order, and finally a single-page fetch whose total row count
        /// drives the pager.
        /// </summary>
        protected void Grid_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e) {
            int virtualCount = 0;
            string customWhere = "";
            Telerik.Web.UI.RadGrid Grid = ((Telerik.Web.UI.RadGrid)(source));
            this.InitializeGridData(Grid);
            // Each column whose filter function matches a case adds one condition joined by " AND
            // "; NoFilter and any unlisted function match no case and add nothing.
            foreach (Telerik.Web.UI.GridColumn column in Grid.MasterTableView.Columns) {
            switch (column.CurrentFilterFunction.ToString()) {
                case "Contains":
                    if ((string.IsNullOrEmpty(customWhere) == false)) {
                        customWhere = (customWhere + " AND ");
                    }
                    // The cast assumes every filtered column is a GridEditableColumn;
                    // GetActiveDataField gives the database field behind it.
                    string field = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                    // Contains wraps the value in percent signs before ToSql, so the filter value
                    // "abc" becomes the pattern "%abc%"; StartsWith and EndsWith below put the
                    // percent sign on one side only.
                    customWhere = (customWhere 
                                + (this.Dao.PoeColAspas(field) 
                                + (" LIKE " 
                                + this.Dao.ToSql(("%" + (column.CurrentFilterValue + "%")), ReplaceDataType(column.DataType.Name)))));
                    break;
                case "DoesNotContain":
                    if ((string.IsNullOrEmpty(customWhere) == false)) {
                        customWhere = (customWhere + " AND ");
                    }
                    field = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                    customWhere = (customWhere 
                                + (this.Dao.PoeColAspas(field) 
                                + (" NOT LIKE " 
                                + this.Dao.ToSql(("%" + (column.CurrentFilterValue + "%")), ReplaceDataType(column.DataType.Name)))));
                    break;
                case "StartsWith":
                    if ((string.IsNullOrEmpty(customWhere) == false)) {
                        customWhere = (customWhere + " AND ");
                    }
                    field = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                    customWhere = (customWhere 
                                + (this.Dao.PoeColAspas(field) 
                                + (" LIKE " 
                                + this.Dao.ToSql((column.CurrentFilterValue + "%"), ReplaceDataType(column.DataType.Name)))));
                    break;
                case "EndsWith":
                    if ((string.IsNullOrEmpty(customWhere) == false)) {
                        customWhere = (customWhere + " AND ");
                    }
                    field = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                    customWhere = (customWhere 
                                + (this.Dao.PoeColAspas(field) 
                                + (" LIKE " 
                                + this.Dao.ToSql(("%" + column.CurrentFilterValue), ReplaceDataType(column.DataType.Name)))));
                    break;
                case "EqualTo":
                    if ((string.IsNullOrEmpty(customWhere) == false)) {
                        customWhere = (customWhere + " AND ");
                    }
                    field = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                    customWhere = (customWhere 
                                + (this.Dao.PoeColAspas(field) 
                                + (" = " 
                                + this.Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name)))));
                    break;
                case "NotEqualTo":
                    if ((string.IsNullOrEmpty(customWhere) == false)) {
                        customWhere = (customWhere + " AND ");
                    }
                    field = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                    // This case writes "Not <field> = <value>". From here on, the field name goes
                    // into the text without PoeColAspas.
                    customWhere = (((customWhere 
                                + ("Not " + field)) 
                                + (" = " 
                                + this.Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name)))));
                    break;
                case "GreaterThan":
                    if ((string.IsNullOrEmpty(customWhere) == false)) {
                        customWhere = (customWhere + " AND ");
                    }
                    field = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                    customWhere = (customWhere 
                                + (field 
                                + (" > " 
                                + this.Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name)))));
                    break;
                case "LessThan":
                    if ((string.IsNullOrEmpty(customWhere) == false)) {
                        customWhere = (customWhere + " AND ");
                    }
                    field = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                    customWhere = (customWhere 
                                + (field 
                                + (" < " 
                                + this.Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name)))));
                    break;
                case "GreaterThanOrEqualTo":
                    if ((string.IsNullOrEmpty(customWhere) == false)) {
                        customWhere = (customWhere + " AND ");
                    }
                    field = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                    customWhere = (customWhere 
                                + (field 
                                + (" >= " 
                                + this.Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name)))));
                    break;
                case "LessThanOrEqualTo":
                    if ((string.IsNullOrEmpty(customWhere) == false)) {
                        customWhere = (customWhere + " AND ");
                    }
                    field = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                    customWhere = (customWhere 
                                + (field 
                                + (" <= " 
                                + this.Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name)))));
                    break;
                // IsEmpty and NotIsEmpty compare with the literal '' and ignore the filter value;
                // IsNull and NotIsNull use IS NULL and IS NOT NULL.
                case "IsEmpty":
                    if ((string.IsNullOrEmpty(customWhere) == false)) {
                        customWhere = (customWhere + " AND ");
                    }
                    field = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                    customWhere = (customWhere + (field + " = \'\'"));
                    break;
                case "NotIsEmpty":
                    if ((string.IsNullOrEmpty(customWhere) == false)) {
                        customWhere = (customWhere + " AND ");
                    }
                    field = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                    customWhere = (customWhere + (field + " <> \'\'"));
                    break;
                case "IsNull":
                    if ((string.IsNullOrEmpty(customWhere) == false)) {
                        customWhere = (customWhere + " AND ");
                    }
                    field = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                    customWhere = (customWhere + (field + " IS NULL "));
                    break;
                case "NotIsNull":
                    if ((string.IsNullOrEmpty(customWhere) == false)) {
                        customWhere = (customWhere + " AND ");
                    }
                    field = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                    customWhere = (customWhere + (field + " IS NOT NULL "));
                    break;
            }
            }
            // With any column filter, the grid's own FilterExpression is emptied and the filter
            // goes to the provider as InitialFilter. A FiltroAtual of "F" and column conditions
            // "C" give "(F) AND C". Without column filters, InitialFilter is not touched here.
            if ((customWhere != "")) {
                Grid.MasterTableView.FilterExpression = "";
                string currentFilter = this.GetGridProvider(Grid).DataProvider.FiltroAtual;
                if ((string.IsNullOrEmpty(currentFilter) == false)) {
                    currentFilter = ("(" 
                                + (currentFilter + ") AND "));
                }
                this.GetGridProvider(Grid).DataProvider.InitialFilter = (currentFilter + customWhere);
            }
            // Each sort expression adds "<quoted field> <ASC|DESC>, ", and Remove drops the
            // trailing ", ", so two sorts give "<A> ASC, <B> DESC". This replaces the default
            // order set by InitializeGridData only when the user has sorted.
            if ((Grid.MasterTableView.SortExpressions.Count > 0)) {
                string sortExpression = "";
                foreach (Telerik.Web.UI.GridSortExpression sortExp in Grid.MasterTableView.SortExpressions) {
                    sortExpression = (sortExpression 
                                + (this.GetGridProvider(Grid).DataProvider.Dao.PoeColAspas(sortExp.FieldName) 
                                + (" " 
                                + (sortExp.SortOrderAsString() + ", "))));
                }
                this.GetGridProvider(Grid).DataProvider.OrderBy = sortExpression.Remove((sortExpression.Length - 2));
            }
            // Fetches only the current page, and virtualCount returns the full match count.
            // VirtualItemCount lets the pager show every page while only one page is loaded.
            Grid.DataSource = this.GetGridProvider(Grid).DataProvider.SelectItems(Grid.CurrentPageIndex, Grid.PageSize, out virtualCount);
            Grid.VirtualItemCount = virtualCount;
        }
        
        /// <summary>
        /// FillGridValues gives the edited values and the key set. When the provider reports
        /// errors, the command is canceled so the edit form stays open with the errors; otherwise
        /// the grid is rebuilt from a fresh query and the page is shown again.
        /// </summary>
        protected void Grid_UpdateCommand(object source, Telerik.Web.UI.GridCommandEventArgs e) {
            Telerik.Web.UI.GridEditableItem editableItem = ((Telerik.Web.UI.GridEditableItem)(e.Item));
            Telerik.Web.UI.RadGrid Grid = ((Telerik.Web.UI.RadGrid)(source));
            System.Tuple<System.Collections.Hashtable, System.Collections.Hashtable> keysSet = this.FillGridValues(editableItem, Grid);
            this.GetGridProvider(Grid).UpdateItem(this, Grid.ID, this.DefineGridInsertValues(Grid.ID, keysSet.Item1), keysSet.Item2);
            if ((this.GetGridProvider(Grid).PageErrors != null)) {
                e.Canceled = true;
                this.PageErrors.Add(this.GetGridProvider(Grid).PageErrors);
            }
            else {
                Grid.DataSource = null;
                Grid.Rebind();
                this.PageShow(FormPositioningEnum.Absolute, true, false, false);
            }
        }
        
        /// <summary>
        /// Inserted rows have no data keys yet, so only the editor values are extracted. Unlike
        /// Grid_UpdateCommand, this method does not rebind the grid after success.
        /// </summary>
        protected void Grid_InsertCommand(object source, Telerik.Web.UI.GridCommandEventArgs e) {
            Telerik.Web.UI.GridEditableItem editableItem = ((Telerik.Web.UI.GridEditableItem)(e.Item));
            Telerik.Web.UI.RadGrid Grid = ((Telerik.Web.UI.RadGrid)(source));
            System.Collections.Hashtable values = new System.Collections.Hashtable();
            e.Item.OwnerTableView.ExtractValuesFromItem(values, editableItem);
            this.GetGridProvider(Grid).InsertItem(this, Grid.ID, this.DefineGridInsertValues(Grid.ID, values));
            if ((this.GetGridProvider(Grid).PageErrors != null)) {
                e.Canceled = true;
                this.PageErrors.Add(this.GetGridProvider(Grid).PageErrors);
            }
            else {
                this.PageShow(FormPositioningEnum.Absolute, true, false, false);
            }
        }
        
        /// <summary>
        /// Deletes only the clicked row; errors cancel the command and are copied to PageErrors.
        /// </summary>
        protected void Grid_DeleteCommand(object source, Telerik.Web.UI.GridCommandEventArgs e) {
            Telerik.Web.UI.RadGrid Grid = ((Telerik.Web.UI.RadGrid)(source));
            this.DeleteGrid(Grid, false, ((Telerik.Web.UI.GridEditableItem)(e.Item)));
            if ((this.GetGridProvider(Grid).PageErrors != null)) {
                e.Canceled = true;
                this.PageErrors.Add(this.GetGridProvider(Grid).PageErrors);
            }
            else {
                this.PageShow(FormPositioningEnum.Absolute, true, false, false);
            }
        }
        
        public override void DeleteChildItens() {
            base.DeleteChildItens();
        }
        
        /// <summary>
        /// In single mode, this deletes the row at SingleItem's index once, rebinds and returns. In
        /// all-items mode, it rebinds from page 0, deletes every row on that page, and rebinds to
        /// page 0 again. It repeats until the grid is empty or PageErrors has an entry.
        /// </summary>
        public void DeleteGrid(Telerik.Web.UI.RadGrid Grid, bool DeleteAllItems, Telerik.Web.UI.GridEditableItem SingleItem) {
            int index = 0;
            if ((DeleteAllItems != true)) {
                index = SingleItem.ItemIndex;
            }
            else {
                Grid.DataSource = null;
                Grid.CurrentPageIndex = 0;
                Grid.Rebind();
            }
            while (((Grid.Items.Count != 0) 
                        && (this.PageErrors.Count == 0))) {
                for (int i = index; (Grid.MasterTableView.Items.Count > i); i = (i + 1)) {
                    Telerik.Web.UI.GridEditableItem editableItem = ((Telerik.Web.UI.GridEditableItem)(Grid.MasterTableView.Items[i]));
                    System.Tuple<System.Collections.Hashtable, System.Collections.Hashtable> keysSet = this.FillGridValues(editableItem, Grid);
                    this.GetGridProvider(Grid).DeleteItem(this, Grid.ID, keysSet.Item1, keysSet.Item2);
                    if ((this.GetGridProvider(Grid).PageErrors != null)) {
                        this.PageErrors.Add(this.GetGridProvider(Grid).PageErrors);
                    }
                    if ((DeleteAllItems != true)) {
                        break;
                    }
                }
                Grid.DataSource = null;
                if ((DeleteAllItems == true)) {
                    Grid.CurrentPageIndex = 0;
                }
                // Grid.Items still holds the page shown before the delete, so a count of 1 means
                // the deleted row was that page's only row. In that case the grid steps back one
                // page, for example from page index 3 to 2, instead of showing an empty page.
                if (((DeleteAllItems != true) 
                            && ((Grid.Items.Count == 1) 
                            && (Grid.CurrentPageIndex > 0)))) {
                    Grid.CurrentPageIndex = (Grid.CurrentPageIndex - 1);
                }
                Grid.Rebind();
                if ((DeleteAllItems != true)) {
                    return;
                }
            }
        }
        
        /// <summary>
        /// Returns the editor values together with a key set. For existing rows, each data key is
        /// added to values under its field name, but only if that name is not already there. It is
        /// also written to the key set under the provider's alias for the field, overwriting any
        /// editor value stored under that alias.
        /// </summary>
        private System.Tuple<System.Collections.Hashtable, System.Collections.Hashtable> FillGridValues(Telerik.Web.UI.GridEditableItem editableItem, Telerik.Web.UI.RadGrid Grid) {
            System.Collections.Hashtable values = new System.Collections.Hashtable();
            editableItem.OwnerTableView.ExtractValuesFromItem(values, editableItem);
            // The key set starts as a copy, so later changes to one Hashtable do not show in the
            // other.
            System.Collections.Hashtable keys = ((System.Collections.Hashtable)(values.Clone()));
            if (((editableItem is Telerik.Web.UI.GridDataInsertItem) 
                        || (editableItem is Telerik.Web.UI.GridEditFormInsertItem))) {
            }
            else {
                foreach (string key in Grid.MasterTableView.DataKeyNames) {
                    // The alias is the dictionary key of the first provider field whose Name
                    // equals the data key name, or null when no field matches.
                    var alias = GetGridProvider(Grid).DataProvider.Item.Fields.Where(f => f.Value.Name == key).Select(f => f.Key).FirstOrDefault();
                    if (!values.ContainsKey(key))
                        values.Add(key, editableItem.GetDataKeyValue(key));
                    if (!keys.ContainsKey(alias))
                    {
                        keys.Add(alias, editableItem.GetDataKeyValue(key));
                    }
                    else
                    {
                        keys[alias] = editableItem.GetDataKeyValue(key);
                    }
                }
            }
            return new System.Tuple<System.Collections.Hashtable, System.Collections.Hashtable>(values, keys);
        }
        
        /// <summary>
        /// For GridListaLancamentos, this adds a condition on mesReferencia and anoReferencia,
        /// taken from TB_MES_REFERENCIA, to whatever FiltroAtual already holds instead of replacing
        /// it. It then sets the default order to the newest inclusion first. Grid_NeedDataSource
        /// and GridListaLancamentos_ItemCommand both call it before they query.
        /// </summary>
        private void InitializeGridData(Telerik.Web.UI.RadGrid Grid) {
            if ((Grid.ID == "GridListaLancamentos")) {
                try {
                    if (GetGridProvider(Grid).DataProvider.FiltroAtual != null && GetGridProvider(Grid).DataProvider.FiltroAtual.Trim().Length > 0)
                    {
                        // With an existing filter F, the result is "(F) AND ((<mes> = m ) and
                        // <ano> = a)"; without one, it is "(<mes> = m ) and <ano> = a".
                        GetGridProvider(Grid).DataProvider.FiltroAtual = "(" + GetGridProvider(Grid).DataProvider.FiltroAtual + ") AND ((" + this.Dao.PoeColAspas("mesReferencia") + " = " + this.Dao.ToSql("" + TB_MES_REFERENCIA.mesReferencia + "", FieldType.Int32, true) + " ) and " + this.Dao.PoeColAspas("anoReferencia") + " = " + this.Dao.ToSql("" + TB_MES_REFERENCIA.anoReferencia + "", FieldType.Int32, true) + ")";
                    }
                    else
                    {
                        GetGridProvider(Grid).DataProvider.FiltroAtual = "(" + "" + this.Dao.PoeColAspas("mesReferencia") + " = " + this.Dao.ToSql("" + TB_MES_REFERENCIA.mesReferencia + "", FieldType.Int32, true) + " ) and " + this.Dao.PoeColAspas("anoReferencia") + " = " + this.Dao.ToSql("" + TB_MES_REFERENCIA.anoReferencia + "", FieldType.Int32, true) +"";
                    }
                }
                catch (Exception ex) {
                    // If the condition cannot be built, the filter becomes "1 = 2", which matches
                    // no row, so the grid shows nothing instead of entries from every month.
                    GetGridProvider(Grid).DataProvider.FiltroAtual = "1 = 2";
                }
                // The bracketed column name is written literally here rather than through
                // PoeColAspas.
                GetGridProvider(Grid).DataProvider.OrderBy = "[LANC_DATA_HORA_INCLUSAO] Desc";
                return;
            }
        }
        
        /// <summary>
        /// Returns null for any grid ID other than GridListaLancamentos; the handlers above
        /// dereference the result directly.
        /// </summary>
        public override PROJETO.DataProviders.GeneralGridProvider GetGridProvider(Telerik.Web.UI.RadGrid Grid) {
            if ((Grid.ID == "GridListaLancamentos")) {
                return this.PageProvider.listaLancamentosProvider;
            }
            return null;
        }
        
        /// <summary>
        /// Parameter values filled by InitializeAlias and copied into AliasVariables under these
        /// exact names; each stays 0 when its source field is missing or unparsable.
        /// </summary>
        public long PAR_CAT_TRANSFField = 0;
        
        public long CC_SAIDA_CONTRIBUICAOMMField = 0;
        
        public long PAR_CENTROCUSTOField = 0;
        
        public double PERC_REPASSE_AMField = 0;
        
        public double PERC_REPASSE_NACIONALField = 0;
        
        public long CAT_MISSOES_AMField = 0;
        
        public long CAT_MISSOES_NACIONALField = 0;
    }
}
