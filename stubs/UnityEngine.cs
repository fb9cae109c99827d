// Stand-in for the Unity engine (UnityEngine), the host of the game's scripts. Not the engine:
// only the members the scripts call, with Unity's names and meaning, no rendering, sound or
// physics; plus Motor, the frame loop that the example host (ornek/) and the tests drive.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		string ad;
		internal bool yokEdildi;
		public virtual string name { get { return ad; } set { ad = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.yokEdildi; }

		/// <summary>
		/// Only a GameObject can be copied here, as a component fails the cast; children are not
		/// copied and each component is a shallow MemberwiseClone, unlike Unity, which copies the
		/// whole hierarchy.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject asil = (GameObject)original;
			GameObject kopya = new GameObject(asil.name + "(Clone)");
			kopya.tag = asil.tag;
			kopya.transform.localPosition = position;
			foreach (Component b in asil.bilesenler)
				kopya.Ekle((Component)b.MemberwiseClone());
			return kopya;
		}

		/// <summary>
		/// The object leaves the scene at once, where Unity waits until the end of the frame; a
		/// Component passed here is only marked, stays on its object and keeps receiving calls,
		/// where Unity would remove it.
		/// </summary>
		public static void Destroy(Object obj) {
			obj.yokEdildi = true;
			Motor.sahne.Remove(obj as GameObject);
		}
	}

	public sealed class GameObject : Object {
		internal List<Component> bilesenler = new List<Component>();
		public string tag = "Untagged";
		/// <summary>
		/// The Transform is not among the components, so GetComponent&lt;Transform&gt;() gives null
		/// here, unlike Unity.
		/// </summary>
		public Transform transform { get; }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public GameObject(string name) {
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			Motor.sahne.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T b = new T();
			Ekle(b);
			return b;
		}

		internal void Ekle(Component b) {
			b.gameObject = this;
			bilesenler.Add(b);
			if (b is MonoBehaviour m) m.uyandi = m.basladi = false;
		}

		public T GetComponent<T>() where T : Component { return bilesenler.OfType<T>().FirstOrDefault(); }

		public Component GetComponentInParent(Type type) {
			for (Transform t = transform; t != null; t = t.parent) {
				Component b = t.gameObject.bilesenler.FirstOrDefault(type.IsInstanceOfType);
				if (b != null) return b;
			}
			return null;
		}

		public T GetComponentInParent<T>() where T : Component { return (T)GetComponentInParent(typeof(T)); }

		/// <summary>
		/// Gives the first object with that exact name in creation order, with no inactive objects
		/// skipped and no "/" path lookup, unlike Unity.
		/// </summary>
		public static GameObject Find(string name) { return Motor.sahne.FirstOrDefault(g => g.name == name); }

		/// <summary>
		/// A tag that no object uses gives an empty array in this stub, unlike Unity, which throws
		/// for a tag that is not defined.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Motor.sahne.Where(g => g.tag == tag).ToArray(); }

		// Calls the method on each of the object's behaviours; an IEnumerator result runs as a coroutine.
		public void SendMessage(string methodName) {
			foreach (MonoBehaviour m in bilesenler.OfType<MonoBehaviour>().ToList())
				if (Motor.Cagir(m, methodName) is IEnumerator rutin) m.StartCoroutine(rutin);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public T GetComponentInParent<T>() where T : Component { return gameObject.GetComponentInParent<T>(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool uyandi, basladi;

		// Runs the coroutine to its first yield at once; the frame loop resumes it when it is due.
		public void StartCoroutine(IEnumerator routine) { Motor.Baslat(this, routine); }

		public void StartCoroutine(string methodName) { StartCoroutine((IEnumerator)Motor.Cagir(this, methodName)); }
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent;
	}

	public class GUIText : Behaviour {
		public string text = "";
		public Color color = Color.white;
		public int fontSize;
	}

	public class GUITexture : Behaviour {
		public Texture texture;
		public Color color = Color.gray;
	}

	public class TextMesh : Component {
		public string text = "";
	}

	// No animation clips here: playing one changes nothing the scripts read.
	public class Animation : Behaviour {
		public void Play() { }
	}

	// No sound device here.
	public class AudioSource : Behaviour {
		public void Play() { }
		public void Stop() { }
		public void PlayDelayed(float delay) { }
	}

	public class Texture : Object { }

	public class GUISkin : Object { }

	public class TextAsset : Object {
		public TextAsset(string text) { this.text = text; }
		public string text { get; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }
		public static Color clear { get { return new Color(0, 0, 0, 0); } }
		public static Color cyan { get { return new Color(0, 1, 1); } }
		public static Color green { get { return new Color(0, 1, 0); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f); } }
		public static Color blue { get { return new Color(0, 0, 1); } }
		public static Color magenta { get { return new Color(1, 0, 1); } }
		public static Color red { get { return new Color(1, 0, 0); } }
		public override string ToString() { return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class GUI {
		public static Color backgroundColor;

		// True in the OnGUI pass where the host's pending tap lies inside the rect (pixels, top-left origin).
		public static bool Button(Rect position, string text) {
			if (Motor.dokunus is (float x, float y) && x >= position.x && x < position.x + position.width
				&& y >= position.y && y < position.y + position.height) {
				Motor.dokunus = null;
				return true;
			}
			return false;
		}
	}

	public static class Screen {
		public static int width = 800, height = 480;
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	// Kept in a plain "key=value" file: Save writes it, the first read loads it. Its path comes
	// from PLAYERPREFS_DOSYASI, else playerprefs.txt in the working folder.
	public static class PlayerPrefs {
		static Dictionary<string, string> degerler;

		static string Dosya { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_DOSYASI") ?? "playerprefs.txt"; } }

		static Dictionary<string, string> Degerler {
			get {
				if (degerler == null) {
					degerler = new Dictionary<string, string>();
					if (File.Exists(Dosya))
						foreach (string satir in File.ReadAllLines(Dosya)) {
							int i = satir.IndexOf('=');
							if (i > 0) degerler[satir.Substring(0, i)] = satir.Substring(i + 1);
						}
				}
				return degerler;
			}
		}

		public static int GetInt(string key) { return int.TryParse(GetString(key), out int deger) ? deger : 0; }
		public static void SetInt(string key, int value) { Degerler[key] = value.ToString(); }
		public static string GetString(string key) { return Degerler.TryGetValue(key, out string deger) ? deger : ""; }
		public static void SetString(string key, string value) { Degerler[key] = value; }
		public static void Save() { File.WriteAllLines(Dosya, Degerler.Select(p => p.Key + "=" + p.Value)); }
		public static void DeleteAll() { Degerler.Clear(); }
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application {
		internal static string yuklenecek;
		public static string loadedLevelName { get; internal set; }
		// Reachable unless the host says otherwise.
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		// The host swaps the scene at the end of the frame.
		public static void LoadLevel(string name) { yuklenecek = name; }
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		public static bool GetKeyDown(KeyCode key) { return Motor.basilan == key; }
	}

	public static class Random {
		static readonly System.Random uretec = new System.Random();
		public static int Range(int min, int max) { return uretec.Next(min, max); }
	}

	public static class Time {
		/// <summary>
		/// Time advances by exactly 0.02 seconds a frame, the frame count times the step, unlike
		/// Unity, which measures real time.
		/// </summary>
		public static float time { get { return (float)Motor.Simdi; } }
		public static float deltaTime { get { return Motor.adim; } }
	}

	public class WaitForSeconds {
		internal readonly float sure;
		public WaitForSeconds(float seconds) { sure = seconds; }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public enum TouchScreenKeyboardType { Default }

	// The host fills in text and done when the user has typed (Motor.Yaz).
	public class TouchScreenKeyboard {
		internal static TouchScreenKeyboard acik;
		public string text;
		public bool done;

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType) {
			acik = new TouchScreenKeyboard { text = text };
			return acik;
		}
	}

	// The frame loop. Each frame: new behaviours get Awake, then Start; enabled ones get Update,
	// LateUpdate and OnGUI; due coroutines go on; time moves on by one step; a scene asked for
	// with Application.LoadLevel replaces this one through SahneKurucu.
	public static class Motor {
		public const float adim = 0.02f;
		public static Action<string> SahneKurucu;
		internal static List<GameObject> sahne = new List<GameObject>();
		internal static KeyCode? basilan;
		internal static (float, float)? dokunus;
		static List<Rutin> rutinler = new List<Rutin>();
		static long kare;

		class Rutin {
			public MonoBehaviour sahip;
			public IEnumerator adimlar;
			public long kare;
			public double zaman;
		}

		internal static double Simdi { get { return kare * (double)adim; } }

		static List<MonoBehaviour> Davranislar() {
			return sahne.SelectMany(g => g.bilesenler.OfType<MonoBehaviour>()).ToList();
		}

		internal static object Cagir(MonoBehaviour m, string yontem) {
			MethodInfo y = m.GetType().GetMethod(yontem, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return y == null ? null : y.Invoke(m, null);
		}

		internal static void Baslat(MonoBehaviour sahip, IEnumerator adimlar) {
			Rutin r = new Rutin { sahip = sahip, adimlar = adimlar };
			rutinler.Add(r);
			Ilerle(r);
		}

		static void Ilerle(Rutin r) {
			if (!r.sahip.gameObject || !r.adimlar.MoveNext()) {
				rutinler.Remove(r);
				return;
			}
			r.kare = kare;
			r.zaman = Simdi + (r.adimlar.Current is WaitForSeconds w ? w.sure : 0);
		}

		public static void Kare() {
			foreach (MonoBehaviour m in Davranislar().Where(m => !m.uyandi)) { m.uyandi = true; Cagir(m, "Awake"); }
			foreach (MonoBehaviour m in Davranislar().Where(m => !m.basladi)) { m.basladi = true; if (Cagir(m, "Start") is IEnumerator r) m.StartCoroutine(r); }
			foreach (string yontem in new[] { "Update", "LateUpdate", "OnGUI" })
				foreach (MonoBehaviour m in Davranislar())
					if (m.enabled && m.basladi && m.gameObject) Cagir(m, yontem);
			foreach (Rutin r in rutinler.ToList())
				if (r.kare < kare && Simdi >= r.zaman - 1e-4) Ilerle(r);
			basilan = null;
			dokunus = null;
			kare++;
			if (Application.yuklenecek != null) {
				string ad = Application.yuklenecek;
				Application.yuklenecek = null;
				Yukle(ad);
			}
		}

		// Clears the scene and has the host build the named one.
		public static void Yukle(string ad) {
			Temizle();
			Application.loadedLevelName = ad;
			SahneKurucu?.Invoke(ad);
		}

		public static void Calistir(float saniye) {
			for (int i = 0; i < Math.Round(saniye / adim); i++) Kare();
		}

		// A tap at a screen point, seen by the OnGUI buttons of the next frame.
		public static void Tikla(float x, float y) { dokunus = (x, y); Kare(); }

		public static void TusaBas(KeyCode tus) { basilan = tus; Kare(); }

		// The user has finished typing on the open touch keyboard.
		public static void Yaz(string metin) {
			if (TouchScreenKeyboard.acik != null) { TouchScreenKeyboard.acik.text = metin; TouchScreenKeyboard.acik.done = true; }
			Kare();
		}

		public static void Temizle() {
			foreach (GameObject g in sahne) g.yokEdildi = true;
			sahne.Clear();
			rutinler.Clear();
			TouchScreenKeyboard.acik = null;
		}
	}
}
