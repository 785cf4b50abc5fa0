/*
 * Holds helpers meant for calls from Lua, plus a phone-number check and a test hook that calls
 * back into Lua.
 */
using UnityEngine;
using XLua;
using SimpleJson;

namespace StickGame {
    /// <summary>
    /// GenFlag.No tells xLua to reach this class by reflection instead of generated wrappers.
    /// </summary>
    [LuaCallCSharp(XLua.GenFlag.No)]
    public class STLuaCallCSharpUtils : MonoBehaviour {

        public STLuaCallCSharpUtils() {

        }

        public static bool isEditor() {
            return  true;
        }

        public static JsonObject getJsonObject(string strJson)
        {
            // The cast means JSON whose top level is not an object throws InvalidCastException.
            return (JsonObject)SimpleJson.SimpleJson.DeserializeObject(strJson);
        }

        bool CheckPhoneIsAble(string input)
        {
            // A null input throws here. For example, "13912345678" passes this length check and
            // matches the first pattern through 1, 3, 9 and then eight digits.
            if (input.Length < 11)
            {
                return false;
            }

            //国内电话匹配规则1
            string pattern = @"^1[3578][01379]\d{8}$";
            var reg1 = new System.Text.RegularExpressions.Regex(pattern);

            //国内电话匹配规则2
            string pattern2 = @"^1[34578][01256]\d{8}$";
            var reg2 = new System.Text.RegularExpressions.Regex(pattern2);

            //国内电话匹配规则3
            string pattern3 = @"^(1[012345678]\d{8}|1[345678][012356789]\d{8})$";
            var reg3 = new System.Text.RegularExpressions.Regex(pattern3);

            if (reg1.IsMatch(input) || reg2.IsMatch(input) || reg3.IsMatch(input))
            {
                return true;
            }

            return false;
        }


        public static void testCSharpCallLua() {
            // Goes through the Lua-bound Toast delegate.
            STCSharpCallLua.Instance.Toast("testCSharpCallLua");
        }

    }
}
