/*
 * Drives an ASP.NET Web Forms page that shows and edits one TB_LANCAMENTO record, picked by the
 * ParamIdLanc value that OnInit reads from the query string or session. SetStartFilter limits the
 * page provider to that record. DefinePageContent copies its columns into Telerik controls, and
 * UpdateItemFromControl and LoadItemFromControl copy the controls back into provider items.
 * InitializeAlias copies the record into the public *Field members and the provider's
 * AliasVariables. SetParametersValues and the Button24 handler read those values, so
 * InitializeAlias has to run before them. ShowFormulas switches labels and combo visibility from
 * the RadCheckBox2 state, and the ItemsRequested handlers page combo items on demand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Profile;
using System.Web.UI;
using ASP;
using Telerik.Web.UI;

namespace PROJETO.DataPages
{
	/// <summary>
	/// A custom page used to performe operations on the table 'TB_LANCAMENTO'.
	/// </summary>
	public partial class LanContasPagRecPage : GeneralDataPage
	{
		#region 'Profile, application and page events'
		/// <summary>
		/// Gets a strongly typed representation of Profile.
		/// </summary>
		protected new DefaultProfile Profile
		{ 
			// Casts the context profile to DefaultProfile, so reading this throws
			// InvalidCastException if the configured profile is of another type.
			get { return (DefaultProfile)(base.Context.Profile); }
		}

		/// <summary>
		/// Gets an instance of the current Web application's class derived from System.Web.HttpApplication.
		/// </summary>
		protected new global_asax ApplicationInstance
		{ 
			// Casts the running application object to global_asax, with the same cast failure if
			// it is of another type.
			get { return (global_asax)(base.Context.ApplicationInstance); }
		} 
		#endregion

		#region 'Form properties'
		/// <summary>
		/// Gets the form's ID.
		/// </summary>
		public override string FormID
		{
			get { return "35617"; }
		}

		/// <summary>
		/// Gets the table's name.
		/// </summary>
		public override string TableName
		{
			// Table whose rows the main provider reads and writes, under the filter built in
			// SetStartFilter.
			get { return "TB_LANCAMENTO"; }
		}

		/// <summary>
		/// Gets the database's name.
		/// </summary>
		public override string DatabaseName
		{
			// The same database name is passed to the item constructors in GetDataProviderItem.
			get { return "bradator_cafinpi"; }
		}

		/// <summary>
		/// Gets the page file's name.
		/// </summary>
		public override string PageName
		{
			get { return "LanContasPagRecPage.aspx"; }
		}

		/// <summary>
		/// Gets the project's unique identifier.
		/// </summary>
		public override string ProjectID
		{
			get { return "25BD3B22"; }
		}

		/// <summary>
		/// Gets the unique identifiers of the table's parameters.
		/// </summary>
		public override string TableParameters
		{
			// Returns the text "false" and not a bool, because the base member is a string.
			get { return @"false"; }
		}

		/// <summary>
		/// Gets a boolean value indicating if the page must insert.
		/// </summary>
		public override bool PageInsert
		{
			get 
			{ 
				// Always true, so the disabling branch in OnInit is never taken, and ClearFields
				// always calls DisableEnableContros(true).
				return true;
			}
		}

		/// <summary>
		/// Gets a boolean value indicating if the current user can edit.
		/// </summary>
		public override bool CanEdit
		{
			// Calls UpdateValidation on every read, so the permission is not cached on this page.
			get { return this.UpdateValidation(); }
		}

		/// <summary>
		/// Gets a boolean value indicating if the current user can insert.
		/// </summary>
		public override bool CanInsert
		{
			// Calls InsertValidation on every read.
			get { return this.InsertValidation(); }
		}

		/// <summary>
		/// Gets a boolean value indicating if the current user can delete.
		/// </summary>
		public override bool CanDelete
		{
			// Calls DeleteValidation on every read.
			get { return this.DeleteValidation(); }
		}

		/// <summary>
		/// Gets a boolean value indicating if the current user can view.
		/// </summary>
		public override bool CanView
		{
			// Viewing has no check on this page.
			get { return true; }
		}

		/// <summary>
		/// Gets a boolean value indicating if the form can open initially in edit mode.
		/// </summary>
		public override bool OpenInEditMode
		{
			get 
			{ 
				// Always true, so the form opens ready for edits instead of read-only.
				return true;
			}
		}
		#endregion

        #region Variaveis
        /// <summary>
        /// These public fields hold the values last copied by InitializeAlias, with the same
        /// defaults it falls back to. SetParametersValues reads CAT_IDField and the Button24
        /// handler reads most of the rest, so they are current only after InitializeAlias has run
        /// in the same request.
        /// </summary>
        public string LANC_DESCRICAOField = "";
        public DateTime? LANC_DATAField;
        public string LANC_TIPOField = "";
        public long CC_IDField = 0;
        public long GC_IDField = 0;
        public long CAT_IDField = 0;
        public long CT_IDField = 0;
        /// <summary>
        /// The only alias value taken from a control (RadTextBox2) instead of the record; it is
        /// passed on as ParQuantidade.
        /// </summary>
        public string TxrQtdParcelaField = "";
        /// <summary>
        /// Parsed from the record after "." is replaced with ",", so it depends on the current
        /// culture reading a comma as the decimal separator.
        /// </summary>
        public double LANC_VALORField = 0;
        public long COR_IDField = 0;
        public long id_membroField = 0;
        public bool tipo_ofertanteField = false;
        public long LANC_IDField = 0;
        public bool LANC_PAGOField = false;
        public DateTime? LANC_DATA_HORA_INCLUSAOField = null;
        public string nota_reciboField = "";
        public string plano_contaField = "";
        public string forma_pagamentoField = "";
        public string CAT_NOMEField = "";
        public long mesReferenciaField = 0;
        public long anoReferenciaField = 0;
        public string CriadoPorField = "";
        public DateTime? AtualizadoEmField = null;
        public string AtualizadoPorField = "";
        public string anexo2Field = "";
        public string anexo3Field = "";
        public long idLancamentoMissaoField = 0;
        public long mesRecebidoField = 0;
        public DateTime? DataRecebidoField = null;
        public string codIgrejaField = "";
        /// <summary>
        /// Set in OnInit from the query string, then the session, then a default ("0" for
        /// ParamIdLanc, "" for ParamTipo).
        /// </summary>
        public string ParamIdLanc = "";
        public string ParamTipo = "";
        #endregion

        #region 'Provider'
        /// <summary>
        /// Gets the instance of the data provider.
        /// </summary>
        protected DataProviders.PrvLanContasPagRecPageProvider PageProvider;

		/// <summary>
		/// Sets specific starting criteria to the data provider.
		/// </summary>
			public override void SetStartFilter()
			{
				// Whatever fails while the filter is built, the provider ends up with either a
				// single-record filter or one that matches nothing.
				try
				{
					if(!string.IsNullOrEmpty(this.ParamIdLanc))
					{
						// For example, ParamIdLanc "42" gives the quoted LANC_ID column "= 42",
						// with ToSql formatting the text as a long. Because OnInit turns a missing
						// value into "0", this branch also runs without a parameter and filters on
						// LANC_ID = 0.
						this.PageProvider.MainProvider.DataProvider.StartFilter = this.Dao.PoeColAspas("LANC_ID") + " = " + this.Dao.ToSql(this.ParamIdLanc.ToString(), COMPONENTS.Data.FieldType.Long, true);
					}
					else
					{
						// "1 = 2" is never true, so the provider loads no rows.
						this.PageProvider.MainProvider.DataProvider.StartFilter = "1 = 2";
					}
				}
				catch
				{
					// A ParamIdLanc that ToSql cannot convert lands here and also yields no rows
					// instead of an error.
					this.PageProvider.MainProvider.DataProvider.StartFilter = "1 = 2";
				}}

		/// <summary>
		/// Creates an instance of the data provider.
		/// </summary>
		public override void CreateProvider()
		{
			// Creates the instance
			this.PageProvider = new DataProviders.PrvLanContasPagRecPageProvider(this);
		}
		#endregion

		#region 'Dynamic content methods'
		/// <summary>
		/// Initializes the page's content.
		/// </summary>
		private void InitializePageContent()
		{
		}
		#endregion

        #region 'Event handlers'
        /// <summary>
		/// Fires before the page is initialized.
		/// </summary>
		/// <param name="e">EventArgs instance.</param>
        protected override void OnInit(EventArgs e)
        {
            // Start region - No code should be created by the user in this region 
            this.ParamIdLanc = Context.Request.QueryString["ParamIdLanc"];
            // The session is tried only when the query string has no value. A missing session
            // entry makes ToString run on null, and the empty catch swallows that.
            try
            {
                if (string.IsNullOrEmpty(this.ParamIdLanc))
                    this.ParamIdLanc = Context.Session["ParamIdLanc"].ToString();
            }
            catch
            {
            }
            // From here on ParamIdLanc is never null or empty, which SetStartFilter relies on.
            if (string.IsNullOrEmpty(this.ParamIdLanc)) this.ParamIdLanc = "0";
            // ParamTipo follows the same query-string-then-session order; ShowInitialValues uses
            // it to preselect ComboBox1.
            this.ParamTipo = Context.Request.QueryString["ParamTipo"];
            try
            {
                if (string.IsNullOrEmpty(this.ParamTipo))
                    this.ParamTipo = Context.Session["ParamTipo"].ToString();
            }
            catch
            {
            }
            // Normalises a null from both sources to an empty string.
            if (string.IsNullOrEmpty(this.ParamTipo)) this.ParamTipo = "";


            // Must be assigned before the base.AjaxPanel calls below, which add scripts to this
            // same panel.
            this.AjaxPanel = MainAjaxPanel; 
            // On postbacks, schedules the client function InitializeClient 100 ms after the AJAX
            // response is applied.
            if (this.IsPostBack) { base.AjaxPanel.ResponseScripts.Add(@"setTimeout(""InitializeClient();"",100);");   }
            // A request with no referrer, such as a typed URL, is sent to the start page, and
            // base.OnInit is skipped for it.
            if((Context.Request.UrlReferrer == null)) {  Context.Response.Redirect(PROJETO.Utility.StartPageName); } else {
            // With a referrer, the client validation script is scheduled, and base.OnInit runs
            // last, after both parameters are set, so the base initialisation sees them.
            base.AjaxPanel.ResponseScripts.Add(@"setTimeout(""RegisterClientValidateScript();"",100);");   if (!this.PageInsert) this.DisableEnableContros(false); base.OnInit(e);
            }
            // End region
        }

		/// <summary>
		/// Sets the data provider custom parameters.
		/// </summary>
		/// <param name="Provider">Instance of the data provider.</param>
		public override void SetParametersValues(DataProviders.GeneralDataProvider Provider)
		{
            // The empty catch means a missing parameter leaves the provider's parameters as they
            // were.
            try
            {
                // Only the category lookup provider, queried through its primary-key index, gets a
                // value; every other provider is left untouched.
                if (Provider == PageProvider.AUX_TB_CATEGORIAProvider && Provider.IndexName == "PK_TB_CATEGORIA")
                {
                    // Binds CAT_ID to CAT_IDField, which InitializeAlias fills. The category
                    // lookup is therefore right only if InitializeAlias ran first, as it does in
                    // LoadItemFromControl before FillAuxiliarTables.
                    Provider.Parameters["CAT_ID"].Parameter.SetValue(this.CAT_IDField);
                }
            }
            catch
            {
            }
        }

		/// <summary>
		/// Updates the specified record instance with values from the form.
		/// </summary>
		/// <param name="Item">Record instance to be updated.</param>
        public override void UpdateItemFromControl(DataProviders.GeneralDataProviderItem Item)
        {
            // Copies nothing on the first load or in the Normal (browse) state, so the item keeps
            // its stored values there.
            if ((this.PageState != FormStateEnum.Normal) && this.IsPostBack)
            {

                Item.SetFieldValue(Item["LANC_DESCRICAO"], RadTextBox1.Text, false);
                // The date is stored as dd/MM/yyyy text. An empty picker writes DBNull instead of
                // an empty string.
                if (this.DatePicker1.SelectedDate.HasValue)
                    Item.SetFieldValue(Item["LANC_DATA"], DatePicker1.SelectedDate.Value.ToString("dd/MM/yyyy"));
                else
                    Item.SetFieldValue(Item["LANC_DATA"], DBNull.Value);
                // Each combo supplies its SelectedValue string, and conversion to the column type
                // is left to SetFieldValue.
                Item.SetFieldValue(Item["LANC_TIPO"], ComboBox1.SelectedValue);
                Item.SetFieldValue(Item["CC_ID"], ComboBox2.SelectedValue);
                Item.SetFieldValue(Item["GC_ID"], ComboBox5.SelectedValue);
                Item.SetFieldValue(Item["CAT_ID"], ComboBox4.SelectedValue);
                Item.SetFieldValue(Item["CT_ID"], ComboBox3.SelectedValue);
                // Raw masked text such as "150,75" is passed with the same false flag used for the
                // description.
                Item.SetFieldValue(Item["LANC_VALOR"], RadTextBox3.Text, false);
                Item.SetFieldValue(Item["COR_ID"], CBCorrentista.SelectedValue);
                Item.SetFieldValue(Item["id_membro"], ComboBox7.SelectedValue);
                // Checked is a nullable bool and is passed as is.
                Item.SetFieldValue(Item["tipo_ofertante"], RadCheckBox2.Checked);
            }
            // Runs in every state, so the alias fields reflect this item even when nothing was
            // copied from the controls.
            this.InitializeAlias(Item);
        }

		/// <summary>
		/// Creates a new instance of the 'GeneralDataProviderItem' class from the current context.
		/// </summary>
		/// <param name="EnableValidation">Indicates if field validations should be made.</param>
		/// <returns>An instance of the 'GeneralDataProviderItem' class.</returns>
        public override DataProviders.GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
        {
            // Starts from a new item for the main provider; in the Normal state it is replaced
            // below.
            DataProviders.GeneralDataProviderItem MainProviderNewItem = this.PageProvider.GetDataProviderItem(base.DataProvider);

            // Same column-to-control mapping as UpdateItemFromControl, so a change to one list
            // must be made in the other as well.
            if (this.PageState != FormStateEnum.Normal)
            {
                MainProviderNewItem.SetFieldValue(MainProviderNewItem["LANC_DESCRICAO"], RadTextBox1.Text, false);
                if (this.DatePicker1.SelectedDate.HasValue)
                    MainProviderNewItem.SetFieldValue(MainProviderNewItem["LANC_DATA"], DatePicker1.SelectedDate.Value.ToString("dd/MM/yyyy"));
                else
                    MainProviderNewItem.SetFieldValue(MainProviderNewItem["LANC_DATA"], DBNull.Value);
                MainProviderNewItem.SetFieldValue(MainProviderNewItem["LANC_TIPO"], ComboBox1.SelectedValue);
                MainProviderNewItem.SetFieldValue(MainProviderNewItem["CC_ID"], ComboBox2.SelectedValue);
                MainProviderNewItem.SetFieldValue(MainProviderNewItem["GC_ID"], ComboBox5.SelectedValue);
                MainProviderNewItem.SetFieldValue(MainProviderNewItem["CAT_ID"], ComboBox4.SelectedValue);
                MainProviderNewItem.SetFieldValue(MainProviderNewItem["CT_ID"], ComboBox3.SelectedValue);
                MainProviderNewItem.SetFieldValue(MainProviderNewItem["LANC_VALOR"], RadTextBox3.Text, false);
                MainProviderNewItem.SetFieldValue(MainProviderNewItem["COR_ID"], CBCorrentista.SelectedValue);
                MainProviderNewItem.SetFieldValue(MainProviderNewItem["id_membro"], ComboBox7.SelectedValue);
                MainProviderNewItem.SetFieldValue(MainProviderNewItem["tipo_ofertante"], RadCheckBox2.Checked);
            }
            else
            {
                // In the Normal state the item is the record at the current PageNumber, read by
                // absolute position, instead of control values.
                MainProviderNewItem = this.PageProvider.MainProvider.DataProvider.SelectItem(this.PageNumber, DataProviders.FormPositioningEnum.Absolute);
            }

            if (EnableValidation)
            {
                // Alias values are set first because FillAuxiliarTables reaches
                // SetParametersValues, which reads CAT_IDField.
                this.InitializeAlias(MainProviderNewItem);
                if (this.PageState == FormStateEnum.Insert)
                {
                    // Auxiliary lookups are refreshed only for inserts.
                    this.FillAuxiliarTables();
                }
                // Validation errors are stored on the item and gathered just below.
                this.PageProvider.Validate(MainProviderNewItem);
            }

            // The null check covers SelectItem finding no record at PageNumber.
            if (MainProviderNewItem != null)
                this.PageErrors.Add(MainProviderNewItem.Errors);

            return MainProviderNewItem;
        }
		#endregion

                    #region 'Formulas'
        /// <summary>
        /// texmembro_Formula_158171014
        /// </summary>
        public string texmembro_Formula_158171014()
        {
             // Each formula returns a value only when RadCheckBox2 is in one state and throws
             // otherwise. ShowFormulas calls them in pairs inside empty catches, so one member of
             // each pair assigns and the other leaves the value alone. If Checked is null, .Value
             // throws in both members and nothing changes.
             if (RadCheckBox2.Checked.Value == (bool.Parse(@"False"))) {
            // Label text used when the checkbox is unchecked.
            return @"Prestador de Serviço / Visitante".ToString();
            }
            else { throw new Exception();
            }
        }
        /// <summary>
        /// txtcor_Formula199639260
        /// </summary>
        public string txtcor_Formula199639260()
        {
             if (RadCheckBox2.Checked.Value == (bool.Parse(@"True"))) {
            // Label text used when the checkbox is checked.
            return @"Membro".ToString();
            }
            else { throw new Exception();
            }
        }
        /// <summary>
        /// invCoorentista_Formula287549383
        /// </summary>
        public string invCoorentista_Formula287549383()
        {
             if (RadCheckBox2.Checked.Value == (bool.Parse(@"True"))) {
            // bool.Parse("False") is false, so this returns "none", which hides CBCorrentista when
            // the checkbox is checked. ToString applies only to the "none" literal.
            return (bool.Parse(@"False")) ? "block": "none".ToString();
            }
            else { throw new Exception();
            }
        }
        /// <summary>
        /// visConrrentista_Formula_1422308479
        /// </summary>
        public string visConrrentista_Formula_1422308479()
        {
             if (RadCheckBox2.Checked.Value == (bool.Parse(@"False"))) {
            // bool.Parse("True") is true, so this returns "block", which shows CBCorrentista when
            // the checkbox is unchecked.
            return (bool.Parse(@"True")) ? "block": "none".ToString();
            }
            else { throw new Exception();
            }
        }
        /// <summary>
        /// CombMemVis_Formula_7189007
        /// </summary>
        public string CombMemVis_Formula_7189007()
        {
             if (RadCheckBox2.Checked.Value == (bool.Parse(@"True"))) {
            // Returns "block", which shows ComboBox7 when the checkbox is checked.
            return (bool.Parse(@"True")) ? "block": "none".ToString();
            }
            else { throw new Exception();
            }
        }
        /// <summary>
        /// CombMemInv_Formula_1982074489
        /// </summary>
        public string CombMemInv_Formula_1982074489()
        {
             if (RadCheckBox2.Checked.Value == (bool.Parse(@"False"))) {
            // Returns "none", which hides ComboBox7 when the checkbox is unchecked.
            return (bool.Parse(@"False")) ? "block": "none".ToString();
            }
            else { throw new Exception();
            }
        }
                #endregion

		#region 'Methods and functions'
		/// <summary>
		/// Defines masks to be applied on some controls.
		/// </summary>
		public override void DefineMask()
        {
            // Date input mask of ten characters, for example 31/12/2024, which matches the
            // dd/MM/yyyy text used when the date is saved.
            PROJETO.Mask.SetMask(this.DatePicker1.DateInput, "99/99/9999", 10);
            // Value mask with a comma before two decimals and eleven characters, for example
            // 12345678,90. This is why DefinePageContent turns "." into "," when it shows
            // LANC_VALOR.
            PROJETO.Mask.SetMask(this.RadTextBox3, "99999999,99", 11, true);
		}

		/// <summary>
		/// Gets extra user scripts.
		/// </summary>
		public override void DefineStartScripts()
		{
            // Registered in the form's field order. DatePicker1 and RadTextBox3 get no call here.
            PROJETO.Utility.SetControlTabOnEnter(RadTextBox1);
            PROJETO.Utility.SetControlTabOnEnter(ComboBox1);
            PROJETO.Utility.SetControlTabOnEnter(ComboBox2);
            PROJETO.Utility.SetControlTabOnEnter(ComboBox5);
            PROJETO.Utility.SetControlTabOnEnter(ComboBox4);
            PROJETO.Utility.SetControlTabOnEnter(ComboBox3);
            PROJETO.Utility.SetControlTabOnEnter(RadTextBox2);
            PROJETO.Utility.SetControlTabOnEnter(CBCorrentista);
            PROJETO.Utility.SetControlTabOnEnter(ComboBox7);
            PROJETO.Utility.SetControlTabOnEnter(RadCheckBox2);
        }

		/// <summary>
		/// Sets controls attributes.
		/// </summary>
		/// <param name="Action">Indicates if the attributes should be enabled or disabled.</param>
		public override void DisableEnableContros(bool Action)
		{
            // Action is not read: each call sets EnableEdit to True on these eleven controls, so
            // ClearFields and OnInit give the same result whichever flag they pass.
            this.RadTextBox1.Attributes.Add("EnableEdit", @"True");
            this.DatePicker1.Attributes.Add("EnableEdit", @"True");
			this.ComboBox1.Attributes.Add("EnableEdit", @"True");
			this.ComboBox2.Attributes.Add("EnableEdit", @"True");
			this.ComboBox5.Attributes.Add("EnableEdit", @"True");
			this.ComboBox4.Attributes.Add("EnableEdit", @"True");
			this.ComboBox3.Attributes.Add("EnableEdit", @"True");
            this.RadTextBox3.Attributes.Add("EnableEdit", @"True");
			this.CBCorrentista.Attributes.Add("EnableEdit", @"True");
			this.ComboBox7.Attributes.Add("EnableEdit", @"True");
            this.RadCheckBox2.Attributes.Add("EnableEdit", @"True");
		}

		/// <summary>
		/// Clears control text fields.
		/// </summary>
		/// <param name="ShouldClearFields">Indicates if the fields should be cleared or not.</param>
		public override void ClearFields(bool ShouldClearFields)
		{
			// When false, the controls keep their values and only the edit attributes are
			// reapplied below.
			if(ShouldClearFields)
			{
                this.RadTextBox1.Text = "";
				this.DatePicker1.SelectedDate = null;
				// Each combo gets both its selected index and its text reset.
				this.ComboBox1.SelectedIndex = -1;
				this.ComboBox1.Text = "";
				this.ComboBox2.SelectedIndex = -1;
				this.ComboBox2.Text = "";
				this.ComboBox5.SelectedIndex = -1;
				this.ComboBox5.Text = "";
				this.ComboBox4.SelectedIndex = -1;
				this.ComboBox4.Text = "";
				this.ComboBox3.SelectedIndex = -1;
				this.ComboBox3.Text = "";
                this.RadTextBox3.Text = "";
				this.CBCorrentista.SelectedIndex = -1;
				this.CBCorrentista.Text = "";
				this.ComboBox7.SelectedIndex = -1;
				this.ComboBox7.Text = "";
				// Unchecked, so the next ShowFormulas shows CBCorrentista and hides ComboBox7.
				this.RadCheckBox2.Checked = false;
			}
			// Because PageInsert is always true, this always takes the DisableEnableContros(true)
			// branch.
			if(!this.PageInsert && this.PageState == FormStateEnum.Normal)
				this.DisableEnableContros(false);
			else
				this.DisableEnableContros(true);
		}

		/// <summary>
		/// Updates values on some controls.
		/// </summary>
		public override void ShowInitialValues()
        {
                // New records start with no date, even if DefinePageContent set one earlier.
                this.DatePicker1.SelectedDate = null;
            try
            {
                // Preselects the type from ParamTipo, which OnInit has already read.
                this.ComboBox1.SelectedValue = this.ParamTipo.ToString();
                // FirstOrDefault returns null when no item has that value, for example when
                // ParamTipo is "", so .Text throws and the catch clears the combo.
                this.ComboBox1.Text = PageProvider.ComboBox1Items.Where(p => p.Value == this.ParamTipo.ToString()).FirstOrDefault().Text;
            }
            catch (Exception ex)
            {
                this.ComboBox1.SelectedValue = "";
                this.ComboBox1.Text = "";
            }
            try
            {
                // Preselects the cost center from the PAR_CENTROCUSTO parameter. SelectComboItem
                // does the lookup only while ComboBox2 has no loaded items.
                this.SelectComboItem(this.ComboBox2, this.PageProvider.ComboBox2Provider, PROJETO.EnvironmentVariable.bradator_cafinpi.TB_PARAMETRO.PAR_CENTROCUSTO.ToString());
            }
            catch (Exception ex)
            {
                this.ComboBox2.SelectedValue = "";
                this.ComboBox2.Text = "";
            }
        }

		/// <summary>
		/// Puts the form in edit mode.
		/// </summary>
		public override void PageEdit()
		{
			// Adds nothing to the base behaviour; kept as an override point.
			base.PageEdit();
		}

		/// <summary>
		/// Updates formulas expressions on the form.
		/// </summary>
		public override void ShowFormulas()
		{ 
            // Updates the formula controls
            this.Label26.Text = this.Label26.Text.Replace("<", "&lt;");
            // Escapes < and > in each label's text before formulas run. Neither replacement
            // inserts the character the other one looks for, so their order does not matter.
            this.Label26.Text = this.Label26.Text.Replace(">", "&gt;");
            this.Label27.Text = this.Label27.Text.Replace("<", "&lt;");
            this.Label27.Text = this.Label27.Text.Replace(">", "&gt;");
            this.Label28.Text = this.Label28.Text.Replace("<", "&lt;");
            this.Label28.Text = this.Label28.Text.Replace(">", "&gt;");
            this.Label29.Text = this.Label29.Text.Replace("<", "&lt;");
            this.Label29.Text = this.Label29.Text.Replace(">", "&gt;");
            this.Label30.Text = this.Label30.Text.Replace("<", "&lt;");
            this.Label30.Text = this.Label30.Text.Replace(">", "&gt;");
            this.Label33.Text = this.Label33.Text.Replace("<", "&lt;");
            this.Label33.Text = this.Label33.Text.Replace(">", "&gt;");
            this.Label32.Text = this.Label32.Text.Replace("<", "&lt;");
            this.Label32.Text = this.Label32.Text.Replace(">", "&gt;");
            this.Label31.Text = this.Label31.Text.Replace("<", "&lt;");
            this.Label31.Text = this.Label31.Text.Replace(">", "&gt;");
            this.Label34.Text = this.Label34.Text.Replace("<", "&lt;");
            this.Label34.Text = this.Label34.Text.Replace(">", "&gt;");
            this.Label35.Text = this.Label35.Text.Replace("<", "&lt;");
            this.Label35.Text = this.Label35.Text.Replace(">", "&gt;");
            this.Label36.Text = this.Label36.Text.Replace("<", "&lt;");
            this.Label36.Text = this.Label36.Text.Replace(">", "&gt;");
            try
            {
                // Checked gives "Membro" from the second call; unchecked gives the
                // service-provider text from the first. The other call throws and is ignored.
                this.Label36.Text = this.texmembro_Formula_158171014();
            }
            catch
            {
            }
            try
            {
                this.Label36.Text = this.txtcor_Formula199639260();
            }
            catch
            {
            }
            try
            {
                // Checked: this pair sets display to none; unchecked: to block.
                this.CBCorrentista.Style[HtmlTextWriterStyle.Display] = this.invCoorentista_Formula287549383();
            }
            catch
            {
            }
            try
            {
                this.CBCorrentista.Style[HtmlTextWriterStyle.Display] = this.visConrrentista_Formula_1422308479();
            }
            catch
            {
            }
            try
            {
                // Checked: this pair sets display to block; unchecked: to none, the reverse of
                // CBCorrentista, so one of the two combos shows at a time.
                this.ComboBox7.Style[HtmlTextWriterStyle.Display] = this.CombMemVis_Formula_7189007();
            }
            catch
            {
            }
            try
            {
                this.ComboBox7.Style[HtmlTextWriterStyle.Display] = this.CombMemInv_Formula_1982074489();
            }
            catch
            {
            }
            
		}

		/// <summary>
		/// Shows the current record values on the form.
		/// </summary>
		/// <param name="Item">Instance of the record to be shown on the form.</param>
		public override void DefinePageContent(PROJETO.DataProviders.GeneralDataProviderItem Item)
        {
           
            // Each field has its own try, so one bad or missing column clears only its control and
            // the rest still load.
            try
            {
                if (Item != null)
                {
                    this.RadTextBox1.Text = Item[@"LANC_DESCRICAO"].GetFormattedValue();
                }
                else
                {
                    this.RadTextBox1.Text = "";
                }
            }
            catch
            {
                this.RadTextBox1.Text = "";
            }
            try
            {
                if (Item != null)
                {
                    // The value is formatted as dd/MM/yyyy and then parsed by Convert.ToDateTime
                    // with the current culture, so it reads correctly only where that culture puts
                    // the day first.
                    this.DatePicker1.SelectedDate = System.Convert.ToDateTime(Item[@"LANC_DATA"].GetFormattedValue("dd/MM/yyyy"));
                }
                else
                {
                    this.DatePicker1.SelectedDate = null;
                }
            }
            catch
            {
                this.DatePicker1.SelectedDate = null;
            }

                //Start region - No code should be created by the user in this region 
                try
                {
                    // The combo blocks index Item without a null check. A null Item throws here,
                    // and the catch clears the combo, which gives the same result as the explicit
                    // null branches above.
                    string LANC_TIPOField = Item["LANC_TIPO"].GetFormattedValue();

                    // ComboBox1 is matched against the in-memory ComboBox1Items list; the other
                    // combos look values up through their providers.
                    RadComboBoxDataItem selectedItem = PROJETO.Utility.FindComboBoxItem(PageProvider.ComboBox1Items,LANC_TIPOField);
                    this.ComboBox1.Text = selectedItem.Text;
                    this.ComboBox1.SelectedValue = selectedItem.Value;
                    // Marks the combo as not filtering. The ItemsRequested handlers read an
                    // AllowFilter entry from the request context and default it to false.
                    this.ComboBox1.Attributes.Add("AllowFilter", "False");
                }
                catch
                {
					this.ComboBox1.SelectedValue = "";
					this.ComboBox1.Text = ""; 
                }
                //End region 
            
                //Start region - No code should be created by the user in this region 
                try
                {
                    string CC_IDField = Item["CC_ID"].GetFormattedValue();

                    // Fills text and value only if ComboBox2 has no items yet; otherwise
                    // SelectComboItem leaves both null.
                    this.SelectComboItem(this.ComboBox2, this.PageProvider.ComboBox2Provider, CC_IDField);
                    this.ComboBox2.Attributes.Add("AllowFilter", "False");
                }
                catch
                {
					this.ComboBox2.SelectedValue = "";
					this.ComboBox2.Text = ""; 
                }
                //End region 
            
                //Start region - No code should be created by the user in this region 
                try
                {
                    string GC_IDField = Item["GC_ID"].GetFormattedValue();

                    this.SelectComboItem(this.ComboBox5, this.PageProvider.ComboBox5Provider, GC_IDField);
                    this.ComboBox5.Attributes.Add("AllowFilter", "False");
                }
                catch
                {
					this.ComboBox5.SelectedValue = "";
					this.ComboBox5.Text = ""; 
                }
                //End region 
            
                //Start region - No code should be created by the user in this region 
                try
                {
                    string CAT_IDField = Item["CAT_ID"].GetFormattedValue();

                    this.SelectComboItem(this.ComboBox4, this.PageProvider.ComboBox4Provider, CAT_IDField);
                    this.ComboBox4.Attributes.Add("AllowFilter", "False");
                }
                catch
                {
					this.ComboBox4.SelectedValue = "";
					this.ComboBox4.Text = ""; 
                }
                //End region 
            
                //Start region - No code should be created by the user in this region 
                try
                {
                    string CT_IDField = Item["CT_ID"].GetFormattedValue();

                    this.SelectComboItem(this.ComboBox3, this.PageProvider.ComboBox3Provider, CT_IDField);
                    this.ComboBox3.Attributes.Add("AllowFilter", "False");
                }
                catch
                {
					this.ComboBox3.SelectedValue = "";
					this.ComboBox3.Text = ""; 
                }
                //End region 
            
                try
                {
                    if (Item != null)
                    {
                        // Swaps "." for "," so the stored value fits the comma mask; for example
                        // "150.75" becomes "150,75".
                        this.RadTextBox3.Text = Item[@"LANC_VALOR"].GetFormattedValue().Replace(".", ",");
                    }
                    else
                    {
                        this.RadTextBox3.Text = "";
                    }
                }
                catch
                {
                    this.RadTextBox3.Text = "";
                }

                //Start region - No code should be created by the user in this region 
                try
                {
                    string COR_IDField = Item["COR_ID"].GetFormattedValue();
                    // The correspondent combo is filled even if ShowFormulas hides it for the
                    // current checkbox state.
                    this.SelectComboItem(this.CBCorrentista, this.PageProvider.CBCorrentistaProvider, COR_IDField);
                    this.CBCorrentista.Attributes.Add("AllowFilter", "False");
                }
                catch
                {
                    this.CBCorrentista.SelectedValue = "";
                    this.CBCorrentista.Text = ""; 
                }
                //End region 
                
                //Start region - No code should be created by the user in this region
                try
                {
                    string id_membroField = Item["id_membro"].GetFormattedValue();
                    this.SelectComboItem(this.ComboBox7, this.PageProvider.ComboBox7Provider, id_membroField);
                    this.ComboBox7.Attributes.Add("AllowFilter", "False");

                }
                catch
                {
                    this.ComboBox7.SelectedValue = "";
                    this.ComboBox7.Text = "";
                }

                try
                {
                    // The click attribute is added before the value is read, so it is present even
                    // when the conversion below fails.
                    this.RadCheckBox2.Attributes.Add("OnClick", "InitiateEditAuto();");
                    // A null value gives false. DBNull or unconvertible text makes
                    // Convert.ToBoolean throw, and the catch also sets false.
                    this.RadCheckBox2.Checked = (Item["tipo_ofertante"].Value == null) ? false : System.Convert.ToBoolean(Item["tipo_ofertante"].Value);
                }
                catch
                {
                    this.RadCheckBox2.Checked = false;
                }
                //End region

                this.ApplyMasks(this.RadTextBox1);
                // Masks are applied after the values are set, so the new text is formatted by
                // them.
                this.ApplyMasks(this.DatePicker1);
                this.ApplyMasks(this.RadTextBox2);
                this.ApplyMasks(this.RadTextBox3); 
                // Has no content, so this call has no effect.
                this.InitializePageContent();
                // The base implementation runs last, after every control holds the record's
                // values.
                base.DefinePageContent(Item);
		}
        /// <summary>
        /// SelectComboItem
        /// </summary>
        private void SelectComboItem(Telerik.Web.UI.RadComboBox Combo, PROJETO.DataProviders.GeneralDataProvider Provider, string Value)
        {
            // The lookup runs only while the combo has no loaded items and a value was given.
            if ((Combo.Items.Count == 0) && !string.IsNullOrEmpty(Value))
            { 
                
                // GetComboItem looks up the record for this value in the combo's provider.
                PROJETO.DataProviders.GeneralDataProviderItem comboItem = this.PageProvider.GetComboItem(Provider, Value);
                if (comboItem != null)
                {
                    // Display text and value both come from the provider item, so they stay
                    // consistent with what on-demand loading would show.
                    Combo.Text = this.PageProvider.GetItemText(Provider, comboItem); 
                    Combo.SelectedValue = this.PageProvider.GetItemValue(Provider, comboItem).ToString();

                    // Adds the same AllowFilter flag that DefinePageContent sets.
                    Combo.Attributes.Add("AllowFilter", "False");

                    return;
                }
            } 
            // Reached when the combo already has items, the value is empty, or no record matches;
            // in all three cases text and selection end up null.
            Combo.Text = null;
            Combo.SelectedValue = null;
        }
		#endregion 
        #region 'Extended alias'
        /// <summary>
        /// Initializes the form's alias variables with values.
        /// </summary>
        public override void InitializeAlias(PROJETO.DataProviders.GeneralDataProviderItem Item)
        {
            // A new dictionary on each call means each Add below meets an empty dictionary and
            // cannot fail on a duplicate key.
            this.PageProvider.AliasVariables = new Dictionary<string,object>();
            this.PageProvider.AliasVariables.Clear();
            try
            {
                if (Item != null)
                {
                    // Each block follows one pattern: a null Item or any parse failure leaves the
                    // field at its default ("", 0, false or null).
                    LANC_DESCRICAOField = Item["LANC_DESCRICAO"].GetFormattedValue();
                }
                else
                {
                    LANC_DESCRICAOField = "";
                }
            }
            catch
            {
                LANC_DESCRICAOField = "";
            }
            try
            {
                if (Item != null)
                {
                    // Same dd/MM/yyyy round trip through the current culture as in
                    // DefinePageContent.
                    LANC_DATAField = System.Convert.ToDateTime(Item["LANC_DATA"].GetFormattedValue("dd/MM/yyyy"));
                }
                else
                {
                    LANC_DATAField = null;
                }
            }
            catch
            {
                LANC_DATAField = null;
            }
            try
            {
                if (Item != null)
                {
                    LANC_TIPOField = Item["LANC_TIPO"].GetFormattedValue();
                }
                else
                {
                    LANC_TIPOField = "";
                }
            }
            catch
            {
                LANC_TIPOField = "";
            }
            try
            {
                if (Item != null)
                {
                    // An empty or non-numeric formatted value makes long.Parse throw, so the ID
                    // becomes 0.
                    CC_IDField = long.Parse(Item["CC_ID"].GetFormattedValue());
                }
                else
                {
                    CC_IDField = 0;
                }
            }
            catch
            {
                CC_IDField = 0;
            }
            try
            {
                if (Item != null)
                {
                    GC_IDField = long.Parse(Item["GC_ID"].GetFormattedValue());
                }
                else
                {
                    GC_IDField = 0;
                }
            }
            catch
            {
                GC_IDField = 0;
            }
            try
            {
                if (Item != null)
                {
                    CAT_IDField = long.Parse(Item["CAT_ID"].GetFormattedValue());
                }
                else
                {
                    CAT_IDField = 0;
                }
            }
            catch
            {
                CAT_IDField = 0;
            }
            try
            {
                if (Item != null)
                {
                    CT_IDField = long.Parse(Item["CT_ID"].GetFormattedValue());
                }
                else
                {
                    CT_IDField = 0;
                }
            }
            catch
            {
                CT_IDField = 0;
            }
            try
            {
                // Read from the control and not from Item, so even a null Item leaves the
                // installment count the user typed.
                TxrQtdParcelaField = RadTextBox2.Text;
            }
            catch
            {
                TxrQtdParcelaField = "";
            }
            try
            {
                if (Item != null)
                {
                    // For example, "150.75" becomes "150,75", which double.Parse reads as 150.75
                    // only under a culture whose decimal separator is a comma.
                    LANC_VALORField = double.Parse(Item["LANC_VALOR"].GetFormattedValue().Replace(".", ","));
                }
                else
                {
                    LANC_VALORField = 0;
                }
            }
            catch
            {
                LANC_VALORField = 0;
            }
            try
            {
                if (Item != null)
                {
                    COR_IDField = long.Parse(Item["COR_ID"].GetFormattedValue());
                }
                else
                {
                    COR_IDField = 0;
                }
            }
            catch
            {
                COR_IDField = 0;
            }
            try
            {
                if (Item != null)
                {
                    id_membroField = long.Parse(Item["id_membro"].GetFormattedValue());
                }
                else
                {
                    id_membroField = 0;
                }
            }
            catch
            {
                id_membroField = 0;
            }
            try
            {
                if (Item != null)
                {
                    // Uses the raw Value; DBNull makes Convert.ToBoolean throw, which gives false.
                    tipo_ofertanteField = System.Convert.ToBoolean(Item["tipo_ofertante"].Value);
                }
                else
                {
                    tipo_ofertanteField = false;
                }
            }
            catch
            {
                tipo_ofertanteField = false;
            }
            try
            {
                if (Item != null)
                {
                    // This and the other CurrentCulture parses follow the server's culture
                    // settings for digits and dates.
                    LANC_IDField = long.Parse(Item["LANC_ID"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    LANC_IDField = 0;
                }
            }
            catch
            {
                LANC_IDField = 0;
            }
            try
            {
                if (Item != null)
                {
                    // Converts the formatted text with the Utility helper, and any failure gives
                    // false.
                    LANC_PAGOField = PROJETO.Utility.StringConverterToBool(Item["LANC_PAGO"].GetFormattedValue());
                }
                else
                {
                    LANC_PAGOField = false;
                }
            }
            catch
            {
                LANC_PAGOField = false;
            }
            try
            {
                if (Item != null)
                {
                    // A null or unparsable timestamp leaves the field null instead of
                    // DateTime.MinValue.
                    LANC_DATA_HORA_INCLUSAOField = System.DateTime.Parse(Item["LANC_DATA_HORA_INCLUSAO"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    LANC_DATA_HORA_INCLUSAOField = null;
                }
            }
            catch
            {
                LANC_DATA_HORA_INCLUSAOField = null;
            }
            try
            {
                if (Item != null)
                {
                    nota_reciboField = Item["nota_recibo"].GetFormattedValue();
                }
                else
                {
                    nota_reciboField = "";
                }
            }
            catch
            {
                nota_reciboField = "";
            }
            try
            {
                if (Item != null)
                {
                    plano_contaField = Item["plano_conta"].GetFormattedValue();
                }
                else
                {
                    plano_contaField = "";
                }
            }
            catch
            {
                plano_contaField = "";
            }
            try
            {
                if (Item != null)
                {
                    forma_pagamentoField = Item["forma_pagamento"].GetFormattedValue();
                }
                else
                {
                    forma_pagamentoField = "";
                }
            }
            catch
            {
                forma_pagamentoField = "";
            }
            try
            {
                if (Item != null)
                {
                    CAT_NOMEField = Item["CAT_NOME"].GetFormattedValue();
                }
                else
                {
                    CAT_NOMEField = "";
                }
            }
            catch
            {
                CAT_NOMEField = "";
            }
            try
            {
                if (Item != null)
                {
                    // Reference month and year are stored as longs; a missing value gives 0.
                    mesReferenciaField = long.Parse(Item["mesReferencia"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    mesReferenciaField = 0;
                }
            }
            catch
            {
                mesReferenciaField = 0;
            }
            try
            {
                if (Item != null)
                {
                    anoReferenciaField = long.Parse(Item["anoReferencia"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    anoReferenciaField = 0;
                }
            }
            catch
            {
                anoReferenciaField = 0;
            }
            try
            {
                if (Item != null)
                {
                    CriadoPorField = Item["CriadoPor"].GetFormattedValue();
                }
                else
                {
                    CriadoPorField = "";
                }
            }
            catch
            {
                CriadoPorField = "";
            }
            try
            {
                if (Item != null)
                {
                    AtualizadoEmField = System.DateTime.Parse(Item["AtualizadoEm"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    AtualizadoEmField = null;
                }
            }
            catch
            {
                AtualizadoEmField = null;
            }
            try
            {
                if (Item != null)
                {
                    AtualizadoPorField = Item["AtualizadoPor"].GetFormattedValue();
                }
                else
                {
                    AtualizadoPorField = "";
                }
            }
            catch
            {
                AtualizadoPorField = "";
            }
            try
            {
                if (Item != null)
                {
                    anexo2Field = Item["anexo2"].GetFormattedValue();
                }
                else
                {
                    anexo2Field = "";
                }
            }
            catch
            {
                anexo2Field = "";
            }
            try
            {
                if (Item != null)
                {
                    anexo3Field = Item["anexo3"].GetFormattedValue();
                }
                else
                {
                    anexo3Field = "";
                }
            }
            catch
            {
                anexo3Field = "";
            }
            try
            {
                if (Item != null)
                {
                    // A record without a linked mission entry gets 0 here.
                    idLancamentoMissaoField = long.Parse(Item["idLancamentoMissao"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    idLancamentoMissaoField = 0;
                }
            }
            catch
            {
                idLancamentoMissaoField = 0;
            }
            try
            {
                if (Item != null)
                {
                    mesRecebidoField = long.Parse(Item["mesRecebido"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    mesRecebidoField = 0;
                }
            }
            catch
            {
                mesRecebidoField = 0;
            }
            try
            {
                if (Item != null)
                {
                    DataRecebidoField = System.DateTime.Parse(Item["DataRecebido"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    DataRecebidoField = null;
                }
            }
            catch
            {
                DataRecebidoField = null;
            }
            try
            {
                if (Item != null)
                {
                    codIgrejaField = Item["codIgreja"].GetFormattedValue();
                }
                else
                {
                    codIgrejaField = "";
                }
            }
            catch
            {
                codIgrejaField = "";
            }


            // Keys match the field names exactly, and the provider looks values up by these
            // strings.
            this.PageProvider.AliasVariables.Add("LANC_DESCRICAOField", LANC_DESCRICAOField);
            this.PageProvider.AliasVariables.Add("LANC_DATAField", LANC_DATAField);
            this.PageProvider.AliasVariables.Add("LANC_TIPOField", LANC_TIPOField);
            this.PageProvider.AliasVariables.Add("CC_IDField", CC_IDField);
            this.PageProvider.AliasVariables.Add("GC_IDField", GC_IDField);
            this.PageProvider.AliasVariables.Add("CAT_IDField", CAT_IDField);
            this.PageProvider.AliasVariables.Add("CT_IDField", CT_IDField);
            this.PageProvider.AliasVariables.Add("TxrQtdParcelaField", TxrQtdParcelaField);
            this.PageProvider.AliasVariables.Add("LANC_VALORField", LANC_VALORField);
            this.PageProvider.AliasVariables.Add("COR_IDField", COR_IDField);
            this.PageProvider.AliasVariables.Add("id_membroField", id_membroField);
            this.PageProvider.AliasVariables.Add("tipo_ofertanteField", tipo_ofertanteField);
            this.PageProvider.AliasVariables.Add("LANC_IDField", LANC_IDField);
            this.PageProvider.AliasVariables.Add("LANC_PAGOField", LANC_PAGOField);
            this.PageProvider.AliasVariables.Add("LANC_DATA_HORA_INCLUSAOField", LANC_DATA_HORA_INCLUSAOField);
            this.PageProvider.AliasVariables.Add("nota_reciboField", nota_reciboField);
            this.PageProvider.AliasVariables.Add("plano_contaField", plano_contaField);
            this.PageProvider.AliasVariables.Add("forma_pagamentoField", forma_pagamentoField);
            this.PageProvider.AliasVariables.Add("CAT_NOMEField", CAT_NOMEField);
            this.PageProvider.AliasVariables.Add("mesReferenciaField", mesReferenciaField);
            this.PageProvider.AliasVariables.Add("anoReferenciaField", anoReferenciaField);
            this.PageProvider.AliasVariables.Add("CriadoPorField", CriadoPorField);
            this.PageProvider.AliasVariables.Add("AtualizadoEmField", AtualizadoEmField);
            this.PageProvider.AliasVariables.Add("AtualizadoPorField", AtualizadoPorField);
            this.PageProvider.AliasVariables.Add("anexo2Field", anexo2Field);
            this.PageProvider.AliasVariables.Add("anexo3Field", anexo3Field);
            this.PageProvider.AliasVariables.Add("idLancamentoMissaoField", idLancamentoMissaoField);
            this.PageProvider.AliasVariables.Add("mesRecebidoField", mesRecebidoField);
            this.PageProvider.AliasVariables.Add("DataRecebidoField", DataRecebidoField);
            this.PageProvider.AliasVariables.Add("codIgrejaField", codIgrejaField);
            // The two request parameters are published next to the record values.
            this.PageProvider.AliasVariables.Add("ParamIdLanc", this.ParamIdLanc);
            this.PageProvider.AliasVariables.Add("ParamTipo", this.ParamTipo);
            // Exposes this page object to the provider under "BasePage".
            this.PageProvider.AliasVariables.Add("BasePage", this);
        }
        #endregion 

        #region 'Events handlers'
        /// <summary>
        /// Passes the form values to the GerarProcessProvider and runs its predefined process. It
        /// reads the alias fields, so it relies on InitializeAlias having run earlier in this
        /// postback, for example through UpdateItemFromControl or LoadItemFromControl.
        /// </summary>
        protected void ___Button24_OnClick(object sender, EventArgs e)
        {
            // Stays true unless building or running the process throws; only then is the success
            // alert skipped.
            bool ProcessResult = true;
            PROJETO.DataProviders.GerarProcessProvider ___LocalProv;

            try
            {      
                // A new provider is made on each click, so no alias values carry over from earlier
                // clicks.
                ___LocalProv = new PROJETO.DataProviders.GerarProcessProvider(this);

                ___LocalProv.AliasVariables = new Dictionary<string, object>();
                ___LocalProv.AliasVariables.Clear();
                
                // Each process parameter name is mapped from one alias field; for example
                // ParQuantidade comes from the RadTextBox2 text and ParDataPrimeiroVenc from
                // LANC_DATAField.
                ___LocalProv.AliasVariables.Add("ParQuantidade", this.TxrQtdParcelaField);
                ___LocalProv.AliasVariables.Add("ParDataPrimeiroVenc", this.LANC_DATAField);
                ___LocalProv.AliasVariables.Add("ParDescricao", this.LANC_DESCRICAOField);
                
                ___LocalProv.AliasVariables.Add("ParCorrentista", this.COR_IDField);
                ___LocalProv.AliasVariables.Add("ParCategoria", this.CAT_IDField);
                ___LocalProv.AliasVariables.Add("ParTipo", this.LANC_TIPOField);
                ___LocalProv.AliasVariables.Add("ParConta", this.CT_IDField);
                ___LocalProv.AliasVariables.Add("ParValor", this.LANC_VALORField);
                ___LocalProv.AliasVariables.Add("ParCC", this.CC_IDField); 
                ___LocalProv.AliasVariables.Add("ParRolMembro", this.id_membroField); 
                ___LocalProv.AliasVariables.Add("ParTipoOfertante", this.tipo_ofertanteField); 
                ___LocalProv.AliasVariables.Add("ParamGC_ID", this.GC_IDField);
                // Reads CAT_NOME from the category lookup's current item, which
                // SetParametersValues loaded by CAT_ID. If no item is loaded, the exception sends
                // control to the catch below.
                ___LocalProv.AliasVariables.Add("ParaCatNome", Convert.ToString(this.PageProvider.AUX_TB_CATEGORIAProvider.Item["CAT_NOME"].GetValue()));

                // Runs only after every alias value has been added, since the process reads them
                // by name.
                ___LocalProv.ExecutePreDefinedProcess();
    
            }
            catch(Exception ___Exception)
            {                      
                // The error message is recorded and shown, and the process result counts as
                // failed.
                ProcessResult = false;
                this.PageErrors.Add("Error", ___Exception.Message);
                this.ShowErrors();
            }

            try
            {
                if (ProcessResult)
                {
                    // Queues the client alert function to run when the AJAX response arrives.
                    base.AjaxPanel.ResponseScripts.Add("sweetAlert_SweetAlert1();");
                }
            }
            catch (Exception ___Exception)
            {
                // Only a failure to add the script ends up here.
                this.PageErrors.Add("Error", ___Exception.Message);                  
                this.ShowErrors();
            }
        }
        
        
		#endregion 
         
		/// <summary>
		/// Processes commands sent from the Client.
		/// This method is responsible for executing Server side code.
		/// </summary>
		/// <param name="CommandName">Name of the command to execute.</param>
		/// <param name="TargetName">Identification of the target ASPX or ASCX.</param>
		/// <param name="Parameters">Parameter's values.</param>
		 public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
		{
			// Every server command is passed unchanged to the local command handler.
			this.ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
		}

		/// <summary>
		/// Returns a instance of the form's 'GeneralDataProviderItem' class.
		/// </summary>
		/// <param name="Provider">Instance of a provider from the form.</param>
		/// <returns>An instance of the 'GeneralDataProviderItem' class.</returns>
		public override DataProviders.GeneralDataProviderItem GetDataProviderItem(DataProviders.GeneralDataProvider Provider)
		{
		    // Chooses the item type by provider Name: "GerarParcela" gets a TB_PARAMETRO item. A
		    // name that matches neither check falls through to the base.
		    if (Provider.Name == "GerarParcela")
			{
				return new PROJETO.DataProviders.bradator_cafinpi_TB_PARAMETROItem(@"bradator_cafinpi");
			}
            if (Provider.Name == "AUX_TB_PARAMETRO_TB_LANCAMENTO")
            {
                // The auxiliary provider with this name gets a TB_LANCAMENTO item.
                return new PROJETO.DataProviders.bradator_cafinpi_TB_LANCAMENTOItem(@"bradator_cafinpi");
            }
            // Every other provider, including the main one, uses the base page's mapping.
            return base.GetDataProviderItem(Provider);
		}

		/// <summary>
		/// Fires when the client requests more items for the combo box.
		/// </summary>
		/// <param name="sender">Combo box requesting items.</param>
		/// <param name="e">Event arguments.</param>
		protected void ___ComboBox1_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
		{
			// When the key is absent, FirstOrDefault returns a default pair whose Value is null,
			// so allowFilter stays false.
			KeyValuePair<string, object> item = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
			bool allowFilter = false;
			if(item.Value != null)
				allowFilter = Convert.ToBoolean(item.Value);
			int itemsCount =	Convert.ToInt32(e.Context["ItemsCount"]);
			
			
			// ComboBox1 is filled from the in-memory ComboBox1Items list. EndOfItems tells the
			// client whether more pages remain after e.NumberOfItems.
			e.EndOfItems = this.PageProvider.FillCombo(PageProvider.ComboBox1Items, sender as Telerik.Web.UI.RadComboBox, e.NumberOfItems, e.Text, allowFilter); 
		}
		/// <summary>
		/// Fires when the client requests more items for the combo box.
		/// </summary>
		/// <param name="sender">Combo box requesting items.</param>
		/// <param name="e">Event arguments.</param>
		protected void ___ComboBox2_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
		{
			KeyValuePair<string, object> item = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
			bool allowFilter = false;
			if(item.Value != null)
				allowFilter = Convert.ToBoolean(item.Value);
			int itemsCount =	Convert.ToInt32(e.Context["ItemsCount"]);
			
			
			// Pages the cost-center provider, starting at e.NumberOfItems and filtered by the
			// typed e.Text when allowFilter is true.
			e.EndOfItems = this.PageProvider.FillCombo(this.PageProvider.ComboBox2Provider, sender as Telerik.Web.UI.RadComboBox, e.NumberOfItems, e.Text, allowFilter); 
		}
		/// <summary>
		/// Fires when the client requests more items for the combo box.
		/// </summary>
		/// <param name="sender">Combo box requesting items.</param>
		/// <param name="e">Event arguments.</param>
		protected void ___ComboBox5_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
		{
			KeyValuePair<string, object> item = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
			bool allowFilter = false;
			if(item.Value != null)
				allowFilter = Convert.ToBoolean(item.Value);
			int itemsCount =	Convert.ToInt32(e.Context["ItemsCount"]);
			
			
			e.EndOfItems = this.PageProvider.FillCombo(this.PageProvider.ComboBox5Provider, sender as Telerik.Web.UI.RadComboBox, e.NumberOfItems, e.Text, allowFilter); 
		}
		/// <summary>
		/// Fires when the client requests more items for the combo box.
		/// </summary>
		/// <param name="sender">Combo box requesting items.</param>
		/// <param name="e">Event arguments.</param>
		protected void ___ComboBox4_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
		{
			KeyValuePair<string, object> item = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
			bool allowFilter = false;
			if(item.Value != null)
				allowFilter = Convert.ToBoolean(item.Value);
			int itemsCount =	Convert.ToInt32(e.Context["ItemsCount"]);
			// The as cast gives null when ClientFields is missing or is not a dictionary, and
			// FillCombo receives that null.
			Dictionary<string, object> clientFields = e.Context["ClientFields"] as Dictionary<string, object>;
			
			// Only the category combo passes client field values along with the paging and filter
			// arguments.
			e.EndOfItems = this.PageProvider.FillCombo(this.PageProvider.ComboBox4Provider, sender as Telerik.Web.UI.RadComboBox, e.NumberOfItems, e.Text, allowFilter, clientFields); 
		}
		/// <summary>
		/// Fires when the client requests more items for the combo box.
		/// </summary>
		/// <param name="sender">Combo box requesting items.</param>
		/// <param name="e">Event arguments.</param>
		protected void ___ComboBox3_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
		{
			KeyValuePair<string, object> item = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
			bool allowFilter = false;
			if(item.Value != null)
				allowFilter = Convert.ToBoolean(item.Value);
			int itemsCount =	Convert.ToInt32(e.Context["ItemsCount"]);
			
			
			e.EndOfItems = this.PageProvider.FillCombo(this.PageProvider.ComboBox3Provider, sender as Telerik.Web.UI.RadComboBox, e.NumberOfItems, e.Text, allowFilter); 
		}
		/// <summary>
		/// Fires when the client requests more items for the combo box.
		/// </summary>
		/// <param name="sender">Combo box requesting items.</param>
		/// <param name="e">Event arguments.</param>
		protected void ___CBCorrentista_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
		{
			KeyValuePair<string, object> item = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
			bool allowFilter = false;
			if(item.Value != null)
				allowFilter = Convert.ToBoolean(item.Value);
			int itemsCount =	Convert.ToInt32(e.Context["ItemsCount"]);
			
			
			// Fills the correspondent combo on demand whether or not ShowFormulas has hidden it.
			e.EndOfItems = this.PageProvider.FillCombo(this.PageProvider.CBCorrentistaProvider, sender as Telerik.Web.UI.RadComboBox, e.NumberOfItems, e.Text, allowFilter); 
		}
		/// <summary>
		/// Fires when the client requests more items for the combo box.
		/// </summary>
		/// <param name="sender">Combo box requesting items.</param>
		/// <param name="e">Event arguments.</param>
		protected void ___ComboBox7_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
		{
			KeyValuePair<string, object> item = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
			bool allowFilter = false;
			if(item.Value != null)
				allowFilter = Convert.ToBoolean(item.Value);
			int itemsCount =	Convert.ToInt32(e.Context["ItemsCount"]);
			
			
			// Pages the member combo the same way; the checkbox state decides only its visibility,
			// not its items.
			e.EndOfItems = this.PageProvider.FillCombo(this.PageProvider.ComboBox7Provider, sender as Telerik.Web.UI.RadComboBox, e.NumberOfItems, e.Text, allowFilter);
			
		}
    }
}
