/*
 * Declares an empty Clan class, which has no members or behavior yet.
 */
namespace Room.World_
{
    public class Clan
    {
    }
}
