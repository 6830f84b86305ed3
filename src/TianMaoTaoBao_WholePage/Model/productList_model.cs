/*
 * Plain holder pairing a result string with a product-list HTML string.
 */
namespace TianMaoTaoBao_WholePage.Model
{
    public class productList_model
    {
        public string result { get; set; }
        public string productListHmtl { get; set; }


    }
  
}
