/*
 * Handles the student search: college stores the chosen category in the session, filter runs the
 * query, and college_lists shows the result.
 */
using EAD_Term_Project.Models;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace EAD_Term_Project.Controllers
{
    public class StudentController : Controller
    {
        IStudentInterface inter;
        public StudentController(IStudentInterface i)
        {
            this.inter = i;
        }
        /// <summary>
        /// Needs college to have run first, since Session["college_cetegory"] is read
        /// unconditionally. An empty fees field becomes 0, and the city is lower-cased to match how
        /// cities are saved.
        /// </summary>
        public ActionResult filter()
        {
            string fees = Request["fees"];
            int feesINT = 0;
            if (fees != "")
            {
                feesINT = int.Parse(fees);
            }
            string domain = Request["domain"];
            string city = Request["city"];
            string marks = Request["marks"];
            string college = Session["college_cetegory"].ToString();
            List<College_Degree> data = new List<College_Degree>();
            city = city.ToLower();
            inter.filter(domain, city, marks,college, feesINT, ref data);

            // Results go into the session and the browser is redirected, so college_lists reads
            // them back from the session rather than from the request.
            Session["domain"] = domain;
            Session["college_list"] = data;
            return RedirectToAction("college_lists");
        }
        /// <summary>
        /// A missing collegeName is stored as an empty string, so filter can later read the session
        /// key without it being null.
        /// </summary>
        public ActionResult college()
        {
            string collegeName = Request["collegeName"];
            if(collegeName == null)
            {
                collegeName = "";
            }
            Session["college_cetegory"] = collegeName;
            ViewBag.name = collegeName;
            List<Degree> d = inter.getAllDegrees();
            return View(d);
        }
        public ActionResult college_lists()
        {
            string domain = Session["domain"].ToString();
            List<College_Degree> data = (List<College_Degree>)Session["college_list"];
            ViewBag.domain = domain;
            return View(data);
        }

    }
}
