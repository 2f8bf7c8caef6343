/*
 * Resizes an assembly along one axis. It works out a scale factor from the new size and sends
 * corner geometry for every leaf's sash to the server. When the server returns items, it builds a
 * scaled copy of the assembly and installs it as the main form's current assembly. Trims, panels
 * and leaves are scaled separately, and the returned items are used only in transforming the
 * leaves. RebuildSegments then runs on the installed assembly.
 */
using System;
using System.Collections.Generic;

namespace BravaTia.Sulythietke
{
    internal class WallSplitter
    {
        public static void SplitHorizontal(float newWidth, float newOffsetX, ThanhphanHecua.DoorAssembly assembly)
        {
            // The offset is subtracted before scaling. For example, newWidth 1200 with newOffsetX
            // 200 against a GlassWidth of 500 gives 1000 / 500 = 2. A GlassWidth of 0 gives a
            // float infinity or NaN, not an exception.
            float effectiveWidth = newWidth - newOffsetX;
            float pwcu = assembly.GlassWidth;
            float scale = effectiveWidth / pwcu;
            float offset = 0;
            // For a horizontal change the height pair is passed as 0 (offset) and the current
            // glass height.
            var segments = BuildSegments(effectiveWidth, pwcu, offset, assembly.GlassHeight, Mode.Option1, assembly);
            List<Api.OpeningItem> items = Api.ServerApi.FetchItemList(ProjectSettings.ClientKey, ProjectSettings.SettingTextC, segments, ProjectSettings.ProductCodeA);
            // An empty reply leaves the current assembly untouched; nothing is scaled or replaced.
            if (items.Count < 1)
            {
                return;
            }
            var trims = getObji.PointScaler.ScalePoints(assembly.Trims, Mode.Option1, scale);
            var panels = getObji.SegmentScaler.ScaleSegments(assembly.Panels, Mode.Option1, scale);
            // The offset passed to the leaf transform is always 0 here.
            var leaves = getObji.ElementTransformer3.TransformElements(assembly.Leaves, scale, Mode.Option1, ModelState.OriginPoint, offset, items);
            // Only the width and X offset take the new values; everything else is copied from the
            // old assembly.
            A_formchinh.MainFormHost.CurrentAssembly = new ThanhphanHecua.DoorAssembly(
                assembly.Number,
                assembly.Code,
                assembly.Index,
                newWidth,
                assembly.Height,
                newOffsetX,
                assembly.OffsetY,
                assembly.Comment,
                assembly.PreviewImage,
                assembly.TrimVariant,
                assembly.LeafVariant,
                assembly.ImageData, leaves, panels, trims);
            // This call takes the newly installed assembly, so it must come after the assignment.
            FrameConnectionEditor.RebuildSegments(A_formchinh.MainFormHost.CurrentAssembly);
        }
        public static void SplitVertical(float newHeight, float newOffsetY, ThanhphanHecua.DoorAssembly assembly)
        {
            float effectiveHeight = newHeight - newOffsetY;
            float phcu = assembly.GlassHeight;
            float scale = effectiveHeight / phcu;
            float offset = 0;
            // Mirrors the horizontal call: the width pair is 0 and the current glass width, and
            // the new height pair carries the scaling.
            var segments = BuildSegments(0, assembly.GlassWidth, effectiveHeight, phcu, Mode.Option2, assembly);
            List<Api.OpeningItem> items = Api.ServerApi.FetchItemList(ProjectSettings.ClientKey, ProjectSettings.SettingTextC, segments, ProjectSettings.ProductCodeA);
            if (items.Count < 1)
            {
                return;
            }
            var trims = getObji.PointScaler.ScalePoints(assembly.Trims, Mode.Option2, scale);
            var panels = getObji.SegmentScaler.ScaleSegments(assembly.Panels, Mode.Option2, scale);
            var leaves = getObji.ElementTransformer3.TransformElements(assembly.Leaves, scale, Mode.Option2, ModelState.OriginPoint, offset, items);
            // Only the height and Y offset take the new values; everything else is copied from the
            // old assembly.
            A_formchinh.MainFormHost.CurrentAssembly = new ThanhphanHecua.DoorAssembly(
                assembly.Number,
                assembly.Code,
                assembly.Index,
                assembly.Width,
                newHeight,
                assembly.OffsetX,
                newOffsetY,
                assembly.Comment,
                assembly.PreviewImage,
                assembly.TrimVariant,
                assembly.LeafVariant,
                assembly.ImageData,
                leaves, panels, trims);
            FrameConnectionEditor.RebuildSegments(A_formchinh.MainFormHost.CurrentAssembly);
        }
        /// <summary>
        /// Produces four geometries per leaf, in the order top-left, top-right, bottom-left,
        /// bottom-right of its sash, so two leaves give eight. Both origin arguments are
        /// ModelState.OriginPoint, and the size values are passed through unchanged.
        /// </summary>
        public static List<Api.WindowGeometry> BuildSegments(float newWidth, float pwcu, float newHeight, float phcu, Mode mode, ThanhphanHecua.DoorAssembly assembly)
        {
            List<Api.WindowGeometry> segments = new List<Api.WindowGeometry>();
            foreach (var leaf in assembly.Leaves)
            {
                var sash = leaf.Sash;
                Api.WindowGeometry ptm_01 = new Api.WindowGeometry(newWidth, pwcu, newHeight, phcu,
                    ModelState.OriginPoint, ModelState.OriginPoint, sash.TopLeft, mode, SubstrateKind.Option1);
                Api.WindowGeometry ptm_02 = new Api.WindowGeometry(newWidth, pwcu, newHeight, phcu, ModelState.OriginPoint, ModelState.OriginPoint, sash.TopRight, mode, SubstrateKind.Option1);
                Api.WindowGeometry ptm_03 = new Api.WindowGeometry(newWidth, pwcu, newHeight, phcu, ModelState.OriginPoint, ModelState.OriginPoint, sash.BottomLeft, mode, SubstrateKind.Option1);
                Api.WindowGeometry ptm_04 = new Api.WindowGeometry(newWidth, pwcu, newHeight, phcu, ModelState.OriginPoint, ModelState.OriginPoint, sash.BottomRight, mode, SubstrateKind.Option1);
                segments.Add(ptm_01);
                segments.Add(ptm_02);
                segments.Add(ptm_03);
                segments.Add(ptm_04);
            }
            return segments;
        }
    }
}
