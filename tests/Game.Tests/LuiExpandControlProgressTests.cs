/*
 * Tests the Lui expandable list, joystick and progress bar from Lua. Each test joins a shared
 * setup string with its own script. The Lua helper wraps that script between a prelude defining
 * put and frames and a final concat of everything put collected. Each test then compares that
 * single string, whose values are formatted as in the helper.
 */
using Xunit;

// Lui expandable list, joystick and progress bar, driven from Lua through the wraps.
public class LuiExpandControlProgressTests
{
    // put(...) collects values (numbers as %g) that the chunk returns joined by spaces.
    private static string Lua(string chunk)
    {
        // %g drops trailing zeros, so 25 prints as 25 and 0.5 as 0.5, while booleans go through
        // tostring. The chunk is pasted before the final return, so a test chunk must not return a
        // value itself.
        return (string)MonoSingleton<XLuaManager>.Instance.GetLuaEnv().DoString(@"
            local R, V2, GO = {}, CS.UnityEngine.Vector2, CS.UnityEngine.GameObject
            function put(...) for _, v in ipairs({...}) do
                R[#R + 1] = type(v) == 'number' and string.format('%g', v) or tostring(v) end end
            function frames(n, dt) for i = 1, n do CS.UnityEngine.MonoBehaviour.RunFrame(dt) end end
            " + chunk + " return table.concat(R, ' ')")[0];
    }

    /// <summary>
    /// Nodes are 40 high and item cells 30 high, with 3 nodes of 2 items each, named n0 to n2.
    /// names() keeps the first two characters of each name: it reads node gameObjects when nodes is
    /// true, and otherwise the GameObjects in the list.
    /// </summary>
    private const string ListSetup = @"
        view = CS.Lui.LExpandListView()
        view.cell_tpl = GO('cell'); view.cell_tpl.transform.sizeDelta = V2(200, 40)
        view.cell_sub_tpl = GO('ss'); view.cell_sub_tpl.transform.sizeDelta = V2(200, 30)
        view.nodeNum = 3; view.nodeItemNum = 2
        view:prepare()
        function y(i) return view:getExpandableNodeAtIndex(i).transform.anchoredPosition.y end
        function node(name) local n = CS.Lui.LExpandNode(); n.gameObject.name = name; return n end
        function names(list, nodes) local s = ''
            for i = 0, list.Count - 1 do s = s .. (nodes and list[i].gameObject or list[i]).name:sub(1, 2) end
            return s end
        for i = 0, 2 do view:getExpandableNodeAtIndex(i).gameObject.name = 'n' .. i end";

    [Fact]
    public void ExpandableListExpandsCollapsesInsertsAndRemoves()
    {
        // Collapsed nodes stack 40 apart: y(1) is -40 and y(2) is -80. Expanding node 1 pushes
        // node 2 down by its two 30-high items, to -140, and shows item 1 at -70. Collapsing
        // restores -80 and hides the item. The item lists go x,ss,ss then xss then ss. The node
        // list goes fr,n0,n1,n2,la, then n0n1n2, n0n2, n2, and finally 0 after removeAll.
        Assert.Equal("-40 -80 -140 -70 true -80 false xssss xss ss frn0n1n2la n0n1n2 n0n2 n2 0", Lua(ListSetup + @"
            put(y(1), y(2))
            view:expand(1)
            local n = view:getExpandableNodeAtIndex(1)
            local item = n:getItemNodeAtIndex(1)
            put(y(2), item.transform.anchoredPosition.y, item.activeSelf)
            view:collapse(1)
            put(y(2), item.activeSelf)
            local z = GO('z')
            n:insertItemNodeAtFront(GO('x')); n:insertItemNodeAtLast(z); n:removeItemNode(z)
            put(names(n:getExpandableNodeItemList()))
            n:removeItemNodeAtIndex(1); put(names(n:getExpandableNodeItemList()))
            n:removeItemNodeAtIndex(0); put(names(n:getExpandableNodeItemList()))
            n:removeAllItemNodes()
            assert(n:getItemNodeAtIndex(0) == nil and view:getExpandableNodeAtIndex(3) == nil)
            view:insertExpandableNodeAtLast(node('last')); view:insertExpandableNodeAtFront(node('front'))
            put(names(view:getExpandableNodes(), true))
            view:removeLastExpandNode(); view:removeFrontExpandNode(); put(names(view:getExpandableNodes(), true))
            view:removeExpandNode(n); put(names(view:getExpandableNodes(), true))
            view:removeExpandNodeAtIndex(0); put(names(view:getExpandableNodes(), true))
            view:insertExpandableNodeAtLast(node('a')); view:removeAllExpandNodes(); put(view:getExpandableNodeCount())"));
    }

    [Fact]
    public void ExpandableListPrepareReplacesAndOutOfRangeChangesNothing()
    {
        // A second prepare still leaves 3 nodes, so it replaces them rather than appending.
        // Indexes 3 and -1 and expand(7) leave the count at 3. Removing index 0 from an emptied
        // node does nothing. The late item gets count 1, y -40, and stays inactive because node 2
        // is collapsed.
        Assert.Equal("3 3 1 -40 false", Lua(ListSetup + @"
            view:prepare(); put(view:getExpandableNodeCount())
            view:removeExpandNodeAtIndex(3); view:removeExpandNodeAtIndex(-1); view:expand(7)
            put(view:getExpandableNodeCount())
            local n, late = view:getExpandableNodeAtIndex(2), GO('late')
            n:removeAllItemNodes(); n:removeItemNodeAtIndex(0); n:insertItemNodeAtLast(late)
            put(n:getExpandableNodeItemList().Count, late.transform.anchoredPosition.y, late.activeSelf)"));
    }

    /// <summary>
    /// Centre (100,100) and radius 100 with a 0.5 s return. The handlers record 'ctl' with
    /// direction and state and 'chg' with the on flag.
    /// </summary>
    private const string StickSetup = @"
        ctrl = CS.Lui.LControlView()
        ctrl.centerPoint = V2(100, 100); ctrl.radius = 100; ctrl.MOVE_TIME = 0.5
        ctrl.joyStick = GO('stick'); ctrl.rotateBg = GO('rot')
        ctrl.onControlHandler = function(x, y, on) put('ctl', x, y, on) end
        ctrl.onControlChangeHandler = function(on) put('chg', on) end
        function at(x, y) local e = CS.UnityEngine.EventSystems.PointerEventData(); e.position = V2(x, y); return e end
        function pos(go) local p = go.transform.anchoredPosition; return p.x .. ',' .. p.y end";

    [Fact]
    public void JoystickClampsTurnsAndReturnsOverMoveTime()
    {
        // Pressing at (150,100) is 50 right of centre, inside the radius, so direction is 1,0 and
        // the stick sits at 150,100. Dragging to (100,400) is 300 up, so the stick clamps to
        // radius 100 at 100,200, direction 0,1 and rotation 90. On release the stick stays put,
        // then moves halfway to 100,150 after 0.25 s and reaches centre after 0.5 s.
        Assert.Equal("chg true ctl 1 0 true 150,100 ctl 0 1 true 100,200 90 ctl 0 0 false chg false 100,200 100,150 100,100", Lua(StickSetup + @"
            ctrl.relocateWithAnimation = true
            ctrl:OnPointerDown(at(150, 100)); put(pos(ctrl.joyStick))
            ctrl:OnDrag(at(100, 400)); put(pos(ctrl.joyStick), ctrl.rotateBg.transform.localEulerAngles.z)
            ctrl:OnPointerUp(at(100, 400)); put(pos(ctrl.joyStick))
            frames(1, 0.25); put(pos(ctrl.joyStick)); frames(1, 0.25); put(pos(ctrl.joyStick))"));
    }

    [Fact]
    public void JoystickWithoutAnimationReturnsAtOnceAndBgFlowsOnlyBeyondFlowDis()
    {
        // Without animation, release snaps the stick straight to 100,100. With the bg set up, the
        // first frame leaves it at 0,0. After the drag, one 0.125 s frame at BG_FLOW_SPEED 100
        // moves it 12.5 along y.
        Assert.Equal("100,100 0,0 0,12.5", Lua(StickSetup + @"
            ctrl.relocateWithAnimation = false; ctrl.onControlHandler = nil; ctrl.onControlChangeHandler = nil
            ctrl:OnPointerDown(at(150, 100)); ctrl:OnPointerUp(at(150, 100)); put(pos(ctrl.joyStick))
            ctrl.joyBg = GO('bg'); ctrl.flowDis = 50; ctrl.BG_FLOW_SPEED = 100
            ctrl:OnPointerDown(at(0, 40)); frames(1, 0.125); put(pos(ctrl.joyBg))
            ctrl:OnDrag(at(0, 200)); frames(1, 0.125); put(pos(ctrl.joyBg))"));
    }

    /// <summary>
    /// Value range 0 to 200 on a 400-wide bar. steps counts onProgress calls and ends counts
    /// onProgressEnd calls.
    /// </summary>
    private const string BarSetup = @"
        bar, S = CS.Lui.LProgress(), CS.Lui.ProgressLabStyle
        bar.transform.sizeDelta = V2(400, 20)
        bar.minValue = 0; bar.maxValue = 200
        bar.label = CS.UnityEngine.UI.Text(); bar.mask = CS.UnityEngine.UI.RectMask2D()
        local steps, ends = 0, 0
        bar.onProgress = function() steps = steps + 1 end
        bar.onProgressEnd = function() ends = ends + 1 end
        function state() put(bar:getValue(), steps, ends, bar.label.text) end";

    [Fact]
    public void ProgressBarSetsClampsAndRunsToTarget()
    {
        // 50 of 200 is 25%, so the mask is 400 × 0.25 = 100 wide. 500 clamps to 200, giving 100%
        // and 400. Running from 50 to 100 over 0.5 s, two 0.125 s frames reach halfway: 75, which
        // is 37.5%. Three more frames pass the duration, ending at 100 with 4 progress calls and 1
        // end.
        Assert.Equal("50 25 25% 100 200 100% 400 75 2 0 37.5% 100 4 1 50%", Lua(BarSetup + @"
            bar.style = S.Percent
            bar:setValue(50); put(bar:getValue(), bar:getPercentage(), bar.label.text, bar.mask.rectTransform.sizeDelta.x)
            bar:setValue(500); put(bar:getValue(), bar.label.text, bar.mask.rectTransform.sizeDelta.x)
            bar:setValue(50); bar:startProgress(100, 0.5)
            frames(2, 0.125); state(); frames(3, 0.125); state()"));
    }

    [Fact]
    public void ProgressLabelStylesAndZeroDuration()
    {
        // Value style shows two decimals over the maximum and Percent shows two decimals with %.
        // None leaves the label untouched. A zero duration still reaches 30 with one progress and
        // one end call.
        Assert.Equal("66.67/200 33.33% kept 30 1 1 kept", Lua(BarSetup + @"
            bar.style = S.Value; bar:setValue(66.666666); put(bar.label.text)
            bar.style = S.Percent; bar:setValue(66.666666); put(bar.label.text)
            bar.style = S.None; bar.label.text = 'kept'; bar:setValue(10); put(bar.label.text)
            bar:startProgress(30, 0)
            frames(2, 0.1); state()"));
    }
}
