/*
 * Records which button asked for a reward ad, then requests one from SDKManager; CallBack later
 * branches on that recorded choice. The choice sits in a static field, so every ButtonAD shares it
 * and only the latest click is kept.
 */
using UnityEngine;

public class ButtonAD : MonoBehaviour
{
    public static ClickType m_Type;

    public void OnClick(int value)
    {
        // Values 0 to 9 map to Null through T9 in declaration order; for example 3 gives T3.
        m_Type =(ClickType)value;
        SDKManager.Instance.AdShowRequest_Unity(ADSort.REWARD, 101, "");
    }

    public void CallBack()
    {
        // Reads the value left by the most recent OnClick on any instance.
        switch (m_Type)
        {
            case ClickType.Null:

                break;
            case ClickType.T1:
                
                break;
            case ClickType.T2:
                
                break;
            case ClickType.T3:
                
                break;
            case ClickType.T4:
                
                break;
            case ClickType.T5:
                
                break;
            case ClickType.T6:
                
                break;
            case ClickType.T7:
                
                break;
            case ClickType.T8:
                
                break;
            case ClickType.T9:
                
                break;
        }
    }

}

public enum ClickType { Null, T1, T2, T3, T4, T5, T6, T7, T8, T9 }
