namespace PROJETO.DataPages
{
	public partial class LanContasPagRecPage
	{
		protected Telerik.Web.UI.RadStyleSheetManager styleSheetManager;
		protected Telerik.Web.UI.RadCodeBlock HeaderCodeBlock;
		protected System.Web.UI.HtmlControls.HtmlHead Head1;
		protected Telerik.Web.UI.RadCodeBlock BodyCodeBlock;
		protected System.Web.UI.ScriptManager MainScriptManager;
		protected Telerik.Web.UI.RadLabel Label26;
		protected Telerik.Web.UI.RadButton Button22;
		protected Telerik.Web.UI.RadButton Button24;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Div2;
		protected Telerik.Web.UI.RadLabel Label27;
		protected Telerik.Web.UI.RadTextBox RadTextBox1;
		protected Telerik.Web.UI.RadLabel Label28;
		protected Telerik.Web.UI.RadDatePicker DatePicker1;
		protected Telerik.Web.UI.RadLabel Label29;
		protected Telerik.Web.UI.RadComboBox ComboBox1;
		protected Telerik.Web.UI.RadLabel Label30;
		protected Telerik.Web.UI.RadComboBox ComboBox2;
		protected Telerik.Web.UI.RadLabel Label33;
		protected Telerik.Web.UI.RadComboBox ComboBox5;
		protected Telerik.Web.UI.RadLabel Label32;
		protected Telerik.Web.UI.RadComboBox ComboBox4;
		protected Telerik.Web.UI.RadLabel Label31;
		protected Telerik.Web.UI.RadComboBox ComboBox3;
		protected Telerik.Web.UI.RadLabel Label34;
		protected Telerik.Web.UI.RadTextBox RadTextBox2;
		protected Telerik.Web.UI.RadLabel Label35;
		protected Telerik.Web.UI.RadTextBox RadTextBox3;
		protected Telerik.Web.UI.RadLabel Label36;
		protected Telerik.Web.UI.RadComboBox CBCorrentista;
		protected Telerik.Web.UI.RadComboBox ComboBox7;
		protected Telerik.Web.UI.RadCheckBox RadCheckBox2;
		protected System.Web.UI.HtmlControls.HtmlGenericControl LayoutContainer1;
		protected Telerik.Web.UI.RadAjaxLoadingPanel ___Form1_AjaxLoading;
		protected Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected Telerik.Web.UI.RadCodeBlock EndCodeBlock;
	}
}
