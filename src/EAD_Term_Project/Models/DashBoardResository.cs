/*
 * Reads all colleges for the dashboard through its own context. Any query failure is swallowed,
 * and an empty list is returned instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace EAD_Term_Project.Models
{
    public class DashBoardResository : DashBoardInterface
    {
        private ProjectDataBaseEntities3 db = new ProjectDataBaseEntities3();
        public List<College> getAllCollegs()
        {

            List<College> colleges= new List<College>();
            try
            {
                 colleges = (from clg in db.Colleges
                                     select clg).ToList();
                // Returns here on success, so the later return runs only after a caught exception.
                return colleges;

            }
            catch (Exception e)
            {

            }
            return colleges;
        }
    }
}
