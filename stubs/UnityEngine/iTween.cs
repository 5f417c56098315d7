// Stand-in for the iTween asset (global namespace): MoveTo moves the object in a straight line to
// the position over the given time, then the tween removes itself.
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 from, to;
	float duration, elapsed;

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.from = target.transform.position;
		tween.to = position;
		tween.duration = time;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float k = duration <= 0 ? 1 : Mathf.Min(1, elapsed / duration);
		transform.position = from + new Vector3(to.x - from.x, to.y - from.y, to.z - from.z) * k;
		if (k >= 1) Destroy(this);
	}
}
