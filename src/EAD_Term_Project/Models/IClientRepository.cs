/*
 * Contract for client lookup, creation and login checks, implemented by ClientRepository.
 */
namespace EAD_Term_Project.Models
{
    public interface IClientRepository
    {
        bool found(Client c);
        void save(Client c);
        bool match(Client c);
    }
}
