// Stands in for UnityEngine's drawing calls (Graphics, GUIUtility, Gizmos, Shader, SortingLayer, Screen): nothing is drawn;
// the screen is a 1080x1920 portrait phone.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get { return 1080; } }
        public static int height { get { return 1920; } }
    }

    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest) { }
    }

    public static class GUIUtility
    {
        public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint) { }
    }

    public static class Gizmos
    {
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }

    // Numbers names in the order they are first asked for.
    sealed class NameIds
    {
        readonly List<string> names = new List<string>();
        internal int Of(string name)
        {
            if (!names.Contains(name)) names.Add(name);
            return names.IndexOf(name);
        }
    }

    public static class Shader
    {
        static readonly NameIds ids = new NameIds();
        public static int PropertyToID(string name) { return ids.Of(name); }
    }

    public static class SortingLayer
    {
        static readonly NameIds ids = new NameIds();
        public static int NameToID(string name) { return ids.Of(name); }
    }

    public static class ColorUtility
    {
        // Reads "#RGB", "#RRGGBB" or "#RRGGBBAA" (the # is optional) or a colour name.
        public static bool TryParseHtmlString(string htmlString, out Color color)
        {
            color = Color.black;
            if (string.IsNullOrEmpty(htmlString)) return false;
            // Fewer names are known here than in Unity, which also reads names such as blue,
            // magenta or orange; those give false here.
            switch (htmlString.ToLowerInvariant())
            {
                case "white": color = Color.white; return true;
                case "black": color = Color.black; return true;
                case "red": color = Color.red; return true;
                case "green": color = Color.green; return true;
                case "yellow": color = Color.yellow; return true;
                case "cyan": color = Color.cyan; return true;
                case "gray": case "grey": color = Color.gray; return true;
            }
            var hex = htmlString.TrimStart('#');
            // Unity also reads the four-digit #RGBA form, which fails here.
            if (hex.Length == 3) hex = string.Concat(hex[0], hex[0], hex[1], hex[1], hex[2], hex[2]);
            if (hex.Length == 6) hex += "FF";
            uint v;
            if (hex.Length != 8 || !uint.TryParse(hex, System.Globalization.NumberStyles.HexNumber, null, out v)) return false;
            color = new Color((v >> 24) / 255f, ((v >> 16) & 255) / 255f, ((v >> 8) & 255) / 255f, (v & 255) / 255f);
            return true;
        }
    }
}
