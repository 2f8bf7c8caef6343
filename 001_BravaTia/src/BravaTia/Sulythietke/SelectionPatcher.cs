/*
 * Finds the first joint marked MullionStyle.Option2 among all leaves and frames whose companion
 * panel's first joint passes the position test. It then builds a door for that joint, picking one
 * of two DoorBuilder calls by the frame's state.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using BravaTia.ThanhphanHecua;

namespace BravaTia.Sulythietke
{
    public class SelectionPatcher
    {
        /// <summary>
        /// Only one door is built per call. A marked joint whose companion fails the
        /// ArePositionsEqual check against ModelState.PanelPart is skipped and the search goes on.
        /// Companion must be set and hold at least one joint, because element 0 is read with no
        /// check.
        /// </summary>
        public static void ApplyToSelectedElement(int index, bool invertedFold, float scale, DoorAssembly data)
        {
            foreach (DoorAssembly3 BB in data.Leaves)
            {
                var Ang = BB.Sash;
                foreach (DoorPanel5 CC in BB.Frames)
                {
                    foreach (DoorElement O in CC.Joints)
                    {
                        if (O.ElementState == MullionStyle.Option2)
                        {
                            DoorPanel5 threshold = O.Companion;
                            DoorElement Q = threshold.Joints[0];
                            if (DoorGeometry.ArePositionsEqual(Q, ModelState.PanelPart))
                            {
                                // Frame states Option8 to Option11 use CreateDoorForPanel with
                                // only the index, state and tag. Any other state passes the
                                // companion's flip, thickness, state and spacing to BuildDoor.
                                if (CC.State == Joint.Option8 ||
                                    CC.State == Joint.Option9 ||
                                    CC.State == Joint.Option10 ||
                                    CC.State == Joint.Option11)
                                {
                                    DoorBuilder.CreateDoorForPanel(Q, index, CC.State, CC.Tag);
                                }
                                else

                                    DoorBuilder.BuildDoor(Q, index, invertedFold, scale, threshold.Flipped, threshold.Thickness3, threshold.State, Grade.Option2, 0, threshold.Spacing, CC.Tag);
                                return;
                            }
                        }
                    }
                }
            }
        }
    }
}
