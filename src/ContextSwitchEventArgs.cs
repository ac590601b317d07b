namespace peldaza
{
    /// <summary>
    /// Arguments for ContextSwitchEventHandler; the switch itself carries no data.
    /// </summary>
    public class ContextSwitchEventArgs : System.EventArgs
    {
    }
}
