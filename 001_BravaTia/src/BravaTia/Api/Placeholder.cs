/*
 * Declares an empty class with no members in the API namespace.
 */
namespace BravaTia.Api
{
    public class Placeholder
    {
    }
}
