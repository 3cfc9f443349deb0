/*
 * Event arguments holding the message for an ad load failure.
 */
using UnityEngine;
using System;

namespace GoogleMobileAds.Api
{
	public class AdFailedToLoadEventArgs : EventArgs
	{

			public string Message {get;set;}

	}
}
