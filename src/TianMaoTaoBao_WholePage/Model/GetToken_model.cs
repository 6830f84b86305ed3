/*
 * JSON reply read by Helper.GetTokenAndCookie, which uses data only when state is "1".
 */
namespace TianMaoTaoBao_WholePage.Model
{
    public class GetToken_model
    {
        public string state { get; set; }
        public string msg { get; set; }
        public string data { get; set; }
    }
}
