/*
 * Serves the admin area: a login form, dashboard pages guarded by a session check, and a form post
 * that stores an uploaded picture and saves a new item. A successful login post stores the admin's
 * name in Session["admin"]. The other page actions and addNew check that key and send the browser
 * back to login while it is null. Page actions only fill ViewBag with link paths for their views.
 */
using System;
using System.Web;
using System.Web.Mvc;
using EAD_Term_Project.Models;

namespace EAD_Term_Project.Controllers
{
    public class AdminController : Controller
    {
        private IAdminRepository adminRep;
        private IitemRepository itemRep;
        public AdminController(IAdminRepository admin, IitemRepository item)
        {
            this.adminRep = admin;
            this.itemRep = item;
        }

        // GET: Admin
        public ActionResult Login()
        {
            // The login page gets the public site's navigation links, while the admin pages below
            // get admin links.
            ViewBag.title = "Admin Login";
            ViewBag.home = "/Home/Index";
            ViewBag.watches = "/Client/watches";
            ViewBag.clothing = "/Client/clothing";
            ViewBag.about = "/Client/about";
            ViewBag.contact = "/Client/contact";
            ViewBag.admin = "/Admin/login";
            return View();
        }

        public ActionResult Index()
        {
            // Session["admin"] stays null until the login post succeeds, so every admin page
            // redirects here before that.
            if (Session["admin"] == null) return RedirectToAction("/login");
            ViewBag.dashboard = "/Admin/index";
            ViewBag.login = "/Admin/login";
            ViewBag.grid = "/Admin/grid";
            ViewBag.mItems = "/Admin/manageitem";
            return View();
        }
        public ActionResult Grid()
        {
            if (Session["admin"] == null) return RedirectToAction("/login");
            ViewBag.dashboard = "/Admin/index";
            ViewBag.login = "/Admin/login";
            ViewBag.grid = "/Admin/grid";
            ViewBag.mItems = "/Admin/manageitem";
            return View();
        }

        public ActionResult ManageItem()
        {
            if (Session["admin"] == null) return RedirectToAction("/login");
            ViewBag.dashboard = "/Admin/index";
            ViewBag.login = "/Admin/login";
            ViewBag.grid = "/Admin/grid";
            ViewBag.mItems = "/Admin/manageitem";
            return View();
        }
        public ActionResult NewItem()
        {
            if (Session["admin"] == null) return RedirectToAction("/login");
            ViewBag.dashboard = "/Admin/index";
            ViewBag.login = "/Admin/login";
            ViewBag.grid = "/Admin/grid";
            ViewBag.mItems = "/Admin/manageitem";
            return View();
        }


        [HttpPost]
        public ActionResult login(Admin a)
        {
            if (a == null){
                return RedirectToAction("/manageitem");
            }
            else {
                // The repository decides whether the credentials match, and only then is the
                // submitted name kept in the session.
                bool matching = adminRep.match(a);
                if (matching)
                {
                    Session["admin"] = a.Name;
                    return RedirectToAction("/index");
                }
                else
                {
                    return RedirectToAction("/login");
                }
            }        
        }

        [HttpPost]
        public ActionResult addNew(Item i)
        {
            if (Session["admin"] == null) return RedirectToAction("/login");
            // GetFileName drops any directory part, so "C:\pics\watch1" becomes "watch1" and the
            // picture is saved as Images/watch1.png.
            i.PicName = System.IO.Path.GetFileName(i.PicName);
            // Takes the request's first uploaded file, whatever its form field name.
            HttpPostedFileBase uploaded_image = Request.Files[0];
            uploaded_image.SaveAs(Server.MapPath("~/Images/" + i.PicName + ".png"));
            i.PicPath = "Images/" + i.PicName + ".png";
            
            // The item is saved only after the picture is written, so its stored PicPath names a
            // file that was just saved.
            itemRep.save(i);
            return RedirectToAction("/manageitem");
            
        }

        

    }
}
