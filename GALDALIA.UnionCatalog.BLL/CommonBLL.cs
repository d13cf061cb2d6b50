namespace GALDALIA.UnionCatalog.BLL
{
    /// <summary>
    /// 公共业务逻辑
    /// </summary>
    public class CommonBLL
    {
        /// <summary>
        /// 已用MARC字段映射中固定行的数量（MarcMappingUsed.xml的前两项：ISBN、题名）
        /// </summary>
        public const int MaxFixedRowCount = 2;
    }
}
