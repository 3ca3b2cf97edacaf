/*
 * Thickness levels whose explicit numeric values differ from their listed order.
 */
namespace TelbeRen.DormeDor.Data{
        public enum LineThicknessType
    {
        Hairline = 2,
        Thin = 0,
        Medium = 3,
        Thick = 1,
        VeryThick = 4
       
    }
}
