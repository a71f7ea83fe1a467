/*
 * Sets up routing, controller creation and view lookup once, when the application starts.
 * Application_Start registers a single default route and installs RepositoryResolver, so the
 * listed controllers receive new repository objects. It then replaces every view engine with
 * CaseInsensitiveViewEngine, which matches a requested view name to a .cshtml file in the
 * controller's view folder regardless of letter case.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using EAD_Term_Project.Controllers;
using EAD_Term_Project.Models;

namespace EAD_Term_Project
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}", new { controller = "Home", action = "Index", id = UrlParameter.Optional });
            DependencyResolver.SetResolver(new RepositoryResolver());
            ViewEngines.Engines.Clear();
            ViewEngines.Engines.Add(new CaseInsensitiveViewEngine());
        }
    }

    public class RepositoryResolver : IDependencyResolver
    {
        public object GetService(Type t)
        {
            if (t == typeof(CollegeController)) return new CollegeController(new CollegeRepository());
            if (t == typeof(StudentController)) return new StudentController(new StudentRepository());
            if (t == typeof(DashBoardController)) return new DashBoardController(new DashBoardResository());
            if (t == typeof(AdminController)) return new AdminController(new AdminRepository(), new ItemRepository());
            if (t == typeof(ClientController)) return new ClientController(new ClientRepository(), new ItemRepository());
            // Any other type, HomeController included, gets null, so MVC falls back to its default
            // way of creating it; each call builds fresh repositories, and no repository is shared
            // between controllers.
            return null;
        }

        public IEnumerable<object> GetServices(Type t)
        {
            return new object[0];
        }
    }

    public class CaseInsensitiveViewEngine : RazorViewEngine
    {
        public override ViewEngineResult FindView(ControllerContext context, string viewName, string masterName, bool useCache)
        {
            string folder = context.HttpContext.Server.MapPath("~/Views/" + context.RouteData.GetRequiredString("controller"));
            // For a view named "index" and a folder holding Index.cshtml, the file's own spelling
            // "Index" is passed to Razor; with no match the requested name goes on unchanged.
            string file = Directory.GetFiles(folder, "*.cshtml").FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), viewName, StringComparison.OrdinalIgnoreCase));
            return base.FindView(context, file == null ? viewName : Path.GetFileNameWithoutExtension(file), masterName, useCache);
        }
    }
}
