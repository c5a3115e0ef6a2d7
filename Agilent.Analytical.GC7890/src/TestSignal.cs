using System;

namespace Agilent.Analytical.GC7890
{
    /// <summary>
    /// A made-up detector signal (baseline, noise and a peak every 30 s) for trying the data path
    /// without an instrument.
    /// </summary>
    public class TestSignal
    {
        private readonly Random m_random = new Random(7890);

        /// <summary>Seconds of signal handed out so far.</summary>
        public double Time { get; private set; }

        public static TestSignal TestPlot()
        {
            return new TestSignal();
        }

        /// <summary>The next count samples, interval seconds apart.</summary>
        public double[] SignalData(int count, double interval)
        {
            double[] data = new double[count];
            for (int i = 0; i < count; i++)
            {
                double t = Time + i * interval;
                double sinceLast = t % 30.0 - 15.0;
                data[i] = 10.0 + 100.0 * Math.Exp(-sinceLast * sinceLast / 2.0) + (m_random.NextDouble() - 0.5) * 0.2;
            }
            Time += count * interval;
            return data;
        }
    }
}
