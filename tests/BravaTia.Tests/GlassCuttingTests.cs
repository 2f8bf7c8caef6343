using System.Collections.Generic;
using System.Linq;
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
            Assert.Equal(new List<float> { 300, 600 }, chosen.OrderBy(x => x).ToList());
        }
    }
}
