/*
 * Draws a pie chart of how many colleges each city has. CreatePie groups the colleges by exact
 * city string, counts each group and returns the chart as PNG bytes; Index just returns its view.
 */
using EAD_Term_Project.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Helpers;
using System.Web.Mvc;

namespace EAD_Term_Project.Controllers
{
    public class DashBoardController : Controller
    {
        DashBoardInterface inter;
        public DashBoardController(DashBoardInterface i)
        {
            this.inter = i;
        }

        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// For cities lahore, lahore, karachi the labels are [lahore, karachi] and the values ["2",
        /// "1"]. Matching is case-sensitive, so city spellings that differ only in case show as
        /// separate slices.
        /// </summary>
        public ActionResult CreatePie()
        {
            List<College> cols = inter.getAllCollegs();
            List<string> citys = new List<string>();
            foreach(College c in cols)
            {
                if(!citys.Contains(c.CollegeRequest.City))
                {
                    citys.Add(c.CollegeRequest.City);
                }
            }
            List<CityCount> counts = new List<CityCount>();
            for(int i = 0; i < citys.Count; i++)
            {
                CityCount c = new CityCount();
                c.name = citys.ElementAt(i);
                // Rescans every college for each city, so the work grows with cities times
                // colleges.
                for(int io = 0; io < cols.Count;io++)
                {
                    if(cols.ElementAt(io).CollegeRequest.City.Equals(citys.ElementAt(i)))
                    {
                        c.count++;
                    }
                }
                counts.Add(c);
            }
            List<string> b = new List<string>();
            foreach(CityCount c in counts)
            {
                b.Add(c.count + "");
            }
            var chart = new Chart(width: 300, height: 200)
                .AddSeries(chartType: "pie",
                xValue: citys,
                yValues: b)
                .GetBytes("png");

            return File(chart, "image/bytes");
        }
    }
}
