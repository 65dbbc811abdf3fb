using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	static void Run(params string[] lines)
	{
		foreach (var line in lines)
			Host.Frame(line);
	}

	[Fact]
	public void PlayLoadsTheFirstStage()
	{
		Host.Start();
		Run("Play.OnMouseUp", "");
		Assert.Equal("(3-3)", SceneManager.GetActiveScene().name);
		Assert.Equal(3, GameObject.Find("Player2").GetComponent<Player2Life>().Life);
	}
}
