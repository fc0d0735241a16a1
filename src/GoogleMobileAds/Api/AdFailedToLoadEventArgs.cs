using GoogleMobileAds.Common;
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	/// Ad failed to load event arguments.
	public class AdFailedToLoadEventArgs : EventArgs
	{
		// Construct AdFailedToLoadEventArgs.
		public AdFailedToLoadEventArgs()
		{
		}

		// Gets or sets the error message.
		public string Message { get; set; }
	}
}
