/*
 * Declares the student search over college degrees and the degree list.
 */
using System.Collections.Generic;

namespace EAD_Term_Project.Models
{
    public interface IStudentInterface
    {
        
        void filter(string domin, string city,string marks,string cetegory,int fees,ref List<College_Degree>ls2);

        List<Degree> getAllDegrees();
    }
}
