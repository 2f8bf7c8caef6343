/*
 * Walks a DoorAssembly from the top down and builds a flat list of Fitting values, one entry for
 * each kind of part it finds present. CollectProductFeatures first checks the assembly's trims and
 * panels. It then goes through each leaf, each frame of that leaf and each joint of that frame.
 * For the corners of a joint's companion it calls CollectCompanionFeatures, and for the corners of
 * the joint's own handle it calls CollectHandleFeatures, appending what they return. Nothing is
 * deduplicated, so the same Fitting can appear many times, once per match. Each call builds a
 * fresh list and shares no state.
 */
using System.Collections.Generic;
using BravaTia.eProfilevaPhoi;
using BravaTia.eTamkinhvaKhokinh;
using BravaTia.ThanhphanHecua;

namespace BravaTia.LaysolieuSanxuat_Hecua
{
    public class ProductFeatureCollector
    {
        /// <summary>
        /// Entries come out in walk order: the two assembly-level checks first, then, for each
        /// leaf, its own checks followed by the checks of each frame and joint. Trims, Panels and
        /// Leaves are read without null checks.
        /// </summary>
        public static List<Fitting> CollectProductFeatures(DoorAssembly assembly)
        {
            List<Fitting> features = new List<Fitting>();

            // Quy kết đơn
            if (assembly.Trims.Count > 0)
            {
                features.Add(Fitting.Option2);
            }

            // Quy kết giao hàng
            if (assembly.Panels.Count > 0)
            {
                features.Add(Fitting.Option1);
            }

            #region E. Trang thiết bị phụ
            foreach (DoorAssembly3 leaf in assembly.Leaves)
            {
                // phụ kiện CG - ban lề
                if (leaf.Panels.Count > 0)
                {
                    // Panels here and mullions below both add Option4, so a leaf that has both
                    // contributes Option4 twice.
                    features.Add(Fitting.Option4);
                }

                // phụ kiện ngangcưa - goi cong ngang
                if (leaf.Mullions.Count > 0)
                {
                    features.Add(Fitting.Option4);
                }

                // lõi khóa
                if (leaf.Hinges != null)
                {
                    features.Add(Fitting.Option26);
                }

                // Gia đỡ budong
                if (leaf.Lock != null)
                {
                    features.Add(Fitting.Option27);
                }

                // xông gió cửa
                if (leaf.Handle != null)
                {
                    features.Add(Fitting.Option28);
                }

                // Each frame adds at most one Option5, from either the stroke test or the tag
                // test, and then each of its joints is examined.
                foreach (DoorPanel5 frame in leaf.Frames)
                {
                    // Khung hộp
                    if (frame.Strokes.Count > 0)
                    {
                        features.Add(Fitting.Option5);
                    }
                    else if (frame.Tag.Length >= 3)
                    {
                        if (frame.Tag.Substring(0, 3) == "MDK")
                        {
                            features.Add(Fitting.Option5);
                        }
                    }

                    foreach (DoorElement element in frame.Joints)
                    {
                        // Bột báo khách - OK
                        if (element.Fittings.Count > 0)
                        {
                            features.Add(Fitting.Option8);
                        }

                        // KT khoang tiep xuc - conhom - OK
                        if (element.Rails.Count > 0)
                        {
                            features.Add(Fitting.Option6);
                        }

                        // KT khoang tiep xuc - conhom - OK
                        if (element.Labels.Count > 0)
                        {
                            features.Add(Fitting.Option7);
                        }

                        // vit ke
                        if (element.Bracket != null)
                        {
                            features.Add(Fitting.Option9);
                        }

                        #region Keothaotre
                        // The companion branch and the handle branch below are independent, so one
                        // joint can contribute both sets of entries.
                        if (element.Companion != null)
                        {
                            features.Add(Fitting.eKhungbaoT); // Nếu có nẹp trên thì thêm vào vỏ + khung bao dưới con

                            // Only the companion's first joint is inspected. Joints[0] throws if
                            // the companion panel has no joints.
                            DoorElement companionElement = element.Companion.Joints[0]; // TH là 1 bộ - keo
                            if (companionElement.Handle != null)
                            {
                                features.Add(Fitting.Option19); // thanhphan Nep - Kepcan ok
                                if (companionElement.Handle.CornerA != null)
                                {
                                    DoorAssembly2 sideA = companionElement.Handle.CornerA;
                                    // Companion corners are scored by CollectCompanionFeatures
                                    // (Options 20, 21, 23, 24), not by the handle scorer. Only
                                    // corners A and B are checked here.
                                    features.AddRange(CollectCompanionFeatures(sideA));
                                }

                                if (companionElement.Handle.CornerB != null)
                                {
                                    DoorAssembly2 sideB = companionElement.Handle.CornerB;
                                    features.AddRange(CollectCompanionFeatures(sideB));
                                }

                                // Đinh gài
                                if (companionElement.Handle.HasScrews == true)
                                {
                                    features.Add(Fitting.Option22);
                                }
                            }
                        }

                        // All four corners of the joint's own handle, A to D, are scored, each
                        // through CollectHandleFeatures. Option10 is added as soon as the handle
                        // exists, even if every corner is null.
                        if (element.Handle != null) // co nui nhom - giu ngoai mech vat Ok
                        {
                            #region Nếu có note
                            features.Add(Fitting.Option10); // thanhphan note giua vat - Ok

                            if (element.Handle.CornerA != null)
                            {
                                DoorAssembly2 sideA = element.Handle.CornerA;
                                features.AddRange(CollectHandleFeatures(sideA));
                            }

                            if (element.Handle.CornerB != null)
                            {
                                DoorAssembly2 sideB = element.Handle.CornerB;
                                features.AddRange(CollectHandleFeatures(sideB));
                            }

                            if (element.Handle.CornerC != null)
                            {
                                DoorAssembly2 sideC = element.Handle.CornerC;
                                features.AddRange(CollectHandleFeatures(sideC));
                            }

                            if (element.Handle.CornerD != null)
                            {
                                DoorAssembly2 sideD = element.Handle.CornerD;
                                features.AddRange(CollectHandleFeatures(sideD));
                            }

                            // Vit note - Ok
                            if (element.Handle.HasScrews == true)
                            {
                                features.Add(Fitting.Option13);
                            }
                            #endregion
                            #region Nếu có tim kiếng
                            // Added once per joint whose handle has an Accessories value, whatever
                            // that value holds.
                            if (element.Handle.Accessories != null)
                            {
                                features.Add(Fitting.Option25);
                            }
                            #endregion
                        }
                        #endregion
                    }
                }
            }
            #endregion
            // The caller receives the list as built, with repeats kept and in traversal order.
            return features;
        }

        /// <summary>
        /// Scores one companion corner into a new list. Option20 and Option21 are added at most
        /// once each. Option23 and Option24 are added once per hardware element that qualifies: for
        /// example, three hardware elements, two with a Bracket and one with grips, give Option23
        /// twice and Option24 once.
        /// </summary>
        private static List<Fitting> CollectCompanionFeatures(DoorAssembly2 side)
        {
            List<Fitting> sideFeatures = new List<Fitting>();

            if (side.Sashes.Count > 0) // note
            {
                sideFeatures.Add(Fitting.Option20);
            }

            if (side.Frame != null) // doan ke
            {
                sideFeatures.Add(Fitting.Option21);
            }

            foreach (DoorElement hardware in side.Hardware)
            {
                if (hardware.Bracket != null) // vit ke
                {
                    sideFeatures.Add(Fitting.Option23);
                }

                if (hardware.Grips.Count > 0) // ke
                {
                    sideFeatures.Add(Fitting.Option24);
                }
            }

            return sideFeatures;
        }

        /// <summary>
        /// Scores one handle corner. It follows the same pattern as CollectCompanionFeatures but
        /// uses different Option values and adds the PanelStyle and HandleStyle checks. In the
        /// hardware loop only Bracket counts, so grips on hardware are ignored here.
        /// </summary>
        private static List<Fitting> CollectHandleFeatures(DoorAssembly2 side)
        {
            List<Fitting> sideFeatures = new List<Fitting>();

            if (side.Sashes.Count > 0) // note - ok
            {
                sideFeatures.Add(Fitting.Option11);
            }

            if (side.Frame != null) // doan ke - ok
            {
                sideFeatures.Add(Fitting.Option12);
            }

            if (side.PanelStyle != null) // doan ke rut - ok
            {
                sideFeatures.Add(Fitting.Option14);
            }

            if (side.HandleStyle != null) // ke rut - ok
            {
                sideFeatures.Add(Fitting.Option15);
            }

            // Option16 is added once per hardware element that has a Bracket, so duplicates are
            // expected.
            foreach (DoorElement hardware in side.Hardware)
            {
                if (hardware.Bracket != null) // vit ke - ok
                {
                    sideFeatures.Add(Fitting.Option16);
                }
            }
            return sideFeatures;
        }
    }
}
