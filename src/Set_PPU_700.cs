/*
 * Declares Set_PPU_700 as a subclass of Set_None that adds no members of its own.
 */
namespace CPPUTIL
{
    public class Set_PPU_700 : Set_None {}
}
