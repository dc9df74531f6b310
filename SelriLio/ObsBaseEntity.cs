/*
 * Declares an empty class with no members, internal by default.
 */
namespace SelriLio
{
    class ObsBaseEntity
    {
    }
}
