/*
 * Groups a project's frames, panel lines and sheets; the default constructor starts with empty
 * lists, and the other keeps the given lists as they are.
 */
using System.Collections.Generic;
using BravaTia.eTamkinhvaKhokinh;

namespace BravaTia.fSulyCatkinh
{
    public class ProjectItems
    {
        public List<Frame> Frames = new List<Frame>();
        public List<DottedLine> Panels = new List<DottedLine>();
        public List<Panel2> Sheets = new List<Panel2>();

        public ProjectItems()
        {
        }

        public ProjectItems(List<Frame> frames, List<DottedLine> panels,
            List<Panel2> sheets)
        {
            Frames = frames;
            Panels = panels;
            Sheets = sheets;
        }
    }
}
