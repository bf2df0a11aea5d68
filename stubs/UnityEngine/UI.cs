// Stand-in for the engine (not the engine itself): UI text and scene loading. Scenes are not
// written, so a loaded scene starts empty.
namespace UnityEngine.UI {

	public class Text : Component {
		public string text = "";
	}
}

namespace UnityEngine.SceneManagement {

	public struct Scene {
		public int buildIndex;
	}

	public static class SceneManager {
		static Scene active;

		public static Scene GetActiveScene() => active;

		// Unloads the current scene: its objects, invokes and coroutines are gone.
		public static void LoadScene(int sceneBuildIndex) {
			Engine.Unload();
			active.buildIndex = sceneBuildIndex;
		}
	}
}
