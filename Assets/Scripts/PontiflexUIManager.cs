using UnityEngine;


public class PontiflexUIManager : MonoBehaviour
{
	#if UNITY_ANDROID
	void OnGUI()
	{
		float yPos = 5f;
		float xPos = 5f;
		float width = ( Screen.width < 800 && Screen.height < 800 ) ? 160 : 320;
		float height = ( Screen.width < 800 && Screen.height < 800 ) ? 40 : 80;
		float buttonHeight = height + 10f;
		
		if( GUI.Button( new Rect( xPos, yPos, width, height ), "Start Registration or Ads" ) )
			PontiflexAndroid.startRegistrationOrMultiOfferActivity();
			
		if( GUI.Button( new Rect( xPos, ( yPos += buttonHeight ), width, height ), "Start Multi Offer Screen" ) )
			PontiflexAndroid.startMultiOfferActivity();

		if( GUI.Button( new Rect( xPos, ( yPos += buttonHeight ), width, height ), "Clear Registration Storage" ) )
			PontiflexAndroid.clearRegistrationStorage();
	}
	#endif
}
