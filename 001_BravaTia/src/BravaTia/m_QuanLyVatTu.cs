/*
 * Summarises quantities and plans glass cutting. AccessoryMerger adds up quantities of entries
 * that share an identifier. GlassCuttingPlanner counts identical pieces with GroupPieces, or
 * identical layouts with GroupPanelLayouts, both using PanelComparer to decide identity.
 * SplitIntoBatches then uses those counts to spread each kind of piece over a number of batches.
 * Piece identity is always Width, Height and Code together; other fields are ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BravaTia.ThanhphanHecua;
using BravaTia.eTamkinhvaKhokinh;
using System.Data.SqlClient;
using BravaTia.fTonghop_Phukien;
using BravaTia.fSulyCatkinh;
namespace BravaTia
{
    namespace fTonghop_Phukien
    {
        public class AccessoryMerger
        {
            /// <summary>
            /// Returns one entry per distinct Left value, and empty input gives an empty list.
            /// </summary>
            public static List<FrameBounds> MergeAccessories(List<FrameBounds> items)
            {//ds ket qua tong hop ds sl Ph
                List<FrameBounds> lstResult = new List<FrameBounds>();
                
                List<int> lstId_All = new List<int>();
                foreach(FrameBounds item in items)
                {
                    // Left serves as the grouping key and Top as the quantity being summed.
                    lstId_All.Add(item.Left);
                }
                lstId_All = lstId_All.Distinct().ToList();
                if (lstId_All.Count > 0)
                {
                    foreach (int id in lstId_All)
                    {

                        int total = 0;
                        int right = 0;
                        int bottom=0;
                        // The whole input is rescanned for each key, so the cost grows with keys
                        // times entries.
                        foreach (FrameBounds entry in items)
                        {
                            if (id == entry.Left)
                            {
                                total = total + entry.Top;
                                // Right and Bottom are overwritten on every match, so the merged
                                // entry keeps the values of the last matching entry, not the
                                // first.
                                right = entry.Right;
                                bottom = entry.Bottom;
                            }

                        }
                        FrameBounds merged = new FrameBounds(id, total, right, bottom);
                        lstResult.Add(merged);

                    }

                }
                return lstResult;
            }
        }
    }
    namespace fSulyCatkinh
    {
        public class GlassCuttingPlanner
        {
            /// <summary>
            /// Works out the number of batches as pieces.Count divided by batchSize, rounded up.
            /// batchSize must be non-zero, or the modulo throws DivideByZeroException. Empty input
            /// gives zero batches and an empty list. For example, 10 pieces with batchSize 4 give 3
            /// batches.
            /// </summary>
            public static List<List<Component>> SplitIntoBatches(List<Component> pieces,int batchSize)
            {
                List<List<Component>> batches = new List<List<Component>>();

                int batchCount = 0;
                if (pieces.Count % batchSize == 0)
                {
                    batchCount = pieces.Count / batchSize;

                }
                else
                {
                    batchCount = pieces.Count / batchSize + 1;
                }
                // These counts are consumed as batches are filled. Each group's Quantity is
                // decremented in place, so the list must not be shared with other code.
                List<ComponentQuantity> groups = GroupPieces(pieces);
                for (int i = 0; i < batchCount; i++)
                {
                    List<Component> batch = new List<Component>();
                    int j = 0;
                    // j tracks the position of group in groups, so the write-back below updates
                    // the same element being read.
                    foreach (ComponentQuantity group in groups)
                    {
                        Component piece = group.Component;
                        int remaining = group.Quantity;

                        if (remaining > 0)//nếu đủ
                        {
                            int take = 0;
                            // Each kind's remaining count is spread over the batches still left,
                            // rounding up. For example, 7 pieces over 3 batches: the first takes 3
                            // (7/3 rounded up), leaving 4; the second takes 2; the third takes the
                            // last 2.
                            if (remaining % (batchCount - i) == 0)
                            {
                                take = remaining / (batchCount - i);
                            }
                            else if (remaining / (batchCount - i) > 0)
                            {
                                take = remaining / (batchCount - i) + 1;
                            }
                            else
                            {
                                // Reached when fewer pieces remain than batches left. For example,
                                // 2 pieces with 3 batches left all go into the current batch,
                                // leaving later batches without that kind.
                                take = remaining;
                            }
                            int left = remaining - take;
                            // The same piece reference is repeated take times, so the batch
                            // entries are not distinct objects.
                            batch.AddRange(Enumerable.Repeat(piece, take));
                            groups[j].Quantity = left;



                        }

                        j = j + 1;

                    }
                    batches.Add(batch);

                }

                return batches;
            }

            /// <summary>
            /// Pieces are first reduced to one representative per Width, Height and Code
            /// combination, in order of first appearance. Each representative is then counted
            /// against the full list. The counts therefore always add up to pieces.Count.
            /// </summary>
            public static List<ComponentQuantity> GroupPieces(List<Component> pieces)
            {
                List<ComponentQuantity> result = new List<ComponentQuantity>();
                List<Component> distinctPieces = new List<Component>();
                foreach (Component piece in pieces)
                {
                    if (PanelComparer.ContainsPiece(piece, distinctPieces) == false)
                    {
                        distinctPieces.Add(piece);
                    }
                }
                if (distinctPieces.Count > 0)
                {
                    foreach (Component distinctPiece in distinctPieces)
                    {
                        int count = 0;
                        foreach (Component candidate in pieces)
                        {
                            // The non-short-circuit & evaluates all three comparisons but gives
                            // the same result as &&. The key matches PanelComparer.ContainsPiece.
                            if (distinctPiece.Width == candidate.Width & distinctPiece.Height == candidate.Height & distinctPiece.Code == candidate.Code)
                            {
                                count = count + 1;
                            }
                        }
                        result.Add(new ComponentQuantity(distinctPiece, count));
                    }
                }
                return result;
            }

            /// <summary>
            /// Works like GroupPieces, but two layouts count as the same when AreLayoutsEqual says
            /// so.
            /// </summary>
            public static List<AssemblyQuantity> GroupPanelLayouts(List<Assembly> layouts)
            {
                List<AssemblyQuantity> result = new List<AssemblyQuantity>();
                List<Assembly> distinctLayouts = new List<Assembly>();
                foreach (Assembly layout in layouts)
                {
                    if (PanelComparer.ContainsLayout(layout, distinctLayouts) == false)
                    {
                        distinctLayouts.Add(layout);
                    }
                }
                if (distinctLayouts.Count > 0)
                {
                    foreach (Assembly distinctLayout in distinctLayouts)
                    {
                        int count = 0;
                        foreach (Assembly candidate in layouts)
                        {
                            if (PanelComparer.AreLayoutsEqual(distinctLayout, candidate))
                            {
                                count = count + 1;
                            }
                        }
                        result.Add(new AssemblyQuantity(distinctLayout, count));
                    }
                }
                return result;
            }
        }

    
        public class PanelComparer
        {


            /// <summary>
            /// Layouts are equal when they have the same number of frames and every frame on each
            /// side has a match on the other by Width, Height and Code. Duplicates are not counted
            /// per frame, so frames A,A,B and A,B,B compare equal.
            /// </summary>
            public static bool AreLayoutsEqual(Assembly first, Assembly second)
            {
                if (first.Frames.Count == second.Frames.Count)
                {
                    foreach (Frame frame in first.Frames)
                    {

                        // Frames are converted to Component so they can reuse the piece
                        // comparison. A fresh list is built on every outer iteration.
                        if (ContainsPiece(frame, second.Frames.ConvertAll(instance => instance as Component)) == false)
                            return false;
                    }
                    foreach (Frame frame in second.Frames)
                    {

                        if (ContainsPiece(frame, first.Frames.ConvertAll(instance => instance as Component)) == false)
                        {
                            return false;
                        }

                    }
                }
                else return false;


                return true;
            }
            /// <summary>
            /// Stops at the first equal layout, so it answers membership only, not position or
            /// count.
            /// </summary>
            public static bool ContainsLayout(Assembly layout, List<Assembly> layouts)
            {
                foreach (Assembly candidate in layouts)
                {
                    if (AreLayoutsEqual(layout, candidate))
                        return true;
                }
                return false;
            }
            public static bool ContainsPiece(Component piece, List<Component> pieces)//kiểm tra tạm quán kính có nằm trong truckinh không
            {
                foreach (Component candidate in pieces)
                {
                    if (candidate.Width == piece.Width & candidate.Height == piece.Height & candidate.Code == piece.Code)
                        return true;
                }
                return false;
            }
            public static object GetDefaultResult(float value, List<float> values)
            {
                // Returns boxed false whatever arguments are passed.
                return false;
            }
        }
    }
}
