/*
 * Produces two-line Vietnamese warnings for door and window editing, such as sizes out of range,
 * mullion and frame-split positions, or parts that cannot be resized, and stores them in
 * MainFormHost.WarningMessages. Most methods only set fixed text and test nothing.
 * ValidateArchShape is the one method that inspects data, and it reports through the same warning
 * methods. Each call replaces the stored list, so only the latest warning remains.
 */
using BravaTia.A_formchinh;
using System.Collections.Generic;

namespace BravaTia
{
    public class DrawingWarnings
    {
     
        /// <summary>
        /// Text says straight mullions are not yet allowed in polyline glass and suggests diagonal
        /// division while holding Shift.
        /// </summary>
        public static void WarnPolylineMullionDiagonal()
        {
            string msg1 = " 1. Kính Polyline hiện tại chưa cho chia đố thẳng trực tiếp !";
            string msg2 = " 2. Để có thể chia được đố thẳng trong kính Polyline."+
                                 " Bạn vui lòng chia đố chéo kết hợp dữ phím Shift !";
            SetWarningMessages(msg1, msg2);
        }
        public static void WarnArcRadiusInvalid()
        {
            string msg1 = " 1. Bán kính cung tròn không thỏa mãn điều kiện !";
            string msg2 = " 2. Bạn nên chọn thanh khung bao" +
                                    " có cùng kích thươc để uốn vòm.";
            SetWarningMessages(msg1, msg2);
        }

        /// <summary>
        /// Returns true only when it has issued a warning. Only a door with exactly one leaf is
        /// tested; any other count returns false without checks, and a null door throws.
        /// </summary>
        public static bool ValidateArchShape(float width, float height, ThanhphanHecua.DoorAssembly door)
        {
            bool a = false;
            if (door.Leaves.Count == 1)
            {
                // Shape type 61 warns when twice the height exceeds the width: width 1000 and
                // height 600 give 1200 > 1000, so it warns and returns true, while height 500
                // gives 1000, which is not greater, so it passes.
                if (door.Leaves[0].Sash.ShapeType == 61 && 2 * height > width)
                {
                    WarnWidthTooWideForHeight();
                    a = true;
                }
                // Shape type 64 warns in the opposite case, for example width 1000 and height 400
                // give 800 < 1000. Both tests cannot fire together because they need different
                // shape types.
                if (door.Leaves[0].Sash.ShapeType == 64 && 2 * height < width)
                {
                    WarnHeightTooTallForWidth();
                    a = true;
                }
            }

            return a;
        }
        /// <summary>
        /// Does no comparison itself; it only sets the text naming 300 as the minimum width.
        /// </summary>
        public static void WarnWidthTooSmall()
        {
            string msg1 = " 1. Chiều rộng w không thể nhỏ hơn 300 ! ";
            string msg2 = " 2. Bạn phải chọn lại chiều rộng w lớn hơn";
            SetWarningMessages(msg1, msg2);
        }
        /// <summary>
        /// Same for the height, also naming 300.
        /// </summary>
        public static void WarnHeightTooSmall()
        {
            string msg1 = " 1. Chiều cao H không thể nhỏ hơn 300 ! ";
            string msg2 = " 2. Bạn phải chọn lại chiều cao lớn hơn";
            SetWarningMessages(msg1, msg2);
        }
        public static void WarnShapeCodeNotCuttable()
        {
            string msg1 = " 1. Mã hình dạng không phù hợp để cắt chân khung bao !";
            string msg2 = " 2. Bạn vui lòng chọn lại mã hình dạng khác.";
            SetWarningMessages(msg1, msg2);
        }
        public static void WarnGlassNotResizable()
        {
            string msg1 = " 1. Kính hiện tại không phù hợp thay đổi kích thước !";
            string msg2 = " 2. Vui lòng chọn và thao tác lại";
            SetWarningMessages(msg1, msg2);
        }
        public static void WarnFrameNotResizable()
        {
            string msg1 = " 1. Khung bao hiện tại không phù hợp thay đổi kích thước !";
            string msg2 = " 2. Vui lòng chọn và thao tác lại";
            SetWarningMessages(msg1, msg2);
        }
        /// <summary>
        /// Text says an opening without a frame joint cannot change its width.
        /// </summary>
        public static void WarnOcuaNoJoinResize()
        {
            string msg1 = " 1. Ocua hiện tại chưa có nối khung không thể thay đổi kích thước chiều rộng !";
            string msg2 = " 2. Vui lòng chọn và thao tác lại";
            SetWarningMessages(msg1, msg2);
        }
        /// <summary>
        /// Called by ValidateArchShape for shape type 61 when twice the height is greater than the
        /// width.
        /// </summary>
        public static void WarnWidthTooWideForHeight()
        {
            string msg1 = " 1. chiều rộng ô cửa >= 2 lần chiều cao ô cửa";
            string msg2 = " 2. Chọn lại chiều rộng, hoặc chiều cao ô cửa";
            SetWarningMessages(msg1, msg2);
        }
        /// <summary>
        /// Called by ValidateArchShape for shape type 64 when twice the height is less than the
        /// width.
        /// </summary>
        public static void WarnHeightTooTallForWidth()
        {
            string msg1 = " 1. Chiều cao ô cửa > 2 lần chiều rộng ô cửa";
            string msg2 = " 2. Chọn lại chiều rộng, hoặc chiều cao ô cửa";
            SetWarningMessages(msg1, msg2);
        }
        public static void WarnPointOutsideOpening()
        {
            string msg1 = " 1. Tọa độ bạn chọn đã lằm ngoài ô cửa, vì vậy thao tác của bạn không thể thực hiện  !";
            string msg2 = " 2. Chọn lại vị trí mới. ";
            SetWarningMessages(msg1, msg2);
        }
        /// <summary>
        /// The mullion warnings cover a position beyond the allowed size, a spot where no mullion
        /// fits, and deleting or editing a mullion crossed mid-span by another.
        /// </summary>
        public static void WarnMullionPositionExceeded()
        {
            string msg1 = " 1. Vị trí chia đố cửa đã vượt quá kích thước cho phép !";
            string msg2 = " 2. Chọn lại vị trí chia đố cửa mới. ";
            SetWarningMessages(msg1, msg2);
        }
        public static void WarnMullionNotPlaceable()
        {
            string msg1 = " 1. Vị trí bạn chọn không chia được đố !";
            string msg2 = " 2. Chọn lại vị trí chia đố khác. ";
            SetWarningMessages(msg1, msg2);
        }
        public static void WarnMullionDeleteBlocked()
        {
            string msg1 = " 1. Đố được xóa phải là đố không bị đố khác cắt ở đoạn giữa !";
            string msg2 = " 2. Bạn hãy chọn lại đố khác để xóa. ";
            SetWarningMessages(msg1, msg2);
        }
        public static void WarnMullionEditBlocked()
        {
            string msg1 = " 1. Đố được xóa hoặc sửa phải" +
                                  " là đố không bị đố khác cắt ở đoạn giữa !";
            string msg2 = " 2. Bạn hãy chọn lại đố khác để xóa hoặc sửa. ";
            SetWarningMessages(msg1, msg2);
        }
        /// <summary>
        /// Split-line and trim warnings both concern positions outside the door system.
        /// </summary>
        public static void WarnSplitLinePosition()
        {
            string msg1 = " 1. Vị trí vẽ đường tách khung vượt ra ngoài hệ cửa !";
            string msg2 = " 2. Chọn lại vị trí mới để tạo đường tách khung. ";
            SetWarningMessages(msg1, msg2);
        }
        public static void WarnTrimPosition()
        {
            string msg1 = " 1. Vị trí vẽ nẹp ngang vượt ra ngoài hệ cửa !";
            string msg2 = " 2. Chọn lại vị trí mới để tạo nẹp ốp. ";
            SetWarningMessages(msg1, msg2);
        }

        public static void WarnFramePositionExceeded()
        {
            string msg1 = " 1. Vị trí chia khung đã vượt quá kích thước cho phép !";
            string msg2 = " 2. Chọn lại vị trí chia khung moi. ";
            SetWarningMessages(msg1, msg2);
        }
        public static void WarnFrameNotSplittable()
        {
            string msg1 = " 1. Vị trí bạn chọn không thể chia khung !";
            string msg2 = " 2. vui lòng Chọn lại vị trí chia khung khác. ";
            SetWarningMessages(msg1, msg2);
        }


        /// <summary>
        /// Frame joints, like mullions, can only be removed when nothing crosses their middle
        /// section.
        /// </summary>
        public static void WarnJoinDeleteBlocked()
        {
            string msg1 = " 1. Nối khung được xóa phải là nôi khung "+
                                   "không bị cắt ở đoạn giữa !";
            string msg2 = " 2. Bạn hãy chọn lại nôi khung khác để xóa. ";
            SetWarningMessages(msg1, msg2);
        }

        public static void WarnDoorTypeMismatch()
        {
            string msg1 = " 1. Kiểu cánh cửa không phù hợp Với khung bao !";
            string msg2 = " 2. Bạn hãy chọn lại kiểu cánh cửa !";
            SetWarningMessages(msg1, msg2);
        }

     
  

        /// <summary>
        /// Height-adjust warnings: one for a position beyond the limit, one for an opening that
        /// would become too small.
        /// </summary>
        public static void WarnHeightAdjustOutOfRange()
        {
            string msg1 = " 1. Vị trí sửa cao độ vượt quá giới hạn !";
            string msg2 = " 2. Chọn lại vị trí mới ! ";
            SetWarningMessages(msg1, msg2);
        }

        public static void WarnOpeningTooSmall()
        {
            string msg1 = " 1. Kích thước ô cửa không được quá bé !";
            string msg2 = " 2. Chọn lại vị trí cao độ ! ";
            SetWarningMessages(msg1, msg2);
        }

        /// <summary>
        /// Puts the caller's text in both slots; ShowWarningNote behaves identically.
        /// </summary>
        public static void ShowWarningMessage(string message)
        {
            string msg1 = message;
            string msg2 =message;
            SetWarningMessages(msg1, msg2);
        }

        public static void ShowWarningNote(string message)
        {
            string msg1 = message;
            string msg2 = message;
            SetWarningMessages(msg1, msg2);
        }


        /// <summary>
        /// Replaces the list with a new one holding exactly two items, first message then second;
        /// earlier warnings are dropped, and a reference to the old list sees no new text.
        /// </summary>
        public static void SetWarningMessages(string firstMessage, string secondMessage)
        {
            MainFormHost.WarningMessages = new List<string>();
            MainFormHost.WarningMessages.Add(firstMessage);
            MainFormHost.WarningMessages.Add(secondMessage);
        }
    }
}
