namespace Cydemex.DirectAccess
{
    using System.IO;
    using System.Media;

    /// <summary>
    /// This class manages sound actions.
    /// </summary>
    public class SoundManager
    {
        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="SoundManager"/> class.
        /// </summary>
        public SoundManager()
        {
        }

        #endregion

        #region Public

        /// <summary>
        /// Plays the sound file.
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <returns></returns>
        public static bool PlaySoundFile(string filename)
        {
            // A missing file returns false instead of throwing. Play returns at once and the sound
            // plays on another thread, so callers are not blocked.
            if (File.Exists(filename))
            {
                SoundPlayer player = new SoundPlayer(filename);
                player.Play();
                return true;
            }
            return false;
        }

        #endregion
    }
}
