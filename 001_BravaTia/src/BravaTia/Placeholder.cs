/*
 * Internal class with only an empty constructor; it holds no state.
 */
namespace BravaTia
{
    class Placeholder
    {
       

        public Placeholder()
        {
           
        }

    }
}
