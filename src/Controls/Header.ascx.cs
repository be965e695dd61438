namespace PROJETO
{
    // The layout's header: the program's name and the signed-in user.
    public class Header : System.Web.UI.UserControl
    {
    }
}
