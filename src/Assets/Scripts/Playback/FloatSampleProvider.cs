/*
 * Plays a float array once from the start and then pads with silence, so Read always returns count
 * and never ends the stream on its own. Its format is whatever PlaybackEngine.CurrentWaveFormat
 * reports, not anything carried by the data.
 */
using NAudio.Wave;

namespace Assets.Scripts.Playback
{
    public class FloatSampleProvider : ISampleProvider
    {
        private float[] data;
        private int position;

        public FloatSampleProvider(float[] data)
        {
            this.data = data;
        }

        bool CanReadNextFloat { get { return (position < data.Length); } }

        public int Read(float[] buffer, int offset, int count)
        {
            for (int n = 0; n < count; n++)
            {
                if (CanReadNextFloat)
                    buffer[offset + n] = data[position++];
                else
                    buffer[offset + n] = 0;
            }
            return count;
        }

        public WaveFormat WaveFormat { get { return PlaybackEngine.CurrentWaveFormat; } }
    }
}
