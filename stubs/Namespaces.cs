// Stand-in for Unity's engine: the UI, navigation, scene and pointer-event members that the scripts use.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color { get; set; } = new Color(1, 1, 1, 1);
        public float fillAmount { get; set; } = 1;
    }

    public class Text : Behaviour
    {
        public string text { get; set; }
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        bool hasPath;

        public float speed { get; set; } = 3.5f;
        public bool isStopped { get; set; }
        public float stoppingDistance { get; set; }
        public Vector3 destination { get; private set; }

        /// <summary>No path finding: the agent heads straight for its destination until it is within stoppingDistance.</summary>
        public Vector3 velocity => hasPath && !isStopped && Vector3.Distance(transform.position, destination) > stoppingDistance
            ? (destination - transform.position).normalized * speed : Vector3.zero;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return hasPath = true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        internal static int active;

        /// <summary>Only records the scene: there are no scene files to load.</summary>
        public static void LoadScene(int sceneBuildIndex) => active = sceneBuildIndex;
        public static Scene GetActiveScene() => new Scene { buildIndex = active };
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position { get; set; }
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }
}
