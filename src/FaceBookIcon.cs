/*
 * Shows one visual state of an icon by switching child objects on and off. SetStatus stores the
 * state, hides every child through HideAll, then turns on only the objects for that state: the
 * icon, the three loading bars, the crash object, or none for HIDE. Start applies the status set
 * in the inspector, so the display matches it from the first frame.
 */
using UnityEngine;






public class FaceBookIcon : MonoBehaviour {

    public FaceBookIconBehaviourType status;
    
    public GameObject FbIcon;

    public FaceBookLoadingBar loading0;
    public FaceBookLoadingBar loading1;
    public FaceBookLoadingBar loading2;

    public GameObject crash;


    public void SetStatus(FaceBookIconBehaviourType _status)
    {
        status = _status;
       

        switch (_status)
        {
            case FaceBookIconBehaviourType.FACEBOOK_ICON:
                HideAll();
                FbIcon.SetActive(true);
                break;
            case FaceBookIconBehaviourType.LOADING:
                HideAll();
                loading0.gameObject.SetActive(true);
                loading1.gameObject.SetActive(true);
                loading2.gameObject.SetActive(true);
                break;
            case FaceBookIconBehaviourType.HIDE:
                HideAll();
                break;
            case FaceBookIconBehaviourType.CRASH:
                HideAll();
                crash.SetActive(true);
                break;
        }

    }

    void HideAll()
    {
        crash.SetActive(false);
        FbIcon.SetActive(false);
        loading0.gameObject.SetActive(false);
        loading1.gameObject.SetActive(false);
        loading2.gameObject.SetActive(false);
    }


    void Start()
    {
        SetStatus(status);
    }
	
}
