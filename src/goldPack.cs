/*
 * A gold or key pack whose promotion is switched on by the day of the year. Awake decides
 * promotionOn, and Start's setItem decides it again. setItem also shows the special-offer notice
 * and hides the promotion object when the offer is off. buy grants keys or cash, and Update shows
 * the countdown while the promotion runs.
 */
using UnityEngine;
using System;
public class goldPack : MonoBehaviour, buyItem {

    public TextMesh valueText;
    public TextMesh priceText;

    public int _value;
    public int price;


    public bool promotionOn = false;

    public bool isPromotable;
    public GameObject promotion;
    public TextMesh timer;
    public TextMesh bargeValueText;

    public int dayOffset;
    public int dayA = 571;
    public int dayB = 571;

    public bool KeyPack;

	public void setItem()
    {
        if (isPromotable)
        {
            // The promotion is on when dayOffset plus the day of the year is a multiple of dayA.
            // For example, dayOffset 3, dayA 7 and day 25 give 28 % 7 = 0. dayA must not be zero.
            if ((dayOffset + System.DateTime.Now.DayOfYear) % dayA == 0)
            {
                promotionOn = true;
                SpecialOfferVisable.instance.gameObject.SetActive(true);
            }
            else if (dayB != 571)
            {
                if ((dayB + System.DateTime.Now.DayOfYear) % dayA == 0)
                {
                    promotionOn = true;
                    SpecialOfferVisable.instance.gameObject.SetActive(true);
                }
                else
                {
                    promotionOn = false;
                }
            }
            else
            {
                promotionOn = false;
            }
        }


        valueText.text = _value.ToString();
        // The promotion object is hidden only for promotable packs. A pack that cannot be promoted
        // keeps its promotion object as set in the scene.
        if(isPromotable)
            if (!promotionOn)
                promotion.SetActive(false);


    }
    

    public void buy()
    {
        // A key pack always grants 25 keys, whatever _value holds. Other packs add _value to Cash
        // and save it.
        if (KeyPack)
            Keys.Buy(25);
        else
        {
            GameSettings.Cash += _value;
            GameSettings.Save();
        }
    }

    void Awake()
    {
        if(isPromotable)
            if ((dayOffset + System.DateTime.Now.DayOfYear) % dayA == 0)
            {
                promotionOn = true;
            }
            else if (dayB!=571)
            {
                if ((dayB + System.DateTime.Now.DayOfYear) % dayA == 0)
                {
                    promotionOn = true;
                }
                else
                {
                    promotionOn = false;
                }
            }
            else
            {
                promotionOn = false;
            }
    }

    void Start()
    {
        setItem();
    }

    void Update()
    {
        if (promotionOn)
        {
            DateTime now = System.DateTime.Now;

            timer.text = (23 - now.Hour).ToString() + "h " + (60 - now.Minute).ToString() + "m " + (60 - now.Second).ToString() + "s ";
        }
    }

}
