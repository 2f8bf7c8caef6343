/*
 * Shared drawing defaults, all static and mutable: a style size, style codes, an offset and two
 * brushes in DrawStyles, and spacing and margin defaults in DefaultDimensions.
 */
using System.Drawing;

namespace BravaTia
{
    public class DrawStyles
    {
        public DrawStyles()
        {
           
        }
        public static int StyleSize = 8;



        /// <summary>
        /// Each brush is one shared instance; disposing it would break every later user.
        /// </summary>
        public static SolidBrush SnowBrush = new SolidBrush(Color.Snow);

        public static int StyleCodeA = 1;

        
        public static int StyleCodeB = 0;

        public static int StyleCodeC = 0;

        public static SolidBrush OrangeBrush = new SolidBrush(Color.Orange);

        public static float BaseOffset = 0;

    }
    public class DefaultDimensions
    {
        public DefaultDimensions()
        {
           
        }
        public static float DefaultSpacing = 50f;
        public static int DefaultMargin = 10;
    }
}
