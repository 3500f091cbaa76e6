/*
 * Builds dotted event names from inspector data and sends them to the SWRVE_EventsManager
 * singleton. AdditionalSwrveEvent is one extra event made of an optional current-mode segment, a
 * prefix joined from PrefixArray and a lowercased suffix. It is sent with CustomizedPayload's
 * dictionary when that has entries. MenuButtonSWRVE builds a name the same way on touch, can
 * insert SWRVE_NamedEvent and extraValue, and prefers pure_payload over its customizedPayload. It
 * then sends each additional event in array order.
 */
using UnityEngine;
using System.Collections.Generic;


[System.Serializable]
public class AdditionalSwrveEvent
{
    public bool ExtraGameModeSpecifed = false;

    [SerializeField]
    public CustomizedPayload customizedPayload;

    public List<string> PrefixArray = new List<string>();

    public SWRVE_EventsManager.UiInterfaceSufix UIEventSufix = new SWRVE_EventsManager.UiInterfaceSufix();


    /// <summary>
    /// Each entry is followed by a dot, so ["menu", "shop"] gives "menu.shop." and an empty list
    /// gives an empty string; callers append the suffix directly after it.
    /// </summary>
    public string Prefix
    {
        get 
        {
            string _prefix = string.Empty;

            for (int i = 0; i < PrefixArray.Count; i++)
            {
                _prefix += PrefixArray[i];
                _prefix += ".";
            }

            return _prefix;
            
        }
    }

    public void Send()
    {
        string extraModeString = string.Empty;
        if (ExtraGameModeSpecifed)
            extraModeString = LevelsManager.CurrentMode.ToString() + ".";

        // With no prefix entries nothing is sent, even when the mode flag is set.
        if (PrefixArray.Count > 0)
        {
            // An empty payload list sends the plain event; otherwise PayloadsAssembler turns the
            // list into a dictionary.
            if (customizedPayload.empty)
            {
                SingletonBehaviour<SWRVE_EventsManager>.instance.UiEvent(extraModeString + Prefix + UIEventSufix.ToString("G").ToLower());
            }
            else
            {
                SingletonBehaviour<SWRVE_EventsManager>.instance.UiEventWithPayload(customizedPayload.payload, extraModeString + Prefix + UIEventSufix.ToString("G").ToLower());
            }
        }

    }

}

//+ This class is used to define a custom payload.
[System.Serializable]
public class CustomizedPayload
{
    public List<PayloadsType> list_of_payloads = new List<PayloadsType>();

    public bool empty
    {
        get { return (list_of_payloads.Count == 0); }
    }

    public Dictionary<string, string> payload
    {
        get
        {
            // Returns null rather than an empty dictionary when there are no entries, and
            // MenuButtonSWRVE then sends its event without a payload.
            if (list_of_payloads.Count == 0)
                return null;
            else
                return PayloadsAssembler.From_Array(list_of_payloads.ToArray());
        }
    }
}


public class MenuButtonSWRVE : MenuButton
{
    public bool ExtraGameModeSpecifed = false;

    public AdditionalSwrveEvent[] AdditionalSwrveEvents = null;

    public string SWRVE_NamedEvent;

    public SWRVE_EventsManager.UiInterfaceSufix UIEventSufix = new SWRVE_EventsManager.UiInterfaceSufix();

    [SerializeField]
    public CustomizedPayload customizedPayload;


    /// <summary>
    /// Set from code; when it is not null it takes the place of the inspector payload entirely in
    /// the payload property.
    /// </summary>
    public Dictionary<string, string> pure_payload = null;

    public List<string> PrefixArray = new List<string>();

    //+ These values is to extend information that will be in the UIEventSufix
    protected string extraValue = string.Empty;

    public string Prefix
    {
        get
        {
            string _prefix = string.Empty;

            for (int i = 0; i < PrefixArray.Count; i++)
            {
                _prefix += PrefixArray[i];
                _prefix += ".";
            }

            return _prefix;
            
        }
    }

    Dictionary<string, string> payload
    {
        get
        {
            if (pure_payload == null)
                return customizedPayload.payload;
            else
                return pure_payload;
        }
    }

    /// <summary>
    /// A non-empty SWRVE_NamedEvent is sent even when PrefixArray has no entries; without it, an
    /// event is sent only when PrefixArray has entries. In both cases the additional events are
    /// sent afterwards.
    /// </summary>
    public override void OnTouch()
    {
        string extraModeString = string.Empty;
        if (ExtraGameModeSpecifed)
            extraModeString = LevelsManager.CurrentMode.ToString() + ".";

        string extraValueString = string.Empty;
        if (!string.IsNullOrEmpty(extraValue))
            extraValueString = extraValue + ".";


        if (!string.IsNullOrEmpty(SWRVE_NamedEvent))
        {
            // Example: with the mode flag off, PrefixArray ["shop"], named event "buy" and
            // extraValue "coins", the name is "shop.buy.coins." followed by the lowercased suffix
            // name; an empty extraValue adds no segment.
            string _nameEvent = extraModeString + Prefix + SWRVE_NamedEvent + "." + extraValueString + UIEventSufix.ToString("G").ToLower();
            
            // payload is null only when pure_payload is null and the customized list is empty.
            if(payload == null)
                SingletonBehaviour<SWRVE_EventsManager>.instance.UiEvent(_nameEvent);
            else
                SingletonBehaviour<SWRVE_EventsManager>.instance.UiEventWithPayload(payload, _nameEvent);
        }
        else if (PrefixArray.Count > 0)
        {
            string _nameEvent = extraModeString + Prefix + extraValueString + UIEventSufix.ToString("G").ToLower();

            if (payload == null)
                SingletonBehaviour<SWRVE_EventsManager>.instance.UiEvent(_nameEvent);
            else
                SingletonBehaviour<SWRVE_EventsManager>.instance.UiEventWithPayload(payload, _nameEvent);
        }

        foreach (var item in AdditionalSwrveEvents)
        {
            item.Send();
        }

    }

}
