/*
 * Decides from a saved privacy-policy flag how to reach the "MainMenu" scene. If the flag is
 * already 1, Start hides the Privacy object and loads the scene after 0.2 seconds while Update
 * stretches the loading bar; otherwise WaitforLoad stores the flag and loads the scene at once.
 */
using UnityEngine;

public class LoadingScript : MonoBehaviour
{
    [SerializeField] private Transform loading;
    public GameObject Privacy;
    [SerializeField] private float loadingtime = 6;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("PrivacyPolicy") == 1)
        {
            Privacy.SetActive(false);
            // Invoke finds the method by this string, so renaming loadMainMenue breaks the call
            // without a compile error.
            Invoke("loadMainMenue", 0.2f);
        }
    }

    public void PolicyLink()
    {

        Application.OpenURL("https://www.privacypolicies.com/privacy/view/PRIVACY_POLICY_ID");
    }
    public void WaitforLoad()
    {

        // GetInt returns 0 for a missing key, so a first run passes this check.
        if (PlayerPrefs.GetInt("PrivacyPolicy") == 0)
        {
            PlayerPrefs.SetInt("PrivacyPolicy", 1);
            Application.LoadLevel("MainMenu");
        }
    }
    void Update()
    {
        if (PlayerPrefs.GetInt("PrivacyPolicy") == 1)
        {
            Vector3 tempscalevalue = loading.localScale;
            // The x scale grows 2 units per second, about 0.4 before the 0.2-second load fires.
            tempscalevalue.x += Time.deltaTime * 2f;
            loading.localScale = tempscalevalue;
        }
       

    }
    void loadMainMenue()
    {
        Application.LoadLevel("MainMenu");
    }

   
}
