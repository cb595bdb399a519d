// Stand-in for Unity's UnityEngine.UI.Graphic: nothing is drawn, its alpha follows the cross-fades.
namespace UnityEngine.UI;

public class Graphic : Behaviour {
	float from = 1, to = 1, start, duration;
	bool unscaled;

	public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) {
		from = GetAlpha();
		to = alpha;
		this.duration = duration;
		unscaled = ignoreTimeScale;
		start = Now();
	}

	public float GetAlpha() { return duration <= 0 ? to : Mathf.Lerp(from, to, (Now() - start) / duration); }
	float Now() { return unscaled ? Time.unscaledTime : Time.time; }
}
