/*
 * Tests the layout, markup parsing, click dispatch and argument errors of Lui.LRichText by running
 * Lua chunks in the XLua environment. Each test passes a chunk to Lua, which puts a prelude in
 * front of it: a new 200-wide text and two helper functions. The chunk builds up a single result
 * string, and the C# side compares it with the expected value. The layout helper calls reloadData
 * before it reads any sizes, so each reading shows the current elements.
 */
using Xunit;

// Lui rich text, driven from Lua through the wrap.
public class LuiRichTextTests
{
    /// <summary>
    /// Runs the prelude and the chunk as one script and casts the first returned value to a string,
    /// so every chunk must end by returning a string. layout writes the real size, then for each
    /// child the first letter of its name, its width and its anchored x,y, for example 'H50@0,-30'.
    /// </summary>
    private static string Lua(string chunk)
    {
        return (string)MonoSingleton<XLuaManager>.Instance.GetLuaEnv().DoString(@"
            local function layout(rt)
                rt:reloadData()
                local s = rt.realLineWidth .. 'x' .. rt.realLineHeight
                for i = 0, rt.transform.childCount - 1 do
                    local c = rt.transform:GetChild(i)
                    s = s .. ' ' .. c.gameObject.name:sub(1, 1) .. c.sizeDelta.x .. '@' .. c.anchoredPosition.x .. ',' .. c.anchoredPosition.y
                end
                return s
            end
            local rt = CS.Lui.LRichText()
            rt.maxLineWidth = 200; rt.verticalSpace = 4; rt.defaultLabSize = 20
            local function click(x, y)
                local e = CS.UnityEngine.EventSystems.PointerEventData()
                e.position = CS.UnityEngine.Vector2(x, y)
                rt:OnPointerClick(e)
            end
            " + chunk)[0];
    }

    [Fact]
    public void ElementsLayOutInLinesByWidthAndAlignment()
    {
        Assert.Equal("200x90 H50@0,-30 r50@50,0 a200@0,-54 a40@0,-74 | 200x90 H50@50,-30 r50@100,0 a200@0,-54 a40@80,-74"
            + " | 200x90 H50@100,-30 r50@150,0 a200@0,-54 a40@160,-74 | 0x0", Lua(@"
            rt:insertElement('Hello', 'greet')
            rt:insertElement('rt/icon', 0.5, 'pic')
            rt:insertElement(0)
            rt:insertElement(string.rep('a', 30), {r=1,g=0,b=0,a=1}, 16, true, false, {r=0,g=0,b=1,a=1}, nil)
            local r = layout(rt)
            rt.alignType = CS.Lui.RichAlignType.CENTER
            r = r .. ' | ' .. layout(rt)
            rt.alignType = CS.Lui.RichAlignType.RIGHT
            r = r .. ' | ' .. layout(rt)
            rt:removeAllElements()
            return r .. ' | ' .. layout(rt)"));
    }

    [Fact]
    public void MarkupInsertsWithDefaultsAndHandsOtherTagsToCallback()
    {
        // The link tag is not a built-in tag, so it reaches the callback with its attributes. The
        // label is 20 high, and br puts the 100-wide image at -24, so the height is 20+4+100 =
        // 124. rt2 has no callback, so it makes only 2 children. parseRichElemString passes every
        // tag to the callback in document order.
        Assert.Equal("link 7 | 100x124 H20@0,0 r100@0,-24 | RGBA(1.000, 0.000, 0.000, 1.000) | 2 | lab br img link", Lua(@"
            local str = ""<lab txt='Hi' color='#ff0000'/><br/><img src='rt/icon' size='1'/><link id='7'/>""
            local r = ''
            rt:parseRichDefaultString(str, function(tag, attrs) r = tag .. ' ' .. attrs.id end)
            r = r .. ' | ' .. layout(rt)
            r = r .. ' | ' .. tostring(rt.transform:GetChild(0).gameObject:GetComponent(CS.UnityEngine.UI.Text).color)
            local rt2 = CS.Lui.LRichText()
            rt2:parseRichDefaultString(str)
            rt2:reloadData()
            r = r .. ' | ' .. rt2.transform.childCount .. ' |'
            rt2:parseRichElemString(str, function(tag, attrs) r = r .. ' ' .. tag end)
            return r"));
    }

    [Fact]
    public void ClickCallsHandlerOnlyOnElementWithData()
    {
        // Laid out as above, 'Hello' covers x 0–50 and y -30 to -50, and the image covers x 50–100
        // and y 0 to -50. The click at (10,-60) lands on 'plain', which has nil data. The click at
        // (150,-10) lands on empty space, and the click at (10,-10) lands above the label. None of
        // these three reach the handler.
        Assert.Equal(" greet pic", Lua(@"
            rt:insertElement('Hello', 'greet')
            rt:insertElement('rt/icon', 0.5, 'pic')
            rt:insertElement(0)
            rt:insertElement('plain', nil)
            rt:reloadData()
            local r = ''
            rt.onClickHandler = function(data) r = r .. ' ' .. data end
            click(10, -40); click(75, -10); click(10, -60); click(150, -10); click(10, -10)
            return r"));
    }

    [Fact]
    public void InsertElementWithNoMatchingOverloadRaisesLuaError()
    {
        // Three string arguments match no insertElement overload, so the call raises a Lua error
        // that pcall catches. The element count is 0, so the failed call inserted nothing.
        Assert.Equal("false invalid arguments to Lui.LRichText.insertElement! 0", Lua(@"
            local ok, err = pcall(rt.insertElement, rt, 'rt/icon', 'x', 'data')
            rt:reloadData()
            return tostring(ok) .. ' ' .. err .. ' ' .. rt.transform.childCount"));
    }

    /// <summary>
    /// With verticalSpace 0, the height is the plain sum of the line heights: 20+20+200+20+300 =
    /// 560. A second reloadData still leaves 6 children, not 12, so reloading replaces the children
    /// instead of adding to them.
    /// </summary>
    [Fact]
    public void WrapFillsTheRestOfALineAndReloadReplacesChildren()
    {
        // Text is 10 per char: 'abcdef' then 20 b's fill line 1 up to 200 and wrap; the 200-wide
        // image does not fit after the rest; 'cc' does not fit after it; the 300-wide image is
        // wider than a line and gets one alone.
        Assert.Equal("300x560 a60@0,0 b140@60,0 b60@0,-20 r200@0,-40 c20@0,-240 r300@0,-260 | 6", Lua(@"
            rt.verticalSpace = 0
            rt:insertElement('abcdef', nil)
            rt:insertElement(string.rep('b', 20), nil)
            rt:insertElement('rt/icon', 2, nil)
            rt:insertElement('cc', nil)
            rt:insertElement('rt/icon', 3, nil)
            local r = layout(rt)
            rt:reloadData()
            return r .. ' | ' .. rt.transform.childCount"));
    }
}
