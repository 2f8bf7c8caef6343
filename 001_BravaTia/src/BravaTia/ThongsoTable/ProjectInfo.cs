/*
 * Holds the general project fields read by ProfileLookup.GetProjectInfo from the first
 * project-table row.
 */
namespace BravaTia.ThongsoTable
{
    public class ProjectInfo
    {
        public string ProjectName;
        public string BuildingName;
        public string ProfileName;
        /// <summary>
        /// Filled from the mamauProfile column through Convert.ToInt32.
        /// </summary>
        public int ProfileColor;
        /// <summary>
        /// Filled from the madskinh column, the same key GetGlassSpec filters on.
        /// </summary>
        public int GlassCode;
        public string Phone;
        public string Email;
        public string Address;

        public ProjectInfo(string projectName, string buildingName, string profileName, int profileColor, int glassCode, string phone, string email, string address)
        {
            ProjectName = projectName;
            BuildingName = buildingName;
            ProfileName = profileName;
            ProfileColor = profileColor;
            GlassCode = glassCode;
            Phone = phone;
            Email = email;
            Address = address;
        }
    }
}
