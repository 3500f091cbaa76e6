/*
 * Menu button that adds val to GameSettings.Cash on each touch and saves at once.
 */
using UnityEngine;

public class TestAddCash : MenuButton {

    public GameObject Parent;
    public int val=0;
    
    void Awake()
    {
       
    }

    

    public void Start()
    {

    }
    
    

    public override void OnTouch()
    {
        GameSettings.Cash += val;
        GameSettings.saveScore();
    }
}
