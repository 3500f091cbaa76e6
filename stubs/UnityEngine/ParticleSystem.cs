// Stand-in for the Unity engine: ParticleSystem.
namespace UnityEngine;

public class ParticleSystem : Component {

	public bool isPlaying;

	public void Play () {
		isPlaying = true;
	}
}
