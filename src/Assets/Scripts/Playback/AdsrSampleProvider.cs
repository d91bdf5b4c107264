/*
 * Shapes the volume of a wrapped ISampleProvider by multiplying every float it reads by the next
 * value of an EnvelopeGenerator. The envelope opens in the constructor, so the attack starts on
 * the first Read. Stop closes it and begins the release. Once the envelope reaches Idle, Read
 * returns 0 without touching the source, which ends the stream for whatever pulls from it.
 */
using NAudio.Dsp;
using NAudio.Wave;

namespace Assets.Scripts.Playback
{
    internal class AdsrSampleProvider : ISampleProvider
    {
        readonly ISampleProvider source;
        private readonly EnvelopeGenerator adsr;
        private float attackSeconds;
        private float decaySeconds;
        private float sustainLevel;
        private float releaseSeconds;

        public AdsrSampleProvider(ISampleProvider source)
        {
            // The source must be stored first, because the property setters below read WaveFormat,
            // which comes from the source.
            this.source = source;
            adsr = new EnvelopeGenerator();
            AttackSeconds = 0.01f;
            // With sustain at 1 and decay at 0, the envelope holds full level after the attack
            // until Stop is called.
            SustainLevel = 1;
            DecaySeconds = 0;
            ReleaseSeconds = 0.5f;
            adsr.Gate(true);
        }

        /// <summary>
        /// EnvelopeGenerator rates are counts of samples, so seconds are multiplied by the sample
        /// rate: 0.01 s at 44100 Hz gives 441. The seconds value is kept only for the getter.
        /// </summary>
        public float AttackSeconds
        {
            get { return attackSeconds; }
            set
            {
                attackSeconds = value;
                adsr.AttackRate = attackSeconds * WaveFormat.SampleRate;
            }
        }

        public float DecaySeconds
        {
            get { return decaySeconds; }
            set
            {
                decaySeconds = value;
                adsr.DecayRate = decaySeconds * WaveFormat.SampleRate;
            }
        }

        public float SustainLevel
        {
            get { return sustainLevel; }
            set
            {
                sustainLevel = value;
                adsr.SustainLevel = sustainLevel;
            }
        }

        public float ReleaseSeconds
        {
            get { return releaseSeconds; }
            set
            {
                releaseSeconds = value;
                adsr.ReleaseRate = releaseSeconds * WaveFormat.SampleRate;
            }
        }

        public int Read(float[] buffer, int offset, int count)
        {
            if (adsr.State == EnvelopeGenerator.EnvelopeState.Idle)
            {
                return 0;
            }
            int samples = source.Read(buffer, offset, count);
            for (int n = 0; n < samples; n++)
            {
                // The envelope advances one step for each float returned, and the local offset
                // moves along with it.
                buffer[offset++] *= adsr.Process();
            }
            return samples;
        }

        public void Stop()
        {
            adsr.Gate(false);
        }

        public WaveFormat WaveFormat { get { return source.WaveFormat; } }
    }
}
