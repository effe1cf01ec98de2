using UnityEngine;

public class daynightrain : MonoBehaviour
{
	public Material[] skyboxes;
    public GameObject rain;
	public GameObject cam;
	private int time;
	private int sky;
	private bool check;
    // Start is called before the first frame update
    void Start()
    {
		// -1 matches no draw, so the first pick is never rejected as a repeat.
		GameManager.Instance.tim = -1;
		GameManager.Instance.daysky = -1;
		GameManager.Instance.nightsky = -1;
		time = 0;
		sky = 0;
		// The first change comes after 100 s, and later ones every 150 s.
		Invoke("wait", 100);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
	
	public void wait()
	{
		// A draw equal to the stored tim, daysky or nightsky recurses for a fresh one. Skyboxes 1
		// and 3 bring rain, and only while cam is active; with cam inactive the sky stays until the
		// next draw.
		int drawnTime = Random.Range(0,2);
		if(drawnTime == 0)
		{
			if(drawnTime == GameManager.Instance.tim)
				wait();
			else
			{
				GameManager.Instance.tim = drawnTime;
				int drawnSky = Random.Range(0,2);
				if(drawnSky == 0)
				{
					if(drawnSky == GameManager.Instance.daysky)
						wait();
					else
					{
						rain.SetActive(false);
						GameManager.Instance.daysky = drawnSky;
						RenderSettings.skybox = skyboxes[0];
						Invoke("wait", 150);
					}
				}
				else
				{
					if(drawnSky == GameManager.Instance.daysky)
						wait();
					else if(cam.activeSelf)
					{
						GameManager.Instance.daysky = drawnSky;
						rain.SetActive(true);
						RenderSettings.skybox = skyboxes[1];
						Invoke("wait", 150);
					}
					else
						Invoke("wait", 150);
				}
			}
		}
		else if(drawnTime == 1)
		{
			if(drawnTime == GameManager.Instance.tim)
				wait();
			else
			{
				GameManager.Instance.tim = drawnTime;
				int drawnSky = Random.Range(0,2);
				if(drawnSky == 0)
				{
					if(drawnSky == GameManager.Instance.nightsky)
						wait();
					else
					{
						rain.SetActive(false);
						GameManager.Instance.nightsky = drawnSky;
						RenderSettings.skybox = skyboxes[2];
						Invoke("wait", 150);
					}
				}
				else
				{
					if(drawnSky == GameManager.Instance.nightsky)
						wait();
					else if(cam.activeSelf)
					{
						rain.SetActive(true);
						GameManager.Instance.nightsky = drawnSky;
						RenderSettings.skybox = skyboxes[3];
						Invoke("wait", 150);
					}
					else
						Invoke("wait", 150);
				}
			}
		}
	}
}
