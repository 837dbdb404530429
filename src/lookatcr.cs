using UnityEngine;

public class lookatcr : MonoBehaviour
{
    public Transform targetCube;
    public Transform targetCube1;
    public Transform targetCube2;
    private float speed;
    private float step = 60f; // we set the step parameter to utilize later for the MoveTowards method
    // Start is called before the first frame update
    void Start ()
    {
        
        
        



    }

    // Update is called once per frame
    void Update ()
    {
        
        // Only indexes 0, 1 and 2 move the camera; any other value leaves it in place.
        if (MainMenuManager.BusIndex == 0) {
			// MoveTowards stops exactly on the target, e.g. 1 unit per frame at 60 fps with step
			// 60.
			transform.position = Vector3.MoveTowards (transform.position, targetCube.position, step * Time.deltaTime);

		}
		if (MainMenuManager.BusIndex == 1) {
			transform.position = Vector3.MoveTowards (transform.position, targetCube1.position, step * Time.deltaTime);

		}
		if (MainMenuManager.BusIndex == 2) {
			transform.position = Vector3.MoveTowards (transform.position, targetCube2.position, step * Time.deltaTime);

		}








	}
}
