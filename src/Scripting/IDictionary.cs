/*
 * Declares an empty, internal class in the Scripting namespace with no members.
 */
namespace Scripting
{
    class IDictionary
    {
    }
}
