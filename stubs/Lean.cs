// Stand-in for Lean Touch: the gesture events that SimpleInfo listens to, raised by the host.
using System;
using UnityEngine;

namespace Lean {
	public class LeanFinger {
		public int Index;
		public Vector2 ScreenPosition, ScaledDeltaScreenPosition;
	}

	public static class LeanTouch {
		public static Action<LeanFinger> OnFingerUp, OnFingerDrag, OnFingerSwipe;
		public static Action<Vector2> OnMultiDrag;
		public static Action<float> OnPinch;
	}
}
