/*
 * ASP.NET application class whose start handler runs and does nothing.
 */
using System;
using System.Web;
using System.Web.SessionState;

namespace WebApplication2
{
    public class Global : HttpApplication
    {
        protected void Application_Start(Object sender, EventArgs e)
        {
            
        }
    }
}
