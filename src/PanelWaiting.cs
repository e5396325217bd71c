/*
 * Progress bar that fills over three seconds after InitWaitingPanel. It then invokes the
 * AimInvokeStuff under CommonUtil.collectingStuff, destroys that object and calls
 * CameraShiftPreScene.RemoveUI(5). Stop hides the bar and cancels the count.
 */
using UnityEngine;

public class PanelWaiting : MonoBehaviour {
    private bool isCounting;
    private float startTime;
    private UISlider uiSlider;

    public int waitingTime = 1000;
    // Use this for initialization
    void Start()
    {
        uiSlider = gameObject.GetComponentInChildren<UISlider>();
    }

    // Update is called once per frame
    void Update()
    {
        if (isCounting)
        {
            // Elapsed seconds divided by 3: 1.5 s gives 0.5, and the slider reaches 1 at 3 s.
            uiSlider.value = (Time.time - startTime) / 3;
            if (uiSlider.value >= 1)
            {
                if (CommonUtil.collectingStuff.GetComponentInChildren<AimInvokeStuff>() != null)
                {
                    CommonUtil.collectingStuff.GetComponentInChildren<AimInvokeStuff>().invoke();
                }

                Destroy(CommonUtil.collectingStuff);
                CameraShiftPreScene.RemoveUI(5);

                isCounting = false;
            }
        }
    }

    public void InitWaitingPanel()
    {
        // Start must have run first, since uiSlider is looked up there.
        startTime = Time.time;
        CommonUtil.SetVisibilityByScale(uiSlider.transform, true);
        isCounting = true;
    }

    public void Stop()
    {
        isCounting = false;
        CommonUtil.SetVisibilityByScale(uiSlider.transform, false);
    }

}
