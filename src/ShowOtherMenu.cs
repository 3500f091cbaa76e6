/*
 * Menu button that switches screens on touch by activating OtherMenu and deactivating Parent.
 */
using UnityEngine;

public class ShowOtherMenu : MenuButton {

    private GameObject character;
    public GameObject OtherMenu;
    public GameObject Parent;
    void Awake()
    {
       
    }

    

    public void Start()
    {
        
    }
    
    

    public override void OnTouch()
    {
        OtherMenu.SetActive(true);
        Parent.SetActive(false);
    }
}
