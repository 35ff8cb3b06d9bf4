/*
 * Sets the fill bar to full in Start, then adds 0.1 to it each time a Player-tagged collider
 * enters this trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class HEALTH : MonoBehaviour
{
	public Image fill;

	private void Start()
	{
		this.fill.fillAmount = 1f;
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player" && this.fill.fillAmount < 100f)
		{
			this.fill.fillAmount += 0.1f;
		}
	}
}
