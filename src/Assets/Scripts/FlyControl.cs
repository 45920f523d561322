using UnityEngine;
using ControlFreak2;

public class FlyControl : MonoBehaviour {

	public GameObject WalkGoku;
	public GameObject FlyGoku;
	public FlyBehaviour _FlyBehaviour;
	public v3rdPersonCamera _3rdPersoncam;
	public ThirdPersonOrbitCam FlyGokuCam;
	public bl_MiniMap MiniMap;
	/// <summary>
	/// Press counter: a press that brings it to 1 enters flight, and the next press leaves flight
	/// and resets it to 0, so presses alternate.
	/// </summary>
	int count=0;
    bool isFly;
	public GameObject[] Buttons;
    public Vector3 PosOffset;
    public Animator PlayerAnimator;
	void Start () {
	
	}
	
	void Update () {
	
		if(CF2Input.GetKeyDown(KeyCode.I))
		{
            count++;
			if (count==1) {
                isFly = true;
                WalkGoku.SetActive(false);
                _3rdPersoncam.enabled = false;
                FlyGoku.transform.position = WalkGoku.transform.position+PosOffset;
                FlyGoku.transform.rotation = WalkGoku.transform.rotation;
                FlyGoku.SetActive(true);
                // Static flag on FlyBehaviour, set on the type rather than through the
                // _FlyBehaviour reference.
                FlyBehaviour.isFlyButton = true;
                FlyGokuCam.enabled = true;
                for (int i = 0; i < Buttons.Length; i++) {
                    Buttons[i].SetActive(false);
                }
			}
              
			else{
                isFly = false;
                count = 0;
                
                _FlyBehaviour.fly = false;
                FlyGoku.SetActive(false);
                FlyGokuCam.enabled = false;
                // The walker takes the flyer's exact pose; PosOffset is applied only when taking
                // off.
                WalkGoku.transform.position = FlyGoku.transform.position;
                WalkGoku.transform.rotation = FlyGoku.transform.rotation;
                WalkGoku.SetActive(true);
                _3rdPersoncam.enabled = true;
                for (int i = 0; i < Buttons.Length; i++)
                {
                    // On level 1, KickPunchButton stays hidden and continue skips the rules below.
                    // Below level 3, Tab and FireButton stay hidden; from level 3 only FireButton
                    // stays hidden; every other button is shown.
                    if (MainMenuGui.LevelNo == 1)
                    {
                        if (Buttons[i].name == "KickPunchButton")
                        {
                            Buttons[i].SetActive(false);
                            continue;
                        }
                           
                    }
                    if (MainMenuGui.LevelNo < 3)
                    {
                        if (Buttons[i].name == "Tab" || Buttons[i].name == "FireButton")
                        {
                            Buttons[i].SetActive(false);
                        }
                        else
                        {
                            Buttons[i].SetActive(true);
                        }
                    }
                    else {
                        if (Buttons[i].name == "FireButton")
                        {
                            if (Buttons[i].activeInHierarchy)
                                Buttons[i].SetActive(false);
                        }
                        else {
                            Buttons[i].SetActive(true);
                        }
                    }
                }
			}
		}
	
	}
    public void FixedUpdate()
    {
        if (isFly) {
            CameraInput();
        }
    }

    public void CameraInput()
    {
        // Both mouse axes are doubled before being passed to RotateCamera.
        _3rdPersoncam.RotateCamera(CF2Input.GetAxis("Mouse X") * 2f, CF2Input.GetAxis("Mouse Y") * 2f);
    }
    public void GokuFlyFnc()
    {
    }
}
