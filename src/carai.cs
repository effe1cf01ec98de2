using UnityEngine;
using UnityEngine.UI;
using SWS;

public class carai : MonoBehaviour
{

    public GameObject fill;
	public GameObject fire;
	public GameObject health;
	public GameObject[] trye;
	private bool wrecked;
    // Start is called before the first frame update
    void Start()
    {
		wrecked = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
	
	/// <summary>
	/// Only a Player hit on an Enemy-tagged car drains health; four hits empty a full bar (0.75,
	/// 0.5, 0.25, 0).
	/// </summary>
	public void OnCollisionEnter(Collision col)
    {
		if(col.gameObject.tag == "Player" && this.gameObject.tag == "Enemy")
		{
			fill.GetComponent<Image>().fillAmount -= 0.25f;
		}
		if(fill.GetComponent<Image>().fillAmount <= 0 && !wrecked)
		{
			// wrecked makes each kill count once.
			wrecked = true;	
			health.SetActive(false);			
			fire.SetActive(true);
			iTween.Pause(trye[0]);
			iTween.Pause(trye[1]);
			iTween.Pause(trye[2]);
			iTween.Pause(trye[3]);
			GameManager.Instance.enemy += 1;
			this.gameObject.GetComponent<splineMove>().Pause(0);
			// Dropping the Enemy tag stops later hits from draining health.
			this.gameObject.tag = "Untagged";
			Destroy(this.gameObject, 5);
		}
    }
}
