/*
 * Drives a character-selection screen. State is the character on display (1 to MaxStates),
 * PlayerState in PlayerPrefs is the chosen one, and a State<n> key marks a bought character. Prev
 * and Next step State, and SelectState selects or buys the shown character. Each path ends in
 * UpdateStateInfo, which looks up the UI objects by name, repositions the arrows and the select
 * button, sets the price or SELECT label, the lock overlay, the Animator's PlayerState and the
 * name and description texts.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang.Runtime;

[Serializable]
public class StateManager : MonoBehaviour
{
    public int MaxStates = 5; 
    public int CurrentState;
    public GameObject Player_name;
    public GameObject Player_desc;
    public GameObject Button_up;
    public GameObject Select;
    public GameObject Arrow_L;
    public GameObject Arrow_R;
    /// <summary>
    /// State is the character being shown and can differ from CurrentState, the one saved as
    /// chosen.
    /// </summary>
    public int State;
    public int StatePrice;
    public GameObject PlayerLock;
    public int CurrentCoins;
    public GameObject CoinsDisplay;
    public GameObject Popup;

    public virtual void Start()
    {
        CurrentState = PlayerPrefs.GetInt("PlayerState");
        PlayerLock = GameObject.Find("PlayerLock");
        Select = GameObject.Find("Select");
        State = CurrentState;
        UpdateStateInfo(CurrentState, MaxStates);
    }
    
    /// <summary>
    /// State and MaxStates arrive boxed as object, so comparisons use Boo's
    /// RuntimeServices.EqualityOperator; these parameters shadow the fields with the same names.
    /// </summary>
    public virtual void UpdateStateInfo(object State, object MaxStates)
    {
        Player_name = GameObject.Find("Player_name");
        Player_desc = GameObject.Find("Player_desc");
        Button_up = GameObject.Find("Button_up");
        Arrow_L = GameObject.Find("Arrow_L");
        Arrow_R = GameObject.Find("Arrow_R");
        // At the first state the left arrow is moved to world y 100, and at MaxStates so is the
        // right arrow; otherwise each goes back to local y -2.5.
        if (RuntimeServices.EqualityOperator(State, 1))
        {
            var position = Arrow_L.transform.position;
            position.y = 100;
            Arrow_L.transform.position = position;
        }
        else
        {
            var localPosition = Arrow_L.transform.localPosition;
            localPosition.y = -2.5f;
            Arrow_L.transform.localPosition = localPosition;
        }
    
        if (RuntimeServices.EqualityOperator(State, MaxStates))
        {
            var position = Arrow_R.transform.position;
            position.y = 100;
            Arrow_R.transform.position = position;
        }
        else
        {
            var localPosition = Arrow_R.transform.localPosition;
            localPosition.y = -2.5f;
            Arrow_R.transform.localPosition = localPosition;
        }
    
        // The select button is moved to y 100 when the shown character is already the chosen one,
        // and to y 0.986 otherwise.
        if (RuntimeServices.EqualityOperator(State, PlayerPrefs.GetInt("PlayerState")))
        {
            var position = Button_up.transform.position;
            position.y = 100;
            Button_up.transform.position = position;
        }
        else
        {
            var position = Button_up.transform.position;
            position.y = 0.986f;
            Button_up.transform.position = position;
        }
    
    
        // A character without its State<n> key is locked, so its price goes on the Select text and
        // the lock overlay shows; for example State 3 shows 15000. For any state outside 2 to 5,
        // StatePrice keeps its previous value.
        if (!PlayerPrefs.HasKey("State" + State.ToString()))
        {
            if (RuntimeServices.EqualityOperator(State, 2))
            {
                StatePrice = 5000;
            }
        
            if (RuntimeServices.EqualityOperator(State, 3))
            {
                StatePrice = 15000;
            }
        
            if (RuntimeServices.EqualityOperator(State, 4))
            {
                StatePrice = 25000;
            }
        
            if (RuntimeServices.EqualityOperator(State, 5))
            {
                StatePrice = 50000;
            }
        
            ((Text)Select.GetComponent(typeof(Text))).text = StatePrice.ToString();
            PlayerLock.SetActive(true);
        }
        else
        {
            PlayerLock.SetActive(false);
            ((Text)Select.GetComponent(typeof(Text))).text = "SELECT";
        }
    
        ((Animator)GetComponent(typeof(Animator))).SetInteger("PlayerState", (Int32)State);
        if (RuntimeServices.EqualityOperator(State, 1))
        {
            ((Text)Player_name.GetComponent(typeof(Text))).text = "Mr. Mustache";
            ((Text)Player_desc.GetComponent(typeof(Text))).text = ((("oo" + "\n") + "ooo") + "\n") + "oo";
        }
    
        if (RuntimeServices.EqualityOperator(State, 2))
        {
            ((Text)Player_name.GetComponent(typeof(Text))).text = "Baloon";
            ((Text)Player_desc.GetComponent(typeof(Text))).text = ((("oo" + "\n") + "oooo") + "\n") + "oo";
        }
    
        if (RuntimeServices.EqualityOperator(State, 3))
        {
            ((Text)Player_name.GetComponent(typeof(Text))).text = "Monster";
            ((Text)Player_desc.GetComponent(typeof(Text))).text = ((("ooo" + "\n") + "ooo") + "\n") + "ooo";
        }
    
        if (RuntimeServices.EqualityOperator(State, 4))
        {
            ((Text)Player_name.GetComponent(typeof(Text))).text = "Colorface";
            ((Text)Player_desc.GetComponent(typeof(Text))).text = ((("ooo" + "\n") + "oo") + "\n") + "oooo";
        }
    
        if (RuntimeServices.EqualityOperator(State, 5))
        {
            ((Text)Player_name.GetComponent(typeof(Text))).text = "Ninja";
            ((Text)Player_desc.GetComponent(typeof(Text))).text = ((("oooo" + "\n") + "ooo") + "\n") + "oooo";
        }
    
    }

    public virtual void Prev()
    {
        State--;
        UpdateStateInfo(State, MaxStates);
    }

    public virtual void Next()
    {
        State++;
        UpdateStateInfo(State, MaxStates);
    }

    public virtual void SelectState()
    {
        // An owned character is just saved as chosen; otherwise coins are checked against the
        // StatePrice that the last UpdateStateInfo set.
        if (PlayerPrefs.HasKey("State" + State.ToString()))
        {
            PlayerPrefs.SetInt("PlayerState", State);
            UpdateStateInfo(State, MaxStates);
        }
        else
        {
            CurrentCoins = PlayerPrefs.GetInt("Coins");
            CoinsDisplay = GameObject.Find("CoinsDisplay");
            // For example, 20000 coins for State 3 at 15000 leaves 5000, stores State3 = 1 and
            // redraws, so the lock goes and SELECT appears.
            if (CurrentCoins >= StatePrice)
            {
                CurrentCoins = CurrentCoins - StatePrice;
                PlayerPrefs.SetInt("Coins", CurrentCoins);
                PlayerPrefs.SetInt("State" + State.ToString(), 1);
                ((Text)CoinsDisplay.GetComponent(typeof(Text))).text = CurrentCoins.ToString();
                UpdateStateInfo(State, MaxStates);
            }
            else
            {
                // Popup is never looked up by name, so it has to be assigned in the Inspector.
                Popup.SetActive(true);
            }
        
        }
    
    }

}
