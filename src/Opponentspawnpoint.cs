/*
 * Spawns the fight opponent at this object's position on Awake. Saved preferences choose the
 * roster: a Superheros pick draws from Robot, a Robot pick from Heros, and any other combination
 * spawns nothing. The static isGameOver flag chooses between a fresh random pick and reusing the
 * static id. The result is published in the static Opponent field before HealthBar names it.
 */
using UnityEngine;

public class Opponentspawnpoint : MonoBehaviour
{
    public static Opponentspawnpoint instance;
    public GameObject[] Heros; 
    public GameObject[] Robot ;
    public static GameObject Opponent;
    public int index;
    /// <summary>
    /// Being static, it outlives this instance, so a later spawn with isGameOver false reuses the
    /// same prefab index.
    /// </summary>
    public static int id;
    public static bool isGameOver = true;
    public bool setonetime = true;
    
    void Awake()
    {
        instance = this;
        // If neither combination matches, nothing is created and Opponent keeps its earlier value.
        if (PlayerPrefs.GetInt("Superheros") == 1 && PlayerPrefs.GetInt("Robot") == 0)
        {
            if (isGameOver)
            {
                // The integer overload of Random.Range excludes the upper bound, so a
                // three-element Robot array yields 0, 1 or 2.
                index = Random.Range(0, Robot.Length);
                 id = index;
                Debug.Log("Hero" + index);
                Opponent = Instantiate(Robot[index]);
                Opponent.transform.position = this.transform.position;
                HealthBar.instance.OppName();
            }
            else
            {
                Debug.Log("Hero1");
                index = id;
                Opponent = Instantiate(Robot[index]);
                Opponent.transform.position = this.transform.position;
                HealthBar.instance.OppName();
            }


        }
        else if (PlayerPrefs.GetInt("Superheros") == 0 && PlayerPrefs.GetInt("Robot") == 1)
        {
                   if (isGameOver)
                   {
                       index = Random.Range(0, Heros.Length);
                        id = index;
                        Debug.Log("robo");
                        Opponent = Instantiate(Heros[index]);
                        Opponent.transform.position = this.transform.position;
                        HealthBar.instance.OppName();
                   }
                   else
                   {
                        Debug.Log("robo1");
                        index = id;
                        Opponent = Instantiate(Heros[index]);
                        Opponent.transform.position = this.transform.position;
                        HealthBar.instance.OppName();
                   }

        }
    }

    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    
}
