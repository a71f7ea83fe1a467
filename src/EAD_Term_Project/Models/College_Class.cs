/*
 * Plain holder for a college's id, name and address.
 */
using System.Web;

namespace EAD_Term_Project.Models
{
    public class College_Class
    {
        public int id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
    }
}
