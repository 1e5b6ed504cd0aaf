/*
 * Shows AdMob ads on Android and chooses the banner format from the device's natural orientation.
 * Start runs once: it initialises the ad plugin, then reads loadtype to destroy the banner, load a
 * banner or load an interstitial. GetDeviceDefaultOrientation reads the display rotation and the
 * configuration orientation through Java calls. It caches the Java window manager and
 * configuration objects in fields so later calls can reuse them.
 */
using UnityEngine;
using System.Collections;


	public class advertisement : MonoBehaviour
	{
	public static int ORIENTATION_UNDEFINED = 0;
	public static int ORIENTATION_PORTRAIT = 1;
	public static int ORIENTATION_LANDSCAPE = 2;
	public static int ROTATION_0 = 0;
	public static int ROTATION_180 = 2;
	public static int ROTATION_270 = 3;
	public static int ROTATION_90 = 1;
	public static int PORTRAIT_UPSIDEDOWN = 1;
	public static int PORTRAIT = 0;
	public static int LANDSCAPE = 2;
	public static int LANDSCAPE_LEFT = 3;
	/// <summary>
	/// Picks the branch in Start: 0 and 3 destroy the banner, 1 loads a banner, and any other value
	/// loads an interstitial.
	/// </summary>
	public int loadtype;
	/// <summary>
	/// Static, so all instances share it; Start increments it and then sets it to 0.
	/// </summary>
	public static int loadagain = -1;
		void Start(){

			print("ad counted");
			loadagain++;
			print("ad loaded");

			AdmobAd.Instance().Init("ca-app-pub-0000000000000000/0000000001");
			if(loadtype==0)
		    {
				AdmobAd.Instance().DestroyBannerAd();
			}
			else if(loadtype==1)
			{
				// Only LANDSCAPE (2) passes this test, which selects SMART_BANNER; otherwise a
				// standard BANNER is used, both placed at the lower left.
				if(GetDeviceDefaultOrientation()>PORTRAIT)
					AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.SMART_BANNER,AdmobAd.AdLayout.LOWER_LEFT,false);
				else
					AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.BANNER,AdmobAd.AdLayout.LOWER_LEFT,false);
				
			}
			else if(loadtype==3)
			{
				AdmobAd.Instance().DestroyBannerAd();
			}
			else
			{
   				// The plugin is initialised again with a second ID before the interstitial loads.
   				AdmobAd.Instance().Init("ca-app-pub-0000000000000000/0000000002");
				AdmobAd.Instance().LoadInterstitialAd();
			}
			loadagain = 0;
		}
		AndroidJavaObject mWindowManager;
    	private AndroidJavaObject mConfig;

		void Update()
		{
			// While this holds, each frame starts another coroutine that destroys the banner after
			// 8 seconds.
			if(loadtype==0&&GetDeviceDefaultOrientation()==PORTRAIT)
				StartCoroutine(WaitAndDestroyBannerAd(8.0f));
		}
		/// <summary>
		/// Waits the given number of seconds, then initialises with the second ID and loads an
		/// interstitial.
		/// </summary>
		IEnumerator WaitAndLoadSecondAd(float delay) {
			yield return new WaitForSeconds(delay);
			AdmobAd.Instance().Init("ca-app-pub-0000000000000000/0000000002");
			AdmobAd.Instance().LoadInterstitialAd();
		}
		
		 IEnumerator WaitAndDestroyBannerAd (float delay) {
		    yield return new WaitForSeconds(delay);
		    AdmobAd.Instance().DestroyBannerAd();
		}
		
        public int GetDeviceDefaultOrientation()
        {
           
            // The Java objects are fetched only on the first call; rotation and orientation are
            // read again on every call.
            if (mWindowManager == null || mConfig == null) {
    			AndroidJavaClass activityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		        using (AndroidJavaObject activity = activityClass.GetStatic<AndroidJavaObject>("currentActivity")){
		            mWindowManager = activity.Call<AndroidJavaObject>("getSystemService", "window");
		            mConfig = activity.Call<AndroidJavaObject>("getResources").Call<AndroidJavaObject>("getConfiguration");
		        }
			}

        	int rotation;
        	using (AndroidJavaObject display = mWindowManager.Call<AndroidJavaObject>("getDefaultDisplay"))
        		rotation = display.Call<int>("getRotation");
        	int orientation = mConfig.Get<int>("orientation");

        	// For example, rotation 1 with orientation 1 matches the second case and returns 2.
        	if ((rotation == ROTATION_0   && orientation == ORIENTATION_LANDSCAPE) || 
            	(rotation == ROTATION_90  && orientation == ORIENTATION_PORTRAIT) ||
            	(rotation == ROTATION_180 && orientation == ORIENTATION_LANDSCAPE) || 
            	(rotation == ROTATION_270 && orientation == ORIENTATION_PORTRAIT))
        	    return LANDSCAPE;
	        // Everything else returns PORTRAIT (0), including an undefined orientation, so callers
	        // test for greater than PORTRAIT to mean landscape.
	        return PORTRAIT;
        }
    }
