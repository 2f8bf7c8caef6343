/*
 * Pairs a profile's makieu value (Code) with its mahe value (Series).
 */
namespace BravaTia.ThongsoTable
{
    public class ProfileInfo
    {
        public int Code;
        public string Series;

        public ProfileInfo(int code, string series)
        {
            Code = code;
            Series = series;
        }
    }
}
