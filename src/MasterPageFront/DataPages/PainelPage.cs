/*
 * Runs a view-only dashboard page: the item is read from the parameter table, and three repeaters,
 * three grids and three pie charts show monthly totals and entries. OnInit wires the AJAX panel,
 * registers DataPage_Load and runs ___Form1_OnLoad. OnLoadComplete binds the repeaters once per
 * request through StartListControls, then fills the charts. During binding, each repeater records
 * a key per row in a ViewState hashtable. On a later postback, DataPage_Load reads that key back
 * and moves the matching provider to the row that raised the event. Grids get data in
 * Grid_NeedDataSource, which joins the column filters to the filter that InitializeGridData sets
 * for each grid, and GetGridProvider links each grid ID to its provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using Telerik.Web.UI;
using COMPONENTS.Data;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using PROJETO.DataProviders;
 using PROJETO;
namespace PROJETO.DataPages
{
/// <summary>
/// Page class for the dashboard. IRequiresSessionState is a marker interface that tells ASP.NET to
/// give this handler read and write access to session state, which the base page and providers can
/// rely on.
/// </summary>
public class PainelPage : GeneralDataPage, IRequiresSessionState
{
   /// <summary>
   /// Holds the selected values of the seven filter combos. InitializeAlias refreshes them and
   /// falls back to an empty string when a read throws. CBMesField is also part of the Repeater1
   /// filter in StartListControls, so that filter uses whatever InitializeAlias last stored, or the
   /// empty initial value.
   /// </summary>
   public string CBMesField = "";
   public string CBCategoriaField = "";
   public string CBCorrentistaField = "";
   public string CBTipoField = "";
   public string CBCentroCustoField = "";
   public string CBPagaField = "";
   public string CBContaField = "";
   /// <summary>
   /// Holds numeric parameters copied from the current item's fields by InitializeAlias. Each one
   /// is reset to 0 when the item is null or its formatted text does not parse, and all of them are
   /// then published through PageProvider.AliasVariables.
   /// </summary>
   public long PAR_CAT_TRANSFField = 0;
   public long CC_SAIDA_CONTRIBUICAOMMField = 0;
   public long PAR_CENTROCUSTOField = 0;
   public double PERC_REPASSE_AMField = 0;
   public double PERC_REPASSE_NACIONALField = 0;
   public long CAT_MISSOES_AMField = 0;
   public long CAT_MISSOES_NACIONALField = 0;
	/// <summary>
	/// Hides the inherited Profile with a typed view of Context.Profile. The cast throws
	/// InvalidCastException if the configured profile is not a DefaultProfile.
	/// </summary>
	protected new global::System.Web.Profile.DefaultProfile Profile
	{
		get
		{
			return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
		}
	}
	
	/// <summary>
	/// Typed access to the running HttpApplication. The cast assumes the application instance is
	/// the site's global.asax class.
	/// </summary>
	protected new global::ASP.global_asax ApplicationInstance
	{
		get
		{
			return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
		}
	}
	/// <summary>
	/// The page framework binds these protected fields to declared controls whose IDs match their
	/// names. The methods below use them directly, so renaming a field means renaming the control
	/// with the same ID as well.
	/// </summary>
	protected global::Telerik.Web.UI.RadStyleSheetManager styleSheetManager;
	protected global::Telerik.Web.UI.RadCodeBlock HeaderCodeBlock;
	protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
	protected global::Telerik.Web.UI.RadCodeBlock BodyCodeBlock;
	protected global::System.Web.UI.ScriptManager MainScriptManager;
	protected global::Telerik.Web.UI.RadWindowManager WindowSettings3;
	protected global::Telerik.Web.UI.RadWindowManager WindowSettings2;
	protected global::Telerik.Web.UI.RadLabel Label5;
	protected global::System.Web.UI.WebControls.Repeater Repeater2;
	protected global::Telerik.Web.UI.RadLabel Label1;
	protected global::Telerik.Web.UI.RadGrid GridSaldos;
	protected global::Telerik.Web.UI.RadLabel Label28;
	protected global::Telerik.Web.UI.RadLabel Label30;
	protected global::Telerik.Web.UI.RadComboBox CBMes;
	protected global::System.Web.UI.WebControls.Repeater Repeater1;
	protected global::System.Web.UI.WebControls.Button __Pager1__Button1;
	protected global::System.Web.UI.WebControls.Button __Pager1__Button2;
	protected global::System.Web.UI.WebControls.Button __Pager1__Button3;
	protected global::System.Web.UI.WebControls.Button __Pager1__Button4;
	protected global::System.Web.UI.WebControls.Button __Pager1__Button5;
	protected global::System.Web.UI.WebControls.Button __Pager1__Button6;
	protected global::System.Web.UI.WebControls.Button __Pager1__Button7;
	protected global::System.Web.UI.WebControls.Button __Pager1__Button8;
	protected global::System.Web.UI.WebControls.Button __Pager1__Button9;
	protected global::System.Web.UI.WebControls.Panel Pager1;
	protected global::Telerik.Web.UI.RadLabel Label38;
	protected global::System.Web.UI.WebControls.Repeater Repeater3;
	protected global::Telerik.Web.UI.RadLabel Label39;
	protected global::Telerik.Web.UI.RadGrid Grid2;
	protected global::Telerik.Web.UI.RadLabel Label2;
	protected global::Telerik.Web.UI.RadTab TabItem1;
	protected global::Telerik.Web.UI.RadTab TabItem2;
	protected global::Telerik.Web.UI.RadTab TabItem3;
	protected global::Telerik.Web.UI.RadTabStrip TabControl1;
	protected global::Telerik.Web.UI.RadHtmlChart Graph1;
	protected global::Telerik.Web.UI.RadPageView TabPage1;
	protected global::Telerik.Web.UI.RadHtmlChart Graph2;
	protected global::Telerik.Web.UI.RadPageView TabPage2;
	protected global::Telerik.Web.UI.RadHtmlChart Graph3;
	protected global::Telerik.Web.UI.RadPageView TabPage3;
	protected global::Telerik.Web.UI.RadMultiPage TabControl1MultiPage;
	protected global::Telerik.Web.UI.RadComboBox ComboBox11;
	protected global::Telerik.Web.UI.RadComboBox ComboBox2;
	protected global::Telerik.Web.UI.RadComboBox ComboBox3;
	protected global::Telerik.Web.UI.RadComboBox ComboBox6;
	protected global::Telerik.Web.UI.RadComboBox ComboBox5;
	protected global::Telerik.Web.UI.RadComboBox ComboBox4;
	protected global::Telerik.Web.UI.RadLabel Label31;
	protected global::Telerik.Web.UI.RadGrid Grid1;
	protected global::System.Web.UI.HtmlControls.HtmlGenericControl LayoutCol19;
	protected global::System.Web.UI.HtmlControls.HtmlGenericControl LayoutContainer1;
	protected global::PROJETO.Header gvLayoutHeader;
	protected global::PROJETO.Sidebar_Financeiro gvLayoutSidebar;
	protected Telerik.Web.UI.RadAjaxLoadingPanel ___Form1_AjaxLoading;
	protected global::Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;
	protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
	protected global::Telerik.Web.UI.RadCodeBlock EndCodeBlock;
	/// <summary>
	/// Created in CreateProvider. Every query, repeater, grid, chart and combo in this page reaches
	/// its data through this object, so it must be set before OnInit calls ___Form1_OnLoad and
	/// before any binding.
	/// </summary>
	protected global::PROJETO.DataProviders.ProvPainelPageProvider PageProvider;
   #region "PageVars"
   /// <summary>
   /// Guard so StartListControls binds the repeaters only once per page instance. It is a plain
   /// field rather than ViewState, so every request starts again with false.
   /// </summary>
   private bool AlreadyStartedListControls = false;
   #endregion
   #region "Properties"
   /// <summary>
   /// Fixed identifiers and table metadata that the base GeneralDataPage reads to know which form,
   /// table and database this page serves. The values are returned as they stand.
   /// </summary>
   public override string FormID {
      get{
         return "33243";
      }
   }
   public override string TableName {
      get{
         return "TB_PARAMETRO";
      }
   }
   public override string DatabaseName {
      get{
         return "bradator_cafinpi";
      }
   }
   public override string PageName {
      get{
         return "PainelPage.aspx";
      }
   }
   public override string ProjectID {
      get{
         return "25BD3B22";
      }
   }
   /// <summary>
   /// Returned as the string "true", not as a bool, because the base class declares this property
   /// as a string.
   /// </summary>
   public override string TableParameters {
      get{
         return "true";
      }
   }
   /// <summary>
   /// With PageInsert false, OnInit always calls DisableEnableContros(false), and ClearFields
   /// decides between enabling and disabling only by PageState.
   /// </summary>
   public override bool PageInsert {
      get{
         return false;
      }
   }
   /// <summary>
   /// These page-level flags make the form view-only for the base class. The grids apply their own
   /// insert, update and delete rules in setGridPerm from PageOperations.
   /// </summary>
   public override bool CanEdit {
      get{
         return false;
      }
   }
   public override bool CanInsert {
      get{
         return false;
      }
   }
   public override bool CanDelete {
      get{
         return false;
      }
   }
   public override bool CanView {
      get{
         return true;
      }
   }
   public override bool OpenInEditMode {
      get{
         return false;
      }
   }
   #endregion

   #region "Methods"
   //Creates page provider that will serve as data source
   public override void CreateProvider()
   {
      // Passes the page itself so the provider can reach page state and controls. Everything that
      // reads PageProvider depends on this having run first.
      PageProvider = new PROJETO.DataProviders.ProvPainelPageProvider(this);
   }
   private void InitializePageContent()
   {
   }

   //Used to rebind all Grids in the page
   public override void GridRebind()
   {
      // Resetting CurrentPageIndex to 0 and DataSource to null before Rebind makes each grid fire
      // Grid_NeedDataSource again and start on its first page, so new filters are not applied to a
      // stale page number.
      GridSaldos.CurrentPageIndex = 0;
      GridSaldos.DataSource = null;
      GridSaldos.Rebind();
      Grid2.CurrentPageIndex = 0;
      Grid2.DataSource = null;
      Grid2.Rebind();
      Grid1.CurrentPageIndex = 0;
      Grid1.DataSource = null;
      Grid1.Rebind();
   }
	protected void GridSaldos_PreRender(object sender, System.EventArgs e) 
	{
		// Hides GridSaldos' header when there are no rows, unless an insert row is open. For
		// example, 0 items and no insert hides the header, while 0 items with IsItemInserted true
		// shows it so the insert form keeps its column titles.
		if (GridSaldos.MasterTableView.Items.Count == 0)
		{
		  if(!GridSaldos.MasterTableView.IsItemInserted)
		  {
		    GridSaldos.ShowHeader = false;
		  }
		  else
		  {
		    GridSaldos.ShowHeader = true;
		  }
		}
		else
		{
		  GridSaldos.ShowHeader = true;
		}
	}
   protected override void OnInit(EventArgs e)
   {
      // AjaxPanel must be set before any ResponseScripts call below. InitializeClient is queued
      // only on postbacks, while RegisterClientValidateScript is queued on every request. Both run
      // after a 100 ms setTimeout so the client markup exists first.
      AjaxPanel = MainAjaxPanel;
      if (IsPostBack)
	  {
           AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
	  }
	  AjaxPanel.ResponseScripts.Add("setTimeout(\"RegisterClientValidateScript();\",100);");
      if (!IsPostBack)
	  {
	  }
      if (!PageInsert) DisableEnableContros(false);
      // DataPage_Load is added before base.OnInit so it is already attached when the Load event
      // fires. ___Form1_OnLoad runs after base initialization and uses both PageProvider and
      // AjaxPanel.
      Load += DataPage_Load;
      base.OnInit(e);
      ___Form1_OnLoad();
   }
   //Starts all ListBoxes and Repeaters Controls adding an ItemDataBound event and then calls DataBind
   private void StartListControls()
   {
      // Binds Repeater2, Repeater1 and Repeater3 in that order. Each repeater gets a filter, a
      // data source and an ItemDataBound handler before DataBind is called. Returning early on the
      // second call prevents double data binding and stops the handlers from being attached twice.
      if (AlreadyStartedListControls) return;
      // Fresh hashtables replace the previous ViewState index, so a postback can only resolve keys
      // from this render. They must exist before DataBind, because the ItemDataBound handlers
      // write into them and the getters return null when the table is missing.
      Repeater2Index = new System.Collections.Hashtable();
      Repeater1Index = new System.Collections.Hashtable();
      Repeater3Index = new System.Collections.Hashtable();
      PageProvider.Repeater2RepeaterProvider.DataProvider.PrepareSelectCountCommands();
      // When Utility.CheckAllowView refuses, the condition "1 = 2" matches no row, so the repeater
      // renders empty instead of throwing. Any exception while building the real filter falls back
      // to the same empty result.
      if (Utility.CheckAllowView(this) == false) {
           PageProvider.Repeater2RepeaterProvider.DataProvider.FiltroAtual = "1 = 2";
      }else {
            try
            {
                 // Limits Repeater2 to the reference month and year held in EnvironmentVariable.
                 // The result has the shape (mesReferencia = m ) and anoReferencia = y, with the
                 // column names quoted by PoeColAspas and the values rendered by Dao.ToSql as
                 // Int32.
                 PageProvider.Repeater2RepeaterProvider.DataProvider.FiltroAtual = "(" + Dao.PoeColAspas("mesReferencia") + " = " + Dao.ToSql(EnvironmentVariable.bradator_cafinpi.TB_MES_REFERENCIA.mesReferencia.ToString(),FieldType.Int32,true) + " ) and " + Dao.PoeColAspas("anoReferencia") + " = " + Dao.ToSql(EnvironmentVariable.bradator_cafinpi.TB_MES_REFERENCIA.anoReferencia.ToString(),FieldType.Int32,true) + "";
            }catch{
                 PageProvider.Repeater2RepeaterProvider.DataProvider.FiltroAtual = "1 = 2";
            }
      }
      Repeater2.DataSource = PageProvider.Repeater2RepeaterProvider.DataProvider.SelectAllItems();
      Repeater2.ItemDataBound += Repeater2_ItemDataBound;
      Repeater2.DataBind();
      PageProvider.Repeater1RepeaterProvider.DataProvider.PrepareSelectCountCommands();
      // Entries are listed by LANC_DATA, oldest first. The pager slices pages from this ordered
      // result.
      PageProvider.Repeater1RepeaterProvider.DataProvider.OrderBy = "[LANC_DATA] Asc";
      if (Utility.CheckAllowView(this) == false) {
           PageProvider.Repeater1RepeaterProvider.DataProvider.FiltroAtual = "1 = 2";
      }else {
            try
            {
                 // Keeps entries whose MES_VENCIMENTO equals either the current month or the month
                 // chosen in CBMes. For example, with current month 4 and CBMesField "6", rows due
                 // in months 4 and 6 both appear.
                 PageProvider.Repeater1RepeaterProvider.DataProvider.FiltroAtual = "(" + Dao.PoeColAspas("MES_VENCIMENTO") + " = " + Dao.ToSql(EnvironmentVariable.ActualMonth.ToString(),FieldType.Int32,true) + " ) or " + Dao.PoeColAspas("MES_VENCIMENTO") + " = " + Dao.ToSql(CBMesField,FieldType.Int32,true) + "";
            }catch{
                 PageProvider.Repeater1RepeaterProvider.DataProvider.FiltroAtual = "1 = 2";
            }
      }
      // The ViewState-backed page number is copied to a local because a property cannot be passed
      // by ref. ControlPagesButtons receives it together with Pager1 and may adjust it, and the
      // adjusted value is stored back so the next postback starts from it.
      int __Repeater1PageNumber = Repeater1_PageNumber;
      Repeater1.DataSource = RepeaterPagerControler.ControlPagesButtons(Pager1, 5, 5, ref __Repeater1PageNumber, true, true, PageProvider.Repeater1RepeaterProvider.DataProvider);
      Repeater1_PageNumber = __Repeater1PageNumber;
      Repeater1.ItemDataBound += Repeater1_ItemDataBound;
      Repeater1.DataBind();
      PageProvider.Repeater3RepeaterProvider.DataProvider.PrepareSelectCountCommands();
      // Repeater3 sets no filter here, so it shows whatever the provider's data provider selects
      // with its current settings.
      Repeater3.DataSource = PageProvider.Repeater3RepeaterProvider.DataProvider.SelectAllItems();
      Repeater3.ItemDataBound += Repeater3_ItemDataBound;
      Repeater3.DataBind();
      // Set only after all three repeaters are bound. If a bind throws, a later call in the same
      // request would try again.
      AlreadyStartedListControls = true;
   }
   //Used to get index data
   public System.Collections.Hashtable Repeater2Index
   {
   	get
   	{
   		// Backed by ViewState so the key recorded for each repeater item during render survives to
   		// the next postback, where DataPage_Load uses it. The getter returns null when nothing has
   		// been stored yet.
   		if(ViewState["Repeater2Index"] != null){
   			return (System.Collections.Hashtable) ViewState["Repeater2Index"];
   		}
   		return null;
   	}
   	set
   	{
   		ViewState["Repeater2Index"] = value;
   	}
   }
//Gets data from provider and set values on Repeater controls
   private void Repeater2_ItemDataBound(object sender, RepeaterItemEventArgs e)
   {
      // Normalizes the data item to a DataRow, because a DataView source yields DataRowView items.
      // Header, footer and separator items have no data, so r is null and they skip both the sync
      // and the index entry.
      object o = e.Item.DataItem;
      if (o is DataRowView) o = ((DataRowView)o).Row;
      DataRow r = o as DataRow;
      if (r != null)
      {
         // Moves the Repeater2 provider to this row, then maps the item's UniqueID to a
         // §-separated key. An example key is "mesReferencia=5§anoReferencia=9", which
         // DataListProviderSinc later splits to find the same record again.
         DataListProviderSinc(r, null, PageProvider.Repeater2RepeaterProvider.DataProvider);
         Repeater2Index[e.Item.UniqueID] = "mesReferencia=" + r["mesReferencia"].ToString()
+ "§anoReferencia=" + r["anoReferencia"].ToString();
      }
      switch (e.Item.ItemType)
      {
       case ListItemType.Item:
       case ListItemType.AlternatingItem:
          if (r != null)
          {
             var Item_bd__Label21 = e.Item.FindControl("Label21") as RadLabel;
             // Each value is HTML-escaped before Mask.ApplyMask formats it as a number with
             // pattern 9999999,99. Swapping the order would put the raw text, not the escaped
             // text, into the masked output.
             Item_bd__Label21.Text = r["Entrada"].ToString();
             Item_bd__Label21.Text = Item_bd__Label21.Text.Replace("<", "&lt;").Replace(">", "&gt;");
             Item_bd__Label21.Text = Mask.ApplyMask(Item_bd__Label21.Text,"9999999,99","NUMBER");
             var Item_bd__Label24 = e.Item.FindControl("Label24") as RadLabel;
             Item_bd__Label24.Text = r["Saida"].ToString();
             Item_bd__Label24.Text = Item_bd__Label24.Text.Replace("<", "&lt;").Replace(">", "&gt;");
             Item_bd__Label24.Text = Mask.ApplyMask(Item_bd__Label24.Text,"9999999,99","NUMBER");
             var Item_bd__Label27 = e.Item.FindControl("Label27") as RadLabel;
             Item_bd__Label27.Text = r["Saldo"].ToString();
             Item_bd__Label27.Text = Item_bd__Label27.Text.Replace("<", "&lt;").Replace(">", "&gt;");
             Item_bd__Label27.Text = Mask.ApplyMask(Item_bd__Label27.Text,"9999999,99","NUMBER");
          }
          break;
      }
   }
   /// <summary>
   /// Current page of Repeater1, kept in ViewState. It defaults to 0 when unset, and
   /// __Pager1__Click and ResetRepeaterList change it.
   /// </summary>
   public int Repeater1_PageNumber
   {
   	get
   	{
   		if(ViewState["Repeater1_PageNumber"] != null) return (int) ViewState["Repeater1_PageNumber"];
   		return 0;
   	}
   	set
   	{
   		ViewState["Repeater1_PageNumber"] = value;
   	}
   }
   //Events of Pager of Repeater1
   public void __Pager1__Click(object sender, EventArgs e)
   {
      // The pager button's CommandArgument is upper-cased so F, P, N and L work in either case.
      // These only change the stored page number; Repeater1 is rebound afterwards in
      // OnLoadComplete, which runs after postback events.
      string command = ((System.Web.UI.WebControls.Button)sender).CommandArgument.ToUpper();
      switch (command)
      {
       case "F":
          Repeater1_PageNumber = 0;
          return;
       case "P":
          // P never goes below page 0, while N increments with no upper check here. L stores -1, a
          // marker that is passed on to ControlPagesButtons.
          if (Repeater1_PageNumber > 0) Repeater1_PageNumber -= 1;
          return;
       case "N":
          Repeater1_PageNumber++;
          return;
       case "L":
          Repeater1_PageNumber = -1;
          return;
      }
      int parsedInt = 0;
      // Any other argument is read as an explicit page number, for example "3" goes to page 3. A
      // non-numeric argument leaves the page unchanged.
      if (int.TryParse(((System.Web.UI.WebControls.Button)sender).CommandArgument, out parsedInt))
      {
         Repeater1_PageNumber = parsedInt;
      }
   }
   //Used to get index data
   public System.Collections.Hashtable Repeater1Index
   {
   	get
   	{
   		// Same ViewState pattern as Repeater2Index. Here each entry maps a Repeater1 item's
   		// UniqueID to "LANC_ID=value".
   		if(ViewState["Repeater1Index"] != null){
   			return (System.Collections.Hashtable) ViewState["Repeater1Index"];
   		}
   		return null;
   	}
   	set
   	{
   		ViewState["Repeater1Index"] = value;
   	}
   }
//Gets data from provider and set values on Repeater controls
   private void Repeater1_ItemDataBound(object sender, RepeaterItemEventArgs e)
   {
      object o = e.Item.DataItem;
      if (o is DataRowView) o = ((DataRowView)o).Row;
      DataRow r = o as DataRow;
      if (r != null)
      {
         // Syncing the provider to this row must happen before Label12 is filled below, because
         // that label reads COR_NOME and LANC_DESCRICAO from the provider's current Item rather
         // than from r.
         DataListProviderSinc(r, null, PageProvider.Repeater1RepeaterProvider.DataProvider);
         Repeater1Index[e.Item.UniqueID] = "LANC_ID=" + r["LANC_ID"].ToString()
;
      }
      switch (e.Item.ItemType)
      {
       case ListItemType.Item:
       case ListItemType.AlternatingItem:
          if (r != null)
          {
             var Item_bd__Label6 = e.Item.FindControl("Label6") as RadLabel;
             Item_bd__Label6.Text = r["CAT_NOME"].ToString();
             Item_bd__Label6.Text = Item_bd__Label6.Text.Replace("<", "&lt;").Replace(">", "&gt;");
             var Item_bd__Label8 = e.Item.FindControl("Label8") as RadLabel;
             Item_bd__Label8.Text = r["LANC_VALOR"].ToString();
             Item_bd__Label8.Text = Item_bd__Label8.Text.Replace("<", "&lt;").Replace(">", "&gt;");
             Item_bd__Label8.Text = Mask.ApplyMask(Item_bd__Label8.Text,"9999999999,99","NUMBER");
             var Item_bd__Label9 = e.Item.FindControl("Label9") as RadLabel;
             // DateField parses LANC_DATA as text and formats it as dd/MM/yy, for example a date
             // in the 7th month shows as "..../07/.." with a two-digit year. The result is then
             // escaped like the other labels.
             Item_bd__Label9.Text = new DateField("", r["LANC_DATA"].ToString()).GetFormattedValue("dd/MM/yy");
             Item_bd__Label9.Text = Item_bd__Label9.Text.Replace("<", "&lt;").Replace(">", "&gt;");
             var Item_bd__Label10 = e.Item.FindControl("Label10") as RadLabel;
             Item_bd__Label10.Text = r["CT_NOME"].ToString();
             Item_bd__Label10.Text = Item_bd__Label10.Text.Replace("<", "&lt;").Replace(">", "&gt;");
             var Item_bd__Label29 = e.Item.FindControl("Label29") as RadLabel;
             Item_bd__Label29.Text = r["pagamento"].ToString();
             Item_bd__Label29.Text = Item_bd__Label29.Text.Replace("<", "&lt;").Replace(">", "&gt;");
             var Item_bd__Label12 = e.Item.FindControl("Label12") as RadLabel;
             // Builds "COR_NOME - LANC_DESCRICAO" from the provider's synced Item. Any failure,
             // such as a missing field, leaves the label empty instead of breaking the bind.
             try{
                Item_bd__Label12.Text = PageProvider.Repeater1RepeaterProvider.DataProvider.Item["COR_NOME"].GetFormattedValue() + " - " + PageProvider.Repeater1RepeaterProvider.DataProvider.Item["LANC_DESCRICAO"].GetFormattedValue();
             }catch{
                Item_bd__Label12.Text = "";
             }
             Item_bd__Label12.Text = Item_bd__Label12.Text.Replace("<", "&lt;").Replace(">", "&gt;");
          }
          break;
      }
   }
   //Used to get index data
   public System.Collections.Hashtable Repeater3Index
   {
   	get
   	{
   		if(ViewState["Repeater3Index"] != null){
   			return (System.Collections.Hashtable) ViewState["Repeater3Index"];
   		}
   		return null;
   	}
   	set
   	{
   		ViewState["Repeater3Index"] = value;
   	}
   }
//Gets data from provider and set values on Repeater controls
   private void Repeater3_ItemDataBound(object sender, RepeaterItemEventArgs e)
   {
      object o = e.Item.DataItem;
      if (o is DataRowView) o = ((DataRowView)o).Row;
      DataRow r = o as DataRow;
      if (r != null)
      {
         DataListProviderSinc(r, null, PageProvider.Repeater3RepeaterProvider.DataProvider);
         // Repeater3's key is built from its three total columns, not from an ID, so
         // DataListProviderSinc finds the record by matching all three totals.
         Repeater3Index[e.Item.UniqueID] = "TotalEntrada=" + r["TotalEntrada"].ToString()
+ "§TotalSaida=" + r["TotalSaida"].ToString()
+ "§TotalSaldo=" + r["TotalSaldo"].ToString();
      }
      switch (e.Item.ItemType)
      {
       case ListItemType.Item:
       case ListItemType.AlternatingItem:
          if (r != null)
          {
             var Item_bd__Label32 = e.Item.FindControl("Label32") as RadLabel;
             Item_bd__Label32.Text = r["TotalEntrada"].ToString();
             Item_bd__Label32.Text = Item_bd__Label32.Text.Replace("<", "&lt;").Replace(">", "&gt;");
             // Totals use the wider NUMBER mask 99999999,99, one digit more than Repeater2's row
             // values, after the same HTML escaping.
             Item_bd__Label32.Text = Mask.ApplyMask(Item_bd__Label32.Text,"99999999,99","NUMBER");
             var Item_bd__Label35 = e.Item.FindControl("Label35") as RadLabel;
             Item_bd__Label35.Text = r["TotalSaida"].ToString();
             Item_bd__Label35.Text = Item_bd__Label35.Text.Replace("<", "&lt;").Replace(">", "&gt;");
             Item_bd__Label35.Text = Mask.ApplyMask(Item_bd__Label35.Text,"99999999,99","NUMBER");
             var Item_bd__Label37 = e.Item.FindControl("Label37") as RadLabel;
             Item_bd__Label37.Text = r["TotalSaldo"].ToString();
             Item_bd__Label37.Text = Item_bd__Label37.Text.Replace("<", "&lt;").Replace(">", "&gt;");
             Item_bd__Label37.Text = Mask.ApplyMask(Item_bd__Label37.Text,"99999999,99","NUMBER");
          }
          break;
      }
   }
   //Resets the page index of the repeaters of the page
   public override void ResetRepeaterList()
   {
      // Only Repeater1 is paged, so it is the only repeater whose position needs resetting.
      Repeater1_PageNumber = 0;
   }
   public override void UpdateItemFromControl(GeneralDataProviderItem Item)
   {
      // Whatever the page state, the method ends by refreshing the alias variables from the
      // current combos and the given item.
      if (PageState == FormStateEnum.Search)
      {
      }
      if (IsPostBack)
      {
      }
      InitializeAlias(Item);
   }
   public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
   {
      // Starts from a new provider item. In Normal state it is replaced by the main provider's
      // record at PageNumber, located absolutely, and that record can be null. Validation runs
      // only when asked: aliases are refreshed first so rules can read them, and auxiliary tables
      // are filled only in Insert state. Item errors are added to PageErrors only when an item
      // exists.
      GeneralDataProviderItem Item = PageProvider.GetDataProviderItem(this.DataProvider);
      if (PageState != FormStateEnum.Normal)
      {
      }
      else
      {
         Item = PageProvider.MainProvider.DataProvider.SelectItem(this.PageNumber, FormPositioningEnum.Absolute);
      }
      if (EnableValidation)
      {
         InitializeAlias(Item);
         if (PageState == FormStateEnum.Insert) this.FillAuxiliarTables();
         PageProvider.Validate(Item);
      }
      if (Item != null) PageErrors.Add(Item.Errors);
      return Item;
   }
   public override void DefineMask()
   {
   }
   //set initial references to controls
   //including script to use onEnter as Tab
   public override void DefineStartScripts()
   {
      // Makes Enter act like Tab in the month combo and the six filter combos, so keyboard users
      // move between them without submitting the form.
      Utility.SetControlTabOnEnter(CBMes);
      Utility.SetControlTabOnEnter(ComboBox11);
      Utility.SetControlTabOnEnter(ComboBox2);
      Utility.SetControlTabOnEnter(ComboBox3);
      Utility.SetControlTabOnEnter(ComboBox6);
      Utility.SetControlTabOnEnter(ComboBox5);
      Utility.SetControlTabOnEnter(ComboBox4);
   }
   //enable or disables all controls on page
    public override void DisableEnableContros(bool Action) {
    }
   //Sets all controls with initial values.
   public override void ClearFields (bool ShouldClearFields)
   {
      if (ShouldClearFields)
      {
      }
      // PageInsert is always false here, so controls are disabled in Normal state and enabled in
      // any other state.
      if ((!PageInsert) && (PageState == FormStateEnum.Normal)) DisableEnableContros(false);
      else DisableEnableContros(true);
   }
   //sets all control with values passed by url parameters
   public override void ShowInitialValues()
   {
   }
   //Called on user click of Edit button
   public override void PageEdit()
   {
      // Controls are enabled before base.PageEdit runs, so the base edit logic sees them editable.
      DisableEnableContros(true);
      base.PageEdit();
   }
   //Rebind every control on page without calculations
   public override void ShowFormulas()
   {
         try {
         // Builds the label as "Valores - Referente ao mês: " followed by the open month and the
         // year. Int32.Parse re-reads the formatted year, which drops padding such as leading
         // zeros; text it cannot parse makes the label empty through the catch.
         this.Label5.Text = "Valores - Referente ao mês: " + PageProvider.AUX_VV_MESABERTOProvider["Mes"].GetFormattedValue() + "/" + Int32.Parse(PageProvider.AUX_VV_MESABERTOProvider["anoReferencia"].GetFormattedValue());
         } catch  {
         this.Label5.Text = "";
         }
      // Removes the current culture's text for NaN, so a missing numeric value does not show
      // literally. Each static label is then escaped so any angle brackets in it render as text.
      Label5.Text = Label5.Text.Replace(Double.NaN.ToString(), "");
      Label5.Text = Label5.Text.Replace("<", "&lt;");
      Label5.Text = Label5.Text.Replace(">", "&gt;");
      Label1.Text = Label1.Text.Replace("<", "&lt;");
      Label1.Text = Label1.Text.Replace(">", "&gt;");
      Label28.Text = Label28.Text.Replace("<", "&lt;");
      Label28.Text = Label28.Text.Replace(">", "&gt;");
      Label30.Text = Label30.Text.Replace("<", "&lt;");
      Label30.Text = Label30.Text.Replace(">", "&gt;");
      Label38.Text = Label38.Text.Replace("<", "&lt;");
      Label38.Text = Label38.Text.Replace(">", "&gt;");
      Label39.Text = Label39.Text.Replace("<", "&lt;");
      Label39.Text = Label39.Text.Replace(">", "&gt;");
      Label2.Text = Label2.Text.Replace("<", "&lt;");
      Label2.Text = Label2.Text.Replace(">", "&gt;");
      Label31.Text = Label31.Text.Replace("<", "&lt;");
      Label31.Text = Label31.Text.Replace(">", "&gt;");
   }
   //Initialize all controls variables and its child's, if they belongs to a Master-Detail relation
   public override void DefinePageContent(GeneralDataProviderItem Item)
   {
      InitializePageContent();
      base.DefinePageContent(Item);
   }
   //Helper function 
   private void SelectComboItem(RadComboBox Combo, GeneralDataProvider Provider, string Value)
   {
      // Looks up a single item only when the combo has no loaded items and a value is given. When
      // found, it sets the text and value and adds AllowFilter=False. In every other case,
      // including an empty value or a lookup that returns null, the combo text and value are
      // cleared.
      if ((Combo.Items.Count == 0) && (!string.IsNullOrEmpty(Value)))
      {
         GeneralDataProviderItem item = PageProvider.GetComboItem(Provider, Value);
         if (item != null)
         {
            Combo.Text = PageProvider.GetItemText(Provider, item);
            Combo.SelectedValue = PageProvider.GetItemValue(Provider, item).ToString();
            Combo.Attributes.Add("AllowFilter", "False");
            return;
         }
      }
      Combo.Text = null;
      Combo.SelectedValue = null;
   }
   //Initializes all alias of the page envolved in the Update Process
   public override void InitializeAlias(GeneralDataProviderItem Item)
   {
      // A new dictionary is created on every call. This matters because the Add calls below throw
      // on a duplicate key, so reusing the old dictionary would fail on the second call.
      PageProvider.AliasVariables = new Dictionary<string, object>();
      PageProvider.AliasVariables.Clear();
      try
      {
          // Each combo read is wrapped in its own try, so one failing control cannot stop the
          // others. A failed read stores an empty string.
          CBMesField = CBMes.SelectedValue;
      }
      catch
      {
          CBMesField = "";
      }
      try
      {
          CBCategoriaField = ComboBox11.SelectedValue;
      }
      catch
      {
          CBCategoriaField = "";
      }
      try
      {
          CBCorrentistaField = ComboBox2.SelectedValue;
      }
      catch
      {
          CBCorrentistaField = "";
      }
      try
      {
          CBTipoField = ComboBox3.SelectedValue;
      }
      catch
      {
          CBTipoField = "";
      }
      try
      {
          CBCentroCustoField = ComboBox6.SelectedValue;
      }
      catch
      {
          CBCentroCustoField = "";
      }
      try
      {
          CBPagaField = ComboBox5.SelectedValue;
      }
      catch
      {
          CBPagaField = "";
      }
      try
      {
          CBContaField = ComboBox4.SelectedValue;
      }
      catch
      {
          CBContaField = "";
      }
      try
      {
        if (Item != null) {
          // Numeric fields are parsed from the item's formatted text using the current culture.
          // Int64.Parse with its default style rejects group separators, so a value formatted like
          // "1.234" raises, is caught, and becomes 0; a null Item also gives 0.
          PAR_CAT_TRANSFField = Int64.Parse(Item["PAR_CAT_TRANSF"].GetFormattedValue(), CultureInfo.CurrentCulture);
        } else {
          PAR_CAT_TRANSFField = 0;
        }
      }
      catch
      {
        PAR_CAT_TRANSFField = 0;
      }
      try
      {
        if (Item != null) {
          CC_SAIDA_CONTRIBUICAOMMField = Int64.Parse(Item["CC_SAIDA_CONTRIBUICAOMM"].GetFormattedValue(), CultureInfo.CurrentCulture);
        } else {
          CC_SAIDA_CONTRIBUICAOMMField = 0;
        }
      }
      catch
      {
        CC_SAIDA_CONTRIBUICAOMMField = 0;
      }
      try
      {
        if (Item != null) {
          PAR_CENTROCUSTOField = Int64.Parse(Item["PAR_CENTROCUSTO"].GetFormattedValue(), CultureInfo.CurrentCulture);
        } else {
          PAR_CENTROCUSTOField = 0;
        }
      }
      catch
      {
        PAR_CENTROCUSTOField = 0;
      }
      try
      {
        if (Item != null) {
          // Double.Parse accepts decimal and group separators of the current culture. For example,
          // under a culture whose decimal separator is a comma, "12,5" becomes 12.5, and
          // unreadable text becomes 0.
          PERC_REPASSE_AMField = Double.Parse(Item["PERC_REPASSE_AM"].GetFormattedValue(), CultureInfo.CurrentCulture);
        } else {
          PERC_REPASSE_AMField = 0;
        }
      }
      catch
      {
        PERC_REPASSE_AMField = 0;
      }
      try
      {
        if (Item != null) {
          PERC_REPASSE_NACIONALField = Double.Parse(Item["PERC_REPASSE_NACIONAL"].GetFormattedValue(), CultureInfo.CurrentCulture);
        } else {
          PERC_REPASSE_NACIONALField = 0;
        }
      }
      catch
      {
        PERC_REPASSE_NACIONALField = 0;
      }
      try
      {
        if (Item != null) {
          CAT_MISSOES_AMField = Int64.Parse(Item["CAT_MISSOES_AM"].GetFormattedValue(), CultureInfo.CurrentCulture);
        } else {
          CAT_MISSOES_AMField = 0;
        }
      }
      catch
      {
        CAT_MISSOES_AMField = 0;
      }
      try
      {
        if (Item != null) {
          CAT_MISSOES_NACIONALField = Int64.Parse(Item["CAT_MISSOES_NACIONAL"].GetFormattedValue(), CultureInfo.CurrentCulture);
        } else {
          CAT_MISSOES_NACIONALField = 0;
        }
      }
      catch
      {
        CAT_MISSOES_NACIONALField = 0;
      }
      // Publishes every alias under its field name, plus the page itself as "BasePage", so
      // provider code can read page values without a direct reference to this class.
      PageProvider.AliasVariables.Add("CBMesField", this.CBMesField);
      PageProvider.AliasVariables.Add("CBCategoriaField", this.CBCategoriaField);
      PageProvider.AliasVariables.Add("CBCorrentistaField", this.CBCorrentistaField);
      PageProvider.AliasVariables.Add("CBTipoField", this.CBTipoField);
      PageProvider.AliasVariables.Add("CBCentroCustoField", this.CBCentroCustoField);
      PageProvider.AliasVariables.Add("CBPagaField", this.CBPagaField);
      PageProvider.AliasVariables.Add("CBContaField", this.CBContaField);
      PageProvider.AliasVariables.Add("PAR_CAT_TRANSFField", this.PAR_CAT_TRANSFField);
      PageProvider.AliasVariables.Add("CC_SAIDA_CONTRIBUICAOMMField", this.CC_SAIDA_CONTRIBUICAOMMField);
      PageProvider.AliasVariables.Add("PAR_CENTROCUSTOField", this.PAR_CENTROCUSTOField);
      PageProvider.AliasVariables.Add("PERC_REPASSE_AMField", this.PERC_REPASSE_AMField);
      PageProvider.AliasVariables.Add("PERC_REPASSE_NACIONALField", this.PERC_REPASSE_NACIONALField);
      PageProvider.AliasVariables.Add("CAT_MISSOES_AMField", this.CAT_MISSOES_AMField);
      PageProvider.AliasVariables.Add("CAT_MISSOES_NACIONALField", this.CAT_MISSOES_NACIONALField);
      PageProvider.AliasVariables.Add("BasePage", this);
   }

   protected void ___Form1_OnLoad()
   {
   // Asks Utility.PTab whether the payables provider matches LANC_DATA equal to the current date,
   // rendered by its Dao as a DateTime literal. When it does, a client alert function is queued on
   // the AJAX response. Any exception is reported through PageErrors and ShowErrors instead of
   // failing page init.
   bool executed = true;
   try
   {
      if (Utility.PTab(PageProvider.AUX_CONS_CONTASAPAGARProvider, "LANC_DATA", PageProvider.AUX_CONS_CONTASAPAGARProvider.Dao.ToSql(EnvironmentVariable.ActualDate.ToString(),FieldType.DateTime)))
      {
         AjaxPanel.ResponseScripts.Add("sweetAlert_SweetAlert1();");
      }
   }
   catch (Exception ex)
   {
      executed = false;
      PageErrors.Add("Error",ex.Message);
      ShowErrors();
   }
   }
   protected override void OnLoadComplete(EventArgs e)
   {
      // Repeaters are bound here, after postback events such as pager clicks have run, so the new
      // page number is used. The charts follow with each provider's filter cleared to an empty
      // string; "1 = 2" is used only if setting the filter throws.
      StartListControls();
      try
      {
         PageProvider.Graph1GraphProvider.FiltroAtual = "";
      }
      catch
      {
         PageProvider.Graph1GraphProvider.FiltroAtual = "1 = 2";
      }
      // Each chart is drawn as a pie from the first table the provider returns, grouped on one
      // column. Graph1 uses LANC_TIPO, Graph2 uses CT_NOME and Graph3 uses GC_NOME.
      Graph.SetGraphFixed(Graph1, Graph.GraphType.Pie, null, PageProvider.Graph1GraphProvider.SelectAllItems().Tables[0],"LANC_TIPO", false);
      try
      {
         PageProvider.Graph2GraphProvider.FiltroAtual = "";
      }
      catch
      {
         PageProvider.Graph2GraphProvider.FiltroAtual = "1 = 2";
      }
      Graph.SetGraphFixed(Graph2, Graph.GraphType.Pie, null, PageProvider.Graph2GraphProvider.SelectAllItems().Tables[0],"CT_NOME", false);
      try
      {
         PageProvider.Graph3GraphProvider.FiltroAtual = "";
      }
      catch
      {
         PageProvider.Graph3GraphProvider.FiltroAtual = "1 = 2";
      }
      Graph.SetGraphFixed(Graph3, Graph.GraphType.Pie, null, PageProvider.Graph3GraphProvider.SelectAllItems().Tables[0],"GC_NOME", false);
      base.OnLoadComplete (e);
   }
   //Synchronize a DataList with the current position of the Provider
   public void DataListProviderSinc(Object LineIndex, System.Collections.Hashtable Repeaterindex, GeneralDataProvider Provider) {
      // Has two modes. During binding a DataRow is passed, and the provider is positioned on that
      // row. On postback the repeater item's UniqueID is passed instead, and its stored key is
      // parsed back into field/value pairs for FindRecord. In that mode Repeaterindex must not be
      // null.
      if (LineIndex is DataRow)
      {
        Provider.LocateRecordByRow((System.Data.DataRow)LineIndex);
      } else {
        if ((Repeaterindex.Count > 0) && (Repeaterindex.ContainsKey(LineIndex)))
        {
            var IndexString = new Dictionary<string, object>();
            // Each part is split at its first '=', so a value may itself contain '='. For example,
            // "mesReferencia=5§anoReferencia=9" becomes {mesReferencia:"5", anoReferencia:"9"}.
            // Every part must contain '=', and names must be distinct, or Substring or Add throws.
            var indexParts = Repeaterindex[LineIndex].ToString().Split('§');
            foreach (string s in indexParts)
            {
                IndexString.Add(s.Substring(0, s.IndexOf("=")), s.Substring(s.IndexOf("=") + 1));
            }
           Provider.FindRecord(IndexString);
         }
      }
   }
   //Called automatically by the only PostBack control to execute server 
   //commands. This command should know the target 
   private void DataPage_Load(object sender, EventArgs e)
   {
   //Check if there was a PostBack
   if (IsPostBack)
   {
      // Postback target as sent by the browser. When it contains no '$', the target is looked for
      // after a "|TargetControl:" marker in __EVENTARGUMENT, whose length is the 15 used below.
      string EventTarget = Request["__EVENTTARGET"];
      int ix = EventTarget.LastIndexOf("$");
      if (ix == -1)
      {
         EventTarget = Request["__EVENTARGUMENT"];
         int ixa = EventTarget.LastIndexOf("|TargetControl:");
         if (ixa > -1)
         {
            // Takes the text after the marker up to the next '|' or the end. For example, in
            // "x|TargetControl:Repeater1$ctl01$B|y" ixa is 1, the value starts at 16, and the next
            // '|' is at 33, so the length is 33-1-15=17, which gives "Repeater1$ctl01$B".
            ix = (EventTarget.IndexOf("|", ixa + 1) > -1) ? EventTarget.IndexOf("|", ixa + 1) - ixa - 15 : EventTarget.Length - 15 - ixa;
            EventTarget = EventTarget.Substring(ixa + 15,ix );
         }
      }
      string[] TargetControl = EventTarget.Split(':');
      bool ShowSelectItems = true;
      ix = EventTarget.LastIndexOf("$");
      int ix_Repeater2;
      // The '$' prefix lets a target that starts with the repeater name match as well. The prefix
      // also shifts the result by one, so the index points at the repeater name in the unprefixed
      // target.
      ix_Repeater2 = (("$" + EventTarget).IndexOf("$Repeater2$"));
      if (ix_Repeater2 != -1) {
         // ShowSelectItems makes PageShow run at most once per request, even when more than one
         // repeater name appears in the target.
         if (ShowSelectItems) {
            //Select Items on current window
            PageShow( FormPositioningEnum.Absolute );
            ShowSelectItems = false;
         }
         // Drops the target's last segment, then trims trailing segments until one '$' remains
         // after the repeater name. This leaves the item's UniqueID, the key written in
         // ItemDataBound. For example, "Repeater2$ctl03$Panel$Btn" becomes "Repeater2$ctl03".
         var ContainerFolder = EventTarget.Substring(0, ix);
         while (ContainerFolder.Substring(ix_Repeater2).Count(c => c.Equals('$')) > 1)
         {
            ContainerFolder = ContainerFolder.Substring(0, ContainerFolder.LastIndexOf("$"));
         }
         DataListProviderSinc(ContainerFolder, Repeater2Index, PageProvider.Repeater2RepeaterProvider.DataProvider);
      }
      // The same steps repeat for Repeater1, whose index holds LANC_ID keys. After this, the
      // provider's Item is the entry whose control raised the postback.
      ix = EventTarget.LastIndexOf("$");
      int ix_Repeater1;
      ix_Repeater1 = (("$" + EventTarget).IndexOf("$Repeater1$"));
      if (ix_Repeater1 != -1) {
         if (ShowSelectItems) {
            //Select Items on current window
            PageShow( FormPositioningEnum.Absolute );
            ShowSelectItems = false;
         }
         var ContainerFolder = EventTarget.Substring(0, ix);
         while (ContainerFolder.Substring(ix_Repeater1).Count(c => c.Equals('$')) > 1)
         {
            ContainerFolder = ContainerFolder.Substring(0, ContainerFolder.LastIndexOf("$"));
         }
         DataListProviderSinc(ContainerFolder, Repeater1Index, PageProvider.Repeater1RepeaterProvider.DataProvider);
      }
      // The same steps repeat for Repeater3, whose keys are the three total values.
      ix = EventTarget.LastIndexOf("$");
      int ix_Repeater3;
      ix_Repeater3 = (("$" + EventTarget).IndexOf("$Repeater3$"));
      if (ix_Repeater3 != -1) {
         if (ShowSelectItems) {
            //Select Items on current window
            PageShow( FormPositioningEnum.Absolute );
            ShowSelectItems = false;
         }
         var ContainerFolder = EventTarget.Substring(0, ix);
         while (ContainerFolder.Substring(ix_Repeater3).Count(c => c.Equals('$')) > 1)
         {
            ContainerFolder = ContainerFolder.Substring(0, ContainerFolder.LastIndexOf("$"));
         }
         DataListProviderSinc(ContainerFolder, Repeater3Index, PageProvider.Repeater3RepeaterProvider.DataProvider);
       }
   }
   //end of Page_Load method
   }

   //called when a second page posts data to this page using a RadWindow or a button click
   public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
   {
      // Requests sent from a second page are handled by the same local command handler.
      ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
   }



   //Returns a DataProviderItem from a given grid
   public override GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string GridId)
   {
       // For the named grid, this reuses the provider's current item or creates a new one. It
       // raises relation fields, copies that grid's column values from GridData, refreshes the
       // grid aliases and validates only when asked. An unknown GridId returns null.
       GeneralDataProviderItem item = null;
       switch (GridId)
       {
         case "GridSaldos":
            if (this.PageProvider.SaldoGridProvider.DataProvider.Item == null)
            {
               item = PageProvider.SaldoGridProvider.GetDataProviderItem();
            }
            else
            {
               item = PageProvider.SaldoGridProvider.DataProvider.Item;
            }
            PageProvider.SaldoGridProvider.RaiseSetRelationFields(PageProvider.SaldoGridProvider, item);
            item.SetFieldValue(item["CT_NOME"],PageProvider.SaldoGridProvider.GridData["CT_NOME"]);
            item.SetFieldValue(item["PENDENTE"],PageProvider.SaldoGridProvider.GridData["PENDENTE"]);
            item.SetFieldValue(item["SALDO"],PageProvider.SaldoGridProvider.GridData["SALDO"]);
            this.PageProvider.SaldoGridProvider.InitializeAlias(item);
            if (EnableValidation)
            {
               this.PageProvider.SaldoGridProvider.Validate(item);
            }
            break;
         case "Grid2":
            if (this.PageProvider.PainelPage_Grid2Provider.DataProvider.Item == null)
            {
               item = PageProvider.PainelPage_Grid2Provider.GetDataProviderItem();
            }
            else
            {
               item = PageProvider.PainelPage_Grid2Provider.DataProvider.Item;
            }
            PageProvider.PainelPage_Grid2Provider.RaiseSetRelationFields(PageProvider.PainelPage_Grid2Provider, item);
            item.SetFieldValue(item["CT_NOME"],PageProvider.PainelPage_Grid2Provider.GridData["CT_NOME"]);
            item.SetFieldValue(item["TotalSaldo"],PageProvider.PainelPage_Grid2Provider.GridData["TotalSaldo"]);
            this.PageProvider.PainelPage_Grid2Provider.InitializeAlias(item);
            if (EnableValidation)
            {
               this.PageProvider.PainelPage_Grid2Provider.Validate(item);
            }
            break;
         case "Grid1":
            if (this.PageProvider.PainelPage_Grid1Provider.DataProvider.Item == null)
            {
               item = PageProvider.PainelPage_Grid1Provider.GetDataProviderItem();
            }
            else
            {
               item = PageProvider.PainelPage_Grid1Provider.DataProvider.Item;
            }
            PageProvider.PainelPage_Grid1Provider.RaiseSetRelationFields(PageProvider.PainelPage_Grid1Provider, item);
            item.SetFieldValue(item["Nome"],PageProvider.PainelPage_Grid1Provider.GridData["Nome"]);
            item.SetFieldValue(item["COR_NOME"],PageProvider.PainelPage_Grid1Provider.GridData["COR_NOME"]);
            item.SetFieldValue(item["LANC_DESCRICAO"],PageProvider.PainelPage_Grid1Provider.GridData["LANC_DESCRICAO"]);
            item.SetFieldValue(item["CAT_NOME"],PageProvider.PainelPage_Grid1Provider.GridData["CAT_NOME"]);
            item.SetFieldValue(item["LANC_DATA"],PageProvider.PainelPage_Grid1Provider.GridData["LANC_DATA"]);
            item.SetFieldValue(item["LANC_VALOR"],PageProvider.PainelPage_Grid1Provider.GridData["LANC_VALOR"]);
            item.SetFieldValue(item["LANC_TIPO"],PageProvider.PainelPage_Grid1Provider.GridData["LANC_TIPO"]);
            this.PageProvider.PainelPage_Grid1Provider.InitializeAlias(item);
            if (EnableValidation)
            {
               this.PageProvider.PainelPage_Grid1Provider.Validate(item);
            }
            break;
       }
       return item;
   }

   //Disables some controls of the grid according to user permissions
   public override void setGridPerm()
   {
    // Per grid, three steps run. Without insert rights, the command bar is hidden. Without update
    // rights, a first column that is an edit column is hidden. Without delete rights, a last
    // column that is a button column with command "Delete" is hidden.
    if (!PageOperations.AllowInsert) GridSaldos.MasterTableView.CommandItemDisplay = GridCommandItemDisplay.None;
    if ((GridSaldos.Columns[0] as GridEditCommandColumn) != null && (!PageOperations.AllowUpdate)) GridSaldos.Columns[0].Visible = false;
    if (GridSaldos.Columns.Count > 0 && (GridSaldos.Columns[GridSaldos.Columns.Count - 1] as GridButtonColumn) != null && (GridSaldos.Columns[GridSaldos.Columns.Count - 1] as GridButtonColumn).CommandName == "Delete" && (!PageOperations.AllowDelete)) GridSaldos.Columns[GridSaldos.Columns.Count - 1].Visible = false;

    if (!PageOperations.AllowInsert) Grid2.MasterTableView.CommandItemDisplay = GridCommandItemDisplay.None;
    if ((Grid2.Columns[0] as GridEditCommandColumn) != null && (!PageOperations.AllowUpdate)) Grid2.Columns[0].Visible = false;
    if (Grid2.Columns.Count > 0 && (Grid2.Columns[Grid2.Columns.Count - 1] as GridButtonColumn) != null && (Grid2.Columns[Grid2.Columns.Count - 1] as GridButtonColumn).CommandName == "Delete" && (!PageOperations.AllowDelete)) Grid2.Columns[Grid2.Columns.Count - 1].Visible = false;

    if (!PageOperations.AllowInsert) Grid1.MasterTableView.CommandItemDisplay = GridCommandItemDisplay.None;
    if ((Grid1.Columns[0] as GridEditCommandColumn) != null && (!PageOperations.AllowUpdate)) Grid1.Columns[0].Visible = false;
    if (Grid1.Columns.Count > 0 && (Grid1.Columns[Grid1.Columns.Count - 1] as GridButtonColumn) != null && (Grid1.Columns[Grid1.Columns.Count - 1] as GridButtonColumn).CommandName == "Delete" && (!PageOperations.AllowDelete)) Grid1.Columns[Grid1.Columns.Count - 1].Visible = false;
   }

	
   //Masks the controls when grid is created
   protected void GridSaldos_ItemCreated(object sender, Telerik.Web.UI.GridItemEventArgs e)
   {
      // Runs only for items opened in edit mode. The edit column header flips between 20 and 70
      // pixels: a visible 20 px column becomes 70, and any other width becomes 20.
      if ((e.Item is GridEditableItem) && (e.Item.IsInEditMode))
      {
         if ((GridSaldos.Columns[0].ColumnType == "GridEditCommandColumn") && (PageOperations.AllowUpdate))
         {
            if ((GridSaldos.Columns[0].HeaderStyle.Width == Unit.Pixel(20)) & (GridSaldos.Columns[0].Visible) )
               GridSaldos.Columns[0].HeaderStyle.Width = Unit.Pixel(70);
            else
               GridSaldos.Columns[0].HeaderStyle.Width = Unit.Pixel(20);
         }
         GridEditableItem editedItem = (GridEditableItem)e.Item;
         // GridColumn11 only gets a width. The two amount editors get a numeric mask whose length
         // argument, 26, equals the mask's character count, plus the blur handler and isGrid
         // marker that the client mask script looks for.
         System.Web.UI.WebControls.TextBox textBox = (editedItem.EditManager.GetColumnEditor("GridColumn11") as GridTextBoxColumnEditor).TextBoxControl;
          textBox.Width = Unit.Pixel(228);
         textBox = (editedItem.EditManager.GetColumnEditor("GridColumn12") as GridTextBoxColumnEditor).TextBoxControl;
          textBox.Width = Unit.Pixel(78);
         Mask.SetMask(textBox,"999.999.999.999.999.999,99",26,true);
         textBox.Attributes.Add("onblur","OnMaskBlur();");
         textBox.Attributes.Add("isGrid","true");
         ApplyMasks(textBox);
         textBox = (editedItem.EditManager.GetColumnEditor("GridColumn13") as GridTextBoxColumnEditor).TextBoxControl;
         textBox.Width = Unit.Pixel(78);
         Mask.SetMask(textBox,"999.999.999.999.999.999,99",26,true);
         textBox.Attributes.Add("onblur","OnMaskBlur();");
         textBox.Attributes.Add("isGrid","true");
         ApplyMasks(textBox);
         GridItemCreatedFinished(sender, e);
      }
   }
	

	
   //Masks the controls when grid is created
   protected void Grid2_ItemCreated(object sender, Telerik.Web.UI.GridItemEventArgs e)
   {
      if ((e.Item is GridEditableItem) && (e.Item.IsInEditMode))
      {
         if ((Grid2.Columns[0].ColumnType == "GridEditCommandColumn") && (PageOperations.AllowUpdate))
         {
            if ((Grid2.Columns[0].HeaderStyle.Width == Unit.Pixel(20)) & (Grid2.Columns[0].Visible) )
               Grid2.Columns[0].HeaderStyle.Width = Unit.Pixel(70);
            else
               Grid2.Columns[0].HeaderStyle.Width = Unit.Pixel(20);
         }
         GridEditableItem editedItem = (GridEditableItem)e.Item;
         System.Web.UI.WebControls.TextBox textBox = (editedItem.EditManager.GetColumnEditor("GridColumn_CT_NOME") as GridTextBoxColumnEditor).TextBoxControl;
          textBox.Width = Unit.Pixel(78);
         textBox = (editedItem.EditManager.GetColumnEditor("GridColumn_TotalSaldo") as GridTextBoxColumnEditor).TextBoxControl;
          textBox.Width = Unit.Pixel(78);
         // The TotalSaldo editor uses mask 99999999,99 with length 11, matching its character
         // count. The CT_NOME editor only gets a width.
         Mask.SetMask(textBox,"99999999,99",11,true);
         textBox.Attributes.Add("onblur","OnMaskBlur();");
         textBox.Attributes.Add("isGrid","true");
         ApplyMasks(textBox);
         GridItemCreatedFinished(sender, e);
      }
   }
	

	
   //Masks the controls when grid is created
   protected void Grid1_ItemCreated(object sender, Telerik.Web.UI.GridItemEventArgs e)
   {
      if ((e.Item is GridEditableItem) && (e.Item.IsInEditMode))
      {
         if ((Grid1.Columns[0].ColumnType == "GridEditCommandColumn") && (PageOperations.AllowUpdate))
         {
            if ((Grid1.Columns[0].HeaderStyle.Width == Unit.Pixel(20)) & (Grid1.Columns[0].Visible) )
               Grid1.Columns[0].HeaderStyle.Width = Unit.Pixel(70);
            else
               Grid1.Columns[0].HeaderStyle.Width = Unit.Pixel(20);
         }
         GridEditableItem editedItem = (GridEditableItem)e.Item;
         System.Web.UI.WebControls.TextBox textBox = (editedItem.EditManager.GetColumnEditor("GridColumn14") as GridTextBoxColumnEditor).TextBoxControl;
          textBox.Width = Unit.Pixel(78);
         textBox = (editedItem.EditManager.GetColumnEditor("GridColumn23") as GridTextBoxColumnEditor).TextBoxControl;
          textBox.Width = Unit.Pixel(78);
          // The data-validation-engine attribute points each required editor at a client function
          // of the form GridColumnNN_Validation and sets the message shown when it fails. The
          // validationEngine call queued at the end of this branch attaches these rules to #Grid1.
          textBox.Attributes.Add("data-validation-engine","validate[funcCall[GridColumn23_Validation]]");
          textBox.Attributes.Add("data-validation-message","COR_NOME não pode ser vazio!");
         textBox = (editedItem.EditManager.GetColumnEditor("GridColumn16") as GridTextBoxColumnEditor).TextBoxControl;
          textBox.Width = Unit.Pixel(78);
          textBox.Attributes.Add("data-validation-engine","validate[funcCall[GridColumn16_Validation]]");
          textBox.Attributes.Add("data-validation-message","COR_NOME não pode ser vazio!");
         textBox = (editedItem.EditManager.GetColumnEditor("GridColumn15") as GridTextBoxColumnEditor).TextBoxControl;
          textBox.Width = Unit.Pixel(78);
          textBox.Attributes.Add("data-validation-engine","validate[funcCall[GridColumn15_Validation]]");
          textBox.Attributes.Add("data-validation-message","CAT_NOME não pode ser vazio!");
         // The LANC_DATA editor is a date picker. Its inner input gets the required rule and a
         // dd/MM/yyyy mask of length 10, so masking and validation act on the text box the user
         // types in.
         Telerik.Web.UI.RadDatePicker CurrentDatePicker = (editedItem.EditManager.GetColumnEditor("GridColumn17") as GridDateTimeColumnEditor).PickerControl;
         CurrentDatePicker.Width = Unit.Pixel(78);
         CurrentDatePicker.DateInput.Attributes.Add("data-validation-engine","validate[funcCall[GridColumn17_Validation]]");
         CurrentDatePicker.DateInput.Attributes.Add("data-validation-message","LANC_DATA não pode ser vazio!");
         Mask.SetMask(CurrentDatePicker.DateInput,"dd/MM/yyyy",10,false);
         CurrentDatePicker.DateInput.Attributes.Add("onblur","OnMaskBlur();");
         CurrentDatePicker.DateInput.Attributes.Add("isGrid","true");
         ApplyMasks(CurrentDatePicker.DateInput);
         textBox = (editedItem.EditManager.GetColumnEditor("GridColumn18") as GridTextBoxColumnEditor).TextBoxControl;
          textBox.Width = Unit.Pixel(78);
          textBox.Attributes.Add("data-validation-engine","validate[funcCall[GridColumn18_Validation]]");
          textBox.Attributes.Add("data-validation-message","LANC_VALOR não pode ser vazio!");
         Mask.SetMask(textBox,"99999999,99",11,true);
         textBox.Attributes.Add("onblur","OnMaskBlur();");
         textBox.Attributes.Add("isGrid","true");
         ApplyMasks(textBox);
         textBox = (editedItem.EditManager.GetColumnEditor("GridColumn19") as GridTextBoxColumnEditor).TextBoxControl;
         textBox.Width = Unit.Pixel(78);
          AjaxPanel.ResponseScripts.Add("jQuery(\"#Grid1\").validationEngine();");
         GridItemCreatedFinished(sender, e);
      } else if (e.Item is GridFilteringItem ) 
      {
         // In the filter row, nine columns get the hasFilterButton CSS class so their filter
         // buttons get the matching style.
         GridFilteringItem filter = (GridFilteringItem) e.Item;
         filter["GridColumn14"].CssClass = "hasFilterButton";
         filter["GridColumn23"].CssClass = "hasFilterButton";
         filter["GridColumn16"].CssClass = "hasFilterButton";
         filter["GridColumn15"].CssClass = "hasFilterButton";
         filter["GridColumn17"].CssClass = "hasFilterButton";
         filter["GridColumn18"].CssClass = "hasFilterButton";
         filter["GridColumn19"].CssClass = "hasFilterButton";
         filter["GridColumn22"].CssClass = "hasFilterButton";
         filter["GridColumn21"].CssClass = "hasFilterButton";
      }
   }
	

   //Format the data of each GridView line before render it
   protected void GridSaldos_ItemDataBound(object sender, Telerik.Web.UI.GridItemEventArgs e)
   {
   }
	

   //Format the data of each GridView line before render it
   protected void Grid2_ItemDataBound(object sender, Telerik.Web.UI.GridItemEventArgs e)
   {
      // Hides the page-size combo and its label in Grid2's pager, leaving the page size fixed.
      if (e.Item is GridPagerItem) {
         GridPagerItem pager = (GridPagerItem)e.Item;
         RadComboBox combo = (RadComboBox) pager.FindControl("PageSizeComboBox");
         combo.Visible = false;
         System.Web.UI.WebControls.Label label;
         label = (Label)pager.FindControl("ChangePageSizeLabel");
         label.Visible = false;
      }
   }
	

   //Format the data of each GridView line before render it
   protected void Grid1_ItemDataBound(object sender, Telerik.Web.UI.GridItemEventArgs e)
   {
      if (e.Item is GridPagerItem) {
         GridPagerItem pager = (GridPagerItem)e.Item;
         RadComboBox combo = (RadComboBox) pager.FindControl("PageSizeComboBox");
         combo.Visible = false;
         System.Web.UI.WebControls.Label label;
         label = (Label)pager.FindControl("ChangePageSizeLabel");
         label.Visible = false;
      }
   }
	

	
	protected void GridSaldos_ItemCommand(object source, GridCommandEventArgs e) 
	{
		RadGrid MyGrid = (RadGrid)source;
		// InitInsert closes open edit forms so an insert and an edit are never open together, and
		// Edit clears the insert flag for the same reason. Filter, in this grid only, forces the
		// header visible again after GridSaldos_PreRender may have hidden it.
		if (e.CommandName == "InitInsert") 
		{
			MyGrid.MasterTableView.ClearEditItems();
		}
		if (e.CommandName == "Filter") 
		{
			MyGrid.MasterTableView.ShowHeader = true;
			MyGrid.ShowGroupPanel = false;
			MyGrid.ShowFooter = false;
			MyGrid.ShowStatusBar = false;
		}
		if (e.CommandName == "Edit") 
		{
			e.Item.OwnerTableView.IsItemInserted = false;
		}
		if (e.CommandName == "ExpandCollapse") 
		{
			// ExpandCollapse collapses every other expanded row, so at most one row stays open.
			foreach (GridItem item in e.Item.OwnerTableView.Items) 
			{
				if (item.Expanded == true && (item != e.Item)) {
					item.Expanded = false;
				}
			}
		}
		// For exports, paging is turned off and IgnorePaging is set so all rows are exported, not
		// just the visible page, and the file opens in a new window.
		if (e.CommandName == "ExportToWord"|(e.CommandName == "ExportToPdf" |(e.CommandName == "ExportToExcel") | (e.CommandName == "ExportToCsv"))) {
		   MyGrid.AllowPaging = false;
		   MyGrid.ExportSettings.IgnorePaging = true;
		   MyGrid.ExportSettings.OpenInNewWindow = true;
		}
	}

	

	
	protected void Grid2_ItemCommand(object source, GridCommandEventArgs e) 
	{
		RadGrid MyGrid = (RadGrid)source;
		// Handles the same edit, expand and export commands as GridSaldos, with no Filter branch.
		if (e.CommandName == "InitInsert") 
		{
			MyGrid.MasterTableView.ClearEditItems();
		}
		if (e.CommandName == "Edit") 
		{
			e.Item.OwnerTableView.IsItemInserted = false;
		}
		if (e.CommandName == "ExpandCollapse") 
		{
			foreach (GridItem item in e.Item.OwnerTableView.Items) 
			{
				if (item.Expanded == true && (item != e.Item)) {
					item.Expanded = false;
				}
			}
		}
		if (e.CommandName == "ExportToWord"|(e.CommandName == "ExportToPdf" |(e.CommandName == "ExportToExcel") | (e.CommandName == "ExportToCsv"))) {
		   MyGrid.AllowPaging = false;
		   MyGrid.ExportSettings.IgnorePaging = true;
		   MyGrid.ExportSettings.OpenInNewWindow = true;
		}
	}

	

	
	protected void Grid1_ItemCommand(object source, GridCommandEventArgs e) 
	{
		RadGrid MyGrid = (RadGrid)source;
		if (e.CommandName == "InitInsert") 
		{
			MyGrid.MasterTableView.ClearEditItems();
		}
		if (e.CommandName == "Edit") 
		{
			e.Item.OwnerTableView.IsItemInserted = false;
		}
		if (e.CommandName == "ExpandCollapse") 
		{
			foreach (GridItem item in e.Item.OwnerTableView.Items) 
			{
				if (item.Expanded == true && (item != e.Item)) {
					item.Expanded = false;
				}
			}
		}
		if (e.CommandName == "ExportToWord"|(e.CommandName == "ExportToPdf" |(e.CommandName == "ExportToExcel") | (e.CommandName == "ExportToCsv"))) {
		   MyGrid.AllowPaging = false;
		   MyGrid.ExportSettings.IgnorePaging = true;
		   MyGrid.ExportSettings.OpenInNewWindow = true;
		}
      // Row commands other than Cancel, Update and Insert first select the clicked record into the
      // provider, so the GridColumn22 and GridColumn21 cases can read LANC_ID and LANC_TIPO from
      // it.
      if (e.Item is GridDataItem && !(e.Item is GridDataInsertItem) && !(e.Item is GridEditFormInsertItem) && (e.CommandName != "Cancel") && (e.CommandName != "Update") && (e.CommandName != "Insert")) { GeneralGridProvider provider = GetGridProvider(MyGrid);
         var hash = new System.Collections.Hashtable();
         GridDataItem item = (GridDataItem)e.Item;
         // A numeric CommandArgument selects the row at that index in the owner table instead of
         // the clicked item.
         if ((e.CommandArgument != null) && e.CommandArgument.ToString() != "") {
            int index = 0;
            if ( int.TryParse(e.CommandArgument.ToString(), out index)) 
                item = (GridDataItem)e.Item.OwnerTableView.Items[index]; 
         }
         item.ExtractValues(hash);
         // InitializeGridData runs first so the month filter is in place before the key filter is
         // added.
         InitializeGridData(MyGrid);
         string filter = "";
         var collection = provider.DataProvider.CreateItemFields();
         // Builds a condition of the form quoted column = value AND ... from the grid's
         // DataKeyNames. The value is stored under the field alias when one exists, otherwise
         // under the key name, and is converted with the field type, or Object when there is no
         // such field.
         foreach (string index in ((GridDataItem)item).OwnerTableView.DataKeyNames) 
         { 
            if (provider.DataProvider.Item.GetFieldAliasByFieldName(index) != string.Empty)
               hash[provider.DataProvider.Item.GetFieldAliasByFieldName(index)] = item.GetDataKeyValue(index);
            else
               hash[index] = item.GetDataKeyValue(index);
            COMPONENTS.Data.FieldBase collectionField = provider.DataProvider.GetFieldByName(collection, index);
            FieldType t = (collectionField != null) ? collectionField.FieldType : FieldType.Object;
            if (provider.DataProvider.Item.GetFieldAliasByFieldName(index) != string.Empty) filter += string.Format("{0} = {1} AND ", Dao.PoeColAspas(index), Dao.ToSql(hash[provider.DataProvider.Item.GetFieldAliasByFieldName(index)].ToString(), t));
            else filter += string.Format("{0} = {1} AND ", Dao.PoeColAspas(index), Dao.ToSql(hash[index].ToString(), t));
         }
         // Removes the trailing " AND " (5 characters), for example "[LANC_ID] = 42 AND " becomes
         // "[LANC_ID] = 42", and ANDs the result onto any existing FiltroAtual.
         if (filter.Length > 0)
            if (string.IsNullOrEmpty(provider.DataProvider.FiltroAtual))
               provider.DataProvider.FiltroAtual = filter.Substring(0, filter.Length - 5);
            else
               provider.DataProvider.FiltroAtual = string.Format("({0}) AND {1}", provider.DataProvider.FiltroAtual, filter.Substring(0, filter.Length - 5));
         provider.SelectItem(this, MyGrid.ID, hash);
         switch (e.CommandName)
         {
         case "GridColumn22": //duplicar
            bool scriptExecuted22 = true;
            try
            {
      // GridColumn22 opens the entry page in a non-modal window, passing the selected LANC_ID as
      // ParamLancamento.
      string url = ResolveUrl(Convert.ToString("~/Finaneiro/LancamentosPage.aspx?ParamLancamento={ParamLancamento}"));
               url = url.Replace("{ParamLancamento}",Convert.ToInt32(provider.DataProvider.Item["LANC_ID"].GetValue()).ToString());
               try
               {
                  AjaxPanel.ResponseScripts.Add("Navigate('" + url + "', true, null, { Modal: false, Center: false });");
               }
               catch (Exception ex)
               {
               }
            }
            catch (Exception ex)
            {
               scriptExecuted22 = false;
               PageErrors.Add("Error",ex.Message);
               ShowErrors();
            }
            break;
         case "GridColumn21": //2via
            bool scriptExecuted21 = true;
            try
            {
               // GridColumn21 checks LANC_TIPO twice: "Receita" opens the income receipt and
               // "Despesa" opens the expense receipt. Each branch has its own error handling, and
               // a type matching neither opens nothing.
               if (Convert.ToString(provider.DataProvider.Item["LANC_TIPO"].GetValue()) == "Receita") {
      string url = ResolveUrl(Convert.ToString("~/Relatorios/ReciboEntrada.aspx?ParamIDLancamento={ParamIDLancamento}"));
                 url = url.Replace("{ParamIDLancamento}",Convert.ToInt32(provider.DataProvider.Item["LANC_ID"].GetValue()).ToString());
                  try
                  {
                     AjaxPanel.ResponseScripts.Add("Navigate('" + url + "', true, null, { Modal: false, Center: false });");
                  }
                  catch (Exception ex)
                  {
                  }
               }
            }
            catch (Exception ex)
            {
               scriptExecuted21 = false;
               PageErrors.Add("Error",ex.Message);
               ShowErrors();
            }
            //2via SAÍDA
            bool scriptExecuted23 = true;
            try
            {
               if (Convert.ToString(provider.DataProvider.Item["LANC_TIPO"].GetValue()) == "Despesa") {
      string url = ResolveUrl(Convert.ToString("~/Relatorios/ReciboSaida.aspx?ParamIdLancamento={ParamIdLancamento}"));
                  url = url.Replace("{ParamIdLancamento}",Convert.ToInt32(provider.DataProvider.Item["LANC_ID"].GetValue()).ToString());
                  try
                  {
                     AjaxPanel.ResponseScripts.Add("Navigate('" + url + "', true, null, { Modal: false, Center: false });");
                  }
                  catch (Exception ex)
                  {
                  }
               }
            }
            catch (Exception ex)
            {
               scriptExecuted23 = false;
               PageErrors.Add("Error",ex.Message);
               ShowErrors();
            }
            break;
         }
      } 

		

      if (e.CommandName == "Filter") {
         // The Filter command argument is a Pair: First is the filter function name and Second is
         // the column's unique name. The parsed function is stored on the column for
         // Grid_NeedDataSource to read. Enum.Parse throws on a name that is not a
         // GridKnownFunction.
         System.Web.UI.Pair p = (System.Web.UI.Pair)e.CommandArgument;
         MyGrid.MasterTableView.Columns.FindByUniqueName(p.Second.ToString()).CurrentFilterFunction = (GridKnownFunction)Enum.Parse(typeof(GridKnownFunction), p.First.ToString());
      } 

		
	}


   //Converts field types from strings to enumeration types
   protected COMPONENTS.Data.FieldType ReplaceDataType(string dataType)
   {
        // Maps a column's .NET type name to the FieldType that Dao.ToSql expects. Decimal and
        // Double both become Numeric, Int64 and Long become Long, and any other name, String
        // included, becomes Object.
        switch (dataType)
        {
          case "Binary": return FieldType.Binary;
          case "Boolean": return FieldType.Boolean;
          case "DateTime": return FieldType.DateTime;
          case "Decimal": case "Double": return FieldType.Numeric;
          case "Int32": return FieldType.Int32;
          case "Int64": case "Long": return FieldType.Long;
          case "Memo": return FieldType.Memo;
          default: return FieldType.Object;
        }
   }
	
   public override void RefreshOnNavigation()
   {
      // Closes edit forms and insert rows in all three grids, so navigating to another record does
      // not leave a form bound to the previous one.
      GridSaldos.MasterTableView.ClearEditItems();
      Grid2.MasterTableView.ClearEditItems();
      Grid1.MasterTableView.ClearEditItems();
      GridSaldos.MasterTableView.IsItemInserted = false;
      Grid2.MasterTableView.IsItemInserted = false;
      Grid1.MasterTableView.IsItemInserted = false;
   }

   protected void Grid_Init (object sender, EventArgs e)
   {
       RadGrid grid = (RadGrid)sender;
       GridFilterMenu menu = grid.FilterMenu;
       int i = 0;
       // Removes the Between and NotBetween choices from the grid filter menu. The index moves on
       // only when nothing was removed, because RemoveAt shifts later items down. For example,
       // with items A, Between, NotBetween, B, both are removed and B is still checked.
       while (i < menu.Items.Count)
       {
           if (menu.Items[i].Value == "Between" || menu.Items[i].Value == "NotBetween")
           {
               menu.Items.RemoveAt(i);
           }
           else
           {
               i++;
           }
       }
       
   }

   protected void Grid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
   {
      int RecordCount = 0;
      RadGrid grid = (RadGrid)source;
      string filter = "";
      // Sets the grid's base FiltroAtual first. Then each column's current filter function adds
      // one condition, joined by AND. For example, Contains "ab" on one column and EqualTo 10 on
      // another give col1 LIKE '%ab%' AND col2 = 10. Columns with any other function add nothing.
      InitializeGridData(grid);
      foreach (GridColumn column in grid.MasterTableView.Columns)
      {
        switch (column.CurrentFilterFunction.ToString())
        {
         case "Contains":
             if (!string.IsNullOrEmpty(filter)) filter += " AND ";
             var datafieldContains = ((GridEditableColumn)column).GetActiveDataField();
             filter += GetGridProvider(grid).DataProvider.Dao.PoeColAspas(datafieldContains) + " LIKE " + GetGridProvider(grid).DataProvider.Dao.ToSql("%" + column.CurrentFilterValue + "%", ReplaceDataType(column.DataType.Name));
             break;
         case "DoesNotContain":
             if (!string.IsNullOrEmpty(filter)) filter += " AND ";
             var datafieldDoesNotContain = ((GridEditableColumn)column).GetActiveDataField();
             filter += GetGridProvider(grid).DataProvider.Dao.PoeColAspas(datafieldDoesNotContain) + " NOT LIKE " + GetGridProvider(grid).DataProvider.Dao.ToSql("%" + column.CurrentFilterValue + "%", ReplaceDataType(column.DataType.Name));
             break;
         case "StartsWith":
             if (!string.IsNullOrEmpty(filter)) filter += " AND ";
             var datafieldStartsWith = ((GridEditableColumn)column).GetActiveDataField();
             filter += GetGridProvider(grid).DataProvider.Dao.PoeColAspas(datafieldStartsWith) + " LIKE " + GetGridProvider(grid).DataProvider.Dao.ToSql(column.CurrentFilterValue + "%", ReplaceDataType(column.DataType.Name));
             break;
         case "EndsWith":
             if (!string.IsNullOrEmpty(filter)) filter += " AND ";
             var datafieldEndsWith = ((GridEditableColumn)column).GetActiveDataField();
             filter += GetGridProvider(grid).DataProvider.Dao.PoeColAspas(datafieldEndsWith) + " LIKE " + GetGridProvider(grid).DataProvider.Dao.ToSql("%" + column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
             break;
         case "EqualTo":
             if (!string.IsNullOrEmpty(filter)) filter += " AND ";
             var datafieldEqualTo = ((GridEditableColumn)column).GetActiveDataField();
             filter += GetGridProvider(grid).DataProvider.Dao.PoeColAspas(datafieldEqualTo) + " = " + GetGridProvider(grid).DataProvider.Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
             break;
         case "NotEqualTo":
             if (!string.IsNullOrEmpty(filter)) filter += " AND ";
             var datafieldNotEqualTo = ((GridEditableColumn)column).GetActiveDataField();
             filter += "Not " + datafieldNotEqualTo + " = " + GetGridProvider(grid).DataProvider.Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
             break;
         case "GreaterThan":
             if (!string.IsNullOrEmpty(filter)) filter += " AND ";
             var datafieldGreaterThan = ((GridEditableColumn)column).GetActiveDataField();
             filter += datafieldGreaterThan + " > " + GetGridProvider(grid).DataProvider.Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
             break;
         case "LessThan":
             if (!string.IsNullOrEmpty(filter)) filter += " AND ";
             var datafieldLessThan = ((GridEditableColumn)column).GetActiveDataField();
             filter += datafieldLessThan + " < " + GetGridProvider(grid).DataProvider.Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
             break;
         case "GreaterThanOrEqualTo":
             if (!string.IsNullOrEmpty(filter)) filter += " AND ";
             var datafieldGreaterThanOrEqualTo = ((GridEditableColumn)column).GetActiveDataField();
             filter += datafieldGreaterThanOrEqualTo + " >= " + GetGridProvider(grid).DataProvider.Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
             break;
         case "LessThanOrEqualTo":
             if (!string.IsNullOrEmpty(filter)) filter += " AND ";
             var datafieldLessThanOrEqualTo = ((GridEditableColumn)column).GetActiveDataField();
             filter += datafieldLessThanOrEqualTo + " <= " + GetGridProvider(grid).DataProvider.Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
             break;
         case "IsEmpty":
             if (!string.IsNullOrEmpty(filter)) filter += " AND ";
             var datafieldIsEmpty = ((GridEditableColumn)column).GetActiveDataField();
             filter += datafieldIsEmpty + " = ''";
             break;
         case "NotIsEmpty":
             if (!string.IsNullOrEmpty(filter)) filter += " AND ";
             var datafieldNotIsEmpty = ((GridEditableColumn)column).GetActiveDataField();
             filter += datafieldNotIsEmpty + " <> ''";
             break;
         case "IsNull":
             if (!string.IsNullOrEmpty(filter)) filter += " AND ";
             var datafieldIsNull = ((GridEditableColumn)column).GetActiveDataField();
             filter += datafieldIsNull + " IS NULL ";
             break;
         case "NotIsNull":
             if (!string.IsNullOrEmpty(filter)) filter += " AND ";
             var datafieldNotIsNull = ((GridEditableColumn)column).GetActiveDataField();
             filter += datafieldNotIsNull + " IS NOT NULL ";
             break;
        }
      }
      if (filter != "")
      {
         // With column filters present, the grid's own FilterExpression is cleared and the
         // filtering is done by the provider instead. InitialFilter becomes (FiltroAtual) AND the
         // column conditions.
         grid.MasterTableView.FilterExpression = "";
         var MasterFilter = GetGridProvider(grid).DataProvider.FiltroAtual;
         if (!string.IsNullOrEmpty(MasterFilter)) MasterFilter = "(" + MasterFilter + ") AND ";
         GetGridProvider(grid).DataProvider.InitialFilter = MasterFilter + filter;
      }
      if (grid.MasterTableView.SortExpressions.Count > 0)
      {
         string sortexpr = "";
         // Joins the sort expressions as "col ASC, col2 DESC, " and Remove drops the final two
         // characters. The result becomes the provider's OrderBy.
         foreach (GridSortExpression fsd in grid.MasterTableView.SortExpressions)
         {
           sortexpr = sortexpr + GetGridProvider(grid).DataProvider.Dao.PoeColAspas(fsd.FieldName) + " " + fsd.SortOrderAsString() + ", ";
         }
         GetGridProvider(grid).DataProvider.OrderBy = sortexpr.Remove(sortexpr.Length - 2);

      }
      // Fetches only the current page of rows. VirtualItemCount gets the total count, so the pager
      // can show all pages while holding one page of data.
      grid.DataSource = GetGridProvider(grid).DataProvider.SelectItems(grid.CurrentPageIndex,grid.PageSize, out RecordCount);
      grid.VirtualItemCount = RecordCount;
   }
	

   //Updates a record on the grid datasource and database
   protected void Grid_UpdateCommand(object source, GridCommandEventArgs e)
   {
      GridEditableItem editedItem = (GridEditableItem)e.Item;
      RadGrid grid = (RadGrid)source;
      // FillGridValues returns the raw values and the alias-keyed values. On provider errors the
      // update is cancelled so the edit form stays open with the messages; on success the grid is
      // rebound and the page reshown.
      Tuple<System.Collections.Hashtable, System.Collections.Hashtable> results = FillGridValues(editedItem, grid);
      GetGridProvider(grid).UpdateItem(this, grid.ID, DefineGridInsertValues(grid.ID, results.Item1), results.Item2);
      if (GetGridProvider(grid).PageErrors != null) 
      {
        e.Canceled = true;
        PageErrors.Add(GetGridProvider(grid).PageErrors);
      }
      else
      {
         grid.DataSource = null;
         grid.Rebind();
         PageShow( FormPositioningEnum.Absolute , true, false, false);
      }
   }
   //Insert a new record on the grid datasource and database
   protected void Grid_InsertCommand(object source, GridCommandEventArgs e)
   {
      GridEditableItem editedItem = (GridEditableItem)e.Item;
      RadGrid grid = (RadGrid)source;
      System.Collections.Hashtable values = new System.Collections.Hashtable();
      // Inserts read the new row's values directly, since an insert row has no data keys. Errors
      // keep the insert form open in the same way as for updates.
      e.Item.OwnerTableView.ExtractValuesFromItem(values, editedItem);
      GetGridProvider(grid).InsertItem(this, grid.ID, DefineGridInsertValues(grid.ID, values));
      if (GetGridProvider(grid).PageErrors != null) 
      {
        e.Canceled = true;
        PageErrors.Add(GetGridProvider(grid).PageErrors);
      }
      else PageShow( FormPositioningEnum.Absolute , true, false, false);
   }
   //Delete a record from database and from the grid datasource
   protected void Grid_DeleteCommand(object source, GridCommandEventArgs e)
   {
        RadGrid grid = (RadGrid)source;
        // Deletes only the clicked row. The grid is rebound inside DeleteGrid, and PageShow runs
        // only when the provider reports no errors.
        DeleteGrid(grid, false, (GridEditableItem)e.Item);
        if (GetGridProvider(grid).PageErrors != null) 
        {
          e.Canceled = true;
          PageErrors.Add(GetGridProvider(grid).PageErrors);
        } 
		else PageShow( FormPositioningEnum.Absolute , true, false, false);
   }
   //this function is called when the item is deleted
   //to treat own items
   public override void DeleteChildItens()
   {
      base.DeleteChildItens();
   }
   //Deletes all items on a grid
   public void DeleteGrid(RadGrid Grid,bool DeleteAllItems, GridEditableItem SingleItem)
   {
      int i = 0;
      // In single mode the loop deletes the row at the item's index once, rebinds and returns. If
      // that row was the only one on a later page, the grid steps back a page, for example from
      // page index 1 to 0. In all-items mode it rebinds to page 0 and deletes page after page
      // until the grid is empty or PageErrors holds an entry.
      if (DeleteAllItems == false) i = SingleItem.ItemIndex; else 
      {
        Grid.DataSource = null;
        Grid.CurrentPageIndex = 0;
        Grid.Rebind();
      }
      while((Grid.Items.Count != 0) && (PageErrors.Count == 0))
      {      
         for(int index = i; index < Grid.MasterTableView.Items.Count; index++)
         {
            string ControlId = Grid.ID;
            var PKValues = FillGridValues(Grid.MasterTableView.Items[index], Grid);
            GetGridProvider(Grid).DeleteItem(this, ControlId, PKValues.Item1, PKValues.Item2);
            if (GetGridProvider(Grid).PageErrors != null) PageErrors.Add(GetGridProvider(Grid).PageErrors);
            if (DeleteAllItems == false) { 
              break; 
            }
         }
         Grid.DataSource = null;
         if (DeleteAllItems) Grid.CurrentPageIndex = 0;
         if (DeleteAllItems == false && Grid.Items.Count == 1 && Grid.CurrentPageIndex > 0) Grid.CurrentPageIndex -= 1;
         Grid.Rebind();
         if (DeleteAllItems == false) return;
      }
   }
   //Extracts all values from a GridEditableItem and return Hashtable
   //Returns a tuple with an Item1 with the item with alias columns
   //and Item 2 with fields in which datakeys match existing column names
   private Tuple<System.Collections.Hashtable, System.Collections.Hashtable> FillGridValues(GridEditableItem editableItem, RadGrid Grid)
   {
      // Builds two tables from the row: values keyed by column, and a copy that will hold alias
      // keys. For existing rows, each data key is added to the first table under its own name and
      // set in the second under the provider field whose Name matches it. Such a field must exist,
      // because a null key makes the Hashtable call throw.
      var dictionary = new System.Collections.Hashtable();
      editableItem.OwnerTableView.ExtractValuesFromItem(dictionary, editableItem);
      var dictionary_a = dictionary.Clone() as System.Collections.Hashtable;
      if (!(editableItem is GridDataInsertItem) && !(editableItem is GridEditFormInsertItem))
      {
          foreach (string key in Grid.MasterTableView.DataKeyNames)
          {
              Func<KeyValuePair<string, COMPONENTS.Data.FieldBase>, bool> searchFunction = f=> f.Value.Name == key;
              var keyfield = GetGridProvider(Grid).DataProvider.Item.Fields.Where(searchFunction).Select(f => f.Key).FirstOrDefault();
              if (!dictionary.ContainsKey(key)) dictionary.Add(key, editableItem.GetDataKeyValue(key));
              if (!dictionary_a.ContainsKey(keyfield)) 
              {
                dictionary_a.Add(keyfield, editableItem.GetDataKeyValue(key)); 
              } else {
                dictionary_a[keyfield] = editableItem.GetDataKeyValue(key);
              }
          }
      }
      return new Tuple<System.Collections.Hashtable, System.Collections.Hashtable>(dictionary, dictionary_a);
   }

   private void InitializeGridData(RadGrid Grid)
   {
      // Sets a grid's base query. GridSaldos and Grid1 are limited to the reference month and
      // year, ANDed onto any filter already present, or "1 = 2" on error, and ordered by CT_NOME
      // and LANC_DATA. Grid2 keeps its provider's own settings.
      switch (Grid.ID)
      {
         case "GridSaldos":
               try
               {
                  if (GetGridProvider(Grid).DataProvider.FiltroAtual != null && GetGridProvider(Grid).DataProvider.FiltroAtual.Trim().Length > 0) GetGridProvider(Grid).DataProvider.FiltroAtual = "(" + GetGridProvider(Grid).DataProvider.FiltroAtual + ") AND ((" + Dao.PoeColAspas("mesReferencia") + " = " + Dao.ToSql(EnvironmentVariable.bradator_cafinpi.TB_MES_REFERENCIA.mesReferencia.ToString(),FieldType.Int32,true) + " ) and " + Dao.PoeColAspas("anoReferencia") + " = " + Dao.ToSql(EnvironmentVariable.bradator_cafinpi.TB_MES_REFERENCIA.anoReferencia.ToString(),FieldType.Int32,true) + ")"; 
                  else GetGridProvider(Grid).DataProvider.FiltroAtual = "(" + Dao.PoeColAspas("mesReferencia") + " = " + Dao.ToSql(EnvironmentVariable.bradator_cafinpi.TB_MES_REFERENCIA.mesReferencia.ToString(),FieldType.Int32,true) + " ) and " + Dao.PoeColAspas("anoReferencia") + " = " + Dao.ToSql(EnvironmentVariable.bradator_cafinpi.TB_MES_REFERENCIA.anoReferencia.ToString(),FieldType.Int32,true) + ""; 
               }
               catch
               {
                  GetGridProvider(Grid).DataProvider.FiltroAtual = "1 = 2";
               }
               GetGridProvider(Grid).DataProvider.OrderBy = "[CT_NOME] Asc";
         break;
         case "Grid2":
         break;
         case "Grid1":
               try
               {
                  if (GetGridProvider(Grid).DataProvider.FiltroAtual != null && GetGridProvider(Grid).DataProvider.FiltroAtual.Trim().Length > 0) GetGridProvider(Grid).DataProvider.FiltroAtual = "(" + GetGridProvider(Grid).DataProvider.FiltroAtual + ") AND ((" + Dao.PoeColAspas("mesReferencia") + " = " + Dao.ToSql(EnvironmentVariable.bradator_cafinpi.TB_MES_REFERENCIA.mesReferencia.ToString(),FieldType.Int32,true) + " ) and " + Dao.PoeColAspas("anoReferencia") + " = " + Dao.ToSql(EnvironmentVariable.bradator_cafinpi.TB_MES_REFERENCIA.anoReferencia.ToString(),FieldType.Int32,true) + ")"; 
                  else GetGridProvider(Grid).DataProvider.FiltroAtual = "(" + Dao.PoeColAspas("mesReferencia") + " = " + Dao.ToSql(EnvironmentVariable.bradator_cafinpi.TB_MES_REFERENCIA.mesReferencia.ToString(),FieldType.Int32,true) + " ) and " + Dao.PoeColAspas("anoReferencia") + " = " + Dao.ToSql(EnvironmentVariable.bradator_cafinpi.TB_MES_REFERENCIA.anoReferencia.ToString(),FieldType.Int32,true) + ""; 
               }
               catch
               {
                  GetGridProvider(Grid).DataProvider.FiltroAtual = "1 = 2";
               }
               GetGridProvider(Grid).DataProvider.OrderBy = "[LANC_DATA] Asc";
         break;
      }
   }

   //Used to return the associated provider to Grid
   public override GeneralGridProvider GetGridProvider(RadGrid Grid)
   {
        // Links a grid to its provider by control ID. Any other ID returns null, and the callers
        // above use the result without checking it.
        switch (Grid.ID)
        {
            case "GridSaldos": return PageProvider.SaldoGridProvider;
            case "Grid2": return PageProvider.PainelPage_Grid2Provider;
            case "Grid1": return PageProvider.PainelPage_Grid1Provider;
        }
        return null;
   }

	
   //Populate ComboBox items on demand or filter
	protected void ___CBMes_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
	{
		// Each combo loads its items on demand. AllowFilter from the request context decides
		// whether all rows are shown, and is false when absent because the default pair has a null
		// Value. FillCombo fills the combo from the matching provider and returns whether the list
		// is complete.
		var allowFilter = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
		bool showAllRows = false;
		if (allowFilter.Value != null)	showAllRows = Convert.ToBoolean(allowFilter.Value);
		int startOffset = Convert.ToInt32(e.Context["ItemsCount"]);
		e.EndOfItems = PageProvider.FillCombo(PageProvider.CBMesItems, sender as RadComboBox, e.NumberOfItems, e.Text, showAllRows);
	}
	//Populate ComboBox items on demand or filter
	protected void ___ComboBox11_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
	{
		var allowFilter = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
		bool showAllRows = false;
		if (allowFilter.Value != null)	showAllRows = Convert.ToBoolean(allowFilter.Value);
		int startOffset = Convert.ToInt32(e.Context["ItemsCount"]);
		// Same on-demand loading for ComboBox11, the control read into CBCategoriaField by
		// InitializeAlias.
		e.EndOfItems = PageProvider.FillCombo(PageProvider.ComboBox11Provider, sender as RadComboBox, e.NumberOfItems, e.Text, showAllRows);
	}
	//Populate ComboBox items on demand or filter
	protected void ___ComboBox2_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
	{
		var allowFilter = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
		bool showAllRows = false;
		if (allowFilter.Value != null)	showAllRows = Convert.ToBoolean(allowFilter.Value);
		int startOffset = Convert.ToInt32(e.Context["ItemsCount"]);
		e.EndOfItems = PageProvider.FillCombo(PageProvider.ComboBox2Provider, sender as RadComboBox, e.NumberOfItems, e.Text, showAllRows);
	}
	//Populate ComboBox items on demand or filter
	protected void ___ComboBox3_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
	{
		var allowFilter = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
		bool showAllRows = false;
		if (allowFilter.Value != null)	showAllRows = Convert.ToBoolean(allowFilter.Value);
		int startOffset = Convert.ToInt32(e.Context["ItemsCount"]);
		// ComboBox3 and ComboBox5 load from item lists (ComboBox3Items, ComboBox5Items) rather
		// than from ...Provider members, but they go through the same FillCombo call.
		e.EndOfItems = PageProvider.FillCombo(PageProvider.ComboBox3Items, sender as RadComboBox, e.NumberOfItems, e.Text, showAllRows);
	}
	//Populate ComboBox items on demand or filter
	protected void ___ComboBox6_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
	{
		var allowFilter = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
		bool showAllRows = false;
		if (allowFilter.Value != null)	showAllRows = Convert.ToBoolean(allowFilter.Value);
		int startOffset = Convert.ToInt32(e.Context["ItemsCount"]);
		e.EndOfItems = PageProvider.FillCombo(PageProvider.ComboBox6Provider, sender as RadComboBox, e.NumberOfItems, e.Text, showAllRows);
	}
	//Populate ComboBox items on demand or filter
	protected void ___ComboBox5_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
	{
		var allowFilter = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
		bool showAllRows = false;
		if (allowFilter.Value != null)	showAllRows = Convert.ToBoolean(allowFilter.Value);
		int startOffset = Convert.ToInt32(e.Context["ItemsCount"]);
		e.EndOfItems = PageProvider.FillCombo(PageProvider.ComboBox5Items, sender as RadComboBox, e.NumberOfItems, e.Text, showAllRows);
	}
	//Populate ComboBox items on demand or filter
	protected void ___ComboBox4_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
	{
		var allowFilter = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
		bool showAllRows = false;
		if (allowFilter.Value != null)	showAllRows = Convert.ToBoolean(allowFilter.Value);
		int startOffset = Convert.ToInt32(e.Context["ItemsCount"]);
		e.EndOfItems = PageProvider.FillCombo(PageProvider.ComboBox4Provider, sender as RadComboBox, e.NumberOfItems, e.Text, showAllRows);
	}

   #endregion
}
}
