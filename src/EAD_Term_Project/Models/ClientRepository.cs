/*
 * Stores and checks client accounts: found tells whether an email is already stored, save inserts
 * and commits a client at once, and match checks an email and password pair.
 */
using System.Linq;

namespace EAD_Term_Project.Models
{
    public class ClientRepository : IClientRepository
    {
        private ProjectDataBaseEntities3 db = new ProjectDataBaseEntities3();

        public bool found(Client c)
        {
            return db.Clients.FirstOrDefault(m => m.Email == c.Email) != null;
        }

        public void save(Client c)
        {
            db.Clients.Add(c);
            db.SaveChanges();
        }

        public bool match(Client c)
        {
            return db.Clients.FirstOrDefault(m => m.Email == c.Email && m.Password == c.Password) != null;
        }
    }
}
