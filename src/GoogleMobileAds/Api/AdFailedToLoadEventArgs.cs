namespace GoogleMobileAds.Api
{
    using System;

    /// <summary>
    /// Arguments passed in a onAdFailedToLoad event.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the error message.
        /// </summary>
        /// <value>The error message.</value>
        public string Message { get; set; }
    }
}
