using System;
using BravaTia.ThanhphanHecua;
using BravaTia.ThongsoTable;
namespace BravaTia.Sulythietke
{
    /// <summary>
    /// Edits the four corner ends (CornerA to CornerD) of the joint whose handle is the active trim
    /// in the shared ModelState, and records the edited corner and part back into ModelState.
    /// </summary>
    public class ConnectionEditor
    {





        /// <summary>
        /// Searches every leaf, frame and joint for the first joint with ElementState Option1 whose
        /// handle matches ModelState.ActiveTrim by point pairs, then changes the connection kind of
        /// one of its four corners and returns.
        /// </summary>
        public static void ApplyEndCondition(PartCode part, string position, string conditionCode, DoorAssembly assembly)
        {

            // The enum member name is "e" followed by the code, so a code of "X" needs a member
            // named eX; Enum.Parse throws ArgumentException when no member has that name.
            SashMotion newKetNoi = (SashMotion)(Enum.Parse(typeof(SashMotion), "e" + conditionCode));

            foreach (DoorAssembly3 i in assembly.Leaves)
            {
                _ = i.Sash;

                foreach (DoorPanel5 ii in i.Frames)
                {
                    foreach (DoorElement j in ii.Joints)
                    {
                        if (
                                j.ElementState == MullionStyle.Option1 && DoorGeometry.ArePointPairsEqual(j.Handle, ModelState.ActiveTrim))
                        {
                            DoorDrawing cookie = j.Handle;
                            // At most one branch runs: Option25 to Option28 select CornerA to
                            // CornerD. Any other part leaves all corners unchanged but still
                            // reaches the reassignment and return below.
                            if (part == PartCode.Option25)
                            {
                                // The corner is updated and selected first; the handle's matching
                                // SideType is then set to the same value so the two stay in step.
                                UpdateConnectionEnd(PartCode.Option25, cookie.CornerA, newKetNoi);
                                cookie.SideTypeA = newKetNoi;
                            }
                            if (part == PartCode.Option26)
                            {
                                UpdateConnectionEnd(PartCode.Option26, cookie.CornerB, newKetNoi);
                                cookie.SideTypeB = newKetNoi;

                            }
                            if (part == PartCode.Option27)
                            {
                                UpdateConnectionEnd(PartCode.Option27, cookie.CornerC, newKetNoi);
                                cookie.SideTypeC = newKetNoi;
                            }
                            if (part == PartCode.Option28)
                            {
                                UpdateConnectionEnd(PartCode.Option28, cookie.CornerD, newKetNoi);
                                cookie.SideTypeD = newKetNoi;
                            }


                            // The active trim is replaced by the joint's own handle instance,
                            // which is the one whose corner was just edited.
                            ModelState.ActiveTrim = cookie;
                            return;
                        }
                    }
                }

            }


        }


        /// <summary>
        /// Rebuilds corner components of the joint whose handle is the active trim, using profile
        /// sizes looked up from the type code in patternCode.
        /// </summary>
        public static void ApplyPatternCodes(PartCode part, string position, string patternCode, DoorAssembly assembly)
        {
            // Spaces are removed before splitting, so "AB - true" becomes "AB-true" and then
            // ["AB", "true"]. A code without '-' makes a[1] throw IndexOutOfRangeException.
            string[] a = patternCode.Replace(" ", "").Split('-');

            string type = a[0];
            string coned = a[1];

            // Depth becomes K and Thickness becomes T, and both are passed unchanged into every
            // ApplyComponentEdit call below.
            ThongsoTable.ProfileDimensions node = ThongsoTable.ProfileLookup.GetProfileDimensions(type);
            float K = node.Depth;
            float T = node.Thickness;



            foreach (DoorAssembly3 i in assembly.Leaves)
            {

                _ = i.Sash;

                foreach (DoorPanel5 ii in i.Frames)
                {

                    foreach (DoorElement j in ii.Joints)
                    {


                        // This uses == on the handle, unlike the point-pair comparison in
                        // ApplyEndCondition.
                        if (j.ElementState == MullionStyle.Option1 && (j.Handle == ModelState.ActiveTrim))
                        {

                            DoorDrawing temp = j.Handle;

                            // Only the exact strings "false" and "true" do anything; any other
                            // second field leaves the joint untouched and the search goes on.
                            if (coned == "false")
                            {

                                // In the "false" case, only the corner chosen by part is rebuilt,
                                // using that corner's own Layout and the caller's position. The
                                // method then returns at once, so later joints are not visited.
                                if (part == PartCode.Option25)
                                {
                                    // HandleStyle Option0 to Option3 go with CornerA to CornerD in
                                    // every call in this method.
                                    DoorAssembly2 L = Sulythietke.getObji.ComponentTransformer.ApplyComponentEdit(temp, temp.CornerA, temp.CornerA.Layout, HandleStyle.Option0, position, type, T, K);
                                    j.Handle.CornerA = L;
                                    ModelState.HandlePart = L;
                                    return;

                                }
                                if (part == PartCode.Option26)
                                {
                                    DoorAssembly2 L = Sulythietke.getObji.ComponentTransformer.ApplyComponentEdit(temp, temp.CornerB, temp.CornerB.Layout, HandleStyle.Option1, position, type, T, K);
                                    j.Handle.CornerB = L;
                                    ModelState.HandlePart = L;
                                    return;
                                }
                                if (part == PartCode.Option27)
                                {
                                    DoorAssembly2 L = Sulythietke.getObji.ComponentTransformer.ApplyComponentEdit(temp, temp.CornerC, temp.CornerC.Layout, HandleStyle.Option2, position, type, T, K);
                                    j.Handle.CornerC = L;
                                    ModelState.HandlePart = L;
                                    return;
                                }
                                if (part == PartCode.Option28)
                                {
                                    DoorAssembly2 L = Sulythietke.getObji.ComponentTransformer.ApplyComponentEdit(temp, temp.CornerD, temp.CornerD.Layout, HandleStyle.Option3, position, type, T, K);
                                    j.Handle.CornerD = L;
                                    ModelState.HandlePart = L;
                                    return;
                                }
                            }
                            else if (coned == "true")
                            {

                                // In the "true" case, every corner that is not null is rebuilt,
                                // whatever part is. Null corners are skipped, so a joint with only
                                // CornerA and CornerC present gets two rebuilds.
                                if (temp.CornerA != null)
                                {
                                    // Each present corner is edited eight times with positions
                                    // "T1" to "T8" and the eCheo cut pattern. The result of each
                                    // pass is stored back on the handle before the next pass.
                                    for (int k = 1; k <= 8; k++)
                                    {
                                        string pos = "T" + k.ToString();

                                        DoorAssembly2 L = Sulythietke.getObji.ComponentTransformer.ApplyComponentEdit(temp, temp.CornerA, CutPattern.eCheo, HandleStyle.Option0, pos, type, T, K);
                                        j.Handle.CornerA = L;
                                        // ModelState.HandlePart ends as the "T8" result of the
                                        // corner that part names, or keeps its earlier value if
                                        // that corner is null.
                                        if (part == PartCode.Option25)
                                            ModelState.HandlePart = L;
                                    }

                                }
                                if (temp.CornerB != null)
                                {
                                    for (int k = 1; k <= 8; k++)
                                    {
                                        string pos = "T" + k.ToString();

                                        DoorAssembly2 L = Sulythietke.getObji.ComponentTransformer.ApplyComponentEdit(temp, temp.CornerB, CutPattern.eCheo, HandleStyle.Option1, pos, type, T, K);
                                        j.Handle.CornerB = L;
                                        if (part == PartCode.Option26)
                                            ModelState.HandlePart = L;
                                    }

                                }
                                if (temp.CornerC != null)
                                {
                                    for (int k = 1; k <= 8; k++)
                                    {
                                        string pos = "T" + k.ToString();

                                        DoorAssembly2 L = Sulythietke.getObji.ComponentTransformer.ApplyComponentEdit(temp, temp.CornerC, CutPattern.eCheo, HandleStyle.Option2, pos, type, T, K);
                                        j.Handle.CornerC = L;
                                        if (part == PartCode.Option27)
                                            ModelState.HandlePart = L;
                                    }
                                }
                                if (temp.CornerD != null)
                                {

                                    for (int k = 1; k <= 8; k++)
                                    {
                                        string pos = "T" + k.ToString();

                                        DoorAssembly2 L = Sulythietke.getObji.ComponentTransformer.ApplyComponentEdit(temp, temp.CornerD, CutPattern.eCheo, HandleStyle.Option3, pos, type, T, K);
                                        j.Handle.CornerD = L;
                                        if (part == PartCode.Option28)
                                            ModelState.HandlePart = L;

                                    }

                                }

                                // This branch has no return, so every further joint that also
                                // matches the active trim is processed the same way.
                                j.Handle.StyleCode = 1;

                            }


                        }

                    }

                }

            }
        }














        /// <summary>
        /// Applies a new connection kind to one corner and makes that corner the current selection
        /// in the shared ModelState.
        /// </summary>
        public static void UpdateConnectionEnd(PartCode part, DoorAssembly2 ccX, SashMotion pkieucuves)
        {

            ccX.Direction = pkieucuves;

            // The corner's outline is rebuilt after the direction change, using the centre and
            // radius of its ShapeSource.
            ccX.BuildPolyline(ccX.ShapeSource.CenterX, ccX.ShapeSource.CenterY, ccX.ShapeSource.Radius);
            ccX.IsSelected = true;
            // HandlePart and CurrentType are set together, so ModelState records both the edited
            // corner and the part it belongs to.
            ModelState.HandlePart = ccX;
            ModelState.CurrentType = part;
        }
    }
}
