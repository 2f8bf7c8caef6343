/*
 * Holds one production entry as two public fields, an integer quantity and a single-precision
 * measure, both set by the constructor.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using SmallMsg;
using RestSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DevComponents.DotNetBar.Controls;

namespace BravaTia.LaysolieuSanxuat_Hecua
{
    public class ProductionRecord {
        //public
        public int Quantity;
        public float Measure;

        //contructor
        public ProductionRecord(int quantity, float measure) {
            Quantity = quantity;
            Measure = measure;
        }
    }
}
