/*
 * Declares a dashboard contract that returns all colleges.
 */
using System.Collections.Generic;

namespace EAD_Term_Project.Models
{
    public interface DashBoardInterface
    {
        List<College> getAllCollegs();
    }
}
