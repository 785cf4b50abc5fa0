/*
 * Tests the Lui table, page and grid page views and the pick mark from Lua. Each chunk returns one
 * string that is compared whole. PageSetup builds a three-page view, logs every cell fill and page
 * change, and defines drag. drag ends a drag dx along x from x 500 and returns the page index and
 * content x.
 */
using Xunit;

// Lui table, page and grid page views and the pick mark, driven from Lua through the wraps.
public class LuiPageViewTests
{
    private static string Lua(string chunk)
    {
        return (string)MonoSingleton<XLuaManager>.Instance.GetLuaEnv().DoString(chunk)[0];
    }

    // A page view of 3 pages 300 wide; drag(dx) ends a drag dx along x and reports page and content x.
    private const string PageSetup = @"
        view = CS.Lui.LPageView()
        view.cellsCount = 3
        view.cellsSize = CS.UnityEngine.Vector2(300, 200)
        fills = ''
        view:SetCellHandle(function(i, go) fills = fills .. i .. go.name .. ' ' end)
        view:reloadData()
        changes = ''
        view.onPageChangedHandler = function(p) changes = changes .. p .. ' ' end
        function drag(dx)
            local ev = CS.UnityEngine.EventSystems.PointerEventData()
            ev.pressPosition = CS.UnityEngine.Vector2(500, 100)
            ev.position = CS.UnityEngine.Vector2(500 + dx, 100)
            view:OnEndDrag(ev)
            return view.pageIndex .. ' ' .. view.gameObject.transform.anchoredPosition.x
        end";

    [Fact]
    public void GridPageViewFillsAndPlacesCellsPageByPage()
    {
        // 3 × 2 cells per page, so 8 cells make 2 pages and 8 children. Cell 7 is index 1 on page
        // 1: x = 300 + 100 = 400, y 0. Cell 5 is row 1, column 2: x 200, y -50. With 13 cells
        // there are 3 pages. With 10×20 cells, cell 4 (row 1, column 1) moves to 10,-20. A 100
        // drag left turns to page 1 and calls the handler.
        Assert.Equal("0 1 2 3 4 5 6 7 | 2 8 | 400 0 | 200 -50 | 3 | 10 -20 | 1", Lua(@"
            local grid = CS.Lui.LGridPageView()
            grid.cols = 3; grid.rows = 2; grid.gridCellsCount = 8; grid.gridCellsSize = {x=100, y=50}
            local called = ''
            grid:SetCellHandle(function(i, go) called = called .. i .. ' ' end)
            grid:reloadData()
            local t = grid.gameObject.transform
            local function at(i) local p = t:GetChild(i).anchoredPosition return p.x .. ' ' .. p.y end
            local r = called .. '| ' .. grid.cellsCount .. ' ' .. t.childCount .. ' | ' .. at(7) .. ' | ' .. at(5) .. ' | '
            grid.gridCellsCount = 13; grid:updatePageCount()
            grid.gridCellsSize = {x=10, y=20}; grid:updatePageCount(); grid:updateGridCellsPosition()
            local page
            grid:setPageChangedHandler(function(p) page = p end)
            local ev = CS.UnityEngine.EventSystems.PointerEventData()
            ev.pressPosition = CS.UnityEngine.Vector2(100, 0)
            grid:OnEndDrag(ev)
            return r .. grid.cellsCount .. ' | ' .. at(4) .. ' | ' .. page"));
    }

    [Fact]
    public void PageViewFillsPagesAndTurnsOnALongDrag()
    {
        // childCount - 3 is 0, so one child per page, at x 0, 300 and 600. updateCellAtIndex(1)
        // refills only cell 1, adding a second 1cell1 entry. drag(-150) is more than a third of
        // 300 and turns to page 1 at -300. drag(-90) is less and stays, so only one change is
        // logged.
        Assert.Equal("0 0 300 600 | 0cell0 1cell1 2cell2 1cell1  | 1 -300 | 1 -300 | 1 ", Lua(PageSetup + @"
            local t = view.gameObject.transform
            local r = t.childCount - 3 .. ' '
            for i = 0, 2 do r = r .. t:GetChild(i).anchoredPosition.x .. ' ' end
            view:updateCellAtIndex(1)
            return r .. '| ' .. fills .. ' | ' .. drag(-150) .. ' | ' .. drag(-90) .. ' | ' .. changes"));
    }

    [Fact]
    public void PageViewDragRulesKeepThePageWithinRangeAndBelowAThird()
    {
        // Exactly a third keeps the page; past the first and last page the drag snaps back
        // without a page change; a drag right turns back.
        Assert.Equal("0 0 | 0 0 | 1 -300 | 2 -600 | 2 -600 | 2 -600 | 1 -300 | 1 2 1 ", Lua(PageSetup + @"
            view.gameObject.transform.anchoredPosition = CS.UnityEngine.Vector2(-40, 0)
            return drag(100) .. ' | ' .. drag(150) .. ' | ' .. drag(-101) .. ' | ' .. drag(-200) .. ' | '
                .. drag(-200) .. ' | ' .. drag(-100) .. ' | ' .. drag(101) .. ' | ' .. changes"));
    }

    [Fact]
    public void PickMarkHandsItsParamToTheTableViewsPickHandler()
    {
        // Pressing the mark passes its param to the view's onPickHandler. The test also confirms
        // that the tableView field reads back as the same view.
        Assert.Equal("shop_7 true", Lua(@"
            local view = CS.Lui.LGridPageView()
            local picked
            view.onPickHandler = function(p) picked = p end
            local mark = CS.Lui.LPickMark()
            mark.tableView = view
            mark.param = 'shop_7'
            mark:OnPointerDown(CS.UnityEngine.EventSystems.PointerEventData())
            return picked .. ' ' .. tostring(mark.tableView == view)"));
    }

    [Fact]
    public void AWrapMethodCalledWithADotRaisesALuaErrorThatPcallCatches()
    {
        // With a dot call nothing fills self. The first call's 0 lands in the self slot and gives
        // a NullReferenceException. The second passes the event as self and gives an
        // InvalidCastException. The pattern pulls the exception name out of each message.
        Assert.Equal("false NullReferenceException | false InvalidCastException", Lua(@"
            local view = CS.Lui.LPageView()
            local ok1, e1 = pcall(function() view.updateCellAtIndex(0) end)
            local mark = CS.Lui.LPickMark()
            local ok2, e2 = pcall(function() mark.OnPointerDown(CS.UnityEngine.EventSystems.PointerEventData()) end)
            return tostring(ok1) .. ' ' .. e1:match('System%.(%a+Exception)') .. ' | '
                .. tostring(ok2) .. ' ' .. e2:match('System%.(%a+Exception)')"));
    }
}
