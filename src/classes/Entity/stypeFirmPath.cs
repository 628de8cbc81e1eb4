/*
 * Plain data holder pairing a directory name and path with an integer type.
 */
namespace ZMM100UPTOOL.classes.Entity
{
    /// <summary>
    /// 固件文件路径及分类
    /// </summary>
    public class stypeFirmPath
    {
        public string DirectPathName { get; set; }
        public string DirectPath { get; set; }
        public int Stype { get; set; }
    }
}
