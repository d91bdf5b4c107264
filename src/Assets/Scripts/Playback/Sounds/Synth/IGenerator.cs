namespace Assets.Scripts.Playback.Sounds.Synth
{
    internal interface IGenerator
    {
        // Generate and return the next sample of audio.
        float GetSample();

        // Volume control of generator for mixing.
        float Amplitude { get; set; }
        /// <summary>
        /// Each modulator is itself a generator, so modulators can be chained.
        /// </summary>
        IGenerator AmplitudeModulator { get; set; }
        IGenerator FrequencyModulator { get; set; }
    }
}
