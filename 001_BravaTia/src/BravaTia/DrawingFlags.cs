/*
 * Eight shared static switches for drawing; each starts false until some code sets it, and the
 * empty constructor adds nothing.
 */
namespace BravaTia
{
    public class DrawingFlags
    {
        public static bool FlagA;
        public static bool FlagB;
        public static bool FlagC;
        public static bool FlagD;
        public static bool FlagE;
        public static bool FlagF;
     
        public static bool FlagG;
        public static bool FlagH;
        public DrawingFlags()
        {
          
            
        }
    }
}
