/*
 * Serves the store's client pages and handles sign-up, sign-in and sign-out for clients. Each page
 * action fills ViewBag with a title, an active-tab marker, fixed navigation links and a
 * "true"/"false" login flag, then renders its view, sometimes with items from the item repository.
 * Login state is kept in the session under "user": signin stores the email there once the client
 * repository accepts the credentials, signout clears it, and the constructor reads it when each
 * controller instance is built. Sign-up asks the client repository whether the posted client
 * already exists before saving it, then redirects to the login page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using EAD_Term_Project.Models;

namespace EAD_Term_Project.Controllers
{
    public class ClientController : Controller
    {
        /// <summary>
        /// Client store: signupReg uses found to test a new client before save, and signin uses
        /// match to check credentials.
        /// </summary>
        IClientRepository clientRep;
        /// <summary>
        /// Supplies the item lists for the clothing and watches pages and the single item for the
        /// sale page.
        /// </summary>
        IitemRepository itemRep;
        /// <summary>
        /// Set in the constructor from Session["user"]; each page action turns it into the string
        /// ViewBag.login.
        /// </summary>
        bool log;

        public ClientController(IClientRepository client, IitemRepository item)
        {
            this.clientRep = client;
            this.itemRep = item;
            // Reads the session through HttpContext.Current because the controller's own Session
            // property depends on a controller context that is only assigned after construction.
            log = System.Web.HttpContext.Current.Session["user"] != null;
        }
        public ActionResult about()
        {
            ViewBag.title = "About";
            ViewBag.acAbout = "Active";
            ViewBag.home = "/Home/Index";
            ViewBag.watches = "/Client/watches";
            ViewBag.clothing = "/Client/clothing";
            ViewBag.about= "/Client/about";
            ViewBag.contact = "/Client/contact";
            ViewBag.admin = "/Admin/login";
            ViewBag.signUp = "/Client/signup";
            ViewBag.signin = "/Client/login";
            // The view receives the flag as the text "true" or "false", not as a bool.
            if (log)
            {
                ViewBag.login = "true";
            }
            else
            {
                ViewBag.login = "false";
            }
            return View();
        }
        public ActionResult clothing()
        {
            ViewBag.title = "Clothing";
            ViewBag.acClothing = "Active";
            ViewBag.home = "/Home/Index";
            ViewBag.watches = "/Client/watches";
            ViewBag.clothing = "/Client/clothing";
            ViewBag.about = "/Client/about";
            ViewBag.contact = "/Client/contact";
            ViewBag.admin = "/Admin/login";
            ViewBag.signUp = "/Client/signup";
            ViewBag.signin = "/Client/login";
            if (log)
            {
                ViewBag.login = "true";
            }
            else
            {
                ViewBag.login = "false";
            }
            // The clothing list becomes the view's model rather than a ViewBag entry.
            List<Item> items = itemRep.clothes();
            return View(items);
        }
        public ActionResult contact()
        {
            ViewBag.title = "Contact";
            ViewBag.acContact = "Active";
            ViewBag.home = "/Home/Index";
            ViewBag.watches = "/Client/watches";
            ViewBag.clothing = "/Client/clothing";
            ViewBag.about = "/Client/about";
            ViewBag.contact = "/Client/contact";
            ViewBag.admin = "/Admin/login";
            ViewBag.signUp = "/Client/signup";
            ViewBag.signin = "/Client/login";
            if (log)
            {
                ViewBag.login = "true";
            }
            else
            {
                ViewBag.login = "false";
            }
            return View();
        }
        public ActionResult watches()
        {
            ViewBag.title = "Watches";
            ViewBag.acWatches = "Active";
            ViewBag.home = "/Home/Index";
            ViewBag.watches = "/Client/watches";
            ViewBag.clothing = "/Client/clothing";
            ViewBag.about = "/Client/about";
            ViewBag.contact = "/Client/contact";
            ViewBag.admin = "/Admin/login";
            ViewBag.signUp = "/Client/signup";
            ViewBag.signin = "/Client/login";
            if (log)
            {
                ViewBag.login = "true";
            }
            else
            {
                ViewBag.login = "false";
            }
            // Same pattern as clothing, but the model comes from itemRep.watches.
            List<Item> items = itemRep.watches();
            return View(items);
        }
        public ActionResult login()
        {
            ViewBag.title = "Login";
            ViewBag.acWatches = "Active";
            ViewBag.home = "/Home/Index";
            ViewBag.watches = "/Client/watches";
            ViewBag.clothing = "/Client/clothing";
            ViewBag.about = "/Client/about";
            ViewBag.contact = "/Client/contact";
            ViewBag.admin = "/Admin/login";
            ViewBag.signUp = "/Client/signup";
            ViewBag.signin = "/Client/login";
            if (log)
            {
                ViewBag.login = "true";
            }
            else
            {
                ViewBag.login = "false";
            }
            return View();
        }
        public ActionResult signUp()
        {
            ViewBag.title = "Sign Up";
            ViewBag.acWatches = "Active";
            ViewBag.home = "/Home/Index";
            ViewBag.watches = "/Client/watches";
            ViewBag.clothing = "/Client/clothing";
            ViewBag.about = "/Client/about";
            ViewBag.contact = "/Client/contact";
            ViewBag.admin = "/Admin/login";
            ViewBag.signUp = "/Client/signup";
            ViewBag.signin = "/Client/login";

            // Unlike the other page actions, this one sets no ViewBag.login, so the view sees it
            // as null.
            return View();
        }
        [HttpPost]
        public ActionResult signupReg(Client c)
        {
            // A true result means the client already exists, and nothing is saved.
            bool result = clientRep.found(c);
            if (result)
            {
                ViewBag.exist = "E-mail Already Exist";

                return RedirectToAction("/signUp");
            }
            else
            {
                // Only a client that found rejected reaches save, after which the user is sent to
                // sign in.
                clientRep.save(c);
                return RedirectToAction("/login");
            }
            
        }
        [HttpPost]
        public ActionResult signin(Client c)
        {
          // match alone decides whether the posted credentials are accepted.
          bool result= clientRep.match(c);
            if (result)
            {
                // Stores the email under "user", the key the constructor checks on later requests
                // to set log.
                Session["user"] = c.Email;
                log = true;
                return RedirectToAction("/watches");
            }
            else
            {
                // A failed match sends the user back to the login page.
                return RedirectToAction("/login");
            }
        }
        [HttpPost]
        public ActionResult signout(Client c)
        {
            // Clearing the key makes the constructor set log to false on the next request.
            Session["user"] = null;
            log = false;
            // Leaves this controller for the Index action of Home.
            return RedirectToAction("../Home/Index");
        }

        /// <summary>
        /// Unlike clothing and watches, this action passes its data through ViewBag.item and gives
        /// the view no model.
        /// </summary>
        public ActionResult sale(int id)
        {
            ViewBag.title = "Sale";
            ViewBag.acWatches = "Active";
            ViewBag.home = "/Home/Index";
            ViewBag.watches = "/Client/watches";
            ViewBag.clothing = "/Client/clothing";
            ViewBag.about = "/Client/about";
            ViewBag.contact = "/Client/contact";
            ViewBag.admin = "/Admin/login";
            ViewBag.signUp = "/Client/signup";
            ViewBag.signin = "/Client/login";
            if (log)
            {
                ViewBag.login = "true";
            }
            else
            {
                ViewBag.login = "false";
            }
            // itemRep.match looks up the item by the id bound from the request.
            Item item = itemRep.match(id);
            ViewBag.item = item;
            return View();
        }
    }
}
