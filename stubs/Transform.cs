// Stand-in for Unity 4's Transform (namespace UnityEngine), written from src/'s calls, not Unity's
// code. No parents: every transform is in world space.
namespace UnityEngine {
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 forward {
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation(value, rotation); }
		}

		public Vector3 TransformDirection (Vector3 direction) { return rotation * direction; }

		// In local space: the turn is applied after the present rotation.
		public void Rotate (Vector3 eulers) {
			rotation = (rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z)).Normalized();
		}

		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = (turn * rotation).Normalized();
		}

		public void LookAt (Transform target) {
			rotation = Quaternion.LookRotation(target.position - position, rotation);
		}
	}
}
