// Stand-in of the TextMesh Pro package (namespace TMPro): the font asset and text components with
// the members the game's scripts use (text, font, fontSharedMaterial).
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    // A ScriptableObject in the package; the engine stand-in has no ScriptableObject (the game uses
    // none), so the asset is a plain engine object.
    public class TMP_Asset : UnityEngine.Object
    {
        public Material material;
    }

    public class TMP_FontAsset : TMP_Asset
    {
    }

    public class TMP_Text : MaskableGraphic
    {
        private string m_text = "";
        private TMP_FontAsset m_fontAsset;
        private Material m_sharedMaterial;

        public virtual string text
        {
            get { return m_text; }
            set { m_text = value; }
        }

        public TMP_FontAsset font
        {
            get { return m_fontAsset; }
            set { m_fontAsset = value; }
        }

        public Material fontSharedMaterial
        {
            get { return m_sharedMaterial; }
            set { m_sharedMaterial = value; }
        }
    }

    public class TextMeshProUGUI : TMP_Text
    {
    }
}
