// Stand-in for Vuforia's camera device: it keeps the focus mode it is set to, where it has that mode.
namespace Vuforia {
	public class CameraDevice {
		public enum FocusMode { FOCUS_MODE_NORMAL, FOCUS_MODE_MACRO }

		public static CameraDevice Instance = new CameraDevice();
		public bool hasMacro = true;
		public FocusMode focusMode;

		public bool SetFocusMode(FocusMode mode) {
			if (mode == FocusMode.FOCUS_MODE_MACRO && !hasMacro) return false;
			focusMode = mode;
			return true;
		}
	}
}
