/*
 * Lays out a row of labelled rectangles along the top of a drawing for PanelCount codes 61, 62,
 * 63, 65 and 66. Any other code returns an empty list. Side pieces take the drawing's Note and a
 * height of -TopGap - 4. The middle piece takes Tag, a height of -TopGap, and fills the width left
 * over after the side pieces and a gap of 30 beside each one. All pieces share one Y. Their widths
 * come from the SubFrame widths, and the order in which the pieces are added differs between the
 * cases.
 */
using System.Collections.Generic;
using System.Drawing;
using BravaTia.ThanhphanHecua;
using BravaTia.SulyToado;

namespace BravaTia.Sulythietke.getObji
{
    public class SegmentBuilder
    {
        //Tinh toa do goi, => Luc nay chua biet so goi
        public static List<LabeledPolygon> BuildDimensionSegments(DoorDrawing poCc)
        {
            List<LabeledPolygon> segments = new List<LabeledPolygon>();
            // For example, TopGap 20 gives side height -24, middle height -20, and vy equal to
            // SubFrameA.TopLeft.Y + 24.
            float sideHeight = -poCc.TopGap - 4;
            float middleHeight = -poCc.TopGap;
            // This is the gap between each side piece and the middle piece. It is subtracted once
            // per side piece from the middle width.
            float skieu2goi = 30;
            float vy = poCc.SubFrameA.TopLeft.Y - sideHeight;


            // Left piece only. For example, Width 2000 and SubFrameB width 400 give a middle width
            // of 2000 - 30 - 400 = 1570. The middle starts 30 to the right of the left piece.
            if (poCc.PanelCount == 61)
            {
                float wTrai = poCc.SubFrameB.Width;
                float hTrai = sideHeight;
                PointF pTrai = new PointF(poCc.SubFrameA.TopLeft.X, vy);
                LabeledPolygon goiTrai = new LabeledPolygon(poCc.Note, pTrai, wTrai, hTrai);

                float wGiua = poCc.Width - skieu2goi - goiTrai.Width;
                float hGiua = middleHeight;
                PointF pGiua = new PointF(goiTrai.TopRight.X + skieu2goi, vy);
                LabeledPolygon goiGiua = new LabeledPolygon(poCc.Tag, pGiua, wGiua, hGiua);
                segments.Add(goiTrai);
                segments.Add(goiGiua);

            }
            // Left and right pieces. The right piece is sized by SubFrameD and right-aligned to
            // its right edge. For example, Width 2000 with a left piece of 400 and a right piece
            // of 300 gives a middle width of 2000 - 60 - 400 - 300 = 1240.
            if (poCc.PanelCount == 62)
            {
                //Goi trai
                float wTrai = poCc.SubFrameB.Width;
                float hTrai = sideHeight;
                PointF pTrai = new PointF(poCc.SubFrameA.TopLeft.X, vy);
                LabeledPolygon goiTrai = new LabeledPolygon(poCc.Note, pTrai, wTrai, hTrai);
                //Goi phai
                float wPhai = poCc.SubFrameD.Width;
                float hPhai = sideHeight;
                PointF pPhai = new PointF(poCc.SubFrameD.TopRight.X - wPhai, vy);
                LabeledPolygon goiPhai = new LabeledPolygon(poCc.Note, pPhai, wPhai, hPhai);


                float wGiua = poCc.Width - 2 * skieu2goi - goiPhai.Width - goiTrai.Width;
                float hGiua = middleHeight;
                PointF pGiua = new PointF(goiTrai.TopRight.X + skieu2goi, vy);
                LabeledPolygon goiGiua = new LabeledPolygon(poCc.Tag, pGiua, wGiua, hGiua);

                // This case adds the pieces in the order middle, right, left.
                segments.Add(goiGiua);
                segments.Add(goiPhai);
                segments.Add(goiTrai);
            }
            // Same as 62, except that the right piece takes its width from SubFrameB while still
            // being aligned to SubFrameD's right edge.
            if (poCc.PanelCount == 63)
            {
                float wTrai = poCc.SubFrameB.Width;
                float hTrai = sideHeight;
                PointF pTrai = new PointF(poCc.SubFrameA.TopLeft.X, vy);
                LabeledPolygon goiTrai = new LabeledPolygon(poCc.Note, pTrai, wTrai, hTrai);



                float wPhai = poCc.SubFrameB.Width;
                float hPhai = sideHeight;
                PointF pPhai = new PointF(poCc.SubFrameD.TopRight.X - wPhai, vy);
                LabeledPolygon goiPhai = new LabeledPolygon(poCc.Note, pPhai, wPhai, hPhai);

                float wGiua = poCc.Width - 2 * skieu2goi - goiPhai.Width - goiTrai.Width;
                float hGiua = middleHeight;
                PointF pGiua = new PointF(goiTrai.TopRight.X + skieu2goi, vy);
                LabeledPolygon goiGiua = new LabeledPolygon(poCc.Tag, pGiua, wGiua, hGiua);

                segments.Add(goiTrai);
                segments.Add(goiPhai);
                segments.Add(goiGiua);
            }

            // Right piece only. Its width is SubFrameA's and it is right-aligned at
            // SubFrameB.TopRight.X. The middle starts at SubFrameA's left edge, with no gap before
            // it.
            if (poCc.PanelCount == 65)
            {
                //Goi phai
                float wGoi = poCc.SubFrameA.Width;
                float hGoi = sideHeight;
                PointF pGoi = new PointF(poCc.SubFrameB.TopRight.X - wGoi, vy);
                LabeledPolygon goiPhai = new LabeledPolygon(poCc.Note, pGoi, wGoi, hGoi);
                // wGoi, hGoi and pGoi are reused for the middle piece after the right piece has
                // been built from them. The middle width is Width - 30 - the right piece's width.
                wGoi = poCc.Width - skieu2goi - goiPhai.Width;
                segments.Add(goiPhai);
                hGoi = middleHeight;
                pGoi = new PointF(poCc.SubFrameA.TopLeft.X, vy);
                LabeledPolygon goiGiua = new LabeledPolygon(poCc.Tag, pGoi, wGoi, hGoi);
                segments.Add(goiGiua);
            }
            // Both sides. The right piece is sized by SubFrameB at SubFrameD's right edge, and the
            // left piece is sized by SubFrameA at its left edge.
            if (poCc.PanelCount == 66)
            {
                //Goi phai
                float wPhai = poCc.SubFrameB.Width;
                float hTrai = sideHeight;
                PointF pPhai = new PointF(poCc.SubFrameD.TopRight.X - wPhai, vy);
                LabeledPolygon goiPhai = new LabeledPolygon(poCc.Note, pPhai, wPhai, hTrai);
               float wTrai = poCc.SubFrameA.Width;
               float hGoiTrai = sideHeight;
                PointF pTrai = new PointF(poCc.SubFrameA.TopLeft.X, vy);
                LabeledPolygon goiTrai = new LabeledPolygon(poCc.Note, pTrai, wTrai, hGoiTrai);


                float wGiua = poCc.Width - 2 * skieu2goi - goiPhai.Width - goiTrai.Width;
                float hGiua = middleHeight;
                PointF pGiua = new PointF(goiTrai.TopRight.X + skieu2goi, vy);
                LabeledPolygon goiGiua = new LabeledPolygon(poCc.Tag, pGiua, wGiua, hGiua);

                segments.Add(goiPhai);
                segments.Add(goiTrai);
                segments.Add(goiGiua);
            }

            // Empty when PanelCount matches none of the handled codes.
            return segments;
        }
    }
}
