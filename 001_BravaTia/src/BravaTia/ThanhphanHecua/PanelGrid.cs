namespace BravaTia.ThanhphanHecua
{
    public class PanelGrid
    {
    }
}
