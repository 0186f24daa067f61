using System;

namespace GoogleMobileAds.Api
{
		/// <summary>
		/// An extnesion of event args needed for the AdFailedToLoad event.
		/// </summary>
		public class AdFailedToLoadEventArgs : EventArgs
		{
				/// <summary>
				/// Carries the failure description to AdFailedToLoad handlers.
				/// </summary>
				public string Message { get; set; }
		}
}
