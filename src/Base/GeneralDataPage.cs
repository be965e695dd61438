/*
 * Provides the state enum, the permission holder and the abstract base of the data pages.
 * InitializeCulture sets pt-BR. OnInit then checks sign-in, builds the provider and applies the
 * start filter. OnLoad checks view permission. On a first request it selects the record at
 * PageNumber, chooses the form state and shows the record. On a postback it copies the controls
 * back into a record before the page's events run. PageState and PageNumber live in ViewState, so
 * they survive postbacks. Errors gathered in PageErrors go to the browser once PreRenderComplete
 * has run.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using COMPONENTS.Data;
using PROJETO.DataProviders;
using Telerik.Web.UI;

namespace PROJETO.DataPages
{
    /// <summary>
    /// Stored in PageState; Normal is what a page reports before any state is saved.
    /// </summary>
    public enum FormStateEnum
    {
        Normal,
        Insert,
        Edit,
        Search
    }

    // What the signed-in user may do on a page.
    public class PageOperations
    {
        /// <summary>
        /// The three flags are copied from CanInsert, CanEdit and CanDelete each time
        /// PageOperations is read.
        /// </summary>
        public bool AllowInsert;
        public bool AllowUpdate;
        public bool AllowDelete;
    }

    // Base of the data pages: creates the page provider, keeps the form state and the record at PageNumber,
    // shows the record and the formulas, and loads the record from the controls before the page's events run.
    public abstract class GeneralDataPage : Page
    {
        public RadAjaxPanel AjaxPanel { get; set; }
        public GeneralDataProvider DataProvider { get; set; }
        /// <summary>
        /// Filled during the request and emptied by ShowErrors after it sends them.
        /// </summary>
        public NameValueCollection PageErrors = new NameValueCollection();
        private DataAccessObject dao;

        /// <summary>
        /// The defaults describe a page with no table, no insert, edit or delete rights, view
        /// allowed and sign-in required; subclasses override what they need.
        /// </summary>
        public virtual string FormID { get { return ""; } }
        public virtual string TableName { get { return ""; } }
        public virtual string DatabaseName { get { return ""; } }
        public virtual string PageName { get { return ""; } }
        public virtual string ProjectID { get { return ""; } }
        public virtual string TableParameters { get { return "false"; } }
        public virtual bool PageInsert { get { return false; } }
        public virtual bool CanEdit { get { return false; } }
        public virtual bool CanInsert { get { return false; } }
        public virtual bool CanDelete { get { return false; } }
        public virtual bool CanView { get { return true; } }
        public virtual bool OpenInEditMode { get { return false; } }
        public virtual bool AuthenticationRequired { get { return true; } }

        public DataAccessObject Dao
        {
            get
            {
                // Created on first use, so DatabaseName is read only once for each page instance.
                if (dao == null) dao = new DataAccessObject(DatabaseName);
                return dao;
            }
        }

        public FormStateEnum PageState
        {
            // Kept in ViewState so the state survives postbacks; an empty slot reads as Normal.
            get { return ViewState["PageState"] == null ? FormStateEnum.Normal : (FormStateEnum)ViewState["PageState"]; }
            set { ViewState["PageState"] = value; }
        }

        public int PageNumber
        {
            // Zero-based row offset passed to SelectItem; 0 when nothing is stored, meaning the
            // first row of the filtered, ordered result.
            get { return ViewState["PageNumber"] == null ? 0 : (int)ViewState["PageNumber"]; }
            set { ViewState["PageNumber"] = value; }
        }

        public PageOperations PageOperations
        {
            // A new object is built on each read, so changing its fields does not change the
            // page's rights.
            get { return new PageOperations { AllowInsert = CanInsert, AllowUpdate = CanEdit, AllowDelete = CanDelete }; }
        }

        /// <summary>
        /// Like InsertValidation and DeleteValidation, this only checks sign-in; CanEdit, CanInsert
        /// and CanDelete are not consulted here.
        /// </summary>
        public bool UpdateValidation()
        {
            return Utility.IsAuthenticated(this);
        }

        public bool InsertValidation()
        {
            return Utility.IsAuthenticated(this);
        }

        public bool DeleteValidation()
        {
            return Utility.IsAuthenticated(this);
        }

        /// <summary>
        /// OnLoad reads DataProvider, so this must leave it set.
        /// </summary>
        public abstract void CreateProvider();
        public virtual void SetStartFilter() { }
        public virtual void SetParametersValues(GeneralDataProvider Provider) { }
        public abstract void UpdateItemFromControl(GeneralDataProviderItem Item);
        public abstract GeneralDataProviderItem LoadItemFromControl(bool EnableValidation);
        public virtual GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string GridId) { return null; }
        public virtual void DefineMask() { }
        public virtual void DefineStartScripts() { }
        public virtual void DisableEnableContros(bool Action) { }
        public virtual void ClearFields(bool ShouldClearFields) { }
        public virtual void ShowInitialValues() { }
        public virtual void ShowFormulas() { }
        public abstract void InitializeAlias(GeneralDataProviderItem Item);
        public virtual void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters) { }
        public virtual void GridRebind() { }
        public virtual void ResetRepeaterList() { }
        public virtual void setGridPerm() { }
        public virtual void RefreshOnNavigation() { }
        public virtual void DeleteChildItens() { }
        public virtual void FillAuxiliarTables() { }
        public virtual GeneralGridProvider GetGridProvider(RadGrid Grid) { return null; }
        public virtual void GridItemCreatedFinished(object sender, GridItemEventArgs e) { }

        /// <summary>
        /// Returns an item with every column of the provider's table and no values.
        /// </summary>
        public virtual GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return new GeneralDataProviderItem(Provider.DatabaseName, Provider.TableName);
        }

        public virtual void PageEdit()
        {
            PageState = FormStateEnum.Edit;
        }

        /// <summary>
        /// Item can be null, because OnLoad passes on whatever SelectItem returned, and that is
        /// null when no row sits at PageNumber.
        /// </summary>
        public virtual void DefinePageContent(GeneralDataProviderItem Item)
        {
            InitializeAlias(Item);
            ShowFormulas();
        }

        /// <summary>
        /// Returns the values it receives, unchanged.
        /// </summary>
        public Hashtable DefineGridInsertValues(string GridId, Hashtable Values)
        {
            return Values;
        }

        // Commands that other windows of the larger program send to a page; none of this module's windows sends one.
        public void ExecuteLocalCommandRequest(string CommandName, string TargetName, string[] Parameters)
        {
        }

        // Marks the control for the client script's masks (see Mask.SetMask).
        public void ApplyMasks(WebControl Control)
        {
            // The blur handler is added only to masked controls that have no onblur of their own,
            // so an existing handler is kept.
            if (Control.Attributes["Mask"] != null && Control.Attributes["onblur"] == null)
                Control.Attributes.Add("onblur", "OnMaskBlur(this);");
        }

        // Shows the record at PageNumber.
        public void PageShow(FormPositioningEnum Positioning)
        {
            // Shows the record without clearing fields or changing the state.
            PageShow(Positioning, true, false, false);
        }

        public void PageShow(FormPositioningEnum Positioning, bool ShowRecord, bool ClearFieldsFirst, bool Edit)
        {
            // Clearing comes first and showing last, so the fields filled from the record are not
            // wiped afterwards.
            if (ClearFieldsFirst) ClearFields(true);
            if (Edit) PageEdit();
            if (ShowRecord) DefinePageContent(DataProvider.SelectItem(PageNumber, Positioning));
        }

        // Sends the errors gathered in PageErrors to the browser, once.
        public void ShowErrors()
        {
            if (PageErrors.Count == 0) return;
            // Messages under every key are flattened and duplicates dropped; two fields with the
            // same text produce one line.
            string messages = string.Join("\n", PageErrors.AllKeys.SelectMany(k => PageErrors.GetValues(k)).Distinct());
            // JavaScriptStringEncode escapes quotes and line breaks, so the joined text can sit
            // inside alert('...').
            AjaxPanel.ResponseScripts.Add("alert('" + HttpUtility.JavaScriptStringEncode(messages) + "');");
            // Cleared so a later call in the same request does not repeat the alert.
            PageErrors.Clear();
        }

        protected override void InitializeCulture()
        {
            // Runs before controls parse posted values, so numbers and dates are read in pt-BR
            // format.
            Utility.SetThreadCulture();
        }

        protected override void OnInit(EventArgs e)
        {
            // When the user is not signed in, CheckAuthentication redirects and ends the response.
            if (AuthenticationRequired) Utility.CheckAuthentication(this, true);
            // The provider is created before SetStartFilter so an override can set filters on
            // DataProvider.
            CreateProvider();
            SetStartFilter();
            base.OnInit(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Denies the page when CanView is false, or when sign-in is required and the user is
            // not signed in.
            if (!Utility.CheckAllowView(this)) throw new HttpException(403, "Acesso negado.");
            DefineMask();
            DefineStartScripts();
            if (!IsPostBack)
            {
                GeneralDataProviderItem record = DataProvider.SelectItem(PageNumber, FormPositioningEnum.Absolute);
                // No record with PageInsert gives Insert, and no record otherwise gives Normal.
                // With a record, OpenInEditMode gives Edit and otherwise Normal.
                PageState = record == null ? (PageInsert ? FormStateEnum.Insert : FormStateEnum.Normal) : (OpenInEditMode ? FormStateEnum.Edit : FormStateEnum.Normal);
                // Fields are cleared for a new record only.
                ClearFields(PageState == FormStateEnum.Insert);
                DefinePageContent(record);
                // Runs after DefinePageContent, so the initial values are the ones left in the
                // controls.
                if (PageState == FormStateEnum.Insert) ShowInitialValues();
                setGridPerm();
            }
            else
            {
                // Copies the posted control values into the record without validation, before
                // base.OnLoad raises Load and before the controls' events run.
                UpdateItemFromControl(LoadItemFromControl(false));
            }
            base.OnLoad(e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Formulas are recomputed after the postback's events; on a first request
            // DefinePageContent has already shown them.
            if (IsPostBack) ShowFormulas();
            base.OnPreRender(e);
        }

        protected override void OnPreRenderComplete(EventArgs e)
        {
            // The base call runs PreRenderComplete handlers first, so errors they add are still
            // sent.
            base.OnPreRenderComplete(e);
            ShowErrors();
        }
    }
}
