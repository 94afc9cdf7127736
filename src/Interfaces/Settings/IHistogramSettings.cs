namespace Rendario.Applications.Perseus.Base.Interfaces.Settings
{
    /// <summary>
    /// WhiteTailSet and BlackTailSet tell callers whether a tail percentage was ever assigned,
    /// since the float alone cannot show that.
    /// </summary>
    public interface IHistogramSettings
    {
        /// <summary>
        /// Percentage of white which will be thrown out of histogram calculations
        /// </summary>  
        float WhiteTailPercent { get; set; }

        /// <summary>
        /// Percentage of black which will be thrown out of histogram calculations
        /// </summary>
        float BlackTailPercent { get; set; }

        /// <summary>
        /// Returns true when WhiteTailPercent has been set 
        /// </summary>
        bool WhiteTailSet { get; }

        /// <summary>
        /// Returns true when BlackTailPercent has been set 
        /// </summary>
        bool BlackTailSet { get; }

    }
}
