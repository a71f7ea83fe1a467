/*
 * Shop item record; its Category decides whether ItemRepository lists it among clothes or watches.
 */
namespace EAD_Term_Project.Models
{
    public partial class Item
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int Price { get; set; }
        public string Category { get; set; }
        public string PicName { get; set; }
        public string PicPath { get; set; }
    }
}
