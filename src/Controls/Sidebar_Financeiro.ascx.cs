namespace PROJETO
{
    // The layout's side menu of the finance module.
    public class Sidebar_Financeiro : System.Web.UI.UserControl
    {
    }
}
