/*
 * Keeps one ad object alive across scenes. It loads an interstitial ad at start, and on a
 * repeating timer it shows the ad if the ad is loaded, then requests a new one.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobUnit : MonoBehaviour
{
    private static AdmobUnit _admobunit;

    string adUnitId = "ca-app-pub-0000000000000000/0000000000";

    [SerializeField]
    private float time;

    private AdRequest request;
    private InterstitialAd interstitial;

    /// <summary>
    /// If no instance has registered yet, the getter searches the scene for one and marks it to
    /// persist.
    /// </summary>
    public static AdmobUnit Instance
    {
        get
        {
            if (_admobunit == null)
            {
                _admobunit = (AdmobUnit)FindObjectOfType(typeof(AdmobUnit));
                DontDestroyOnLoad(_admobunit.gameObject);
            }
            return _admobunit;
        }
    }

    /// <summary>
    /// The first instance claims the singleton and survives scene loads; any later copy destroys
    /// its own GameObject.
    /// </summary>
    void Awake()
    {
        if (_admobunit == null)
        {
            _admobunit = this;
            DontDestroyOnLoad(this);
        }
        else if (this != _admobunit)
        {
            Destroy(this.gameObject);
        }
    }

    void Start()
    {
        interstitial = new InterstitialAd(adUnitId);
        request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);

        // The first call comes after `time` seconds and repeats every `time` seconds; with time
        // 90, ShowAd runs at 90 s, 180 s and so on.
        InvokeRepeating("ShowAd", time, time);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void ShowAd()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        // A new load is requested whether or not an ad was shown on this call.
        request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);

        print("Show ad called");
    }

}
