/*
 * Declares a callable that takes an object array and returns an object.
 */
namespace peldaza
{
    public delegate object FunctionDelegate(object[] parameters);
}
