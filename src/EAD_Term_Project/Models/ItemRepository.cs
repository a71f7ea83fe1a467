/*
 * Stores items and reads them back; clothes and watches filter on exact Category values, and match
 * fetches one item by id.
 */
using System.Collections.Generic;
using System.Linq;

namespace EAD_Term_Project.Models
{
    public class ItemRepository : IitemRepository
    {
        private ProjectDataBaseEntities3 db = new ProjectDataBaseEntities3();

        public void save(Item i)
        {
            db.Items.Add(i);
            db.SaveChanges();
        }

        public List<Item> clothes()
        {
            return db.Items.Where(m => m.Category == "clothing").ToList();
        }

        public List<Item> watches()
        {
            return db.Items.Where(m => m.Category == "watch").ToList();
        }

        public Item match(int id)
        {
            // If no item has that id, First throws InvalidOperationException instead of returning
            // null.
            return db.Items.First(m => m.Id == id);
        }
    }
}
