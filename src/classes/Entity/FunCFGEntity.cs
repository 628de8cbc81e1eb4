/*
 * A plain data holder: six string properties describing one configurable function, with no logic
 * or validation.
 */
namespace ZMM100UPTOOL.classes.Entity
{
    /// <summary>
    /// 功能配置
    /// </summary>
    public class FunCFGEntity
    {
        public string FunName { get; set; }
        public string FunGroup { get; set; }
        public string FunParamOn { get; set; }
        public string FunParamOff { get; set; }
        public string FunSign { get; set; }
        public string FunConflict { get; set; }
    }
}
