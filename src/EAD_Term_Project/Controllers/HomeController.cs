/*
 * Serves the site's entry page, the default route's target.
 */
using System.Web.Mvc;

namespace EAD_Term_Project.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
