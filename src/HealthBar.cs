/*
 * Writes the opponent's name into the label and shows the round text. OppName strips "(Clone)", so
 * Robot2(Clone) reads Robot2.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthBar : MonoBehaviour
{
    public static HealthBar instance;
    public Text oppName;
    public GameObject roundText;

    void Awake()
    {
        instance = this;
    }

    public void OppName()
    {
        oppName.text = Opponentspawnpoint.Opponent.name.Replace("(Clone)", "");
    }

    public void RoundText()
    {
        roundText.SetActive(true);
    }
}
