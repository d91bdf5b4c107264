/*
 * Passes each sample read from a wrapped provider through a BiQuadFilter low-pass at 4000 Hz with
 * Q 0.7, set for the source's sample rate. The filter keeps its state between Reads, and only the
 * samples the source actually returned are filtered and counted.
 */
using NAudio.Dsp;
using NAudio.Wave;

namespace Assets.Scripts.Playback
{
    internal class LowPassFilterSampleProvider : ISampleProvider
    {
        readonly ISampleProvider source;
        private readonly BiQuadFilter filter;

        public LowPassFilterSampleProvider(ISampleProvider source)
        {
            this.source = source;
            filter = BiQuadFilter.LowPassFilter(source.WaveFormat.SampleRate, 4000, 0.7f);
        }

        public int Read(float[] buffer, int offset, int count)
        {
            int samples = source.Read(buffer, offset, count);
            for (int n = 0; n < samples; n++)
            {
                buffer[offset + n] = filter.Transform(buffer[offset + n]);
            }
            return samples;
        }

        public WaveFormat WaveFormat { get { return source.WaveFormat; } }
    }
}
