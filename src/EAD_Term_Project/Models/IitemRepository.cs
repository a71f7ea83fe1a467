/*
 * Contract for storing items, listing them by category and fetching one by id.
 */
using System.Collections.Generic;

namespace EAD_Term_Project.Models
{
    public interface IitemRepository
    {
        void save(Item i);
        List<Item> clothes();
        List<Item> watches();
        Item match(int id);
    }
}
