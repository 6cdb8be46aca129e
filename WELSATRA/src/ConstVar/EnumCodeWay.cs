namespace WELSATRA.ConstVar
{
    /// <summary>
    /// 编号方式
    /// </summary>
    public enum EnumCodeWay
    {
        CodeMean = 0,
        CodeDate = 1
    }
}
