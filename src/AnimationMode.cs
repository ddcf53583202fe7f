namespace ultraDMX_Configuration
{
    public abstract class AnimationMode
    {
        private byte[] _Bytes;

        public AnimationMode()
        {
        }

        /// <summary>
        /// The same array is returned on every call until the size changes, so callers share and
        /// can alter it.
        /// </summary>
        public virtual byte[] GetNextFrame(int NumberOutput)
        {
            //check and make sure the output is the approopriate size, change it if it isn't
            if (_Bytes == null)
            {
                _Bytes = new byte[NumberOutput];
            }
            else if (_Bytes.Length != NumberOutput)
            {
                byte[] temp = new byte[NumberOutput];
                // Resizing keeps the overlapping leading bytes; added bytes start at zero.
                for (int i = 0; i < temp.Length && i < _Bytes.Length; i++)
                {
                    temp[i] = _Bytes[i];
                }
                _Bytes = temp;
            }

            //return the data
            return _Bytes;
        }
    }
}
