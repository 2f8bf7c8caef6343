/*
 * Routes a part code to the removal or edit call for the matching component of a door assembly,
 * and reads the current selection from ModelState for the handlers that need it. The selection
 * must therefore be set before Dispatch is called. Codes with no case fall to the default and do
 * nothing; this includes Option0, which the editors set after clearing a part.
 */
namespace BravaTia.Sulythietke
{
    public class CommandDispatcher
    {
        /// <summary>
        /// Several codes share a handler: Option7 and Option8, Option18 and Option19, Option20 and
        /// Option21, Option24 through Option28, and Option29 through Option31 each run the same
        /// call.
        /// </summary>
        public static void Dispatch(PartCode code, ThanhphanHecua.DoorAssembly assembly)
        {
            switch (code)
            {
                case PartCode.Option1:
                    DimensionEditor.DeleteDimension(assembly);
                    break;
                case PartCode.Option3:
                    // Removes whatever ModelState.ActiveSelection refers to;
                    // PanelLayout.AddMullion and ReplaceSelected set it to the mullion they
                    // create.
                    PanelLayout.RemoveElement(assembly, ModelState.ActiveSelection);
                    break;
                case PartCode.Option35:
                    // FrameEditor's sash setters leave CurrentType at Option35 and its frame
                    // setters leave it at Option34, so these two cases clear the part that was
                    // just edited.
                    FrameEditor.ClearSash(assembly);
                    break;
                case PartCode.Option34:
                    FrameEditor.ClearFrame(assembly);
                    break;
                case PartCode.Option7:
                    PanelSplitter.RemoveSelectedPanel(assembly);
                    break;
                case PartCode.Option8:
                    PanelSplitter.RemoveSelectedPanel(assembly);
                    break;
                case PartCode.eKhungbaoN_:
                    // eKhungbaoN_ removes the selected segment, while eKhungbaoT further down
                    // replaces a segment using PostPart.
                    DoorDesignEditor.RemoveSelectedSegment(assembly);
                    break;
                case PartCode.Option18:
                    // These are three separate ifs on ArcPart.FrameKind, not an else-if chain. A
                    // kind that matches none of the three makes the case a no-op.
                    if (ModelState.ArcPart.FrameKind == DoorType.FrameThickness)
                    {
                        PanelEditor.RemoveOpening(assembly);
                    }
                    if (ModelState.ArcPart.FrameKind == DoorType.eCanhcuaN)
                    {
                        PanelEditor.RemoveSelectedOpening(assembly);
                    }
                    if (ModelState.ArcPart.FrameKind == DoorType.eCanhcuaT)
                    {
                        SashSplitter.RemoveSelectedSegment(assembly);
                    }
                    break;
                case PartCode.Option19:
                    if (ModelState.ArcPart.FrameKind == DoorType.FrameThickness)
                    {
                        PanelEditor.RemoveOpening(assembly);
                    }
                    if (ModelState.ArcPart.FrameKind == DoorType.eCanhcuaN)
                    {
                        PanelEditor.RemoveSelectedOpening(assembly);
                    }
                    if (ModelState.ArcPart.FrameKind == DoorType.eCanhcuaT)
                    {
                        SashSplitter.RemoveSelectedSegment(assembly);
                    }
                    break;
                case PartCode.Option13:
                    // Option13 clones a frame piece from the current PanelPart instead of removing
                    // anything.
                    DoorEditor.CloneFramePiece(assembly, ModelState.PanelPart);
                    break;
                case PartCode.Option23:
                    PolylineTool.WarnPolylineDeletion(ModelState.JoinPart, assembly);
                    break;
                case PartCode.Option22:
                    DesignHelper.DeleteCrossBar(ModelState.CornerPart, assembly);
                    break;
                case PartCode.Option20:
                    SectionEditor.RemoveSelectedSection(assembly);
                    break;
                case PartCode.Option21:
                    SectionEditor.RemoveSelectedSection(assembly);
                    break;
                case PartCode.Option24:
                    DoorBuilder.DetachPanel(assembly, ModelState.PanelPart);
                    break;
                case PartCode.Option25:
                    DoorBuilder.DetachPanel(assembly, ModelState.PanelPart);
                    break;
                case PartCode.Option26:
                    DoorBuilder.DetachPanel(assembly, ModelState.PanelPart);
                    break;
                case PartCode.Option27:
                    DoorBuilder.DetachPanel(assembly, ModelState.PanelPart);
                    break;
                case PartCode.Option28:
                    DoorBuilder.DetachPanel(assembly, ModelState.PanelPart);
                    break;
                case PartCode.Option15:
                    // This case branches on PanelPart's FrameKind, unlike Option18, which checks
                    // ArcPart. Any kind other than eCanhcuaN or eCanhcuaT does nothing.
                    if (ModelState.PanelPart.FrameKind == DoorType.eCanhcuaN)
                    {
                        SelectionEditor.RemoveItemFromSheet(assembly, ModelState.PanelPart);
                    }
                    if (ModelState.PanelPart.FrameKind == DoorType.eCanhcuaT)
                    {
                        DoorDesignUpdater.RemoveComponent(assembly, ModelState.PanelPart);
                    }
                    break;
                case PartCode.eKhungbaoT:
                    PlanEditor.ReplaceSegment(assembly, ModelState.PostPart);
                    break;
                case PartCode.Option29:
                    DoorBuilder.DetachPairedPanel(assembly, ModelState.PanelPart);
                    break;
                case PartCode.Option30:
                    DoorBuilder.DetachPairedPanel(assembly, ModelState.PanelPart);
                    break;
                case PartCode.Option31:
                    DoorBuilder.DetachPairedPanel(assembly, ModelState.PanelPart);
                    break;
                // Unknown codes and Option0 end here without changing the assembly.
                default:
                    break;
            }
        }
    }
}
