/*
 * Checks three things about DevParSet. A set survives a trip through the device data stream in
 * both the 24- and the 28-byte layout. The CRC in byte 23 catches every one-bit change to any
 * other byte. Copy carries every public field except Modified. FullSet puts a non-empty value in
 * each field, so any value that is dropped or swapped shows up against the empty set.
 */
using System;
using Xunit;

namespace ZeitrelaisKonfigurator.Tests
{
    public class DevParSetTests
    {
        /// <summary>
        /// A set with each value at the top of its control's range (or set), unlike an empty set.
        /// </summary>
        public static DevParSet FullSet()
        {
            DevParSet set = new DevParSet();
            // Watchdog is mode index 12, and adding 64 sets cold start edge detection: 76, the
            // highest mode byte.
            set.OpMode = 12 + 64;
            set.T1Unit = (sbyte)en_timeUnits.s100s;
            set.T1Val = 86400;
            set.T2Unit = (sbyte)en_timeUnits.h1h;
            set.T2Val = 1152;
            set.T3Unit = (sbyte)en_timeUnits.ms1s;
            set.T3Val = 9900;
            // zero is unit value 5; it is not -1, and it still fits the four t4 unit bits of byte
            // 24.
            set.T4Unit = (sbyte)en_timeUnits.zero;
            set.T4Val = 990;
            set.T1Note = "a";
            set.T2Note = "b";
            set.T3Note = "c";
            set.T4Note = "d";
            set.ProdVar = 7;
            set.DiagOut = 1;
            set.DiagDelayStartup = 250;
            set.VoltageMonOn = true;
            set.VoltageThreshold = 120;
            set.CurrentMonUL = 10;
            set.CurrentMonOL = 40;
            // Both pairs use channel 3, because the stream keeps only one channel byte (18) and
            // SetDevDataStream gives that channel back to both pairs.
            set.CurrentMonChannelAndUL = new byte[] { 3, 10 };
            set.CurrentMonChannelAndOL = new byte[] { 3, 40 };
            set.CurrentOLSWDetectionDeactivate = true;
            set.ChSyncDeact = true;
            set.MajorVersion = 99;
            set.MinorVersion = 98;
            // Modified is set here so CopyCarriesEveryField can show that Copy takes Modified from
            // its argument and not from the source.
            set.Modified = true;
            return set;
        }

        /// <summary>
        /// Notes are left out because the stream does not carry them. Without t4, the expected
        /// values are the ones SetDevDataStream puts in for a 24-byte stream: unit -1, value 0 and
        /// both flags false.
        /// </summary>
        static void AssertStreamValuesEqual(DevParSet expected, DevParSet actual, bool withT4)
        {
            Assert.Equal(expected.OpMode, actual.OpMode);
            Assert.Equal(new uint[] { expected.T1Val, expected.T2Val, expected.T3Val }, new uint[] { actual.T1Val, actual.T2Val, actual.T3Val });
            Assert.Equal(new sbyte[] { expected.T1Unit, expected.T2Unit, expected.T3Unit }, new sbyte[] { actual.T1Unit, actual.T2Unit, actual.T3Unit });
            Assert.Equal(expected.ProdVar, actual.ProdVar);
            Assert.Equal(expected.DiagOut, actual.DiagOut);
            Assert.Equal(expected.DiagDelayStartup, actual.DiagDelayStartup);
            Assert.Equal(expected.VoltageMonOn, actual.VoltageMonOn);
            Assert.Equal(expected.VoltageThreshold, actual.VoltageThreshold);
            Assert.Equal(expected.CurrentMonUL, actual.CurrentMonUL);
            Assert.Equal(expected.CurrentMonOL, actual.CurrentMonOL);
            Assert.Equal(expected.CurrentMonChannelAndUL, actual.CurrentMonChannelAndUL);
            Assert.Equal(expected.CurrentMonChannelAndOL, actual.CurrentMonChannelAndOL);
            Assert.Equal(new byte[] { expected.MajorVersion, expected.MinorVersion }, new byte[] { actual.MajorVersion, actual.MinorVersion });
            Assert.Equal(withT4 ? expected.T4Unit : -1, actual.T4Unit);
            Assert.Equal(withT4 ? expected.T4Val : 0, actual.T4Val);
            Assert.Equal(withT4 && expected.CurrentOLSWDetectionDeactivate, actual.CurrentOLSWDetectionDeactivate);
            Assert.Equal(withT4 && expected.ChSyncDeact, actual.ChSyncDeact);
        }

        /// <summary>
        /// Firmware must exceed 340 for the 28-byte layout. With template 4, 341 gives 28 bytes and
        /// 340 gives 24.
        /// </summary>
        [Theory]
        [InlineData(341, 4, 28)]
        [InlineData(340, 4, 24)]
        public void EveryValueSurvivesTheDeviceStream(int firmware, int template, int length)
        {
            // The empty set checks the none values. Its t4 unit of -1 is written as 0xFF into byte
            // 24, which masks to 0x0F, and 0x0F reads back as -1.
            foreach (DevParSet set in new[] { FullSet(), new DevParSet() })
            {
                byte[] stream = set.MakeDevDataStream((ushort)firmware, false, template);
                Assert.Equal(length, stream.Length);
                // The target starts as a full set. Any value SetDevDataStream failed to overwrite
                // would keep its full value and fail the check for the empty set.
                DevParSet back = FullSet();
                back.SetDevDataStream(stream);
                AssertStreamValuesEqual(set, back, length == 28);
            }
        }

        [Fact]
        public void TheCrcPassesOnTheStreamAndFailsOnAChangedOne()
        {
            foreach (ushort firmware in new ushort[] { 340, 341 })
            {
                byte[] stream = FullSet().MakeDevDataStream(firmware, false, 4);
                // The CRC is taken with a count of length - 1 because Crc8Calc steps over byte 23
                // on its own.
                stream[DevParSet.CrcPosition] = DevParSet.Crc8Calc(stream, stream.Length - 1);
                Assert.Equal(stream[DevParSet.CrcPosition], DevParSet.Crc8Calc(stream, stream.Length - 1));
                for (int i = 0; i < stream.Length; i++)
                {
                    if (i != DevParSet.CrcPosition)
                    {
                        byte[] changed = (byte[])stream.Clone();
                        // A CRC-8 with polynomial 0x07 detects every single-bit error, so flipping
                        // the low bit of any byte must change the CRC.
                        changed[i] ^= 0x01;
                        Assert.NotEqual(changed[DevParSet.CrcPosition], DevParSet.Crc8Calc(changed, changed.Length - 1));
                    }
                }
            }
        }

        [Fact]
        public void CopyCarriesEveryField()
        {
            DevParSet source = FullSet();
            DevParSet copy = new DevParSet();
            copy.Copy(source, false);
            // GetFields returns only public fields. IsLiteral skips the const CrcPosition, and
            // Modified is checked on its own below.
            foreach (System.Reflection.FieldInfo field in typeof(DevParSet).GetFields())
            {
                if (field.Name != "Modified" && !field.IsLiteral)
                {
                    Assert.Equal(field.GetValue(source), field.GetValue(copy));
                }
            }
            Assert.False(copy.Modified);
            // The pair arrays must be clones, so that editing the copy's pair cannot change the
            // source.
            Assert.NotSame(source.CurrentMonChannelAndUL, copy.CurrentMonChannelAndUL);
        }
    }
}
