/*
 * Holds three float coordinate lists, keeping each value only once, in order of first appearance.
 */
using System.Collections.Generic;
using System.Linq;

namespace BravaTia.SulyBanve
{ 
    public class PointSet
    {
        public List<float> XValues;
        public List<float> YValues;
        public List<float> LevelValues;
        /// <summary>
        /// Leaves all three lists null.
        /// </summary>
        public PointSet() { }

        public PointSet(List<float> xValues, List<float> yValues, List<float> levelValues)
        {
            // Distinct throws if a passed list is null.
            XValues = xValues.Distinct().ToList();
            YValues = yValues.Distinct().ToList();
            LevelValues = levelValues.Distinct().ToList();
        }
    }
}
