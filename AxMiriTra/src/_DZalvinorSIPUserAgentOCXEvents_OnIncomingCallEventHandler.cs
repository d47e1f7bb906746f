namespace AxMiriTra
{
    
    
    /// <summary>
    ///Represents the method that will handle the OnIncomingCall
    ///event of a <see cref="AxZalvinorSIPUserAgentOCX"/> control.
    ///</summary>
    ///<param name="sender">The source of the event.</param>
    ///<param name="e">A <see cref="_DZalvinorSIPUserAgentOCXEvents_OnIncomingCallEvent"/> that contains the event data.</param>
    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallEventHandler(object sender, _DZalvinorSIPUserAgentOCXEvents_OnIncomingCallEvent e);
}
