using System.Collections.Generic;
using System.Drawing;

namespace BravaTia.ThanhphanHecua
{
    /// <summary>
    /// One opening of a door assembly: its sash outline with the frames, sliding panels and
    /// crossbars inside it. Hinges, Lock (the sliding frame) and Handle (the wall frame) are set
    /// after construction and may stay null.
    /// </summary>
    public class DoorAssembly3
    {
        public SashPanel Sash;
        public List<SlidingLeaf> Panels;
        public List<DoorPanel5> Frames;
        public List<Mullion> Mullions;
        public DoorPanel4 Hinges;
        public PlainFrame Lock;
        public DoorPanel3 Handle;
        public DoorAssembly3(SashPanel sash, List<SlidingLeaf> panels, List<DoorPanel5> frames, List<Mullion> mullions)
        {
            Sash = sash;
            Panels = panels;
            Frames = frames;
            Mullions = mullions;
        }

        /// <summary>
        /// Frames and panels are cloned one by one and the crossbar list is copied, so lists of the
        /// copy can be edited apart from the source. Sash, Hinges, Lock and Handle stay shared.
        /// </summary>
        public DoorAssembly3 Clone()
        {
            DoorAssembly3 obj = (DoorAssembly3)MemberwiseClone();
            obj.Frames = new List<DoorPanel5>();
            foreach (var frame in Frames) obj.Frames.Add(frame.Clone());
            obj.Panels = new List<SlidingLeaf>();
            foreach (var panel in Panels) obj.Panels.Add(panel.Clone());
            obj.Mullions = new List<Mullion>(Mullions);
            return obj;
        }

        /// <summary>
        /// The sash is drawn first, then the outer parts, the frames, the panels and the crossbars
        /// on top.
        /// </summary>
        public void Draw(Graphics pGrs, SolidBrush brush)
        {
            Sash.Draw(pGrs);
            Handle?.Draw(pGrs, brush);
            Lock?.Draw(pGrs, brush);
            Hinges?.Draw(pGrs, brush);
            foreach (var frame in Frames) frame.Draw(pGrs, brush);
            foreach (var panel in Panels) panel.DrawFrame(pGrs, brush);
            foreach (var mullion in Mullions) mullion.Draw(pGrs, brush);
        }
    }
}
