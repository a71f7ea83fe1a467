/*
 * Declares the college-side operations: validating a college login, submitting and imaging
 * registration requests, loading and saving college profiles, and managing the degrees a college
 * offers with their result bounds and fees. Many methods identify the college by name, while
 * getCollege and getID work with its numeric id.
 */
using System;
using System.Collections.Generic;

namespace EAD_Term_Project.Models
{
    public interface ICollegeInterface
    {
        void Index(ref List<College>ls);
       
        
 
        /// <summary>
        /// On success an implementation can hand the matching college-degree record back through
        /// col1.
        /// </summary>
        bool validateCollege(string colName, string pass, ref College_Degree col1);
        
        int saveNewCollege(ref CollegeRequest colSub);
       
        void saveImage(ref CollegeRequest colSub);
        
        void getCollegeData(string name, ref College col);
       
        void saveUpdatedData(ref College col);
        
        List<College_Degree> get_college_data(string id);
        
        bool checkCollegeName(string name);
        
        List<Degree> getDegreesOfCollege(string name);
       
        /// <summary>
        /// Arguments run max, min, average, fee here.
        /// </summary>
        void addDegreeToCollege(int max, int min, int average, int fee, string degree, string colName);
       
        List<College_Degree> getAllExistingDegreesOfCollege(string name);
       
        /// <summary>
        /// Arguments run max, average, min, fee here, unlike addDegreeToCollege, so callers must
        /// match each order.
        /// </summary>
        void updategreeToCollege(int max, int average, int min, int fee, string degree, string colName);
       
        int getID(string name);
      
        College_Degree getRecordOfDegree(string colName, string degree); 
       
        College getCollege(int id);

        void updateAdmissionDate(string date, string name);
    }
}
