/*
 * Shape of a JSON reply listing promotion channels: success and error fields, then a result with a
 * total count and an array of entries, each pairing a duoId with a pid and its name.
 */
namespace TianMaoTaoBao_WholePage.Model
{
    public class SiteID_PDD
    {

        public bool success { get; set; }
        public int errorCode { get; set; }
        public object errorMsg { get; set; }
        public Result result { get; set; }

        public class Result
        {
            public int total { get; set; }
            public Promotionchannellist[] promotionChannelList { get; set; }
        }

        public class Promotionchannellist
        {
            public int duoId { get; set; }
            public string pid { get; set; }
            public string pidName { get; set; }
        }
    }
}
