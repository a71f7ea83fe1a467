/*
 * Lets students list degrees and narrow college-degree records by category, degree name, city,
 * minimum result and fee. filter builds its result in the caller's list in three passes, adding
 * then removing entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace EAD_Term_Project.Models
{
    public class StudentRepository : IStudentInterface
    {
        /// <summary>
        /// One context per repository instance, shared by both methods.
        /// </summary>
        ProjectDataBaseEntities3 db = new ProjectDataBaseEntities3();
        public List<Degree> getAllDegrees()
        {
            List<Degree> ls = new List<Degree>();
            try
            {
                ls = db.Degrees.ToList();
            }
            catch (Exception ex) { }
            return ls;
        }
        /// <summary>
        /// Results are appended to ls2, so entries already in it also face the later filters.
        /// </summary>
        public void filter(string domin,string city,string marks,string cetegory,int fees,ref List<College_Degree> ls2)
        {
            int mark = 0;
            // Only city is lowercased, so it matches only stored City values that are already
            // lowercase.
            city = city.ToLower();
            List<College_Degree> ls = db.College_Degree.ToList();
            // An empty marks string leaves mark at 0, so only degrees with Min_Result of 0 or less
            // pass. Non-numeric text makes Parse throw.
            if (marks != "")
            {
                mark = Int32.Parse(marks);
            }
            foreach (College_Degree i in ls)
            {
                if (cetegory != "")
                {
                    if (i.College.CollegeRequest.Category.Equals(cetegory))
                        ls2.Add(i);
                }
                else
                    ls2.Add(i);

            }
            // Removing from ls2 while enumerating it would throw, so each pass iterates a copy.
            List<College_Degree> ls3 = new List<College_Degree>();
            foreach (College_Degree x in ls2)
                ls3.Add(x);
            foreach(College_Degree x in ls3)
            {
                if (x.Degree.DegreeName != domin)
                    ls2.Remove(x);
            }
            ls3.Clear();
            foreach (College_Degree x in ls2)
                ls3.Add(x);
            foreach(College_Degree x in ls3)
            {

                // A fees value of 0 means no fee limit. With fees 50000, a degree costing 60000 is
                // removed.
                if (fees != 0)
                {
                    if (x.College.CollegeRequest.City != city || (x.Subject_Fees > fees || x.Min_Result > mark))
                        ls2.Remove(x);

                }
                else
                {
                    if (x.College.CollegeRequest.City != city || x.Min_Result > mark)
                        ls2.Remove(x);
                }
                    


            }



        }
    }
}
