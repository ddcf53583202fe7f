namespace ultraDMX_Configuration
{
    /// <summary>
    /// Turn all channels off
    /// </summary>
    public class AnimationModeAllOff : AnimationMode
    {      
        /// <summary>
        /// Create an instance of an all off animation mode
        /// </summary>
        public AnimationModeAllOff()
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
                thisFrame[x] = 0;
            }

	        return thisFrame;
        }
    }
}
