/*
 * Plays the system exclamation sound as a warning, reached through one lazily created shared
 * instance.
 */
namespace NorroDor.Resources.Sounds
{
    public class SoundManager
    {
        private static SoundManager instance;
        public static SoundManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SoundManager();
                }

                return instance;
            }
        }

        /// <summary>
        /// Plays whatever sound the Windows sound scheme assigns to Exclamation.
        /// </summary>
        public void PlayWarningSound()
        {
            System.Media.SystemSounds.Exclamation.Play();
        }
    }
}
