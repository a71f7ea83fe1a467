/*
 * Returns two views with no data.
 */
using System.Web;
using System.Web.Mvc;

namespace EAD_Term_Project.Controllers
{
    public class Default1Controller : Controller
    {
        public ActionResult SideView()
        {
            return View();
        }
        public ActionResult CollegeSideView()
        {
            return View();
        }

    }
}
