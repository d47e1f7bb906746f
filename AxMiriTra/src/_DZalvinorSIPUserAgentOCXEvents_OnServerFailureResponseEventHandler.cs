namespace AxMiriTra
{
    
    
    /// <summary>
    ///Represents the method that will handle the OnServerFailureResponse
    ///event of a <see cref="AxZalvinorSIPUserAgentOCX"/> control.
    ///</summary>
    ///<param name="sender">The source of the event.</param>
    ///<param name="e">A <see cref="_DZalvinorSIPUserAgentOCXEvents_OnServerFailureResponseEvent"/> that contains the event data.</param>
    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnServerFailureResponseEventHandler(object sender, _DZalvinorSIPUserAgentOCXEvents_OnServerFailureResponseEvent e);
}
