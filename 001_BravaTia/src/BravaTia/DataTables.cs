/*
 * Holds the program's shared in-memory tables and the paths of its local data files as static
 * fields, so any code can read or fill them without creating an instance. Every table is created
 * empty, with no columns or rows, when the class is first used, so whatever loads a table must add
 * its columns and rows before readers rely on them. The paths are built at that same moment from
 * the folder of the running executable.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace BravaTia
{
    public class DataTables
    {
        /// <summary>
        /// Empty constructor; all members are static, so instances carry no state.
        /// </summary>
        public DataTables()
        {
            

        }


        /// <summary>
        /// Fields are not readonly, so code may replace a table outright, and anyone holding the
        /// old reference keeps the old object.
        /// </summary>
        public static DataTable Table01 = new DataTable();
        public static DataTable Table02 = new DataTable();
        public static DataTable Table03 = new DataTable();
        public static DataTable Table04 = new DataTable();
        public static DataTable Table05 = new DataTable();
        public static DataTable Table06 = new DataTable();
       
        public static DataTable Table07 = new DataTable();


        public static DataTable Table08 = new DataTable();
        public static DataTable Table09 = new DataTable();
        public static DataTable Table10 = new DataTable();
        public static DataTable Table11 = new DataTable();
        public static DataTable Table12 = new DataTable();
        public static DataTable Table13 = new DataTable();
        public static DataTable Table14 = new DataTable();
        public static DataTable Table15 = new DataTable();

    


        public static DataTable Table16 = new DataTable();
        public static DataTable Table17 = new DataTable();

        public static DataTable Table18 = new DataTable();

        public static DataTable Table19= new DataTable();

        
        /// <summary>
        /// Named apart from the numbered tables but created the same way, empty.
        /// </summary>
        public static DataTable MaProfileVaTable = new DataTable();
        public static DataTable Table20 = new DataTable();
        public static DataTable ProfileTable = new DataTable();

    
        public static DataTable Table21 = new DataTable();
        public static DataTable Table22 = new DataTable();
       
        public static DataTable Table23 = new DataTable();
        
        public static DataTable Table24 = new DataTable();
        
        public static DataTable Table25 = new DataTable();
        
        public static DataTable Table26 = new DataTable();
        public static DataTable Table27 = new DataTable();
      
        public static DataTable Table28 = new DataTable();
        public static DataTable Table29 = new DataTable();
        
        public static DataTable Table30 = new DataTable();
        public static DataTable Table31 = new DataTable();
        public static DataTable Table32 = new DataTable();
       

        public static DataTable Table33 = new DataTable();
        public static DataTable Table34 = new DataTable();
        public static DataTable Table35 = new DataTable();


        public static DataTable Table36 = new DataTable();


        /// <summary>
        /// Application.StartupPath is read when the class initializes, so each path sits beside the
        /// executable whatever the current working directory is.
        /// </summary>
        public static string ThongsoDbPath = Path.Combine(Application.StartupPath, "thongtinDN.dbdo");  
        public static string TordaToDbPath = Path.Combine(Application.StartupPath, "TordaTo.dbdo"); 
        public static string CommonDataDbPath = Path.Combine(Application.StartupPath, "datadungchung.dbdo");  
        public static string ColorDataDbPath = Path.Combine(Application.StartupPath, "datamau.dbdo"); 
         

    }
}
