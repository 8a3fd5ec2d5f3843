/*
 * Declares an internal class with no state and an empty constructor.
 */
namespace MapEditor
{
    internal class EmptyContainer
    {
        public EmptyContainer() { }
    }
}
