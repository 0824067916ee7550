using ControlLib.UControls;
using ControlLib.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ControlLib.Utils
{
    /// <summary>
    /// 遮罩工具类
    /// </summary>
    public class LayerUtils
    {
        /// <summary>
        /// Covers a parent control with a message and image while work runs on a background thread.
        /// </summary>
        UcLayer _ucLayer = null;
        /// <summary>
        /// Pending messages. Both SetText and the timer thread touch this queue, so all access
        /// locks on it.
        /// </summary>
        Queue<string> _text_qu = null;
        System.Timers.Timer _timer = null;

        private LayerUtils()
        {
            _text_qu = new Queue<string>();
            _timer = new System.Timers.Timer();
            // Shows at most one queued message every 500 ms, so bursts of messages are spread out
            // in time.
            _timer.Interval = 500;
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so SetTextElapsed has to
            // marshal to the UI thread.
            _timer.Elapsed += (s, e) => { SetTextElapsed(); };
        }

        public LayerUtils(LayerEnum layerEnum = LayerEnum.TextAndImage, LayerImageEnum image = LayerImageEnum.Loading1, int imageHeight = 32) : this()
        {
            // Text-only forces the image height to 0, which hides the picture. Any other
            // non-positive height falls back to 32.
            if (layerEnum == LayerEnum.TextOnly) imageHeight = 0;
            else if (imageHeight <= 0) imageHeight = 32;
            // Image-only is the only mode that hides the text.
            _ucLayer = new UcLayer(layerEnum != LayerEnum.ImageOnly, image, imageHeight);
        }

        public LayerUtils(LayerEnum layerEnum, Image image, int imageHeight = 32) : this()
        {
            if (layerEnum == LayerEnum.TextOnly) imageHeight = 0;
            else if (imageHeight <= 0) imageHeight = 32;
            _ucLayer = new UcLayer(layerEnum != LayerEnum.ImageOnly, image, imageHeight);
        }

        /// <summary>
        /// 将 LayerUtils 置于 parent 上
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="text">显示的遮罩文字</param>
        /// <param name="min">左右留空 面积</param>
        /// <param name="max">左右留空 面积</param>
        /// <param name="actionDoThings">自动开启另一线程 去执行传入的 action 方法</param>
        /// <param name="actionBeforeHideCallback">action 方法 执行完 -- 准备隐藏之前执行回调方法</param>
        /// <param name="actionAfterHideCallback">LayerUtils 隐藏后 -- 回调方法</param>
        public void Show(Control parent, string text = null, int min = 1, int max = 1,
            Action actionDoThings = null, Action actionBeforeHideCallback = null, Action actionAfterHideCallback = null)
        {
            // Adapts a plain action to the overload below, which passes a Func<bool>; a null action
            // stays null, so no work thread starts.
            Show(parent, text, min, max, actionDoThings == null ? null : new Action<Func<bool>>((func) => { actionDoThings(); }), actionBeforeHideCallback, actionAfterHideCallback);
        }

        /// <summary>
        /// 将 LayerUtils 置于 parent 上
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="text">显示的遮罩文字</param>
        /// <param name="min">左右留空 面积</param>
        /// <param name="max">左右留空 面积</param>
        /// <param name="actionDoThings">
        /// 自动开启另一线程 去执行传入的 action 方法
        /// func[ Func<bool> ] 可供监听 强制结束线程 , return true 结束线程
        /// </param>
        /// <param name="actionBeforeHideCallback">
        /// action 方法 执行完 -- 准备隐藏之前执行回调方法
        /// [ func ControlHelper.RunInvokeMethod ]
        /// </param>
        /// <param name="actionAfterHideCallback">
        /// LayerUtils 隐藏后 -- 回调方法
        /// [ func ControlHelper.RunInvokeMethod ]
        /// </param>
        public void Show(Control parent, string text = null, int min = 1, int max = 1,
            Action<Func<bool>> actionDoThings = null, Action actionBeforeHideCallback = null, Action actionAfterHideCallback = null)
        {
            // The overlay must be added and the timer started on the UI thread before the work
            // begins.
            ControlHelper.RunInvokeMethod(parent, () =>
            {
                _ucLayer.Show(parent, text, min, max);
                _timer.Start();
            });
            if (actionDoThings != null)
            {
                // Background thread, so unfinished work does not keep the process alive.
                new Thread(new ThreadStart(() =>
                {
                    try
                    {
                        try
                        {
                            actionDoThings(() =>
                            {
                                return false;
                            });
                        }
                        catch
                        {
                        }
                    }
                    finally
                    {
                        // The finally always runs these in order: the before-hide callback, then
                        // Hide, then the after-hide callback. Both callbacks run on the parent's
                        // UI thread.
                        if (actionBeforeHideCallback != null) ControlHelper.RunInvokeMethod(parent, actionBeforeHideCallback);
                        Hide(parent);
                        if (actionAfterHideCallback != null) ControlHelper.RunInvokeMethod(parent, actionAfterHideCallback);
                    }
                }))
                { IsBackground = true, }.Start();
            }
        }

        /// <summary>
        /// 设置 文字提示
        /// </summary>
        private void SetTextElapsed()
        {
            if (_ucLayer != null)
            {
                if (_text_qu != null)
                {
                    var text = "";
                    lock (_text_qu)
                    {
                        // Takes one message per tick; an empty queue leaves the text unchanged.
                        if (_text_qu.Count > 0) text = _text_qu.Dequeue();
                    }
                    if (!string.IsNullOrEmpty(text))
                    {
                        // UcLayer.SetText does no marshalling itself, so the call has to go
                        // through the UI thread.
                        ControlHelper.RunInvokeMethod(_ucLayer, () =>
                        {
                            _ucLayer.SetText(text);
                        });
                    }
                }
            }
        }

        /// <summary>
        /// UcLayer 设置文本（队列 逐步处理）
        /// </summary>
        /// <param name="text"></param>
        public void SetText(string text)
        {
            // Null or empty text is never queued.
            if (!string.IsNullOrEmpty(text))
            {
                lock (_text_qu)
                {
                    _text_qu.Enqueue(text);
                }
            }
        }

        /// <summary>
        /// 隐藏遮罩
        /// </summary>
        /// <param name="parent"></param>
        public void Hide(Control parent)
        {
            // Hide only hides the overlay; Dispose is needed to remove and dispose it.
            _timer.Stop();
            if (_ucLayer != null) ControlHelper.RunInvokeMethod(parent, () => { _ucLayer.Hide(); });
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
            // Close removes the overlay from its parent and disposes it.
            if (_ucLayer != null) _ucLayer.Close();
        }
    }
}
