namespace ultraDMX_Configuration
{
    /// <summary>
    /// Turn all channels on to maximum
    /// </summary>
    public class AnimationModeAllOn : AnimationMode
    {
        /// <summary>
        /// Create an instance of the all on animation mode
        /// </summary>
        public AnimationModeAllOn()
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
                thisFrame[x] = 255;
            }

	        return thisFrame;
        }
    }
}
