/*
 * Plot marker shapes, in which Dot is fixed at 10, so Dash is 11.
 */
namespace TelbeRen.DormeDor.Data{
        public enum MarkerType
    {
        NoMarker, 
        Cross,   
        Plus,    
        Triangle,
        Square,  
        Circle,  
        Dot = 10,
        Dash
       
    }
}
