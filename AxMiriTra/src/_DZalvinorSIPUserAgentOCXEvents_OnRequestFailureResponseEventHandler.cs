namespace AxMiriTra
{
    
    
    /// <summary>
    ///Represents the method that will handle the OnRequestFailureResponse
    ///event of a <see cref="AxZalvinorSIPUserAgentOCX"/> control.
    ///</summary>
    ///<param name="sender">The source of the event.</param>
    ///<param name="e">A <see cref="_DZalvinorSIPUserAgentOCXEvents_OnRequestFailureResponseEvent"/> that contains the event data.</param>
    public delegate void _DZalvinorSIPUserAgentOCXEvents_OnRequestFailureResponseEventHandler(object sender, _DZalvinorSIPUserAgentOCXEvents_OnRequestFailureResponseEvent e);
}
