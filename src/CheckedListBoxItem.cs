/*
 * Plain data holder pairing two settable strings, with no checks.
 */
namespace iisLog
{
    /// <summary>
    /// 复选列表项:显示文字与值
    /// </summary>
    public class CheckedListBoxItem
    {
        public string Display { get; set; }
        public string Value { get; set; }
    }
}
