using UnityEngine;

public class Singleton_Cls
{
    static Singleton_Cls instance;
    public int quality_Integer;
    public int Sound_Mode;

    // Made on first use from the values that the level selection saves.
    public static Singleton_Cls Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new Singleton_Cls();
                instance.quality_Integer = PlayerPrefs.GetInt("Quality_Integer");
                instance.Sound_Mode = PlayerPrefs.GetInt("Sound_Value");
            }
            return instance;
        }
    }
}
