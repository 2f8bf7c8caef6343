/*
 * Seven shared static view switches, each false until some code sets it; the empty constructor
 * adds nothing.
 */
namespace BravaTia
{
    public class ViewFlags
    {
        public static bool FlagA;
        public static bool FlagB;
        public static bool FlagC;
        public static bool FlagD;
        public static bool FlagE;
        public static bool FlagF;
        public static bool FlagG;
        public ViewFlags()
        {
           
            
        }
    }
}
