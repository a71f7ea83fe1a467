/*
 * Contract for admin login checks, served by AdminRepository through RepositoryResolver.
 */
namespace EAD_Term_Project.Models
{
    public interface IAdminRepository
    {
        bool match(Admin a);
    }
}
