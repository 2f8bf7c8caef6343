/*
 * Maps a measured size onto a numeric code by the band it falls in, using plain threshold checks.
 * Each method takes its input code or measurement and returns a replacement code, or the given
 * code or a fixed default when no band applies.
 */
using BravaTia.eTamkinhvaKhokinh;
using BravaTia.ThanhphanHecua;
namespace BravaTia
{
    public  class SizeCodes
    {
        /// <summary>
        /// Only code 411 is remapped; any other code comes back unchanged. The four bands are
        /// ≤400→412, 400–600→413, 600–700→414 and &gt;700→415, each upper bound inclusive. For
        /// example, size 650 gives 414. A NaN size matches no band and keeps 411.
        /// </summary>
        public static int MapWidthCode(int code, float size)
        {
            int result = code;
            if (code == 411 )
            {
                if (size <= 400)
                {
                    result = 412;
                }
                if (size > 400 && size <= 600)
                {
                    result = 413;
                }
                if (size > 600 && size <= 700)
                {
                    result = 414;
                }
                if (size > 700)
                {
                    result = 415;
                }
            }
            return result;
        }
        public static int MapMidWidthCode(int code,float length)
        {

            int result = code;
            // Both conditions are needed: a code other than 411, or a length below 450, is
            // returned as given.
            if (code == 411 && length >= 450)
            {
                result = 413;
            }
            return result;

        }

        /// <summary>
        /// Lengths up to 1000 keep defaultCode; above that the bands step every 200 up to 1600, so
        /// 1300 gives 703 and 1601 gives 705.
        /// </summary>
        public static int MapHeightCode(int defaultCode, float length)
        {
            int result = defaultCode;
            
            if (length > 1000 && length <= 1200)
            {
                result = 702;
            }
            if (length > 1200 && length <= 1400)
            {
                result = 703;
            }
            if (length > 1400 && length <= 1600)
            {
                result = 704;
            }
            if (length > 1600)
            {
                result = 705;
            }
            return result;
        }
        public static int HeightCodeAbove600(float size)
        {
            // 0 is returned for sizes of 600 or less, so callers get 0 rather than a code.
            int result = 0;
            
            if (size > 600 )
            {
                result = 701;
            }


            return result;
        }


        public static int MapLengthCode(float length)
        {
            // The starting value doubles as the result for NaN, which fails every comparison
            // below. For example, 2500 lands in the 2400–2600 band and gives 2654.
            int result = 2652;

            if (length <= 2200)
            {
                result = 2652;
            }
            if (length > 2200 && length <= 2400)
            {
                result = 2653;
            }
            if (length > 2400 && length <= 2600)
            {
                result = 2654;
            }
            if (length > 2600)
            {
                result = 2655;
            }
            return result;
        }
    }
    
}
