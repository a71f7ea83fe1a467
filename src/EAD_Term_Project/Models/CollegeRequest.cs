/*
 * Entity for a college's submitted account and profile: login name and password, location,
 * picture, description, admission date and an Added marker.
 */
namespace EAD_Term_Project.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class CollegeRequest
    {
        public CollegeRequest()
        {
            // Starts with an empty Colleges set so that adding to it never meets null.
            this.Colleges = new HashSet<College>();
        }
    
        public int Id { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string Password { get; set; }
        public string Category { get; set; }
        public string Picture { get; set; }
        public string Description { get; set; }
        public string Name { get; set; }
        public Nullable<System.DateTime> Admission_Date { get; set; }
        public string Year { get; set; }
        public string Added { get; set; }
    
        public virtual ICollection<College> Colleges { get; set; }
    }
}
