/*
 * Decodes one PCM frame at a time from a BinaryReader into 16-bit left and right values. The FMT
 * channel count and bit depth choose the concrete reader. Sample.GetInstance returns the LRM and
 * MM types, which also set Max, the larger absolute channel value used for loudness tests.
 * LR.GetInstance returns the plain LR and M types, which skip that step. Mono readers copy their
 * one value into both L and R, and any other channel count or bit depth throws the
 * unsupported-data message.
 */
using System;
using System.IO;

namespace WavCutter {
    public abstract class Sample {
        public short L = 0, R = 0;
        public int Max;
        public virtual void Set(BinaryReader br) { }
        public virtual int bytesForCount(int samplesPerTrack) { return 0; }
        /// <summary>
        /// Takes values that are already decoded, such as entries of a sample buffer, so Max can be
        /// tested without reading a stream.
        /// </summary>
        public void Set(short l, short r) { L = l ; R = r; SetMax(); }
        protected Sample() { }

        private void SetMax() {
            // The absolute values are taken as int, so -32768 gives 32768 without overflow; for L
            // = -300 and R = 200, Max is 300.
            int l = L < 0? -L : L, r = R < 0 ? -R : R;
            Max = l > r ? l : r;
        }
        public static Sample GetInstance() {
            if(WavCutter.FMT.nChannels == 2) {
                switch(WavCutter.FMT.wBitsPerSample) {
                    case 8:    return new LRM8();
                    case 16:   return new LRM16();
                    case 24:   return new LRM24();
                    default:   throw new Exception(Properties.Resources.msg_UnsupportedWavData);
                }
            } else if (WavCutter.FMT.nChannels == 1) {
                switch (WavCutter.FMT.wBitsPerSample) {
                    case 8:      return new MM8();
                    case 16:     return new MM16();
                    case 24:     return new MM24();
                    default:     throw new Exception(Properties.Resources.msg_UnsupportedWavData);
                }
            } else {
                throw new Exception(Properties.Resources.msg_UnsupportedWavData);
            }
        }
        public abstract class LR:Sample {
            /// <summary>
            /// new hides the base factory, so Sample.LR.GetInstance() gives readers that leave Max
            /// unchanged.
            /// </summary>
            public static new Sample GetInstance() {
                if (WavCutter.FMT.nChannels == 2) {
                    switch (WavCutter.FMT.wBitsPerSample) {
                        case 8: return new Sample.LR8();
                        case 16: return new Sample.LR16();
                        case 24: return new Sample.LR24();
                        default: throw new Exception(Properties.Resources.msg_UnsupportedWavData);
                    }
                } else if (WavCutter.FMT.nChannels == 1) {
                    switch (WavCutter.FMT.wBitsPerSample) {
                        case 8: return new Sample.M8();
                        case 16: return new Sample.M16();
                        case 24: return new Sample.M24();
                        default: throw new Exception(Properties.Resources.msg_UnsupportedWavData);
                    }
                } else {
                    throw new Exception(Properties.Resources.msg_UnsupportedWavData);
                }
            }
        }
        public class LR8:LR {
            public override void Set(BinaryReader br) {
                byte[] buf = br.ReadBytes(2);
                // 8-bit PCM is unsigned around 128; subtracting and scaling maps 0 to -32768, 128
                // to 0 and 255 to 32512.
                L = (short)((buf[0]-128) * 256);
                R = (short)((buf[1]-128) * 256);
            }
            /// <summary>
            /// Byte size of that many frames, here 2 bytes for each stereo 8-bit frame.
            /// </summary>
            public override int bytesForCount(int samplesPerTrack) { return samplesPerTrack*2; }
        }
        public class LR16:LR {
            public override void Set(BinaryReader br) {
                byte[] buf = br.ReadBytes(4);
                L = BitConverter.ToInt16(buf, 0);
                R = BitConverter.ToInt16(buf, 2);
            }
            public override int bytesForCount(int samplesPerTrack) { return samplesPerTrack * 4; }
        }
        public class LR24:LR {
            public override void Set(BinaryReader br) {
                byte[] buf = br.ReadBytes(6);
                // Each 24-bit little-endian value takes 3 bytes. Reading 16 bits from its second
                // byte keeps the top two bytes and drops the lowest, so left comes from bytes 1-2
                // and right from bytes 4-5.
                L = BitConverter.ToInt16(buf, 1);
                R = BitConverter.ToInt16(buf, 4);
            }
            public override int bytesForCount(int samplesPerTrack) { return samplesPerTrack * 6; }
        }
        public class LRM8:LR8 {
            /// <summary>
            /// Reads through the base class, then sets Max from the new L and R.
            /// </summary>
            public override void Set(BinaryReader br) {
                base.Set(br);
                SetMax();
           }
        }
        public class LRM16:LR16 {
            public override void Set(BinaryReader br) {
                base.Set(br);
                SetMax();
            }
        }
        public class LRM24:LR24 {
            public override void Set(BinaryReader br) {
                base.Set(br);
                SetMax();
            }
        }

        public class M8:LR {
            public override void Set(BinaryReader br) {
                byte buf = br.ReadByte();
                L = R = (short)((buf - 128) * 256);
            }
            public override int bytesForCount(int samplesPerTrack) { return samplesPerTrack; }
        }
        public class M16:LR {
            public override void Set(BinaryReader br) {
                byte[] buf = br.ReadBytes(2);
                L = R = BitConverter.ToInt16(buf, 0);
            }
            public override int bytesForCount(int samplesPerTrack) { return samplesPerTrack * 2; }
        }
        public class M24:LR {
            public override void Set(BinaryReader br) {
                byte[] buf = br.ReadBytes(3);
                // Same top-16-bit reduction as in LR24, applied to a single 3-byte value.
                L = R = BitConverter.ToInt16(buf, 1);
            }
            public override int bytesForCount(int samplesPerTrack) { return samplesPerTrack * 3; }
        }
        public class MM8:M8 {
            public override void Set(BinaryReader br) {
                base.Set(br);
                SetMax();
            }
        }
        public class MM16:M16 {
            public override void Set(BinaryReader br) {
                base.Set(br);
                SetMax();
            }
        }
        public class MM24: M24{
            public override void Set(BinaryReader br) {
                base.Set(br);
                SetMax();
            }
        }
    }
}
