/*
 * Holds the JSON reply that Helper.GetDominStr parses; it returns domain as its result and writes
 * seller to its ref argument.
 */
namespace TianMaoTaoBao_WholePage.Model
{
    public class Model_domin
    {

        public class Rootobject
        {
            public string result { get; set; }
            public string source { get; set; }
            public string domain { get; set; }
            public string seller { get; set; }
            public bool hidePriceRange { get; set; }
        }

   
    }
}
