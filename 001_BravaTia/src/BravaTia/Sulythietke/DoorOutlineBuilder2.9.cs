using BravaTia.DuongHinhhoc;
using System.CodeDom;
using static BravaTia.SulyDuonghinhhoc.SlopeLines;
using static BravaTia.SulyDuonghinhhoc.PolygonFactory;

namespace BravaTia.Sulythietke
{
    public partial class DoorOutlineBuilder2
    {
    }
}
