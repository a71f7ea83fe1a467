/*
 * Client account record; ClientRepository looks clients up by Email.
 */
namespace EAD_Term_Project.Models
{
    public partial class Client
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
    }
}
