/*
 * Builds two-line Vietnamese messages about mistakes in drawing dimensions and angles and stores
 * them in the SizeMessages list on C_TabThietke.ProfilePresetDialog. Every method goes through
 * SetMessages, so each call replaces the messages stored before.
 */
using System.Windows.Forms;

namespace BravaTia
{
    public class DrawingMessages
    {
        /// <summary>
        /// Puts the same text in both slots, keeping the list at two entries.
        /// </summary>
        public static void loiStr(string pstrLoi)
        {
            SetMessages(pstrLoi, pstrLoi);
        }


        /// <summary>
        /// Text says the chosen object is not an arc, so no arc dimension can be drawn.
        /// </summary>
        public static void ShowArcDimensionError()
        {
            string msg1 = " 1. Bạn chọn vẽ kích thước chưa đúng. Đối tượng chọn không phải cung tròn !";
            string msg2 = " 2. Bạn hãy chọn đúng cung tròn để vẽ kích thước !";
             SetMessages(msg1, msg2);
        }



        /// <summary>
        /// The second line tells the user the two chosen points must be more than 1 mm apart.
        /// </summary>
        public static void ShowDimensionSelectionError()
        {
            string msg1 = " 1. Bạn chọn vẽ kích thước chưa đúng !";
            string msg2 = " 2. Để vẽ được kích thước bạn phải" +
                                    " chọn hai điểm có chiều dài > 1mm !";
            SetMessages(msg1, msg2);
        }
        /// <summary>
        /// The three angle errors share the same second line and differ only in the first.
        /// </summary>
        public static void ShowAngleParallelError()
        {
            string msg1 = " 1. Hai đoạn thẳng hiện tại song song không thể vẽ được góc! ";
            string msg2 = " 2. Để vẽ được góc bạn vui lòng chọn lần"+
                                 " lượt 2 đoạn thẳng không được song song với nhau, hoặc cung tròn với đoạn thẳng cắt nhau!";
            SetMessages(msg1, msg2);
        }
        public static void ShowAngleNoIntersectError()
        {
            string msg1 = " 1. Đường thẳng và cung tròn bạn chọn không cắt nhau không thể vẽ góc! ";
            string msg2 = " 2. Để vẽ được góc bạn vui lòng chọn lần" +
                                 " lượt 2 đoạn thẳng không được song song với nhau, hoặc cung tròn với đoạn thẳng cắt nhau!";
            SetMessages(msg1, msg2);
        }
        public static void ShowAngleArcsError()
        {
            string msg1 = " 1. Hai cung tròn không hỗ trợ vẽ góc! ";
            string msg2 = " 2. Để vẽ được góc bạn vui lòng chọn lần" +
                                 " lượt 2 đoạn thẳng không được song song với nhau, hoặc cung tròn với đoạn thẳng cắt nhau!";
            SetMessages(msg1, msg2);
        }


       /// <summary>
       /// Assigns a new list rather than clearing the old one, so anyone still holding the previous
       /// list keeps the old messages; the new list always has exactly two items, first then
       /// second.
       /// </summary>
       public static void SetMessages(string firstMessage, string secondMessage)
        {
            C_TabThietke.ProfilePresetDialog.SizeMessages = new System.Collections.Generic.List<string>();
            C_TabThietke.ProfilePresetDialog.SizeMessages.Add(firstMessage);
            C_TabThietke.ProfilePresetDialog.SizeMessages.Add(secondMessage);
         }
    }
}
