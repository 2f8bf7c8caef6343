/*
 * Holds company contact fields and a logo image, filled by ProfileLookup.GetCompanyInfo from the
 * first company-table row with the logo already rescaled.
 */
using System.Drawing;

namespace BravaTia.ThongsoTable
{
    public class CompanyInfo
    {
        public string Name;
        public string Address;
        public string Phone;
        public string Email;
        public string Website;
        public Image Logo;

        public CompanyInfo(string name, string address, string psdt, string email, string website, Image logo)
        {
            Name = name;
            Address = address;
            Phone = psdt;
            Email = email;
            Website = website;
            Logo = logo;
        }
    }
}
