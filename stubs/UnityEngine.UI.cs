// Stands in for Unity's UnityEngine.UI.

namespace UnityEngine.UI;

public class Graphic : MonoBehaviour {
    public float alpha = 1;
    /// <summary>
    /// Jumps to alpha at once; Unity fades over duration.
    /// </summary>
    public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) => this.alpha = alpha;
    public void SetVerticesDirty() { }
}

public class Image : Graphic { }

public class Text : Graphic { public string text; }

public abstract class BaseVertexEffect : MonoBehaviour {
    public bool IsActive() => enabled && gameObject.activeSelf;
    public abstract void ModifyVertices(List<UIVertex> verts);
}
