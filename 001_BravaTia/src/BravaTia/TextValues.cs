/*
 * Two shared static strings that start empty and can be set from anywhere.
 */
namespace BravaTia
{
    public class TextValues
    {
    
        public TextValues()
        {

            
        }



        public static string TextValueA = "";

        public static string TextValueB = "";



    }
}
