/*
 * Holds a degree's max, min, average and fee as strings. The four-argument constructor converts
 * ints with ToString, so 85 becomes "85".
 */
using System.Web;

namespace EAD_Term_Project.Models
{
    public class degreeDetail
    {
        public degreeDetail()
        {

        }
        public degreeDetail(int max,int min,int avg,int fee)
        {
            this.max = max.ToString();
            this.min = min.ToString();
            this.avg = avg.ToString();
            this.fee = fee.ToString();

        }
        public string max { get; set; }
        public string min { get; set; }
        public string avg { get; set; }
        public string fee { get; set; }
    }
}
