/*
 * Entity for a named degree, holding the College_Degree rows that link it to colleges, which start
 * as an empty set.
 */
namespace EAD_Term_Project.Models
{
    using System.Collections.Generic;
    
    public partial class Degree
    {
        public Degree()
        {
            this.College_Degree = new HashSet<College_Degree>();
        }
    
        public int Id { get; set; }
        public string DegreeName { get; set; }
    
        public virtual ICollection<College_Degree> College_Degree { get; set; }
    }
}
