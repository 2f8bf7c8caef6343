using System.Collections.Generic;
using System.Drawing;

namespace BravaTia.ThanhphanHecua
{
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
    }
}
