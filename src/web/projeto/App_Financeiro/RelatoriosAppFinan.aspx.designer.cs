namespace PROJETO
{
	public partial class RelatoriosAppFinan
	{
		protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
		protected global::Telerik.Web.UI.RadLabel Label5;
		protected global::Telerik.Web.UI.RadButton Button34;
	}
}
