using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Lui
{
    public enum RichAlignType
    {
        LEFT,
        CENTER,
        RIGHT
    }

    /// <summary>
    /// Text and images laid out in lines. Conventions:
    /// - reloadData makes one child GameObject per piece (a Text per text run, an Image per image)
    ///   and places it by anchoredPosition = its top-left corner: lines go down from y = 0
    ///   (negative y), x runs from 0 to the right within maxLineWidth.
    /// - Text is measured with Text.preferredWidth and is fontSize high; a text that does not fit
    ///   the rest of the line wraps by character. An image is sized by the RectTransform.sizeDelta
    ///   of what Resources.Load(path) gives, times scale.
    /// - A line is as high as its tallest piece and pieces sit on its bottom; verticalSpace goes
    ///   between lines. Every line is placed by alignType (CENTER shifts it by half of
    ///   maxLineWidth - its width, RIGHT by all of it); a line break keeps its align but does not
    ///   change that. realLineWidth is the widest line, realLineHeight the height of all lines.
    /// - OnPointerClick reads eventData.position in this object's local space (x right, y up).
    /// - Markup: self-closing tags with single-quoted attributes, text outside tags is ignored.
    /// </summary>
    public class LRichText : MonoBehaviour, IPointerClickHandler
    {
        private enum RichType
        {
            TEXT,
            IMAGE,
            NEWLINE
        }

        private class RichElement
        {
            public RichType type;
            public string txt;            // the text, or the image path
            public Color color;
            public int size;
            public bool isBold;
            public bool isItalic;
            public Color underlineColor;  // alpha 0: no underline
            public float scale;
            public int align;
            public string data;
        }

        private class RenderElement
        {
            public GameObject obj;
            public float x;
            public float y;
            public float width;
            public float height;
            public string data;
        }

        private static readonly Regex tagRegex = new Regex(@"<(\w+)((?:\s+\w+\s*=\s*'[^']*')*)\s*/?>");
        private static readonly Regex attrRegex = new Regex(@"(\w+)\s*=\s*'([^']*)'");

        public RichAlignType alignType = RichAlignType.LEFT;
        public int verticalSpace = 0;
        public int maxLineWidth = 200;
        public Font font;
        public bool raycastTarget = true;
        public int defaultLabSize = 14;
        public string defaultLabColor = "#ffffff";
        public UnityAction<string> onClickHandler;

        public int realLineWidth { get; private set; }
        public int realLineHeight { get; private set; }

        private readonly List<RichElement> elements = new List<RichElement>();
        private readonly List<RenderElement> renders = new List<RenderElement>();

        // layout state of reloadData
        private readonly List<RenderElement> lineRenders = new List<RenderElement>();
        private float lineWidth;
        private float lineTop;
        private float maxWidth;

        public void removeAllElements()
        {
            elements.Clear();
        }

        /// <summary>A line break.</summary>
        public void insertElement(int align)
        {
            RichElement elem = new RichElement();
            elem.type = RichType.NEWLINE;
            elem.align = align;
            elements.Add(elem);
        }

        /// <summary>A text in the default size and colour.</summary>
        public void insertElement(string content, string data)
        {
            Color color;
            ColorUtility.TryParseHtmlString(defaultLabColor, out color);
            insertElement(content, color, defaultLabSize, false, false, Color.clear, data);
        }

        public void insertElement(string imagePath, float scale, string data)
        {
            RichElement elem = new RichElement();
            elem.type = RichType.IMAGE;
            elem.txt = imagePath;
            elem.scale = scale;
            elem.data = data;
            elements.Add(elem);
        }

        public void insertElement(string content, Color contentColor, int size, bool isBold, bool isItalic, Color underlineColor, string data)
        {
            RichElement elem = new RichElement();
            elem.type = RichType.TEXT;
            elem.txt = content;
            elem.color = contentColor;
            elem.size = size;
            elem.isBold = isBold;
            elem.isItalic = isItalic;
            elem.underlineColor = underlineColor;
            elem.data = data;
            elements.Add(elem);
        }

        public void reloadData()
        {
            foreach (RenderElement render in renders)
            {
                Destroy(render.obj);
            }
            renders.Clear();
            lineRenders.Clear();
            lineWidth = 0;
            lineTop = 0;
            maxWidth = 0;
            foreach (RichElement elem in elements)
            {
                if (elem.type == RichType.TEXT)
                {
                    addText(elem);
                }
                else if (elem.type == RichType.IMAGE)
                {
                    addImage(elem);
                }
                else
                {
                    endLine();
                }
            }
            endLine();
            realLineWidth = Mathf.CeilToInt(maxWidth);
            realLineHeight = Mathf.CeilToInt(-lineTop - verticalSpace);
        }

        private void addText(RichElement elem)
        {
            string rest = elem.txt ?? "";
            while (rest.Length > 0)
            {
                GameObject go = new GameObject(rest);
                go.transform.SetParent(transform, false);
                Text lab = go.AddComponent<Text>();
                lab.font = font;
                lab.fontSize = elem.size;
                lab.fontStyle = elem.isBold ? (elem.isItalic ? FontStyle.BoldAndItalic : FontStyle.Bold) : (elem.isItalic ? FontStyle.Italic : FontStyle.Normal);
                lab.color = elem.color;
                lab.raycastTarget = raycastTarget;
                lab.text = rest;
                int count = rest.Length;
                while (count > 0 && lineWidth + lab.preferredWidth > maxLineWidth)
                {
                    count--;
                    lab.text = rest.Substring(0, count);
                }
                if (count == 0)
                {
                    if (lineRenders.Count > 0)
                    {
                        Destroy(go);
                        endLine();
                        continue;
                    }
                    // not even one character fits an empty line: it gets the line alone
                    count = 1;
                    lab.text = rest.Substring(0, 1);
                }
                go.name = lab.text;
                if (elem.underlineColor.a > 0)
                {
                    GameObject line = new GameObject("underline");
                    line.transform.SetParent(go.transform, false);
                    Image img = line.AddComponent<Image>();
                    img.color = elem.underlineColor;
                    img.raycastTarget = false;
                    img.rectTransform.anchoredPosition = new Vector2(0, -lab.preferredHeight);
                    img.rectTransform.sizeDelta = new Vector2(lab.preferredWidth, 1);
                }
                addToLine(go, lab.preferredWidth, lab.preferredHeight, elem.data);
                rest = rest.Substring(count);
                if (rest.Length > 0)
                {
                    endLine();
                }
            }
        }

        private void addImage(RichElement elem)
        {
            GameObject art = (GameObject)Resources.Load(elem.txt);
            Vector2 size = ((RectTransform)art.transform).sizeDelta * elem.scale;
            if (lineRenders.Count > 0 && lineWidth + size.x > maxLineWidth)
            {
                endLine();
            }
            GameObject go = new GameObject(elem.txt);
            go.transform.SetParent(transform, false);
            Image img = go.AddComponent<Image>();
            img.raycastTarget = raycastTarget;
            addToLine(go, size.x, size.y, elem.data);
        }

        private void addToLine(GameObject go, float width, float height, string data)
        {
            RenderElement render = new RenderElement();
            render.obj = go;
            render.x = lineWidth;
            render.width = width;
            render.height = height;
            render.data = data;
            lineRenders.Add(render);
            lineWidth += width;
        }

        /// <summary>Places the pieces of the current line and starts the next one below it.</summary>
        private void endLine()
        {
            float lineHeight = 0;
            foreach (RenderElement render in lineRenders)
            {
                lineHeight = Mathf.Max(lineHeight, render.height);
            }
            float shift = 0;
            if (alignType == RichAlignType.CENTER)
            {
                shift = (maxLineWidth - lineWidth) / 2;
            }
            else if (alignType == RichAlignType.RIGHT)
            {
                shift = maxLineWidth - lineWidth;
            }
            foreach (RenderElement render in lineRenders)
            {
                render.x += shift;
                render.y = lineTop - lineHeight + render.height;
                RectTransform rect = (RectTransform)render.obj.transform;
                rect.anchoredPosition = new Vector2(render.x, render.y);
                rect.sizeDelta = new Vector2(render.width, render.height);
                renders.Add(render);
            }
            maxWidth = Mathf.Max(maxWidth, lineWidth);
            lineTop -= lineHeight + verticalSpace;
            lineRenders.Clear();
            lineWidth = 0;
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            Vector2 pos = eventData.position;
            foreach (RenderElement render in renders)
            {
                if (pos.x >= render.x && pos.x <= render.x + render.width && pos.y <= render.y && pos.y >= render.y - render.height)
                {
                    if (!string.IsNullOrEmpty(render.data) && onClickHandler != null)
                    {
                        onClickHandler(render.data);
                    }
                    return;
                }
            }
        }

        /// <summary>Calls callBack(tag, attributes) for each tag of str, in order.</summary>
        public void parseRichElemString(string str, UnityAction<string, Dictionary<string, string>> callBack)
        {
            foreach (Match tag in tagRegex.Matches(str))
            {
                Dictionary<string, string> attrs = new Dictionary<string, string>();
                foreach (Match attr in attrRegex.Matches(tag.Groups[2].Value))
                {
                    attrs[attr.Groups[1].Value] = attr.Groups[2].Value;
                }
                callBack(tag.Groups[1].Value, attrs);
            }
        }

        /// <summary>Inserts the lab, img and br tags of str (defaults where an attribute is
        /// missing) and hands any other tag to callBack when there is one.</summary>
        public void parseRichDefaultString(string str, UnityAction<string, Dictionary<string, string>> callBack)
        {
            parseRichElemString(str, (tag, attrs) =>
            {
                if (tag == "lab")
                {
                    Color color;
                    ColorUtility.TryParseHtmlString(getAttr(attrs, "color", defaultLabColor), out color);
                    Color underline = Color.clear;
                    if (attrs.ContainsKey("underline"))
                    {
                        ColorUtility.TryParseHtmlString(attrs["underline"], out underline);
                    }
                    insertElement(getAttr(attrs, "txt", ""), color, int.Parse(getAttr(attrs, "size", defaultLabSize.ToString())),
                        getAttr(attrs, "bold", "0") == "1", getAttr(attrs, "italic", "0") == "1", underline, getAttr(attrs, "data", null));
                }
                else if (tag == "img")
                {
                    insertElement(getAttr(attrs, "src", ""), float.Parse(getAttr(attrs, "size", "1"), CultureInfo.InvariantCulture), getAttr(attrs, "data", null));
                }
                else if (tag == "br")
                {
                    insertElement(int.Parse(getAttr(attrs, "align", "0")));
                }
                else if (callBack != null)
                {
                    callBack(tag, attrs);
                }
            });
        }

        private static string getAttr(Dictionary<string, string> attrs, string key, string defaultValue)
        {
            string value;
            return attrs.TryGetValue(key, out value) ? value : defaultValue;
        }
    }
}
