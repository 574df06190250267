/*
 * Shows a short countdown and then a commercial panel about every 174 seconds after a mission
 * starts. StartMission sets the static isMissionStarted flag, shows the pause button and controls,
 * and schedules comercialTime. comercialTime shows the timer text, resets timeToCompleteLevel to 6
 * and sets checking. Update then counts down and writes the time. Below zero it shows
 * ComercialPanel and hides the controls. onResumeComercial hides the panel and schedules the next
 * round.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class startmission : MonoBehaviour {

	public bool adsCheck;

    public GameObject[] counter;
    public GameObject ComercialPanel, gamecontrols, missionDialoge;
	static public bool again=true;
	public float timeToCompleteLevel;
	RaycastHit hit;

	public Text text1;
	public static bool isMissionStarted;

	Ray ray;
	public bool checking;
	public GameObject pauseButton,Timebar;
	bool ad=false;

	void Start () {
		timeToCompleteLevel = 6f;


		isMissionStarted=false;

		ad=false;

    }
	// Update is called once per frame
	void Update () {

		if(checking )
		{
			 int minutes=0,seconds=0;

			// For 5.4 seconds left this gives 0 minutes.
			minutes= (int)System.Math.Abs( timeToCompleteLevel / 60f);
			// The cast comes before the modulo, so 5.4 gives 5 seconds.
			seconds=(int)timeToCompleteLevel%60;
			
			if(timeToCompleteLevel>=0f)
			{
				timeToCompleteLevel=timeToCompleteLevel-Time.deltaTime;
			}
			// On the frame the timer drops below zero, the text still shows the minutes and
			// seconds worked out before the subtraction.
			if(timeToCompleteLevel<0f)
			{
				ComercialPanel.SetActive(true);gamecontrols.SetActive(false);
				checking=false;
			
			}

			
			text1.text="Time remaining to load the comercial 0"+minutes.ToString()+":";
				
			// Pads single digits, so 5 seconds reads "00:05".
			if(seconds<10)
			{
				text1.text=text1.text+"0"+seconds.ToString();
			}
			else
			{
				text1.text=text1.text+seconds.ToString();
			}
		}

	}

    public void StartMission()
    {
        isMissionStarted = true;
        missionDialoge.SetActive(false);
        pauseButton.SetActive(true);
        gamecontrols.SetActive(true);
        GameObject.Find("Main Camera (1)").GetComponent<GameDialogs>().ShowUI();
        // Invoke looks up comercialTime by its string name, so the method must keep that name.
        Invoke("comercialTime", 174.0f);
    }
    public void comercialTime()
	{
		text1.GetComponent<Text>().enabled=true; 
		timeToCompleteLevel = 6f;
		checking=true;
	}
	IEnumerator missionstart()
	{
		yield return new WaitForSeconds(2.5f);
		missionDialoge.SetActive(true);
	}
	public void onResumeComercial()
	{
		ComercialPanel.SetActive(false);		
		gamecontrols.SetActive(true);
		text1.GetComponent<Text>().enabled=false; 
		
		Invoke("comercialTime",174.0f);
	}
	IEnumerator mission()
	{
		yield return new WaitForSeconds(0);
		GameObject.FindWithTag("MainCamera").GetComponent<TimeController>().enabled=true;
		again=false;
	}
}
