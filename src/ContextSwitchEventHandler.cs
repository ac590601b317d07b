/*
 * Declares the handler signature for events that carry ContextSwitchEventArgs.
 */
namespace peldaza
{
    public delegate void ContextSwitchEventHandler(object sender, ContextSwitchEventArgs e);
}
