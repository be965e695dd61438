namespace ASP
{
    // The application class that ASP.NET would compile from Global.asax; the pages type Context.ApplicationInstance with it.
    public class global_asax : System.Web.HttpApplication
    {
    }
}
