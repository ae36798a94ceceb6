// A plain stand-in for the Unity engine: the camera and the ray cast behind a click, only the members
// that src/ and the start call.
using System;

namespace UnityEngine
{
	/// <summary>Looks straight down from its position; the screen's centre lies under it.</summary>
	public class Camera : Behaviour {
		const float pixelsPerUnit = 20;
		public int cullingMask = -1;

		public static Camera main { get { return GameObject.FindGameObjectsWithTag("MainCamera")[0].camera; } }

		public Ray ScreenPointToRay(Vector3 screenPoint)
		{
			Vector3 c = transform.position;
			return new Ray(new Vector3(c.x + (screenPoint.x - Screen.width / 2f) / pixelsPerUnit, c.y, c.z + (screenPoint.y - Screen.height / 2f) / pixelsPerUnit), new Vector3(0, -1, 0));
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 d = position - transform.position;
			return new Vector3(Screen.width / 2f + d.x * pixelsPerUnit, Screen.height / 2f + d.z * pixelsPerUnit, -d.y);
		}
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit {
		public Transform transform;
	}

	public static class Physics {
		/// <summary>
		/// The nearest object below the ray's origin with a collider on a layer in layerMask whose
		/// footprint (position ± localScale/2 on x and z) holds the ray; the camera's rays go straight down.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			float nearest = maxDistance;
			foreach(GameObject g in GameObject.scene)
			{
				Vector3 p = g.transform.position, s = g.transform.localScale;
				float distance = ray.origin.y - p.y;
				if(g.GetComponent<BoxCollider>() != null && (layerMask & (1 << g.layer)) != 0 && distance >= 0 && distance <= nearest
					&& Math.Abs(ray.origin.x - p.x) <= s.x / 2 && Math.Abs(ray.origin.z - p.z) <= s.z / 2)
				{
					nearest = distance;
					hitInfo.transform = g.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}
}
