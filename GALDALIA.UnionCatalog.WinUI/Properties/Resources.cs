/*
 * Supplies the form's images from PNG resources embedded in this assembly, one property per image.
 * Every read of a property opens the resource again and builds a new Bitmap, so nothing is cached
 * and each caller gets its own object to dispose.
 */
using System.Drawing;

namespace GALDALIA.UnionCatalog.WinUI.Properties
{
    /// <summary>
    /// 窗体所用图片，嵌入在程序集中（Properties/Images/*.png，单色占位图）
    /// </summary>
    internal static class Resources
    {
        static Bitmap Get(string name)
        {
            // The name must match the manifest resource name exactly, with no namespace prefix
            // added. An unknown name gives a null stream, and the Bitmap constructor then throws.
            // The stream is left open, as GDI+ requires for a Bitmap built from a stream.
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream(name + ".png"));
        }

        internal static Bitmap 上移 { get { return Get("上移"); } }
        internal static Bitmap 下移 { get { return Get("下移"); } }
        internal static Bitmap 上移下移空白 { get { return Get("上移下移空白"); } }
        internal static Bitmap 复选框_未勾选 { get { return Get("复选框_未勾选"); } }
        internal static Bitmap 复选框_勾选 { get { return Get("复选框_勾选"); } }
        internal static Bitmap 复选框_灰 { get { return Get("复选框_灰"); } }
        internal static Bitmap 保存_正常 { get { return Get("保存_正常"); } }
        internal static Bitmap 保存_悬浮 { get { return Get("保存_悬浮"); } }
        internal static Bitmap 保存_激活 { get { return Get("保存_激活"); } }
        internal static Bitmap 小取消_正常 { get { return Get("小取消_正常"); } }
        internal static Bitmap 小取消_悬浮 { get { return Get("小取消_悬浮"); } }
        internal static Bitmap 小取消_激活 { get { return Get("小取消_激活"); } }
        internal static Bitmap 添加_正常 { get { return Get("添加_正常"); } }
        internal static Bitmap 添加_激活 { get { return Get("添加_激活"); } }
        internal static Bitmap 移除_正常 { get { return Get("移除_正常"); } }
        internal static Bitmap 移除_激活 { get { return Get("移除_激活"); } }
    }
}
