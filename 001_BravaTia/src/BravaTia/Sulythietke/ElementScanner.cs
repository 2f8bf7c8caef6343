/*
 * Walks a door assembly from leaf groups to frames to joint elements and inspects the drawing
 * handle attached to each element. The connection scan also tests each of the handle's four corner
 * regions against the first point of the part held in ModelState.PanelPart. For every region that
 * contains that point, it walks the region's hardware.
 */
namespace BravaTia.Sulythietke
{
    public class ElementScanner
    {
        /// <summary>
        /// Visits every joint element of every frame in every leaf group, in list order, and reads
        /// the handle of those that have one; elements without a handle are skipped.
        /// </summary>
        public static void ScanElementTags(string code,BravaTia.ThanhphanHecua.DoorAssembly assembly)
        {
            foreach (BravaTia.ThanhphanHecua.DoorAssembly3 item0 in assembly.Leaves)
            {
                foreach (BravaTia.ThanhphanHecua.DoorPanel5 item1 in item0.Frames)
                {
                    foreach (BravaTia.ThanhphanHecua.DoorElement khungcanh in item1.Joints)
                    {
                        if (khungcanh.Handle != null)
                        {
                            var handle = khungcanh.Handle;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same three-level traversal as ScanElementTags, then goes on to the four corner
        /// regions of each handle.
        /// </summary>
        public static void ScanConnections(string code, BravaTia.ThanhphanHecua.DoorAssembly assembly)
        {
            foreach (BravaTia.ThanhphanHecua.DoorAssembly3 item0 in assembly.Leaves)
            {
                foreach (BravaTia.ThanhphanHecua.DoorPanel5 item1 in item0.Frames)
                {
                    foreach (BravaTia.ThanhphanHecua.DoorElement khungcanh in item1.Joints)
                    {
                        if(khungcanh.Handle != null)
                        {
                            BravaTia.ThanhphanHecua.DoorDrawing drawing = khungcanh.Handle;

                            // Corners are tested independently in A, B, C, D order, so a point
                            // inside several regions causes each of those regions' hardware to be
                            // walked; a null corner is skipped.
                            if (drawing.CornerA != null)
                            {
                                // This reads ModelState.PanelPart without a null check.
                                // When nothing is selected and an element has a handle with a
                                // corner, it throws a NullReferenceException.
                                if(drawing.CornerA.Bounds.Contains(ModelState.PanelPart.Point1))
                                {
                                    // Runs once per hardware item of the region, reading the
                                    // current part each time.
                                    foreach(var khungobat in drawing.CornerA.Hardware)
                                    {
                                        var selected = ModelState.PanelPart;
                                    }
                                }
                            }

                            // Same containment test as corner A, applied to B; C and D below
                            // follow the identical pattern.
                            if (drawing.CornerB != null)
                            {
                                if (drawing.CornerB.Bounds.Contains(ModelState.PanelPart.Point1))
                                {
                                    foreach (var khungobat in drawing.CornerB.Hardware)
                                    {
                                        var selected = ModelState.PanelPart;
                                    }
                                }
                            }

                            if (drawing.CornerC != null)
                            {
                                if (drawing.CornerC.Bounds.Contains(ModelState.PanelPart.Point1))
                                {
                                    foreach (var khungobat in drawing.CornerC.Hardware)
                                    {
                                        var selected = ModelState.PanelPart;
                                    }
                                }
                            }

                            if (drawing.CornerD != null)
                            {
                                if (drawing.CornerD.Bounds.Contains(ModelState.PanelPart.Point1))
                                {
                                    foreach (var khungobat in drawing.CornerD.Hardware)
                                    {
                                        var selected = ModelState.PanelPart;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
