/*
 * Declares an empty internal class with no fields or methods.
 */
namespace IxdeLin
{
    class LangangeList
    {
    }
}
