using System;

namespace BrowserController.CustomFunc
{
    /// <summary>
    /// A custom routine run by CustomFuncHelper.Run; the library's caller supplies the instances
    /// through CustomFuncHelper.FuncGetCustomFuncObject.
    /// </summary>
    public abstract class CustomFuncBase
    {
        public abstract void Run1(CustomFuncParamBase param, Action<CustomFuncResultBase> callback, out string error);
    }
}
