// Stand-in for UnityScript's runtime helpers (UnityScript.Lang.UnityBuiltins): parseInt only.
namespace UnityScript.Lang {
	public static class UnityBuiltins {
		public static int parseInt(string value) { return int.Parse(value); }
	}
}
