// Stand-in for the DevComponents.DotNetBar enums (commercial control suite, not served here):
// only the members BravaTia uses, plus the "nothing set" member that an unset style property holds.
namespace DevComponents.DotNetBar
{
    public enum eCornerType { Inherit, Square, Rounded }

    public enum eDotNetBarStyle { Office2000, OfficeXP }

    public enum eButtonStyle { ImageAndText }

    public enum eColorSchemePart { None, ItemBackground, PanelBackground }

    public enum eStyleBorderType { None, Solid }

    public enum ePredefinedColorScheme { SystemColors }

    public enum eHotTrackingStyle { None, Color }
}
