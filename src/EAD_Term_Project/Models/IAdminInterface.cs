/*
 * Declares the admin-side operations: listing and describing colleges, approving or deleting
 * college requests, saving admins and degrees, and checking admin names, emails and passwords. The
 * boolean Check and validate methods answer existence or match questions for a name, email or
 * password.
 */
using System;
using System.Collections.Generic;

namespace EAD_Term_Project.Models
{
    public interface IAdminInterface
    {
    
        /// <summary>
        /// Takes the list by ref, so an implementation may fill it or replace it for the caller.
        /// </summary>
        void Index(ref List<College> ls);
        
        List<College_Degree> description(int id);
        
        void deleteCollege(CollegeRequest col);
        
        void updateCollege(CollegeRequest col);

        void save(ref Admin a);

      
        /// <summary>
        /// adminName selects the account whose data goes into the caller's Admin.
        /// </summary>
        void after_login (ref Admin a,string adminName);

        bool saveNewAdminPassword (string oldPass,string newPass,string adminName);

        bool CheckAdminName(string name);

        bool CheckAdminEmail(string email);

        bool CheckAdminPassword(string pass, string adminName);

        bool CheckAdminUserNameAndPassword(string name,string pass);

     

        void saveDegree (ref Degree d);
        
        bool validateDegree(string degreeName);

        List<College> getAllColleges();
        List<CollegeRequest> getAllRequests();

        void saveRequest(int id);
        College getCollege(int id);
        void deleteRequest(int id);

    }
}
