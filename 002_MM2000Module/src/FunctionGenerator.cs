/*
 * Builds one buffer of analog-output samples for a DAQmx task: a plain sine, or a sine whose
 * amplitude decays exponentially or linearly. Both constructors lead to Init, which checks the
 * arguments, switches the task's timing to a sample clock and asks for a rate of 50 samples per
 * cycle. It then reads back the rate the driver actually set and derives the real output frequency
 * from it. Every generator is fed that frequency, so the buffer holds whole cycles at the coerced
 * rate. Data and ResultingSampleClockRate expose the result.
 */
using System;
using NationalInstruments.DAQmx;

namespace MM2000Module
{
    public enum WaveformType
    {
        ExpSineWave,
        LinSineWave,
        SineWave,
        LinSineWaveNB,
    }

    public class FunctionGenerator
    {
        private double[] _data;
        private double _resultingSampleClockRate;
        /// <summary>
        /// Output frequency implied by the coerced clock rate; it can differ slightly from the
        /// requested frequency.
        /// </summary>
        private double _resultingFrequency;
        private double _desiredSampleClockRate;
        private double _samplesPerCycle;

        // Overload.  This constructor is for the benefit of the data-driven test
        // application.  The other constructor, which takes doubles, is a more
        // natural interface to use if you are using this application programmatically.
        public FunctionGenerator(Timing timingSubobject, string desiredFrequency, string samplesPerBuffer, string cyclesPerBuffer, string type, string amplitude, string decay)
        {
            // A type string that matches none of the four labels falls through to SineWave.
            // Because the labels are compared exactly, case and spacing must match.
            WaveformType waveformType = WaveformType.ExpSineWave;
            waveformType = WaveformType.SineWave;
            if (type == "Sine Wave")
            {
                waveformType = WaveformType.SineWave;
            }
            else if (type == "Exp Sine Wave")
            {
                waveformType = WaveformType.ExpSineWave;
            }
            else if (type == "Lin Sine Wave")
            {
                waveformType = WaveformType.LinSineWave;
            }
            else if (type == "Lin Sine Wave NB")
            {
                waveformType = WaveformType.LinSineWaveNB;
            }

            // double.Parse uses the current culture and throws on text that is not a number.
            Init(timingSubobject, double.Parse(desiredFrequency), double.Parse(samplesPerBuffer), double.Parse(cyclesPerBuffer), waveformType, double.Parse(amplitude), double.Parse(decay));
        }

        /// <summary>
        /// Programmatic entry point; it takes the same parameters as the string overload, already
        /// typed.
        /// </summary>
        public FunctionGenerator(Timing timingSubobject, double desiredFrequency, double samplesPerBuffer, double cyclesPerBuffer, WaveformType type, double amplitude, double decay)
        {
            Init(timingSubobject, desiredFrequency, samplesPerBuffer, cyclesPerBuffer, type, amplitude, decay);
        }

        private void Init(Timing timingSubobject, double desiredFrequency, double samplesPerBuffer, double cyclesPerBuffer, WaveformType type, double amplitude, double decay)
        {
            if (desiredFrequency <= 0)
            {
                throw new ArgumentOutOfRangeException("desiredFrequency", desiredFrequency, "This parameter must be a positive number");
            }

            if (samplesPerBuffer <= 0)
            {
                throw new ArgumentOutOfRangeException("samplesPerBuffer", samplesPerBuffer, "This parameter must be a positive number");
            }

            if (cyclesPerBuffer <= 0)
            {
                throw new ArgumentOutOfRangeException("cyclesPerBuffer", cyclesPerBuffer, "This parameter must be a positive number");
            }

            // The buffer always holds 50 samples per cycle. The samplesPerBuffer argument only has
            // to pass the check above; its value is then replaced.
            samplesPerBuffer = cyclesPerBuffer * 50;

            // If the timing sample mode is on demand, change it to sample clock.  
            // This is necessary (at least with NI-DAQmx 7.0) in order to perform continuous
            // generations without specifying a sample rate first.
            if (timingSubobject.SampleTimingType == SampleTimingType.OnDemand)
            {
                timingSubobject.SampleTimingType = SampleTimingType.SampleClock;
            }

            // Example: 1000 Hz with 4 cycles gives 200 samples and a requested rate of 50,000
            // samples per second.
            _desiredSampleClockRate = desiredFrequency * samplesPerBuffer / cyclesPerBuffer;
            _samplesPerCycle = samplesPerBuffer / cyclesPerBuffer;

            timingSubobject.SampleClockRate = _desiredSampleClockRate;
            // The driver may coerce the rate to one the device can produce, so the actual value is
            // read back instead of assuming the request was met.
            _resultingSampleClockRate = timingSubobject.SampleClockRate;

            // Dividing the actual rate by 50 keeps exactly 50 samples in each cycle. Example: a
            // rate coerced to 49,999 gives 999.98 Hz instead of 1000 Hz.
            _resultingFrequency = _resultingSampleClockRate / (samplesPerBuffer / cyclesPerBuffer);

            // An enum value outside these four cases leaves _data null.
            switch (type)
            {
                case WaveformType.SineWave:
                    _data = GenerateSineWave(_resultingFrequency, amplitude, _resultingSampleClockRate, samplesPerBuffer);
                    break;

                case WaveformType.ExpSineWave:
                    _data = GenerateExpSineWave(_resultingFrequency, amplitude, decay, _resultingSampleClockRate, samplesPerBuffer);
                    break;

                case WaveformType.LinSineWave:
                    _data = GenerateLinSineWave(_resultingFrequency, amplitude, decay, _resultingSampleClockRate, samplesPerBuffer);
                    break;


                case WaveformType.LinSineWaveNB:
                    _data = GenerateLinSineWaveNB(_resultingFrequency, amplitude, cyclesPerBuffer, _resultingSampleClockRate, samplesPerBuffer);
                    break;
            }
        }

        /// <summary>
        /// Holds the buffer built by Init; it is not rebuilt when the task's timing changes later.
        /// </summary>
        public double[] Data
        {
            get
            {
                return _data;
            }
        }

        public double ResultingSampleClockRate
        {
            get
            {
                return _resultingSampleClockRate;
            }
        }


        public static double[] GenerateSineWave(double frequency, double amplitude, double sampleClockRate, double samplesPerBuffer)
        {
            // The cast truncates a fractional sample count. Every waveform starts at phase zero,
            // so the first sample is 0.
            double timeIncrement = 1 / sampleClockRate;
            int samples = (int)samplesPerBuffer;



            double[] data = new double[samples];
            for (int i = 0; i < samples; i++)
            {
                data[i] = amplitude * Math.Sin(2 * Math.PI * frequency * (i * timeIncrement));
            }
            return data;
        }

        public static double[] GenerateExpSineWave(double frequency, double amplitude, double decay, double sampleClockRate, double samplesPerBuffer)
        {

            double timeIncrement = 1 / sampleClockRate;
            int samples = (int)samplesPerBuffer;

            double[] data = new double[samples];
            for (int i = 0; i < samples; i++)
            {
                // The envelope is exp(-decay·t). A negative decay makes the amplitude grow rather
                // than fall.
                data[i] = amplitude * Math.Exp(-decay * (i * timeIncrement)) * Math.Sin(2 * Math.PI * frequency * (i * timeIncrement));
                // Samples are forced to zero once the envelope drops below 5%, that is, after
                // about 3/decay seconds. For decay 10, this happens after about 0.3 s.
                if (Math.Exp(-decay * (i * timeIncrement)) < 0.05)
                {
                    data[i] = 0;
                }

            }
            return data;
        }


        public static double[] GenerateLinSineWave(double frequency, double amplitude, double decay, double sampleClockRate, double samplesPerBuffer)
        {
            double timeIncrement = 1 / sampleClockRate;
            int samples = (int)samplesPerBuffer;

            double[] data = new double[samples];
            for (int i = 0; i < samples; i++)
            {
                // The envelope falls linearly from 1 and reaches zero at t = 1/decay. For decay 2,
                // that is 0.5 s.
                data[i] = amplitude * Math.Abs(1 - decay * (i * timeIncrement)) * Math.Sin(2 * Math.PI * frequency * (i * timeIncrement));
                // Past the zero crossing the envelope would turn negative, so those samples are
                // set to zero. As a result, Abs never affects a sample that is kept.
                if (1 - decay * (i * timeIncrement) < 0)
                {
                    data[i] = 0;
                }

            }
            return data;
        }

        public static double[] GenerateLinSineWaveNB(double frequency, double amplitude, double cyclesPerBuffer, double sampleClockRate, double samplesPerBuffer)
        {
            double timeIncrement = 1 / sampleClockRate;
            int samples = (int)samplesPerBuffer;

            double[] data = new double[samples];
            for (int i = 0; i < samples; i++)
            {
                // The slope is frequency/cyclesPerBuffer, so the envelope reaches zero at
                // cyclesPerBuffer/frequency seconds, which is exactly the buffer's length.
                // Example: 1000 Hz and 4 cycles gives 1 − 250·t, which reaches zero at 4 ms, or
                // sample 200 of 200. The decay argument plays no part here.
                data[i] = amplitude * Math.Abs(1 - (frequency / cyclesPerBuffer) * (i * timeIncrement)) * Math.Sin(2 * Math.PI * frequency * (i * timeIncrement));
                if (1 - (frequency / cyclesPerBuffer) * (i * timeIncrement) < 0)
                {
                    data[i] = 0;
                }

            }
            return data;
        }



    }


}
