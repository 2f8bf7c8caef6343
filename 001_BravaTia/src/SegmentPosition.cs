/*
 * eNull 0, eDau_ 1, eGiua_ 2, eCuoi_ 3; eDau_ is 0 in Segment.
 */
using BravaTia;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;


public enum SegmentPosition
{
    eNull,
    eDau_,
    eGiua_,
    eCuoi_
}
