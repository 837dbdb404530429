using UnityEngine;

public class Load : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Switches to the MainMenu scene, which must be listed in build settings.
    /// </summary>
    public void calling()
    {
        Application.LoadLevel("MainMenu");
       
    
    }

    }
