/*
 * Runs a fill bar down as Player-tagged colliders hit the trigger, a quarter per hit. The fill
 * goes 1, 0.75, 0.5, 0.25, then 0 on the fourth hit, and Game activates t two seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOverCars : MonoBehaviour
{
	public Image fill;
	public GameObject t;

	private void Start()
	{
		this.fill.fillAmount = 1f;
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			MonoBehaviour.print("okcollision");
			this.fill.fillAmount -= 0.25f;
			if (this.fill.fillAmount == 0f)
			{
				MonoBehaviour.print("GameOver");
				base.Invoke("Game", 2f);
			}
		}
	}

	private void Game()
	{
		this.t.SetActive(true);
	}

}
