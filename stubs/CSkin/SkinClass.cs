// 代替 CSkin 皮肤库的枚举（CCWin.SkinClass），只有代码用到的成员。
namespace CCWin.SkinClass
{
    /// <summary>控件的鼠标状态（只影响皮肤外观）</summary>
    public enum ControlState
    {
        Normal
    }

    /// <summary>圆角样式（只影响皮肤外观）</summary>
    public enum RoundStyle
    {
        All
    }
}
