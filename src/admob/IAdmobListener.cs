/*
 * Declares a callback that receives the ad type, event name and parameter strings.
 */
namespace admob
{
	using UnityEngine;

	internal interface IAdmobListener
	{
		void onAdmobEvent(string adtype, string eventName, string paramString);
	}
}
