/*
 * Shared numeric increments and a small tolerance, kept as mutable static fields rather than
 * constants, so assigning one changes it for every reader.
 */
namespace BravaTia
{
    public class StepValues
    {
        public StepValues()
        {
           
        }

    
        public static int Step1 = 1;
        public static int Step2 = 2;
        public static int Step3 = 3;
        public static int Step4 = 1;
        public static int Step5 = 5;
        public static int Step10 = 10;
        public static int Step15 = 15;
        public static int Step30 = 30;

        public static float SmallStep = 0.1f;
        public static float HalfStep = 0.5f;
        public static float TinyStep = 0.01f;
        public static float UnitStep = 1f;
        public static float PercentScale = 100f;
        /// <summary>
        /// 1e-7 is finer than float precision for values above about 1, so it only separates small
        /// magnitudes.
        /// </summary>
        public static float Tolerance = 0.000000100f;
     
    }
}
