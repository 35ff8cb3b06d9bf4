using UnityEngine;

/// <summary>
/// Holds public Restart and Main handlers that UI button events can bind to.
/// </summary>
public class GameOverCodeButtons : MonoBehaviour
{
	public GameOverCodeButtons()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void Restart()
	{
	}

	public void Main()
	{
	}
}
