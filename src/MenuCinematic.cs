/*
 * Plays the menu intro. Start pauses the game, hides the inventory and HUD menus and starts a
 * black camera fade. It also tweens the camera size to targetCam's over 4 s. Meanwhile the title
 * moves, scales and fades in over 2 s. When the title fade completes, the menu group bounces into
 * place over 1 s. When that move completes, the normal state returns and the play and exit
 * hotspots turn on.
 */
using DG.Tweening;
using UnityEngine;

public class MenuCinematic : MonoBehaviour
{
    public Transform title;
    public Transform target;
    public Transform menuGroup;
    public Transform menuTarget;
    public SpriteRenderer title_sr;
    public GameCamera targetCam;
    public GameCamera currentCam;
    public GameCamera menuCam;
    public GameCamera splashCamZoom;
    public Hotspot play;
    public Hotspot exit;

    // Use this for initialization
    void Start ()
    {
        GameManager.state = States.Paused;
        GameManager.TurnOffMenu(GameManager.GetMenu("Inventory"), 0);
        GameManager.TurnOffMenu("HUD", 0);
        CameraFade.StartAlphaFade(Color.black, true, 4, 1);
        // The camera is placed at menuCam's position and size. Only the size is tweened
        // afterwards.
        Camera.main.transform.position = menuCam.position;
        Camera.main.orthographicSize = menuCam.orthographicSize;
        Camera.main.DOOrthoSize(targetCam.orthographicSize, 4);
        title.DOMove(target.position, 2);
        title.DOScale(target.localScale, 2);
        title_sr.DOFade(1, 2).OnComplete(OnDoneFade);
        
    }

    void OnDoneFade()
    {
        menuGroup.DOMove(menuTarget.position, 1).SetEase(Ease.OutBounce).OnComplete(OnDoneMove);
    }

    void OnDoneMove()
    {
        GameManager.state = States.Normal;
        play.TurnOn();
        exit.TurnOn();
    }

	// Update is called once per frame
	void Update ()
    {
	    
	}
}
