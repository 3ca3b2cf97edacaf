namespace TelbeRen.DormeDor.Data{
        public enum PassFailColumnType{
        /// <summary>
        /// None is zero, so it is the default value of this enum.
        /// </summary>
        None,                           // no pass/fail column will be created
        OneForAllY,                     // pass/fail column based on the specification for all Y values
        OneForAllYPlusOneForAllY1PlusOneForAllY2, // pass/fail column based on the specification for all Y values and the specification for all Y1 values plus the specification for all Y2 values. restricted to 2 lower and 2 upper limits and 1 Y1 axis
        /// <summary>
        /// Three Y values give four columns: one per Y value plus one for all.
        /// </summary>
        OneForAllYPlusOneForEachY       // one pass/fail column for all Y values plus one pass/fail column for each individual Y value
    }
}
