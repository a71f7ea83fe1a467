/*
 * Checks admin logins: match is true only when a stored admin has the same Name and Password.
 */
using System.Linq;

namespace EAD_Term_Project.Models
{
    public class AdminRepository : IAdminRepository
    {
        private ProjectDataBaseEntities3 db = new ProjectDataBaseEntities3();

        public bool match(Admin a)
        {
            return db.Admins.FirstOrDefault(m => m.Name == a.Name && m.Password == a.Password) != null;
        }
    }
}
