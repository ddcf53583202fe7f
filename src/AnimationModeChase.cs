namespace ultraDMX_Configuration
{
    /// <summary>
    /// Turn only one channel on at a time, causing a light travelling looking effect
    /// </summary>
    public class AnimationModeChase : AnimationMode
    {
        private int _CurrentLocation ;

        /// <summary>
        /// Create an instance of a chase animation mode
        /// </summary>
        public AnimationModeChase()
        {
        }

        /// <summary>
        /// Get the next frame of data to send to output
        /// </summary>
        /// <param name="NumberOutput">Number of bytes to return</param>
        /// <returns>Output data of length NumberOutput</returns>
        public override byte[] GetNextFrame(int NumberOutput)
        {
            byte[] thisFrame = base.GetNextFrame(NumberOutput);
	
	        if (_CurrentLocation >= NumberOutput)
                _CurrentLocation = 0;

            thisFrame[this._CurrentLocation] = 0;
	
	        if (++this._CurrentLocation >= NumberOutput)
                this._CurrentLocation = 0;

            thisFrame[this._CurrentLocation] = 255;

            return thisFrame;
        }
    }
}
