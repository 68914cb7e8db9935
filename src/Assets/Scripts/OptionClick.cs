/*
 * Handlers for battle menu buttons. Each forwards OptionNumber to ManageBattle on the
 * Battle_Objects object, and the item handler also passes the button's child text. The m_1 button
 * recolours itself when enabled to show spare state.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionClick : MonoBehaviour
{
    public int OptionNumber = 0; // option

    public void ActOption() // called when act option selected
    {
        GameObject.Find("Battle_Objects").GetComponent<ManageBattle>().DoActOption(OptionNumber);
    }

    public void ItemOption()
    {
        // A null child text is passed on as an empty string.
        GameObject.Find("Battle_Objects").GetComponent<ManageBattle>().DoItemOption(this.GetComponentInChildren<Text>().text ?? "", OptionNumber);
    }

    void OnEnable()
    {
        // Colour rule for the m_1 button: red whenever spare is locked out, yellow when sparing is
        // possible and not locked out, white otherwise.
        if (gameObject.name == "m_1") // assures no other buttons are effected by this script in battle 
        {
            // changes text color if spare option is unlockable
            if (GameObject.Find("Battle_Objects").GetComponent<ManageBattle>().canSpare)
            {
                if (!GameObject.Find("Battle_Objects").GetComponent<ManageBattle>().isLockedOutSpare)
                {
                    this.GetComponentInChildren<Text>().color = Color.yellow; 
                    return;
                }
                else
                {
                    this.GetComponentInChildren<Text>().color = Color.red;
                    return;
                }
            }

            if (!GameObject.Find("Battle_Objects").GetComponent<ManageBattle>().isLockedOutSpare)
                this.GetComponentInChildren<Text>().color = Color.white;
            else
                this.GetComponentInChildren<Text>().color = Color.red;
        }
    }
}
