using System;

namespace _ixvivex.Funcoes
{
    #region DateTime
    /// <summary>
    /// Ordered from the smallest unit to the largest, so the underlying values follow that order.
    /// </summary>
    public enum DateInterval
    {
        Second,
        Minute,
        Hour,
        Day,
        Week,       //Week of the year
        Month,      //Month of the year 
        Quarter,    //Quarter of the year,
        Year        //Year
    }

    #endregion
}
