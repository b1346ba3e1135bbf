/*
 * Declares an empty Building class, which has no members or behavior yet.
 */
namespace Room.World_.Building_
{
    public class Building
    {
    }
}
