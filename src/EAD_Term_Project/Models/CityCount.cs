/*
 * Holds a city name with its college count, as used by the dashboard's pie chart.
 */
using System.Web;

namespace EAD_Term_Project.Models
{
    public class CityCount
    {
        public CityCount()
        {

        }
        public CityCount(string name, int count)
        {
            this.name = name;
            this.count = count;
        }
        public string name { get; set; }
        public int count { get; set; }
    }
}
