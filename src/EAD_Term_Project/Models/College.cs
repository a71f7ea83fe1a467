/*
 * Represents a college linked to its registration request and to its degree rows.
 */
namespace EAD_Term_Project.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class College
    {
        public College()
        {
            // Starts with an empty set, so College_Degree is not null on new instances.
            this.College_Degree = new HashSet<College_Degree>();
        }
    
        public int Id { get; set; }
        public Nullable<int> Request_Id { get; set; }
    
        public virtual ICollection<College_Degree> College_Degree { get; set; }
        public virtual CollegeRequest CollegeRequest { get; set; }
    }
}
