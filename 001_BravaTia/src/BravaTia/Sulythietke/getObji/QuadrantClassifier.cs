/*
 * Reports which of four quadrants a circle's center lies in, relative to an element's center.
 */
using BravaTia.SulyToado;
using BravaTia.ThanhphanBanve;
using BravaTia.ThanhphanHecua;
using System.Windows.Forms;

namespace BravaTia.Sulythietke.getObji
{
    public class QuadrantClassifier
    {
        public static Anchor ClassifyQuadrant(DoorElement element, CircleShape circle)
        {
            Anchor side = Anchor.Unset;
            // Ties on X go to eTraitren or eTraiduoi, and ties on Y go to eTraitren or ePhaitren.
            // Unset is returned only when a coordinate is NaN, because then no comparison holds.
            if (circle.Center.X <= element.Center.X)
            {
                if (circle.Center.Y <= element.Center.Y) side = Anchor.eTraitren;
                if (circle.Center.Y > element.Center.Y) side = Anchor.eTraiduoi;
            }
            else if (circle.Center.X > element.Center.X)
            {
                if (circle.Center.Y <= element.Center.Y) side = Anchor.ePhaitren;
                if (circle.Center.Y > element.Center.Y) side = Anchor.ePhaiduoi;
            }
            return side;
        }
    }
}
