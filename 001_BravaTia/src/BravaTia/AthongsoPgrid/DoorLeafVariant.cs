/*
 * Adds nothing to DoorLeaf; its constructor runs DoorLeaf's, so both lists start filled.
 */
namespace BravaTia.AthongsoPgrid
{
    public class DoorLeafVariant : DoorLeaf
    {
        public DoorLeafVariant()
        {
        }
    }
}
