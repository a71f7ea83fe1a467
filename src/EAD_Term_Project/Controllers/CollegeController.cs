/*
 * Serves the college pages and their AJAX endpoints. Each action reads form or query values and
 * the session, calls the injected ICollegeInterface, and returns JSON, a view or a redirect.
 * validateCollege is what signs a college in: it stores the upper-cased name in
 * Session["colName"], and most editing actions read it back and fail if it was never set. logout
 * resets that key to an empty string, which sign_in and sign_up then treat as signed out.
 */
using EAD_Term_Project.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace EAD_Term_Project.Controllers
{
    public class CollegeController : Controller
    {
        /// <summary>
        /// Data-access object supplied through the constructor and used by every action except the
        /// plain view actions.
        /// </summary>
        ICollegeInterface inter;
        public CollegeController(ICollegeInterface i)
        {
            this.inter =  i;
        }

        /// <summary>
        /// Loads every college through Index, which fills the list by reference, and returns only
        /// their names as a JSON string array for the search box.
        /// </summary>
        public JsonResult searchAutoComplete()
        {
            List<College> data = new List<College>();
            inter.Index(ref data);

            List<string> re = new List<string>();
            foreach(College c in data)
            {
                re.Add(c.CollegeRequest.Name);
            }

            return Json(re, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Looks up one degree of the signed-in college, using the degree name from the request;
        /// the four Value reads require that the record has max, min, average and fee set.
        /// </summary>
        public JsonResult getRecordOfDegree()

        {
            string colName = Session["colName"].ToString();
            string name = Request["name"];
            College_Degree d = inter.getRecordOfDegree(colName, name);
            degreeDetail re = new degreeDetail(d.Max_Result.Value, d.Min_Result.Value, d.Average_Result.Value, d.Subject_Fees.Value);
            return Json(re, JsonRequestBehavior.AllowGet);
        }

        public JsonResult CheckCollegeName()
        {
            string collegeName = Request["colName"];
            bool result = inter.checkCollegeName(collegeName);
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// The name is upper-cased before checking, so the session key holds that form, and later
        /// actions compare against it in upper case.
        /// </summary>
        public JsonResult validateCollege()
        {
            string name = Request["colName"];
            string pass = Request["pass"];
            name = name.ToUpper();

            College_Degree COL = new College_Degree();
            bool result = inter.validateCollege(name, pass, ref COL);
            if (result == true)
            {
                // The matched record and name are stored only on success, which is what the other
                // actions treat as signed in.
                Session["update_college"] = COL;
                Session["colName"] = name;
            }
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Saves the request first, because the returned id names the uploaded picture; the first
        /// file in the request is written as Files/{id}.jpg and the record is saved again with the
        /// picture path and a lower-cased city.
        /// </summary>
        public ActionResult saveNewCollege(CollegeRequest col)
        {

            int req_id = inter.saveNewCollege(ref col);
            HttpPostedFileBase filebase = Request.Files[0];
            string path = Server.MapPath("~/Files/" + req_id + ".jpg");
            filebase.SaveAs(path);
            col.Picture = "../../Files/" + req_id + ".jpg";
            col.City = col.City.ToLower();
            inter.saveImage(ref  col);
            return RedirectToAction("sign_in");
        }

        /// <summary>
        /// Any exception while loading is swallowed, so the view gets an empty list instead of an
        /// error page.
        /// </summary>
        public ActionResult ViewAllColleges()
        {
            List<College> data = new List<College>();
            try
            {
                inter.Index(ref data);
            }
            catch(Exception r){}            
            return View(data);
        }

        /// <summary>
        /// A missing session value makes ToString throw, and the catch leaves the name empty, so
        /// the form is shown; any non-empty name skips straight to the edit page.
        /// </summary>
        public ActionResult sign_in()
        {
            string colName = "";
            try
            {
                colName = Session["colName"].ToString();
            }
            catch (Exception r) { }
            if (colName != "")
            {
                return RedirectToAction("update_college_data");
            }
            return View();
        }

        public ActionResult sign_up()
        {
            string colName = "";
            try
            {
                colName = Session["colName"].ToString();
            }
            catch (Exception r) { }
            if (colName != "")
            {
                return RedirectToAction("update_college_data");
            }
            return View();
        }

        public ActionResult updateAddmisionDate()
        {
            string date = Request["date"];
            string name = Session["colName"].ToString();
            inter.updateAdmissionDate(date, name);
            return RedirectToAction("update_college_data");
        }

        public ActionResult update_admission_date()
        {

            return View();
        }
        /// <summary>
        /// Uses the requested college name only when it matches the signed-in one
        /// (case-insensitively); otherwise, or if the parameter is absent, the session name is
        /// used, so only the signed-in college's data is loaded.
        /// </summary>
        public ActionResult update_college_data()
        {
            string name = "";
            try
            {
                name = Request["collegeName"].ToString();
                if (name.ToUpper() != Session["ColName"].ToString()) name = Session["ColName"].ToString();
            }
            catch (Exception x)
            {
                name = Session["ColName"].ToString();
            }
            name = name.ToUpper();

            College col = new College();
            inter.getCollegeData(name,ref col);
            return View(col);
        }

        public ActionResult add_merit_lists()
        {
            string name = Session["colName"].ToString();
            List<Degree> data = inter.getDegreesOfCollege(name);
            return View(data);
        }

        public ActionResult update_Merit_Lists()
        {
            string colName = Session["colName"].ToString();
            List<College_Degree> d = inter.getAllExistingDegreesOfCollege(colName);
            return View(d);
        }

        /// <summary>
        /// Reads form fields min, avg, max and fee; int.Parse throws on a missing or non-numeric
        /// value. The interface call takes them as max, avg, min, fee.
        /// </summary>
        public ActionResult updateDegreeToCollege()
        {
            int min =int.Parse( Request["min"]);
            int avg =int.Parse( Request["avg"]);
            int max =int.Parse( Request["max"]);
            int fee = int.Parse(Request["fee"]);
            string degreeName = Request["degree"];
            string colName = Session["colName"].ToString();
            inter.updategreeToCollege(max, avg, min, fee, degreeName, colName);
            return RedirectToAction("update_college_data");
        }

        /// <summary>
        /// The interface call here takes max, min, avg, fee, a different order from
        /// updategreeToCollege, and the average comes from the field named average.
        /// </summary>
        public ActionResult addDegreeToCollege()
        {
            int max = int.Parse(Request["max"]);
            int min = int.Parse(Request["min"]);
            int avg = int.Parse(Request["average"]);
            string degreeName = Request["degree"];
            string colName = Session["colName"].ToString();
            int fee = int.Parse(Request["fee"]);
            inter.addDegreeToCollege(max, min, avg, fee, degreeName, colName);
            return RedirectToAction("update_college_data");
        }

        /// <summary>
        /// An empty name redirects to the full list, and getID returning 0 is treated as no match
        /// and does the same.
        /// </summary>
        public ActionResult search()
        {
            string name = "";
            try
            {
                name = Request["collegeName"];
                name = name.ToUpper();
            }
            catch (Exception c) { }
            if(name == "")
            {
                return RedirectToAction("ViewAllColleges");
            }

            int id = inter.getID(name);
            if(id == 0)
            {
                return RedirectToAction("ViewAllColleges");
            }

            // Passes the id as the action value and the path as the controller value, relying on
            // the default route to join them into a URL that ends in the id.
            return RedirectToAction(id.ToString() ,"College/detail_view_of_college");
        }

        public ActionResult logout()
        {
            // An empty string rather than removal, so sign_in and sign_up see an empty name and
            // show their forms.
            Session["colName"] ="";
            return RedirectToAction("../Home");
        }

        /// <summary>
        /// Category comes from the form, and the name is forced to the session value so the posted
        /// data cannot rename another college; the city is lower-cased to match saveNewCollege.
        /// </summary>
        public ActionResult saveUpdatedData(College col)
        {
            col.CollegeRequest.Category = Request["Category"].ToString();
            col.CollegeRequest.Name = Session["colName"].ToString();
            col.CollegeRequest.City = col.CollegeRequest.City.ToLower();
            inter.saveUpdatedData(ref col);
            return RedirectToAction("update_college_data");
        }

        /// <summary>
        /// The id must parse as an int. With no degree rows, a single placeholder holding only the
        /// college is added and ViewBag.result is false, so the view still has the college to show.
        /// </summary>
        public ActionResult detail_view_of_college(string id)
        {
            List<College_Degree> data = inter.get_college_data(id);
            if (data.Count == 0)
            {
                College co = inter.getCollege(int.Parse(id));
                College_Degree c = new College_Degree();
                c.College_Id = int.Parse(id);
                c.College = co;
                ViewBag.result = false;
                data.Add(c);
            }
            else
            {
                ViewBag.result = true;
            }
            return View(data);
        }
    }
}
