-- The Lua functions that C# binds through STCSharpCallLua. The game's Lua UI is not part of
-- these files, so the UI calls print one line with their arguments.
CSharpCallLua = {}

local cache = {}

function CSharpCallLua.PreLoadGameObjectAsync(strPath, nType, nCount)
    local list = cache[strPath] or {}
    cache[strPath] = list
    for i = 1, nCount do
        list[#list + 1] = CS.UnityEngine.Object.Instantiate(CS.UnityEngine.Resources.Load(strPath))
    end
end

function CSharpCallLua.TryGetFromCache(strPath)
    local list = cache[strPath]
    if list == nil or #list == 0 then
        return nil
    end
    return table.remove(list)
end

CSharpCallLua.TryGetObjectFromCache = CSharpCallLua.TryGetFromCache

function CSharpCallLua.ShowUI(strUIName)
    print("ShowUI", strUIName)
end

function CSharpCallLua.ShowFightResult(nWinType)
    print("ShowFightResult", nWinType)
end

function CSharpCallLua.Toast(strMsg)
    print("Toast", strMsg)
end

function CSharpCallLua.AddBattleContinueListen()
    print("AddBattleContinueListen")
end

function CSharpCallLua.NetDisconnect(isReConnect)
    print("NetDisconnect", isReConnect)
end

return CSharpCallLua
