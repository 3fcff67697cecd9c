using System;
using System.Linq;
using CableTester;
using Handheld_Software_Tools;
using Xunit;

namespace HandheldSoftwareTools.Tests
{
    public class ComFunctionTests
    {
        /// <summary>
        /// GetPlot fills an array the caller has already sized, so its length is first read from
        /// the Int32 at offset 473 of the same buffer.
        /// </summary>
        static InfoStruct Parse(byte[] buffer, out _DataSource[] ds)
        {
            ds = new _DataSource[BitConverter.ToInt32(buffer, 473)];
            InfoStruct info = new InfoStruct();
            ComFunction.GetPlot(buffer, ref ds, ref info);
            return info;
        }

        [Fact]
        public void GetCurrentPlotTellsNoLinkRefusalAndPointCount()
        {
            Instrument instrument = Bench.Start();
            byte[] result = new byte[25000];
            int rcount = 0;
            Assert.Equal(-2, ComFunction.GetCurrentPlot("ReadNothing?", ref result, ref rcount));
            Assert.Equal(517, ComFunction.GetCurrentPlot("ReadCurTRace?", ref result, ref rcount));
            // The count handed back in rcount must equal the Int32 at the start of the reply.
            Assert.Equal(BitConverter.ToInt32(result, 0), rcount);
            instrument.Stop();
            Assert.Equal(-1, ComFunction.GetCurrentPlot("ReadCurTRace?", ref result, ref rcount));
        }

        [Theory]
        [InlineData(0, "returnloss")]
        [InlineData(1, "vswr")]
        [InlineData(2, "rho")]
        [InlineData(3, "cableloss")]
        public void SetPlotThenGetPlotKeepsTheEditedPlot(int mode, string displayMode)
        {
            // Each mode must decode to the display mode named in InlineData, both before and after
            // SetPlot.
            byte[] buffer = TraceBuilder.Build(new CableTester.Settings { Mode = mode }, DateTime.Now);
            _DataSource[] ds;
            InfoStruct info = Parse(buffer, out ds);
            Assert.Equal(displayMode, info.DisplayMode);
            info.Marker2Status = true;
            info.Marker2Value = 0.25f;
            info.SigLimitStatus = true;
            info.SigLimitValue = 0.75f;
            info.SigLimitStatus1 = true;
            info.SigLimitValue1 = 0.5f;
            info.Operator = "Tester";
            ComFunction.SetPlot(ref buffer, ds, info);

            _DataSource[] back;
            InfoStruct again = Parse(buffer, out back);
            Assert.Equal(displayMode, again.DisplayMode);
            // Marker 1 is asserted on without being set above, so it comes from the built trace.
            // Marker 3 must stay off.
            Assert.True(again.Marker1Status && again.Marker2Status && !again.Marker3Status);
            Assert.Equal(0.25f, again.Marker2Value, 4);
            Assert.True(again.SigLimitStatus && again.SigLimitStatus1);
            Assert.Equal(0.75f, again.SigLimitValue, 4);
            Assert.Equal(0.5f, again.SigLimitValue1, 4);
            // The ranges, test date and trace points are not edited, so SetPlot must carry them
            // through unchanged.
            Assert.Equal(new[] { info.FrequencyRangeF1, info.FrequencyRangeF2, info.DistanceRangeD1, info.DistanceRangeD2 },
                new[] { again.FrequencyRangeF1, again.FrequencyRangeF2, again.DistanceRangeD1, again.DistanceRangeD2 });
            Assert.Equal("Tester", again.Operator);
            Assert.Equal(info.TestDate, again.TestDate);
            Assert.Equal(ds.Select(d => d.Magitude), back.Select(d => d.Magitude));
            Assert.Equal(ds.Select(d => d.real), back.Select(d => d.real));
        }

        [Fact]
        public void GetPlotReadsEachMultiLimitSegmentAndSetPlotKeepsThem()
        {
            // Four points make two segments: points 1 and 2 form segment 1, and points 3 and 4
            // form segment 2. So segment 2 is on and segment 3 is off.
            byte[] plain = TraceBuilder.Build(new CableTester.Settings { Mode = 1 }, DateTime.Now);
            // Limit 1 of the instrument's buffer with two segments: count 4 at 929, then the
            // (X Hz, Y) pairs from 931.
            double[] points = { 100e6, 1.2, 190e6, 1.5, 200e6, 1.6, 300e6, 1.4 };
            // The 64 extra bytes hold the eight doubles. Everything from 931 on moves up by 64, so
            // the rest of the trace still follows the pairs.
            byte[] buffer = new byte[plain.Length + 64];
            Array.Copy(plain, buffer, 931);
            Array.Copy(plain, 931, buffer, 995, plain.Length - 931);
            BitConverter.GetBytes(1).CopyTo(buffer, 921);
            BitConverter.GetBytes((short)4).CopyTo(buffer, 929);
            for (int i = 0; i < points.Length; i++)
                BitConverter.GetBytes(points[i]).CopyTo(buffer, 931 + 8 * i);

            _DataSource[] ds;
            InfoStruct info = Parse(buffer, out ds);
            float[] read = { info.MultLimit1StartX, info.MultLimit1StartY, info.MultLimit1StopX, info.MultLimit1StopY,
                             info.MultLimit2StartX, info.MultLimit2StartY, info.MultLimit2StopX, info.MultLimit2StopY };
            // X values written in Hz come back in MHz (100e6 gives 100). Y values pass unchanged.
            Assert.Equal(new[] { 100f, 1.2f, 190f, 1.5f, 200f, 1.6f, 300f, 1.4f }, read);
            Assert.True(info.MultLimit2Status && !info.MultLimit3Status);
            Assert.Equal("FEEDER_1", info.FileName);

            // Only segment 2's stop Y is edited. Segment 1's stop X must survive the rewrite; it
            // is checked to 3 places because it goes through the Hz/MHz scaling.
            info.MultLimit2StopY = 1.8f;
            ComFunction.SetPlot(ref buffer, ds, info);
            _DataSource[] back;
            InfoStruct again = Parse(buffer, out back);
            Assert.Equal(1.8f, again.MultLimit2StopY, 4);
            Assert.Equal(190f, again.MultLimit1StopX, 3);
            Assert.Equal(info.TestTime, again.TestTime);
            Assert.Equal(ds.Select(d => d.Magitude), back.Select(d => d.Magitude));
        }

        [Fact]
        public void RecordsWithFarApartNegativeValuesDiffer()
        {
            _DataSource[] ds;
            InfoStruct info = Parse(TraceBuilder.Build(new CableTester.Settings { Mode = 0 }, DateTime.Now), out ds);
            info.MultLimit1StartY = -10f;
            InfoStruct other = info;
            other.MultLimit1StartY = -10.0005f;
            // Equals accepts a 0.0005 difference at -10 but not a 40 difference. It is checked in
            // both directions.
            Assert.True(info.Equals(other));
            other.MultLimit1StartY = -50f;
            Assert.False(info.Equals(other));
            Assert.False(other.Equals(info));
        }

        [Fact]
        public void UpdateDeviceInfroWritesTheDistanceUnitWhereGetPlot0ReadsIt()
        {
            _DataSource[] ds = new _DataSource[3], back = new _DataSource[3];
            for (int i = 0; i < ds.Length; i++)
                ds[i].Frequency = 100 + 100 * i;
            // The buffer holds 3332 bytes plus 16 per point, and is reused for both passes.
            byte[] buffer = new byte[3332 + 16 * ds.Length];
            InfoStruct info = new InfoStruct();
            // Writing and reading back both values of zUnit means a reader stuck on one value
            // fails one pass.
            foreach (bool unit in new[] { false, true })
            {
                info.zUnit = unit;
                ComFunction.UpdateDeviceInfro(ref buffer, info, ds, 5);
                InfoStruct again = new InfoStruct();
                ComFunction.GetPlot0(buffer, ref back, ref again);
                Assert.Equal(unit, again.zUnit);
            }
        }
    }
}
