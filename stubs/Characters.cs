// Stand-ins for the character and camera packages: the walking camera (v3rdPersonCamera), the flying
// camera (ThirdPersonOrbitCam) and the flying character's controller (FlyBehaviour).
using UnityEngine;

public class v3rdPersonCamera : MonoBehaviour {
	public float x, y;
	public void RotateCamera (float x, float y) {
		this.x += x;
		this.y += y;
		if (x != 0 || y != 0)
			print ("camera turned to " + this.x + ", " + this.y);
	}
}

public class ThirdPersonOrbitCam : MonoBehaviour { }

public class FlyBehaviour : MonoBehaviour {
	public static bool isFlyButton;
	public bool fly;
	void Update () {
		if (isFlyButton) {
			fly = true;
			isFlyButton = false;
		}
	}
}
