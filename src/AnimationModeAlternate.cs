namespace ultraDMX_Configuration
{
    /// <summary>
    /// Toggle all channels from minimum to maximum on each frame
    /// </summary>
    public class AnimationModeAlternate : AnimationMode
    {
        private byte _LastValue;

        /// <summary>
        /// Create a new animation mode alternation
        /// </summary>
        public AnimationModeAlternate()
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

            if(this._LastValue == 255)
                this._LastValue = 0;
            else
                this._LastValue = 255;

	        return thisFrame;
        }
    }
}
