namespace TianMaoTaoBao_WholePage.Model
{
    /// <summary>
    /// Row of Purchase_Info. Ins_Info lets SQLite assign id and stores any null string field as an
    /// empty string.
    /// </summary>
    public class PurchaseModel
    {
       
        public int id { get; set; }
        /// <summary>
        /// 平台类型
        /// </summary>
        public string PurchasePlatformType { get; set; }
        /// <summary>
        /// 是否默认
        /// </summary>
        public string IsDefault { get; set; }
        /// <summary>
        /// 采集账户
        /// </summary>
        public string PurchaseLoginCode { get; set; }
        /// <summary>
        /// PddToken
        /// </summary>
        public string PddToken { get; set; }

        public string PurchaseLoginCodeNickname { get; set; }
    }
}
