namespace ultraDMX_Configuration
{
    /// <summary>
    /// Animation Mode that will use the current values in buffer
    /// </summary>
    public class AnimationModeManual : AnimationMode
    {
        /// <summary>
        /// Create an instance of the manual animation mode
        /// </summary>
        public AnimationModeManual()
        {
        }

        /// <summary>
        /// Get the next frame of data to send to output
        /// </summary>
        /// <param name="NumberOutput">Number of bytes to return</param>
        /// <returns>Output data of length NumberOutput</returns>
        public override byte[] GetNextFrame(int NumberOutput)
        {
            // No frame logic of its own here, so the output is exactly what the base AnimationMode
            // produces for NumberOutput.
            return base.GetNextFrame(NumberOutput);
        }
    }
}
