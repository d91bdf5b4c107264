/*
 * Shifts the pitch of a sample stream in real time. Each input sample goes into a ring buffer at a
 * write index and is read back at a fractional read index that moves by the pitch ratio per
 * sample. When the two indices come within the overlap distance, the output crossfades to a point
 * one overlap further on and then jumps there, which hides the splice. Every property setter calls
 * Slider to rederive the window, the overlap and the low-pass coefficients; Sample does the
 * per-sample work.
 */
using System;
using NAudio.Wave;
using System.Linq;

namespace Assets.Scripts.Playback
{
	class PitchSampleProvider : ISampleProvider
	{
		readonly ISampleProvider sourceProvider;
		/// <summary>
		/// Left and right halves live in one array, right at offset bufdiff; bufloc1 = 10000 +
		/// SampleRate + 1000, and each half holds up to one second, so the array ends at bufloc1 +
		/// SampleRate.
		/// </summary>
		readonly float[] buffer;

		int bufsize, bufloc0, bufloc1, buffer0, buffer1, bufdiff;
		/// <summary>
		/// v0 is the fractional read index, xfade is the overlap in samples, and pitch is the ratio
		/// by which the read index advances per written sample.
		/// </summary>
		float xfade, pitch, denorm, v0;
		bool filter;
		/// <summary>
		/// Biquad history: h01/h02 are the last two left inputs and h03/h04 the last two left
		/// outputs; h1x are the same for the right channel.
		/// </summary>
		float h01, h02, h03, h04, h11, h12, h13, h14;
		float a1, a2, a3, b1, b2, t0, t1;
		float pitchAdjustSemiTones, windowSize, overlapSize;

		public PitchSampleProvider(ISampleProvider sourceProvider)
		{
			this.sourceProvider = sourceProvider;

			SampleRate = sourceProvider.WaveFormat.SampleRate;
			buffer = new float[2 * SampleRate + 11000];
			WindowSize = 50;
			OverlapSize = 20;
			Init();
			Slider();
		}

		public int SampleRate { get; private set; }

		public float PitchAdjustSemiTones
		{
			get { return pitchAdjustSemiTones; }
			set { pitchAdjustSemiTones = value; Slider(); }
		}

		public bool Filter
		{
			get { return filter; }
			set { filter = value; Slider(); }
		}

		public float OverlapSize
		{
			get { return overlapSize; }
			set { overlapSize = value; Slider(); }
		}

		public float WindowSize
		{
			get { return windowSize; }
			set { windowSize = value; Slider(); }
		}

		public void Init()
		{
			bufsize = SampleRate; xfade = 100; bufloc0 = 10000; bufloc1 = bufloc0 + bufsize + 1000;
			buffer0 = bufloc0; buffer1 = bufloc1; bufdiff = bufloc1 - bufloc0; pitch = 1; denorm = (float)Math.Pow(10, -20);
		}

		/// <summary>
		/// Worked example at 44100 Hz: WindowSize 50 gives bufsize 2205, and OverlapSize 20 gives
		/// xfade 882, under the cap of 1102.5; +2 semitones gives pitch 2^(2/12) ≈ 1.122. The read
		/// index is moved half a window from the write index only when the window length changes,
		/// and the filter is reset only when pitch changes.
		/// </summary>
		public void Slider()
		{
			var bs = (int) (Math.Min(WindowSize, 1000)*0.001*SampleRate);
			if (bs != bufsize) { bufsize = bs; v0 = buffer0 + bufsize * 0.5f; if (v0 > bufloc0 + bufsize) { v0 -= bufsize; } }
			xfade = (int)(OverlapSize * 0.001 * SampleRate); if (xfade > bs * 0.5) { xfade = bs * 0.5f; }
			var p = (float)Math.Pow(2, PitchAdjustSemiTones / 12F);
			if (pitch != p)
			{
				// fr is the smaller of pitch and 1/pitch (1/1.122 ≈ 0.891 for +2 semitones) and
				// serves as the cutoff relative to half the sample rate. The floor keeps the
				// tangent below from reaching zero.
				pitch = p; var fr = pitch > 1 ? 1F / pitch : pitch; if (fr < 0.1F / SampleRate) { fr = 0.1F / SampleRate; }
				// low pass filter (biquad) coefficients, see http://www.musicdsp.org/files/Audio-EQ-Cookbook.txt
				float q = 1, w0 = 1 / (float)Math.Tan(Math.PI * fr * 0.5); a1 = 1F / (1F + q * w0 + w0 * w0); a2 = 2 * a1; a3 = a1; b1 = 2F * (1F - w0 * w0) * a1; b2 = (1F - q * w0 + w0 * w0) * a1;
				// clear filter buffers
				h01 = h02 = h03 = h04 = h11 = h12 = h13 = h14 = 0;
			}
		}

		public void Sample(ref float spl0, ref float spl1)
		{
			// i1 is the sample after i0 for linear interpolation; past the last slot of the window
			// it wraps to bufloc0.
			var i0 = (int)v0; var t = v0 - i0; var i1 = i0 >= bufloc0 + bufsize - 1 ? i0 - bufsize + 1 : i0 + 1;
			var psp0 = buffer[i0] * (1 - t) + buffer[i1] * t;
			var psp1 = buffer[i0 + bufdiff] * (1 - t) + buffer[i1 + bufdiff] * t;

			// Faster than the input, the read index catches the write index from behind. z places
			// the read index at or below buffer0, and over the last xfade samples before it the
			// output fades from the current point (x near 1) to the point xfade further on (x near
			// 0).
			if (pitch >= 1)
			{
				var z = v0; if (z > buffer0) { z -= bufsize; }
				if (z >= buffer0 - xfade && z < buffer0)
				{
					var x = (buffer0 - z) / xfade;
					var y = v0 + xfade; if (y >= bufloc0 + bufsize) { y -= bufsize; }
					var u = y >= bufloc0 + bufsize - 1 ? bufloc0 : y + 1;
					psp0 = psp0 * x + (1 - x) * (buffer[(int)y] * (1F - t) + buffer[(int)u] * t);
					psp1 = psp1 * x + (1 - x) * (buffer[(int)y + bufdiff] * (1F - t) + buffer[(int)u + bufdiff] * t);
					// Once the next step would cross the write index, the read index jumps by
					// xfade to where the fade ended.
					if (z + pitch > buffer0 + 1) { v0 += xfade; }
				}
			}

			else
			{
				// Slower than the input, the write index laps the read index, so the fade runs
				// over the xfade samples just after buffer0.
				var y = v0; if (y < buffer0) { y += bufsize; }
				if (y >= buffer0 && y < buffer0 + xfade)
				{
					var x = (y - buffer0) / xfade;
					var z = v0 + xfade; if (z >= bufloc0 + bufsize) { z -= bufsize; }
					var u = z >= bufloc0 + bufsize - 1 ? bufloc0 : z + 1;
					psp0 = psp0 * x + (1 - x) * (buffer[(int)z] * (1F - t) + buffer[(int)u] * t);
					psp1 = psp1 * x + (1 - x) * (buffer[(int)z + bufdiff] * (1F - t) + buffer[(int)u + bufdiff] * t);
					if (y + pitch < buffer0 + 1) { v0 += xfade; }
				}
			}

			if ((v0 += pitch) >= bufloc0 + bufsize) { v0 -= bufsize; }


			var spl0v = spl0;
			var spl1v = spl1;

			//pitch too high requires filtering (digital resonance)
			if (filter && pitch > 1)
			{
				// When pitch is raised, the input is low-passed before it is stored; when pitch is
				// lowered, the output is filtered instead. Both paths share one history, which
				// Slider clears, and denorm adds 1e-20 so the state does not decay into denormals.
				t0 = spl0;
				t1 = spl1;
				spl0 = a1*spl0 + a2*h01 + a3*h02 - b1*h03 - b2*h04 + denorm;
				spl1 = a1*spl1 + a2*h11 + a3*h12 - b1*h13 - b2*h14 + denorm;
				h02 = h01;
				h01 = t0;
				h12 = h11;
				h11 = t1;
				h04 = h03;
				h03 = spl0;
				h14 = h13;
				h13 = spl1;
			}
			

			buffer[buffer0] = spl0;
			buffer[buffer0 + bufdiff] = spl1;


			//pitch too low requires filtering (digital resonance)
			spl0 = psp0;
			spl1 = psp1;
			if (filter && pitch < 1)
			{
				t0 = spl0;
				t1 = spl1;
				spl0 = a1 * spl0 + a2 * h01 + a3 * h02 - b1 * h03 - b2 * h04 + denorm;
				spl1 = a1 * spl1 + a2 * h11 + a3 * h12 - b1 * h13 - b2 * h14 + denorm;
				h02 = h01;
				h01 = t0;
				h12 = h11;
				h11 = t1;
				h04 = h03;
				h03 = spl0;
				h14 = h13;
				h13 = spl1;
			}
			
			if ((buffer0 += 1) >= bufloc0 + bufsize) { buffer0 -= bufsize; }
		}

		/// <summary>
		/// Works in place, one value at a time: each value goes in as the left sample with a zero
		/// right sample, and only the left result is kept.
		/// </summary>
		public int Read(float[] sampleBuffer, int offset, int count)
		{
			var samplesRead = sourceProvider.Read(sampleBuffer, offset, count);
			for (var i = 0; i < samplesRead; i++)
			{
				var spl0 = sampleBuffer[offset];
				var spl1 = 0F;
				Sample(ref spl0, ref spl1);
				sampleBuffer[offset++] = spl0;
			}
			return samplesRead;
		}

		public WaveFormat WaveFormat => sourceProvider.WaveFormat;
	}
}
