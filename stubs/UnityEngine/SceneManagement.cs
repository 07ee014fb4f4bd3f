// Stand-in of the Unity engine: SceneManager records the scenes it is asked to load in
// EngineHost.LoadedScenes (there are no scene files); AsyncOperation for LoadSceneAsync.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            EngineHost.LoadedScenes.Add(sceneName);
        }

        // Done on a later frame once allowSceneActivation is true; the scene is recorded then.
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            AsyncOperation op = new AsyncOperation(sceneName, Time.s_frameCount);
            EngineHost.s_operations.Add(op);
            return op;
        }
    }
}

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        private readonly string m_sceneName;
        internal readonly int m_frame;
        private bool m_isDone;

        internal AsyncOperation(string sceneName, int frame)
        {
            m_sceneName = sceneName;
            m_frame = frame;
            allowSceneActivation = true;
        }

        public bool allowSceneActivation { get; set; }

        public bool isDone { get { return m_isDone; } }

        internal void Complete()
        {
            m_isDone = true;
            EngineHost.LoadedScenes.Add(m_sceneName);
        }
    }
}
