/*
 * Keeps a process-wide, lock-guarded map from profile id to custom-function parameters, and hands
 * runs to a pluggable factory. Callers assign FuncGetCustomFuncObject first. Run then asks the
 * factory for an instance built from the browser, the profile id and the parameters, and starts
 * it. Run uses the parameters passed to it, not the stored ones, so the Add, Get and Remove
 * methods manage the map on their own. Three members are marked obsolete with the error flag set,
 * so any call to them fails to compile.
 */
using System;
using System.Collections.Generic;

namespace BrowserController.CustomFunc
{
    public static class CustomFuncHelper
    {
        /// <summary>
        /// This is the factory for function instances; while it is null, Run finds no instance and
        /// sets its error text.
        /// </summary>
        public static Func<IBrowser, string, CustomFuncParamBase, CustomFuncBase> FuncGetCustomFuncObject = null;

        /// <summary>
        /// Keyed by profile id, this map is created in the static constructor and also serves as
        /// its own lock object.
        /// </summary>
        private static Dictionary<string, CustomFuncParamBase> param_infos = null;
        static CustomFuncHelper()
        {
            param_infos = new Dictionary<string, CustomFuncParamBase>();
        }
        /// <summary>
        /// With a null browser it returns at once with an empty error and calls neither the factory
        /// nor the callback. Run1's own error output is discarded, so error reports only a missing
        /// instance.
        /// </summary>
        public static void Run(IBrowser browser, string profileid, CustomFuncParamBase param, Action<CustomFuncResultBase> callback, out string error)
        {
            error = string.Empty;
            if (browser != null)
            {
                CustomFuncBase baseFunc = FuncGetCustomFuncObject?.Invoke(browser, profileid, param);
                if (baseFunc != null)
                {
                    baseFunc.Run1(param, callback, out _);
                }
                else
                {
                    error = "No custom function instance found";
                }
            }
        }



        /// <summary>
        /// Merges entries into the map. Entries with a null or empty key or a null value are
        /// skipped, and an existing key is overwritten: adding {"p1": a} over a stored {"p1": b}
        /// leaves a.
        /// </summary>
        public static void AddParams(Dictionary<string, CustomFuncParamBase> infos)
        {
            if (infos != null && infos.Count > 0)
            {
                if (param_infos == null)
                    param_infos = new Dictionary<string, CustomFuncParamBase>();

                lock (param_infos)
                {
                    foreach (var item in infos)
                    {
                        if (!string.IsNullOrEmpty(item.Key) && item.Value != null)
                        {
                            if (param_infos.ContainsKey(item.Key))
                                param_infos[item.Key] = item.Value;
                            else
                                param_infos.Add(item.Key, item.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The single-entry form of AddParams, with the same skip and overwrite rules.
        /// </summary>
        public static void AddParam(string profileid, CustomFuncParamBase param)
        {
            if (!string.IsNullOrEmpty(profileid) && param != null)
            {
                if (param_infos == null)
                    param_infos = new Dictionary<string, CustomFuncParamBase>();

                lock (param_infos)
                {
                    if (param_infos.ContainsKey(profileid))
                        param_infos[profileid] = param;
                    else
                        param_infos.Add(profileid, param);
                }
            }
        }

        /// <summary>
        /// Returns true with the stored value only when the key maps to a non-null value. A key
        /// found holding null is removed, and every other path ends with param set to null and a
        /// false result.
        /// </summary>
        public static bool GetCustomFuncParam(string profileid, out CustomFuncParamBase param)
        {
            if (!string.IsNullOrEmpty(profileid) && param_infos != null && param_infos.Count > 0)
            {
                lock (param_infos)
                {
                    if (param_infos.TryGetValue(profileid, out param))
                    {
                        if (param != null)
                        {
                            return true;
                        }
                        else
                        {
                            param_infos.Remove(profileid);
                        }
                    }
                }
            }
            param = null;
            return false;
        }

        /// <summary>
        /// Built on GetCustomFuncParam, so it also drops a key that holds null.
        /// </summary>
        public static bool CheckCustomFuncParamExist(string profileid)
        {
            return GetCustomFuncParam(profileid, out var _);
        }



        /// <summary>
        /// Removing an absent, null or empty id does nothing.
        /// </summary>
        public static void RemoveCustomFuncParam(string profileid)
        {
            if (!string.IsNullOrEmpty(profileid) && param_infos != null)
            {
                lock (param_infos)
                {
                    if (param_infos.ContainsKey(profileid))
                        param_infos.Remove(profileid);
                }
            }
        }


        [Obsolete("此方法即将过时，请使用GetCustomFuncParam替换", true)]
        public static CustomFuncParamBase CheckCustomFunc(string profileid)
        {
            CustomFuncParamBase funcInfos = null;
            if (!string.IsNullOrEmpty(profileid) && param_infos != null)
            {
                lock (param_infos)
                {
                    if (param_infos.ContainsKey(profileid))
                        funcInfos = param_infos[profileid];

                    // This second lookup sets the returned value: the stored object, or null when
                    // the id is absent.
                    if (param_infos.TryGetValue(profileid, out funcInfos))
                    {
                    }
                }
            }
            return funcInfos;
        }

        [Obsolete("此方法即将过时，请使用CheckCustomFuncParamExist替换", true)]
        public static bool CheckFuncInfosExist(string profileid)
        {
            // A null or empty id, or a null map, gives false without taking the lock.
            if (!string.IsNullOrEmpty(profileid) && param_infos != null)
            {
                lock (param_infos)
                {
                    return param_infos.ContainsKey(profileid);
                }
            }
            else
                return false;
        }

        [Obsolete("此方法即将过时，请使用RemoveCustomFuncParam替换", true)]
        public static void RemoveFuncInfos(string profileid)
        {
            if (!string.IsNullOrEmpty(profileid) && param_infos != null)
            {
                lock (param_infos)
                {
                    if (param_infos.ContainsKey(profileid))
                        param_infos.Remove(profileid);
                }
            }
        }
    }
}
