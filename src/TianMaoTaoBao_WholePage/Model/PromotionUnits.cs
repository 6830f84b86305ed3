/*
 * Shape of a JSON promotion-units reply: a success flag, an error code and message, and a result
 * holding an array of per-account entries with their ids, rates and remaining quotas.
 */
using System.Collections.Generic;

namespace TianMaoTaoBao_WholePage.Model
{
    public class PromotionUnits
    {
        public bool success { get; set; }
        public int errorCode { get; set; }
        public object errorMsg { get; set; }
        public Result result { get; set; }

        public class Result
        {
            /// <summary>
            /// Inside PromotionUnits the name List means the nested class below, not the generic
            /// collection, so this is an array of entries.
            /// </summary>
            public List[] list { get; set; }
            public int? zsDuoId { get; set; }
        }

        public class List
        {
            public int? zsDuoId { get; set; }
            public string nickName { get; set; }
            public int type { get; set; }
            public int? rate { get; set; } //佣金
            public int? discountParam { get; set; }
            public int? remainQuantity { get; set; } //剩余推广链接数
            public bool isMallCollect { get; set; }
        }
    }
}
