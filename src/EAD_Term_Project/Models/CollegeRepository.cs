/*
 * Data access for colleges and their degree offerings through one Entity Framework context per
 * repository instance. Most methods find a college by the Name of its linked CollegeRequest, then
 * read or edit the tracked entities and call SaveChanges. A First lookup with no match throws,
 * except in getID, getCollegeData and get_college_data, which catch the failure and fall back to a
 * default. A College_Degree row must be added by addDegreeToCollege before updategreeToCollege or
 * getRecordOfDegree can find it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace EAD_Term_Project.Models
{
    public class CollegeRepository : ICollegeInterface
    {
        /// <summary>
        /// Every method shares this context, so entities it loads stay tracked and a later
        /// SaveChanges writes any edits made to them.
        /// </summary>
        private ProjectDataBaseEntities3 db = new ProjectDataBaseEntities3();

        public College getCollege(int id)
        {
            College col = db.Colleges.First(m => m.Id == id);
            return col;
        }

        //Get College Id From Single Table

        public int getID(String name)
        {
            // Stays 0 when no college has that name or the query fails, so callers get 0 instead
            // of an exception.
            int id = 0;
            try
            {
            College col = db.Colleges.First(m => m.CollegeRequest.Name == name);
                id = col.Id;
            }
            catch (Exception e)
            {
                
            }
            return id;
        }





        //update college admission date

        public void updateAdmissionDate(String date, String name)
        {
            College col = db.Colleges.First(m => m.CollegeRequest.Name == name);
            // DateTime.Parse uses the current culture and throws FormatException on unreadable
            // text, so nothing is saved unless both the lookup and the parse succeed.
            col.CollegeRequest.Admission_Date = DateTime.Parse(date);
            db.SaveChanges();
        }

        //get Subject details

        public College_Degree getRecordOfDegree(String colName, String degree)
        {
            // Both the college name and the degree name must match, and it throws when that
            // college has no row for that degree.
            College_Degree degreeTemp = db.College_Degree.First(m => m.College.CollegeRequest.Name == colName && m.Degree.DegreeName == degree);
            return degreeTemp;
        }
        //update Degrees of College

        public void updategreeToCollege(int max, int average,int min, int fee, string degree, string colName)
        {
            var beCol = this.db.Colleges.First(m => m.CollegeRequest.Name == colName);
            var beDegree = this.db.Degrees.First(m => m.DegreeName == degree);
            int DegreeId = beDegree.Id;
            int CollegeId = beCol.Id;
            // Names are resolved to ids first, and then the existing link row is found. Here
            // average comes before min in the parameters, unlike in addDegreeToCollege.
            College_Degree degreeTemp=db.College_Degree.First(m => m.Degree_Id == DegreeId && m.College_Id == CollegeId);
            degreeTemp.Max_Result = max;
            degreeTemp.Min_Result = min;
            degreeTemp.Average_Result = average;
            degreeTemp.Subject_Fees = fee;
            db.SaveChanges();
        }


        //Add Degree Controller (AddDegree method)
        public void addDegreeToCollege(int max,int min,int average, int fee, string degree, string colName)
        {
            College_Degree newDegree=new College_Degree();
            // Both lookups run before the Add, so an unknown college or degree name throws and
            // nothing is inserted.
            var beCol = this.db.Colleges.First(m => m.CollegeRequest.Name == colName);
            var beDegree = this.db.Degrees.First(m => m.DegreeName == degree);
            newDegree.Degree_Id = beDegree.Id;
            newDegree.College_Id = beCol.Id;
            newDegree.Average_Result = average;
            newDegree.Min_Result = min;
            newDegree.Max_Result = max;
            newDegree.Subject_Fees = fee;

            db.College_Degree.Add(newDegree);

            db.SaveChanges();
        }

        //get existing degrees of college

        public List<College_Degree> getAllExistingDegreesOfCollege(String name)
        {
            College colTemp = db.Colleges.First(m => m.CollegeRequest.Name == name);
            int id = colTemp.Id;
            List<College_Degree> degree = this.db.College_Degree.Where(m => m.College_Id == id).ToList();
           

            return degree;
        }



        //Get Those Degrees which are not associated with the college currently
        public List<Degree> getDegreesOfCollege(String name)
        {
            // Starts from every Degree and drops those already linked to the named college. For
            // example, with degrees A, B and C and the college linked to B, it returns A and C. An
            // unknown name yields all degrees.
            List<College_Degree> degrees = this.db.College_Degree.Where(m => m.College.CollegeRequest.Name == name).ToList();
            List<Degree> degreesHolder = this.db.Degrees.ToList();
            List<Degree> NotInCollege = new List<Degree>();

            // NotInCollege is a copy used only for iterating, so removing from degreesHolder
            // inside the loops does not change the list being enumerated.
            foreach (Degree d in degreesHolder)
            {
                NotInCollege.Add(d);
                
            }
            foreach(College_Degree col in degrees)
            {
                foreach(Degree d in NotInCollege)
                {
                    if(d.DegreeName == col.Degree.DegreeName)
                    {
                        degreesHolder.Remove(d);
                    }
                }
            }
            
            return degreesHolder;
        }

        //Save update data(update Data Controller)
        public void saveUpdatedData(ref College col) 
        {
            // Only Password, Address, Category, City and Description are copied onto the stored
            // record found by name. Name, Picture, Admission_Date, Year and Added keep their
            // stored values.
            string name = col.CollegeRequest.Name;
            CollegeRequest tempCol = this.db.CollegeRequests.First(m => m.Name == name);
                  
            tempCol.Password = col.CollegeRequest.Password;
            tempCol.Address = col.CollegeRequest.Address;
            tempCol.Category = col.CollegeRequest.Category;
            tempCol.City = col.CollegeRequest.City;
            tempCol.Description = col.CollegeRequest.Description;
            db.SaveChanges();
        }
        public void getCollegeData(String name,ref College col) {
            try
            {
                // If no college matches, the exception is swallowed and col keeps whatever the
                // caller passed in.
                col = this.db.Colleges.First(m => m.CollegeRequest.Name == name);
                
            }
            catch (Exception e) { }
        }

        //for upload image

        public void saveImage(ref CollegeRequest colSub)
        {
            string name = colSub.Name;
            CollegeRequest temp = db.CollegeRequests.First(m => m.Name == name);
            // Only Picture is copied from the submitted request onto the stored one with the same
            // name.
            temp.Picture = colSub.Picture;
            db.SaveChanges();
        }


        //check college existance from the college added by admin
        public bool checkCollegeName(String name)
        {
            // Returns true when no college uses the name yet and false when one does.
            List<College> ls = this.db.Colleges.Where(m => m.CollegeRequest.Name == name).ToList();
            if (ls.Count != 0)
            {
                return false;
            }
            return true;
        }

        //Validation Controller
        public bool validateCollege(String colName, String pass,ref College_Degree col1)
        {
            // Name and password must both match. On success the first match goes into
            // col1.College, so col1 must already be a non-null object.
            List<College> col = this.db.Colleges.Where(m => m.CollegeRequest.Name == colName && m.CollegeRequest.Password == pass).ToList();
            if (col.Count() != 0)
            {
                 col1.College = col.ElementAt(0);
                return true;
            }
            return false;
        }


        //index contoller

        public void Index(ref List<College> ls)
        {
            ls = this.db.Colleges.ToList();
        }


        // To display College Data in detail (get data display)

        public List<College_Degree> get_college_data(string id)
        {
            List<College_Degree> ls = new List<College_Degree> ();
            try
            {
                // The id arrives as text. For example, "7" returns the rows with College_Id 7,
                // while "abc" fails to parse and returns the empty list.
                int idd = int.Parse(id);
                ls = this.db.College_Degree.Where(m => m.College_Id == idd).ToList();
                return ls;

            }
            catch (Exception e)
            {
              return ls;
            }

  }

        //save new college

        public int  saveNewCollege(ref CollegeRequest colSub)
        {
            colSub.Added = "no";
            db.CollegeRequests.Add(colSub);
            db.SaveChanges();
            string name = colSub.Name;
            // Reads the record back by name to get its generated Id. If several requests share
            // that name, First may return another record's Id.
            CollegeRequest col = db.CollegeRequests.First(m => m.Name == name);

            return col.Id;
        }
       

    }
}
