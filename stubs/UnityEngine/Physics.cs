// Stand-in for Unity's UnityEngine.Physics: each collider is a sphere; nothing simulates contact,
// whatever plays the engine's part sends the contact messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public static class Physics {
	public static readonly HashSet<(Collider, Collider)> ignoredPairs = new HashSet<(Collider, Collider)>();

	static IEnumerable<Collider> Colliders() { return Engine.Active().SelectMany(g => g.GetComponents<Collider>()).Where(c => c.enabled); }

	// The nearest collider that the ray meets.
	public static bool Raycast(Ray ray, out RaycastHit hit) {
		hit = new RaycastHit();
		float best = float.MaxValue;
		foreach (Collider c in Colliders()) {
			Vector3 toCenter = c.transform.position - ray.origin;
			float along = Vector3.Dot(toCenter, ray.direction);
			float miss = Vector3.Dot(toCenter, toCenter) - along * along;
			if (miss > c.radius * c.radius) continue;
			float distance = along - (float)Math.Sqrt(c.radius * c.radius - miss);
			if (distance < 0 || distance >= best) continue;
			best = distance;
			hit = new RaycastHit { point = ray.origin + ray.direction * distance, collider = c };
		}
		return hit.collider != null;
	}

	public static Collider[] OverlapSphere(Vector3 position, float radius) {
		return Colliders().Where(c => Vector3.Distance(c.transform.position, position) <= radius + c.radius).ToArray();
	}

	public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore) {
		// The pair is stored in the order given, so (b, a) is a separate entry from (a, b); Unity
		// ignores the pair either way round.
		if (ignore) ignoredPairs.Add((collider1, collider2));
		else ignoredPairs.Remove((collider1, collider2));
	}
}
