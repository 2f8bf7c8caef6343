namespace BravaTia.ThanhphanHecua
{
    public class FlatPanel
    {
    }
}
