/*
 * Menu button whose OnTouch runs the action chosen in type; RESET resets GameSettings, clears its
 * summary flag and asks the main-menu car controller to load settings for car 0.
 */
using UnityEngine;

public class DebugButton : MenuButton {
    public enum DebutButtonAction
    {
        RESET,
        
    }
    public DebutButtonAction type;
    void Awake()
    {
       
    }

    public void Start()
    {
        
    }
    
    

    public override void OnTouch()
    {
        switch (type)
        {
            case DebutButtonAction.RESET:
                GameSettings.reset();
                GameSettings.summary = false;
                MainMenu_CarControler.instance.GetSettingsForCar(0);
                break;

                    
        }
    }
}
