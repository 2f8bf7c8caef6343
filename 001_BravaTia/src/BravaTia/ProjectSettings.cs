/*
 * Static project and product settings with default values, plus two shared objects, ThongsoInfo
 * and ApiClient, that stay null until some code assigns them. Every field is mutable and reached
 * through the class itself, so a change made anywhere holds for all later readers.
 */
using BravaTia.Api;
using BravaTia.ThongsoTable;

namespace BravaTia
{
    public class ProjectSettings
    {
        public static MaterialProfile ThongsoInfo;
        public static SyncResult ApiClient;

        public ProjectSettings()
        {
           
        }




        public static string SettingTextA = "";
        public static string ProductCodeA = "HF62";
        public static string ProductCodeB = "HF62";

        public static string SettingTextB = "";
        public static string ClientKey = "xxx";
     
        public static string SettingTextC = "abc";
      
        public static string ApiKey = "YOUR_API_KEY";
        public static bool IsActivated = false;
       
        /// <summary>
        /// DefaultWidth and DefaultHeight start equal, giving a square default.
        /// </summary>
        public static int DefaultWidth = 400;
        public static int DefaultHeight = 400;
   
        public static int FrameCount = 2;

        public static string ProfileName = "Xingfa";
        public static int ProfileIndex = 1;
        public static float NudgeStep = 20;
        public static string ModelCode = "C3300";
        public static float OffsetX = 0;
        public static float OffsetY = 0;
        public static string SettingTextD = "";
        public static float DefaultSashSize = 50f;
    }
}
