namespace AxMiriTra
{
    
    
    /// <summary>
    ///Represents the method that will handle the OnRedirectionResponse
    ///event of a <see cref="AxZalvinorSIPUserAgentOCX"/> control.
    ///</summary>
    ///<param name="sender">The source of the event.</param>
    ///<param name="e">A <see cref="_DZalvinorSIPUserAgentOCXEvents_OnRedirectionResponseEvent"/> that contains the event data.</param>
    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnRedirectionResponseEventHandler(object sender, _DZalvinorSIPUserAgentOCXEvents_OnRedirectionResponseEvent e);
}
