/*
 * Checks two packing helpers against hand-worked cases. The first fills one 1000-wide sheet from
 * four glass pieces, charging a blade width of 5 per piece. The second shares seven like items
 * over batches of at most two, once for glass panes and once for priced profile bars.
 */
using System.Collections.Generic;
using System.Linq;
using BravaTia.eTamkinhvaKhokinh;
using BravaTia.fSulyCatkinh;
using Xunit;

namespace BravaTia.Tests
{
    public class GlassCuttingTests
    {
        [Fact]
        public void FillSheetGreedilyKeepsOneBladeWidthPerPieceWithinTheSheet()
        {
            var pieces = new List<float> { 600, 300, 450, 250 };
            List<float> chosen = CuttingOptimizer.FillSheetGreedily(pieces, 1000, 4, 5);
            Assert.True(chosen.Sum() + 5 * chosen.Count <= 1000);
            // Of the four pieces, 600 and 300 take 900 plus two widths of 5, which is 910 in all.
            // 600 with 450 would need 1060, and adding 250 to the chosen pair would need 1165.
            Assert.Equal(new List<float> { 300, 600 }, chosen.OrderBy(x => x).ToList());
        }

        [Fact]
        public void LikePiecesAreSharedEvenlyOverTheBatches()
        {
            // Seven like pieces in batches of two: four batches, none left empty.
            List<Component> panes = Enumerable.Repeat(new Component(500, 400, "K1"), 7).ToList();
            Assert.Equal(new[] { 2, 2, 2, 1 }, GlassCuttingPlanner.SplitIntoBatches(panes, 2).Select(b => b.Count));
            List<eProfilevaPhoi.PricedPart> bars = Enumerable.Repeat(new eProfilevaPhoi.PricedPart(1200, 45, 45, default(Fit), "Khung bao", 1, "K1", 1, 1, ""), 7).ToList();
            Assert.Equal(new[] { 2, 2, 2, 1 }, fSulycat_Profile.ItemListHelper.SplitIntoBatches(bars, 2).Select(b => b.Count));
        }
    }
}
