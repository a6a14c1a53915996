/// <summary>
/// Turns a tap on Android, or a left mouse release elsewhere, into a scene change when a camera ray
/// hits an object named exactly like chargescene. Update does the hit test, stores that name in
/// GameManager.levelToLoad and starts ChargeScene. ChargeScene shrinks the object slightly, starts
/// rescale to restore it and loads the "loading" scene after one second; both coroutines write
/// hasClicked.
/// </summary>
[System.Serializable]
public class BtPlay : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Must equal the hit object's name for a click to count, and is the value handed to
    /// GameManager.levelToLoad.
    /// </summary>
    public string chargescene;
    private bool hasClicked;
    public UnityEngine.Camera cam;
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        UnityEngine.RaycastHit hit;
        UnityEngine.Vector3 touchPoint;
        UnityEngine.Ray ray;
        UnityEngine.RaycastHit mouseHit;
        UnityEngine.Ray mouseRay;
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android)
        {
            if (UnityEngine.Input.touchCount > 0)
            {
                // Only the first touch, and only in the frame it begins, so a held finger triggers
                // once.
                if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Began)
                {
                    hit = new UnityEngine.RaycastHit();
                    touchPoint = new UnityEngine.Vector3(UnityEngine.Input.GetTouch(0).position.x, UnityEngine.Input.GetTouch(0).position.y, 0);
                    ray = this.cam.ScreenPointToRay(touchPoint);
                    // The touch ray has unlimited length, while the mouse ray below stops at 400
                    // units.
                    if (UnityEngine.Physics.Raycast(ray, out hit, UnityEngine.Mathf.Infinity) && hit.collider.gameObject.name == this.chargescene)
                    {
                        UnityEngine.Debug.Log("Touch sur " + this.chargescene);
                        GameManager.levelToLoad = this.chargescene;
                        this.StartCoroutine_Auto(ChargeScene());
                    }
                }
            }
        }
        else
        {
            if (UnityEngine.Input.GetMouseButtonUp(0))
            {
                UnityEngine.Debug.Log("Click");
                mouseHit = new UnityEngine.RaycastHit();
                mouseRay = this.cam.ScreenPointToRay(UnityEngine.Input.mousePosition);
                if (UnityEngine.Physics.Raycast(mouseRay, out mouseHit, 400) && mouseHit.collider.gameObject.name == this.chargescene)
                {
                    UnityEngine.Debug.Log("Click Souris sur " + this.chargescene);
                    GameManager.levelToLoad = this.chargescene;
                    this.StartCoroutine_Auto(ChargeScene());
                }
            }
        }
    }
    public virtual System.Collections.IEnumerator rescale()
    {
        // Runs half a second after the shrink in ChargeScene and adds 0.01 back to x and z, e.g. x
        // 1.00 → 0.99 → 1.00.
        yield return new UnityEngine.WaitForSeconds(0.5F);
        UnityEngine.Vector3 scale = this.transform.localScale;
        scale.x = scale.x + 0.01F;
        this.transform.localScale = scale;
        scale = this.transform.localScale;
        scale.z = scale.z + 0.01F;
        this.transform.localScale = scale;
        this.hasClicked = false;
    }
    public virtual System.Collections.IEnumerator ChargeScene()
    {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android)
        {
            AdMobAndroid.hideBanner(true);
        }
        if (!this.hasClicked)
        {
            GameManager.levelToLoad = this.chargescene;
            // WaitForSeconds uses scaled time, so a timeScale left at 0 would keep the one-second
            // wait below from ever ending.
            UnityEngine.Time.timeScale = 1;
            // Started before the shrink, but its own half-second wait makes it run after.
            this.StartCoroutine_Auto(rescale());
            UnityEngine.Vector3 scale = this.transform.localScale;
            scale.x = scale.x - 0.01F;
            this.transform.localScale = scale;
            scale = this.transform.localScale;
            scale.z = scale.z - 0.01F;
            this.transform.localScale = scale;
            yield return new UnityEngine.WaitForSeconds(1);
            UnityEngine.Application.LoadLevel("loading");
            this.hasClicked = true;
        }
    }
    public virtual void Main()
    {
    }
}
