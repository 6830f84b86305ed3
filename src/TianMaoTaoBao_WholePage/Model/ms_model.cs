/*
 * Plain holder for a goods id, title and price, all kept as strings.
 */
namespace TianMaoTaoBao_WholePage.Model
{
    public class ms_model
    {
       public string goods_id { get; set; }
       public string title { get; set; }
       public string price { get; set; }
    }
}
