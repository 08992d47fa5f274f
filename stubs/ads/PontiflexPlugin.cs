// Stand-in for the ad plug-in's Java side, which PontiflexAndroid reaches through
// AndroidJavaClass. There is no ad service here: each call only logs itself.
using UnityEngine;

namespace com.prime31
{
	public class PontiflexPlugin
	{
		public static PontiflexPlugin instance() => new PontiflexPlugin();

		public void startRegistrationOrMultiOfferActivity() => Debug.Log("ads: startRegistrationOrMultiOfferActivity");

		public void startMultiOfferActivity() => Debug.Log("ads: startMultiOfferActivity");

		public void clearRegistrationStorage() => Debug.Log("ads: clearRegistrationStorage");
	}
}
