/*
 * Link entity joining one College to one Degree, carrying that degree's result range and fee. The
 * nullable ids allow a row with either end unset.
 */
namespace EAD_Term_Project.Models
{
    using System;
    
    public partial class College_Degree
    {
        public int Id { get; set; }
        public Nullable<int> Degree_Id { get; set; }
        public Nullable<int> College_Id { get; set; }
        public Nullable<int> Max_Result { get; set; }
        public Nullable<int> Min_Result { get; set; }
        public Nullable<int> Average_Result { get; set; }
        public Nullable<int> Subject_Fees { get; set; }
    
        public virtual College College { get; set; }
        public virtual Degree Degree { get; set; }
    }
}
