/*
 * Plain data holder of three strings for one chosen function; no logic.
 */
namespace ZMM100UPTOOL.classes.Entity
{
    /// <summary>
    /// 已选功能参数
    /// </summary>
    public class FunSelectParm
    {
        public string FunName { get; set; }
        public string FunStatus { get; set; }
        public string FunParam { get; set; }
    }
}
