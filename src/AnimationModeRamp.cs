namespace ultraDMX_Configuration
{
    /// <summary>
    /// Slowly ramp all channels
    /// </summary>
    public class AnimationModeRamp : AnimationMode
    {
        private byte _LastValue;
 
        /// <summary>
        /// Create an instance of a ramp mode
        /// </summary>
        public AnimationModeRamp()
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
	
	        for (int x = 0; x < NumberOutput; x++)
            {
                thisFrame[x] = this._LastValue;
            }

            if (this._LastValue < 255)
                this._LastValue++;
            else
                this._LastValue = 0;

            return thisFrame;
        }
    }
}
