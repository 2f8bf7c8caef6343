using BravaTia.DuongHinhhoc;
using BravaTia.ThietBi;
using BravaTia.ThuocTinh;
using dllStaticClass;
using System.CodeDom;
using static BravaTia.SulyDuonghinhhoc.SlopeLines;
using static BravaTia.SulyDuonghinhhoc.PolygonFactory;

namespace BravaTia.Sulythietke
{
    public partial class DoorOutlineBuilder2
    {
    }
}
